using System.Drawing;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The content area of a group box: the bordered area that holds the child controls. Its appearance is the group box's content area appearance.
	/// </summary>
	public class GroupBoxContentAreaUIElement : UIElement
	{
		#region Private Members

		private GroupBoxContentBackgroundUIElement backgroundElem;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes the content area.
		/// </summary>
		/// <param name="parent">The group box's main element.</param>
		public GroupBoxContentAreaUIElement(UIElement parent) : base(parent)
		{
			// The background is made once and stays the only child; layout only moves it, so
			// BackgroundElem always returns this same element.
			this.backgroundElem = new GroupBoxContentBackgroundUIElement(this);
			this.ChildElements.Add(this.backgroundElem);
		}

		#endregion Constructor

		#region Properties

		/// <summary>Returns the background element.</summary>
		public GroupBoxContentBackgroundUIElement BackgroundElem
		{
			get { return this.backgroundElem; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Resolves the group box's content area appearance, then the group box's.
		/// </summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraGroupBox groupBox = this.Control as UltraGroupBox;

			// Hosted by any other control, only the base appearance applies.
			if (null != groupBox)
				groupBox.ResolveContentAreaAppearance(ref appearance, ref requestedProps);

			// The group box resolves first, so the base call only sees the props still left in
			// requestedProps.
			base.InitAppearance(ref appearance, ref requestedProps);
		}

		/// <summary>
		/// Places the background over the whole content area, or inside the border of the inset and raised styles, so that the group box's display rectangle keeps its children off that border.
		/// </summary>
		protected override void PositionChildElements()
		{
			Rectangle rect = this.Rect;
			UltraGroupBox groupBox = this.Control as UltraGroupBox;

			// Only inset and raised borders shrink the background. With BorderWidth 2, a 100x50
			// area gives a 96x46 background at (2, 2).
			if (null != groupBox
				&& (GroupBoxBorderStyle.RectangularInset == groupBox.BorderStyleResolved
				|| GroupBoxBorderStyle.RectangularRaised == groupBox.BorderStyleResolved))
				rect.Inflate(-groupBox.BorderWidth, -groupBox.BorderWidth);

			this.backgroundElem.Rect = rect;
		}

		/// <summary>
		/// Draws nothing: the background element fills inside the border the main element draws.
		/// </summary>
		protected override void DrawBackColor(Graphics graphics, ref AppearanceData appearance)
		{
		}

		#endregion Methods
	}
}
