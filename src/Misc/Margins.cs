using System;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// Space kept free on each side of a rectangle, such as the <see cref="UltraGroupBox.ContentPadding"/> around a group box's content.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Margins : SubObjectBase
	{
		#region Private Members

		private int left;
		private int top;
		private int right;
		private int bottom;
		private bool allowNegative;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes new <b>Margins</b>.
		/// </summary>
		/// <param name="left">The space on the left.</param>
		/// <param name="top">The space on top.</param>
		/// <param name="right">The space on the right.</param>
		/// <param name="bottom">The space at the bottom.</param>
		/// <param name="allowNegative">True if the margins may be negative.</param>
		public Margins(int left, int top, int right, int bottom, bool allowNegative)
		{
			// Must be set before the Verify calls below, because Verify reads it to decide whether
			// a negative value throws.
			this.allowNegative = allowNegative;
			this.left = this.Verify(left, "left");
			this.top = this.Verify(top, "top");
			this.right = this.Verify(right, "right");
			this.bottom = this.Verify(bottom, "bottom");
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// Gets or sets the space on the left.
		/// </summary>
		[DefaultValue(0)]
		public int Left
		{
			get { return this.left; }
			set { this.Set(ref this.left, value); }
		}

		/// <summary>
		/// Gets or sets the space on top.
		/// </summary>
		[DefaultValue(0)]
		public int Top
		{
			get { return this.top; }
			set { this.Set(ref this.top, value); }
		}

		/// <summary>
		/// Gets or sets the space on the right.
		/// </summary>
		[DefaultValue(0)]
		public int Right
		{
			get { return this.right; }
			set { this.Set(ref this.right, value); }
		}

		/// <summary>
		/// Gets or sets the space at the bottom.
		/// </summary>
		[DefaultValue(0)]
		public int Bottom
		{
			get { return this.bottom; }
			set { this.Set(ref this.bottom, value); }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns the rectangle with the margins taken off each side, or added to each side.
		/// </summary>
		/// <param name="rect">The rectangle.</param>
		/// <param name="inflate">True to add the margins, false to take them off.</param>
		public Rectangle AdjustRect(Rectangle rect, bool inflate)
		{
			// Deflating moves every edge inward and inflating moves it outward. With margins 2, 3,
			// 4, 5, a rectangle from (10, 10) to (110, 60) becomes (12, 13)-(106, 55), or (8,
			// 7)-(114, 65) when inflated. A negative margin moves its edge the other way.
			int sign = inflate ? -1 : 1;

			return Rectangle.FromLTRB(
				rect.Left + sign * this.left,
				rect.Top + sign * this.top,
				rect.Right - sign * this.right,
				rect.Bottom - sign * this.bottom);
		}

		/// <summary>
		/// Returns true if any margin is not zero.
		/// </summary>
		public bool ShouldSerialize()
		{
			// Mirrors the DefaultValue(0) of each side: when all four are zero there is nothing to
			// persist.
			return this.left != 0 || this.top != 0 || this.right != 0 || this.bottom != 0;
		}

		/// <summary>
		/// Sets every margin to zero.
		/// </summary>
		public void Reset()
		{
			// Notifies only when something changes. The fields are cleared directly because zero
			// always passes Verify.
			if (this.ShouldSerialize())
			{
				this.left = this.top = this.right = this.bottom = 0;
				// Every side reports ContentPadding, so listeners cannot tell which side changed.
				this.NotifyPropChange(GroupBoxPropertyIds.ContentPadding);
			}
		}

		/// <summary>
		/// Returns the margins as text.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0}, {1}, {2}, {3}", this.left, this.top, this.right, this.bottom);
		}

		private void Set(ref int field, int value)
		{
			// Setting a side to its current value is ignored, with no validation and no
			// notification.
			if (field != value)
			{
				// Verify runs before the store, so a rejected value throws with the field
				// unchanged and no notification sent.
				field = this.Verify(value, "value");
				this.NotifyPropChange(GroupBoxPropertyIds.ContentPadding);
			}
		}

		private int Verify(int value, string paramName)
		{
			if (value < 0 && !this.allowNegative)
				throw new ArgumentOutOfRangeException(paramName, value, "A margin can not be negative.");

			return value;
		}

		#endregion Methods
	}
}
