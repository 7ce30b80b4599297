using System.Drawing;
using System.Drawing.Imaging;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The expansion indicator in the header of an <see cref="UltraExpandableGroupBox"/>: it shows the expanded or collapsed image and toggles the group box when clicked.
	/// </summary>
	public class GroupBoxExpansionIndicatorUIElement : ButtonUIElementBase
	{
		/// <summary>
		/// Initializes the indicator.
		/// </summary>
		/// <param name="parent">The header element.</param>
		public GroupBoxExpansionIndicatorUIElement(UIElement parent) : base(parent)
		{
		}

		/// <summary>Draws no background: the header's shows through.</summary>
		protected override void DrawBackColor(Graphics graphics, ref AppearanceData appearance)
		{
		}

		/// <summary>
		/// Draws the group box's expansion indicator image, centred; magenta is transparent in the default images.
		/// </summary>
		protected override void DrawForeground(Graphics graphics, ref AppearanceData appearance)
		{
			UltraExpandableGroupBox groupBox = this.Control as UltraExpandableGroupBox;
			Image image = null != groupBox ? groupBox.ExpansionIndicatorImage : null;

			if (null == image)
				return;

			Rectangle rect = DrawUtility.AlignRect(this.Rect, image.Size, HAlign.Center, VAlign.Middle);

			if (groupBox.ExpansionIndicatorImageIsCustom)
			{
				graphics.DrawImage(image, rect);
				return;
			}

			using (ImageAttributes attributes = new ImageAttributes())
			{
				attributes.SetColorKey(Color.Magenta, Color.Magenta);
				graphics.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
		}

		/// <summary>
		/// Toggles the expanded state of the group box.
		/// </summary>
		protected override bool OnClick()
		{
			UltraExpandableGroupBox groupBox = this.Control as UltraExpandableGroupBox;

			if (null == groupBox)
				return false;

			groupBox.Expanded = !groupBox.Expanded;

			return true;
		}
	}
}
