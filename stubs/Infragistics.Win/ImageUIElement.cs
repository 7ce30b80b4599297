// Stand-in for the vendor's Infragistics.Win.ImageUIElement: small working replacement (draws an image in its rectangle).
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// An element that draws an image scaled to its rectangle.
	/// </summary>
	public class ImageUIElement : UIElement
	{
		private Image image;

		/// <summary>
		/// Initializes a new image element.
		/// </summary>
		/// <param name="parent">The parent element.</param>
		/// <param name="image">The image.</param>
		public ImageUIElement(UIElement parent, Image image) : base(parent)
		{
			this.image = image;
		}

		/// <summary>Gets or sets the image.</summary>
		public Image Image
		{
			get { return this.image; }
			set { this.image = value; }
		}

		/// <summary>Draws no background: the parent's shows through.</summary>
		protected override void DrawBackColor(Graphics graphics, ref AppearanceData appearance)
		{
		}

		/// <summary>
		/// Draws the image.
		/// </summary>
		protected override void DrawForeground(Graphics graphics, ref AppearanceData appearance)
		{
			if (null != this.image)
				graphics.DrawImage(this.image, this.Rect);
		}
	}
}
