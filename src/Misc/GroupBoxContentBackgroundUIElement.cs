using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The background of a group box's content area: it fills the area inside the border with the content area's colours.
	/// </summary>
	public class GroupBoxContentBackgroundUIElement : UIElement
	{
		/// <summary>
		/// Initializes the background.
		/// </summary>
		/// <param name="parent">The content area.</param>
		public GroupBoxContentBackgroundUIElement(UIElement parent) : base(parent)
		{
		}

		/// <summary>
		/// Fills the area inside the border, within the rounded corners of a rounded border.
		/// </summary>
		protected override void DrawBackColor(Graphics graphics, ref AppearanceData appearance)
		{
			UltraGroupBoxUIElement mainElement = this.ControlElement as UltraGroupBoxUIElement;

			// With no group box main element, nothing is filled.
			if (null == mainElement)
				return;

			// The fill covers the inside of the parent content area's borders, not just this
			// element's rect.
			Rectangle inside = mainElement.GetRectInsideBorders(this.Parent.Rect);

			if (!mainElement.GroupBox.BordersAreRoundedWhenExpanded)
			{
				DrawUtility.FillBackground(graphics, inside, ref appearance, this.Enabled);
				return;
			}

			// Save and Restore undo the rounded clip even if the fill throws.
			GraphicsState state = graphics.Save();

			try
			{
				Rectangle outline = this.Rect;

				// Shrinking by 1 keeps the clip, and so the fill, within the rounded border line.
				outline.Inflate(-1, -1);

				using (GraphicsPath path = UltraGroupBoxUIElement.CreateRoundedPath(outline))
					graphics.SetClip(path, CombineMode.Intersect);

				DrawUtility.FillBackground(graphics, inside, ref appearance, this.Enabled);
			}
			finally
			{
				graphics.Restore(state);
			}
		}
	}
}
