// Stand-in for the vendor's Infragistics.Win.TextUIElement: small working replacement (draws text from its parent's appearance).
using System.Drawing;
using System.Drawing.Text;

namespace Infragistics.Win
{
	/// <summary>
	/// An element that draws a text with the fore colour, font and alignment its parent resolves.
	/// </summary>
	public class TextUIElement : UIElement
	{
		#region Private Members

		private string text;
		private bool wrapText = true;
		private HotkeyPrefix hotkeyPrefix = HotkeyPrefix.None;
		private int rotation = 0;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new text element.
		/// </summary>
		/// <param name="parent">The parent element.</param>
		/// <param name="text">The text.</param>
		public TextUIElement(UIElement parent, string text) : base(parent)
		{
			this.text = text;
		}

		#endregion Constructor

		#region Properties

		/// <summary>Gets or sets the text.</summary>
		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}

		/// <summary>Gets or sets whether the text wraps at the element's width.</summary>
		public bool WrapText
		{
			get { return this.wrapText; }
			set { this.wrapText = value; }
		}

		/// <summary>Gets or sets how an ampersand is shown.</summary>
		public HotkeyPrefix HotkeyPrefix
		{
			get { return this.hotkeyPrefix; }
			set { this.hotkeyPrefix = value; }
		}

		/// <summary>Gets or sets the rotation: 0, 90 (reads top to bottom) or 270 (reads bottom to top).</summary>
		public int Rotation
		{
			get { return this.rotation; }
			set { this.rotation = value; }
		}

		#endregion Properties

		#region Drawing

		/// <summary>Draws no background: the parent's shows through.</summary>
		protected override void DrawBackColor(Graphics graphics, ref AppearanceData appearance)
		{
		}

		/// <summary>
		/// Draws the text.
		/// </summary>
		protected override void DrawForeground(Graphics graphics, ref AppearanceData appearance)
		{
			if (null == this.Control)
				return;

			Color color = this.Enabled
				? DrawUtility.GetColor(ref appearance, AppearancePropFlags.ForeColor, this.Control.ForeColor)
				: DrawUtility.GetColor(ref appearance, AppearancePropFlags.ForeColorDisabled, SystemColors.GrayText);

			using (Font font = appearance.CreateFont(this.Control.Font))
			{
				DrawUtility.DrawText(graphics, this.text, font, color, this.Rect,
					appearance.TextHAlign, appearance.TextVAlign, this.wrapText, this.hotkeyPrefix, this.rotation);
			}
		}

		#endregion Drawing
	}
}
