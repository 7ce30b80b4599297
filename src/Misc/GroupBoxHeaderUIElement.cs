using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The header of a group box: it shows the caption, the header image and, in an <see cref="UltraExpandableGroupBox"/>, the expansion indicator.
	/// </summary>
	public class GroupBoxHeaderUIElement : UIElement
	{
		#region Private Members

		// The space between the image and the text, and on each side across the header.
		//
		private const int ImageSpacing = 2;
		/// <summary>
		/// Added on both sides across the header, so CalculateSize adds 2 to the thickness.
		/// </summary>
		private const int AcrossPadding = 1;

		private TextUIElement captionElement = null;
		private ImageUIElement imageElement = null;
		private GroupBoxExpansionIndicatorUIElement indicatorElement = null;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes the header.
		/// </summary>
		/// <param name="parent">The group box's main element.</param>
		public GroupBoxHeaderUIElement(UIElement parent) : base(parent)
		{
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// Returns the border of the header: the group box's resolved header border style.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				UltraGroupBox groupBox = this.GroupBox;

				// An empty header, or one with no laid-out parts, draws no border.
				return null != groupBox && this.HasContent ? groupBox.HeaderBorderStyleResolved : UIElementBorderStyle.None;
			}
		}

		/// <summary>
		/// Returns where the header's content goes along the header: Near at the start (left or top), Center in the middle, Far at the end.
		/// </summary>
		internal GroupBoxCaptionAlignment AlignmentAlong
		{
			get
			{
				UltraGroupBox groupBox = this.GroupBox;
				AppearanceData appearance = this.ResolveAppearance();

				// A horizontal header reads TextHAlign and a vertical one TextVAlign. Left, Top
				// and Default all map to Near.
				if (groupBox.HeaderIsHorizontal)
					return appearance.TextHAlign == HAlign.Center ? GroupBoxCaptionAlignment.Center
						: appearance.TextHAlign == HAlign.Right ? GroupBoxCaptionAlignment.Far : GroupBoxCaptionAlignment.Near;

				return appearance.TextVAlign == VAlign.Middle ? GroupBoxCaptionAlignment.Center
					: appearance.TextVAlign == VAlign.Bottom ? GroupBoxCaptionAlignment.Far : GroupBoxCaptionAlignment.Near;
			}
		}

		/// <summary>
		/// Returns true if the header shows a caption, an image or an expansion indicator.
		/// </summary>
		internal bool HasContent
		{
			// The children are added by PositionChildElements, so this is false until the header
			// has been laid out.
			get { return this.Rect.Width > 0 && this.Rect.Height > 0 && this.ChildElements.Count > 0; }
		}

		/// <summary>
		/// Returns the part of the header its caption, image and indicator take, with a little space along the header on each side: the gap an on-border header leaves in the border line.
		/// </summary>
		internal Rectangle ContentRect
		{
			get
			{
				Rectangle rect = this.Rect;
				Rectangle content = Rectangle.Empty;

				// The union of all parts; it stays empty when there are no parts.
				foreach (UIElement element in this.ChildElements)
					content = content.IsEmpty ? element.Rect : Rectangle.Union(content, element.Rect);

				if (content.IsEmpty)
					return content;

				// This widens the parts by ImageSpacing along the header and spans the full
				// thickness across it. Parts at x 10 to 50 in a horizontal header give 8 to 52.
				if (this.GroupBox.HeaderIsHorizontal)
					content = Rectangle.FromLTRB(content.Left - ImageSpacing, rect.Top, content.Right + ImageSpacing, rect.Bottom);
				else
					content = Rectangle.FromLTRB(rect.Left, content.Top - ImageSpacing, rect.Right, content.Bottom + ImageSpacing);

				return Rectangle.Intersect(content, rect);
			}
		}

		/// <summary>
		/// Returns the rotation of the caption: 0 in a horizontal header; in a vertical one 90 (top to bottom) or 270 (bottom to top) as the VerticalTextOrientation says.
		/// </summary>
		internal int TextRotation
		{
			get
			{
				UltraGroupBox groupBox = this.GroupBox;

				if (groupBox.HeaderIsHorizontal)
					return 0;

				// An explicit orientation wins over the side the header is on.
				switch (groupBox.VerticalTextOrientationUnresolved)
				{
					case GroupBoxVerticalTextOrientation.TopToBottom:
						return 90;
					case GroupBoxVerticalTextOrientation.BottomToTop:
						return 270;
				}

				// Default: a left header reads bottom to top, any other vertical header top to
				// bottom.
				return groupBox.HeaderIsOnLeft ? 270 : 90;
			}
		}

		private UltraGroupBox GroupBox
		{
			get { return this.Control as UltraGroupBox; }
		}

		#endregion Properties

		#region Layout

		/// <summary>
		/// Returns the size the header needs, given the room along its side: Width is its length along the side, Height its thickness.
		/// </summary>
		/// <param name="room">The length available along the side.</param>
		internal Size CalculateSize(int room)
		{
			Size textSize, imageSize, indicatorSize;
			int leading, trailing;

			this.Measure(room, out textSize, out imageSize, out indicatorSize, out leading, out trailing);

			int thickness = Math.Max(textSize.Height, Math.Max(imageSize.Height, indicatorSize.Height));

			// With nothing to show, the header takes no room, even if it has padding or an
			// indicator offset.
			if (0 == thickness)
				return Size.Empty;

			// Leading 3, text 40, image 16 and trailing 3 give 3 + 40 + 2 + 16 + 3 = 64 along. A
			// thickness of 16 gives 18 across.
			return new Size(leading + BlockLength(textSize, imageSize) + trailing, thickness + 2 * AcrossPadding);
		}

		/// <summary>
		/// Measures the parts of the header in its own terms (Width along the side, Height across it).
		/// </summary>
		private void Measure(int room, out Size textSize, out Size imageSize, out Size indicatorSize, out int leading, out int trailing)
		{
			UltraGroupBox groupBox = this.GroupBox;
			bool vertical = groupBox.HeaderIsVertical;
			AppearanceData appearance = this.ResolveAppearance();
			int padding = groupBox.InsideHeaderCaptionPadding;

			leading = padding;
			trailing = padding;
			indicatorSize = Size.Empty;

			if (groupBox.HasExpansionIndicator)
			{
				Size size = groupBox.ExpansionIndicatorSize;

				// Sizes are kept along and across the header, so a vertical header swaps them.
				indicatorSize = vertical ? new Size(size.Height, size.Width) : size;
				// The indicator and its two offsets replace the caption padding on the leading
				// side.
				leading = groupBox.ExpansionIndicatorOffsetFromBorder + indicatorSize.Width + groupBox.ExpansionIndicatorOffsetFromCaption;
			}

			imageSize = groupBox.UIElement.DetermineImageSize(groupBox, ref appearance);

			if (vertical)
				imageSize = new Size(imageSize.Height, imageSize.Width);

			textSize = Size.Empty;

			if (groupBox.HasCaptionText)
			{
				// This can go below zero in a short header; the width is clamped to 0 just below.
				int textRoom = room - leading - trailing - (imageSize.Width > 0 ? imageSize.Width + ImageSpacing : 0);

				using (Font font = appearance.CreateFont(groupBox.Font))
				{
					textSize = DrawUtility.MeasureText(groupBox.Text, font, textRoom, groupBox.WrapText, this.HotkeyPrefix);
				}

				textSize.Width = Math.Max(0, Math.Min(textSize.Width, textRoom));
			}
		}

		private static int BlockLength(Size textSize, Size imageSize)
		{
			int length = textSize.Width + imageSize.Width;

			if (textSize.Width > 0 && imageSize.Width > 0)
				length += ImageSpacing;

			return length;
		}

		private HotkeyPrefix HotkeyPrefix
		{
			get { return this.GroupBox.UseMnemonic ? HotkeyPrefix.Show : HotkeyPrefix.None; }
		}

		/// <summary>
		/// Places the expansion indicator at its end of the header and the image and caption where the caption alignment puts them.
		/// </summary>
		protected override void PositionChildElements()
		{
			UltraGroupBox groupBox = this.GroupBox;
			Rectangle rect = this.Rect;
			bool horizontal = groupBox.HeaderIsHorizontal;
			int length = horizontal ? rect.Width : rect.Height;
			int thickness = horizontal ? rect.Height : rect.Width;
			Size textSize, imageSize, indicatorSize;
			int leading, trailing;

			// Parts are rebuilt on each layout but the elements are reused, so only the parts that
			// show are added.
			this.ChildElements.Clear();

			// With no area, no parts are added and HasContent stays false.
			if (length <= 0 || thickness <= 0)
				return;

			this.Measure(length, out textSize, out imageSize, out indicatorSize, out leading, out trailing);

			// A caption that reads from bottom to top starts at the bottom: its near end and its image are there.
			//
			bool startsAtEnd = 270 == this.TextRotation;
			int regionStart = leading;
			int regionEnd = length - trailing;

			if (!indicatorSize.IsEmpty)
			{
				UltraExpandableGroupBox expandableGroupBox = groupBox as UltraExpandableGroupBox;
				// The indicator goes at the end when Far, or when Near with a bottom-to-top
				// caption. The two cancel when both hold.
				bool indicatorAtEnd = (expandableGroupBox.ExpansionIndicatorResolved == GroupBoxExpansionIndicator.Far) != startsAtEnd;
				int offset = groupBox.ExpansionIndicatorOffsetFromBorder;

				// Padding sides swap so that the caption region stays clear of the indicator's
				// end.
				if (indicatorAtEnd)
				{
					regionStart = trailing;
					regionEnd = length - leading;
				}

				if (null == this.indicatorElement)
					this.indicatorElement = new GroupBoxExpansionIndicatorUIElement(this);

				// The indicator sits ExpansionIndicatorOffsetFromBorder from its own end of the
				// header.
				this.indicatorElement.Rect = this.MapRect(indicatorAtEnd ? length - offset - indicatorSize.Width : offset, indicatorSize, thickness);
				this.ChildElements.Add(this.indicatorElement);
			}

			int block = BlockLength(textSize, imageSize);
			// When the block is longer than the region, it starts at regionStart and runs past the
			// end.
			int free = Math.Max(0, regionEnd - regionStart - block);
			GroupBoxCaptionAlignment alignment = this.AlignmentAlong;
			// A region of 10 to 110 with a 40 block leaves 60 free. Center starts at 40 and Far at
			// 70.
			int position = regionStart + (GroupBoxCaptionAlignment.Center == alignment ? free / 2 : GroupBoxCaptionAlignment.Far == alignment ? free : 0);
			int textPosition = position;

			if (imageSize.Width > 0)
			{
				AppearanceData appearance = this.ResolveAppearance();
				int imagePosition = position;

				// For a bottom-to-top caption, the image goes at the far end of the block so that
				// it reads first. Otherwise the text moves past the image.
				if (startsAtEnd)
					imagePosition = position + block - imageSize.Width;
				else if (textSize.Width > 0)
					textPosition = position + imageSize.Width + ImageSpacing;

				if (null == this.imageElement)
					this.imageElement = new ImageUIElement(this, null);

				this.imageElement.Image = DrawUtility.GetImage(appearance.Image, null);
				this.imageElement.Rect = this.MapRect(imagePosition, imageSize, thickness);
				this.ChildElements.Add(this.imageElement);
			}

			if (textSize.Width > 0)
			{
				if (null == this.captionElement)
					this.captionElement = new TextUIElement(this, null);

				this.captionElement.Text = groupBox.Text;
				this.captionElement.WrapText = groupBox.WrapText;
				this.captionElement.HotkeyPrefix = this.HotkeyPrefix;
				this.captionElement.Rotation = this.TextRotation;
				this.captionElement.Rect = this.MapRect(textPosition, textSize, thickness);
				this.ChildElements.Add(this.captionElement);
			}
		}

		/// <summary>
		/// Turns a part's position along the header and its size (Width along, Height across) into a rectangle centred across the header.
		/// </summary>
		private Rectangle MapRect(int along, Size size, int thickness)
		{
			Rectangle rect = this.Rect;
			// The part is centred across, and integer division puts an odd pixel on the far side.
			// A thickness of 18 with a height of 13 gives 2.
			int across = (thickness - size.Height) / 2;

			if (this.GroupBox.HeaderIsHorizontal)
				return new Rectangle(rect.X + along, rect.Y + across, size.Width, size.Height);

			// A vertical header swaps the size back into screen width and height.
			return new Rectangle(rect.X + across, rect.Y + along, size.Height, size.Width);
		}

		#endregion Layout

		#region Appearance and drawing

		/// <summary>
		/// Resolves the group box's header appearance, then the group box's.
		/// </summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraGroupBox groupBox = this.GroupBox;

			if (null != groupBox)
				groupBox.ResolveHeaderAppearance(ref appearance, ref requestedProps);

			base.InitAppearance(ref appearance, ref requestedProps);
		}

		/// <summary>
		/// Draws the header's back colour, if it shows anything.
		/// </summary>
		protected override void DrawBackColor(Graphics graphics, ref AppearanceData appearance)
		{
			// An empty header fills nothing, so the border line shows through its gap.
			if (this.HasContent)
				base.DrawBackColor(graphics, ref appearance);
		}

		/// <summary>
		/// Draws a focus rectangle around the caption while the expandable group box has the focus and shows it.
		/// </summary>
		protected override void DrawFocus(Graphics graphics)
		{
			Rectangle focusRect = this.FocusRect;

			if (!focusRect.IsEmpty)
				ControlPaint.DrawFocusRectangle(graphics, focusRect);
		}

		/// <summary>
		/// Returns the rectangle of the focus cue around the caption, or an empty one when none is drawn.
		/// </summary>
		internal Rectangle FocusRect
		{
			get
			{
				UltraExpandableGroupBox expandableGroupBox = this.GroupBox as UltraExpandableGroupBox;

				// The group box redraws the header on focus changes only while it shows an expansion indicator.
				//
				if (null == expandableGroupBox || !expandableGroupBox.ShowFocus || !expandableGroupBox.HasExpansionIndicator || !expandableGroupBox.Focused)
					return Rectangle.Empty;

				Rectangle focusRect = Rectangle.Empty;

				foreach (UIElement element in this.ChildElements)
				{
					// The focus cue surrounds the caption and image only. It grows by 1 but stays
					// within the header.
					if (element != this.indicatorElement)
						focusRect = focusRect.IsEmpty ? element.Rect : Rectangle.Union(focusRect, element.Rect);
				}

				if (focusRect.IsEmpty)
					return focusRect;

				focusRect.Inflate(1, 1);

				return Rectangle.Intersect(focusRect, this.Rect);
			}
		}

		#endregion Appearance and drawing

		#region Mouse

		/// <summary>
		/// Toggles the expanded state of an expandable group box when its header click action says so.
		/// </summary>
		protected override bool OnClick()
		{
			UltraExpandableGroupBox expandableGroupBox = this.GroupBox as UltraExpandableGroupBox;

			// Returning false leaves the click unhandled when no toggle is wanted.
			if (null == expandableGroupBox || expandableGroupBox.HeaderClickActionResolved != GroupBoxHeaderClickAction.ToggleExpansion)
				return false;

			expandableGroupBox.Expanded = !expandableGroupBox.Expanded;

			return true;
		}

		/// <summary>
		/// Redraws the header for its hot-tracking appearance.
		/// </summary>
		protected override void OnMouseEnter()
		{
			this.InvalidateForHotTracking();
		}

		/// <summary>
		/// Redraws the header without its hot-tracking appearance.
		/// </summary>
		protected override void OnMouseLeave()
		{
			this.InvalidateForHotTracking();
		}

		private void InvalidateForHotTracking()
		{
			UltraExpandableGroupBox expandableGroupBox = this.GroupBox as UltraExpandableGroupBox;

			// Only an expandable group box with hot tracking has a hot look to redraw.
			if (null != expandableGroupBox && expandableGroupBox.UseHotTrackingResolved)
				this.Invalidate();
		}

		#endregion Mouse
	}
}
