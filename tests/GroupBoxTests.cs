/*
 * Tests a group box's header placement, border drawing, caption layout, colours, mnemonic and
 * child layout by reading its element rectangles, its children's bounds and the pixels it draws.
 * Create builds each fixture: a 240 by 160 box captioned "&Options", with a Panel docked to fill
 * it so that the panel's bounds show the area left to children. InkBounds finds the box around
 * dark pixels, which locates the drawn caption text. HeaderSideUp maps rectangles of left, right
 * and bottom headers into a frame where the header is on top, so one set of assertions covers all
 * twelve header positions. Caption builds the header's child elements before reading the caption
 * element.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Xunit;

namespace Infragistics.Win.Misc.Tests
{
	public class GroupBoxTests
	{
		#region Helpers

		private static UltraGroupBox Create(out Panel fill)
		{
			UltraGroupBox groupBox = new UltraGroupBox();

			// The ampersand marks O as the mnemonic. The accessibility test expects it in the
			// name, and the mnemonic test presses it.
			groupBox.Text = "&Options";
			groupBox.Size = new Size(240, 160);
			fill = new Panel();
			// The docked panel takes whatever area the box leaves to its children.
			fill.Dock = DockStyle.Fill;
			groupBox.Controls.Add(fill);

			return groupBox;
		}

		private static bool IsInk(Color color)
		{
			// Dark means every channel is below 100, so pure black text counts and mid greys do
			// not.
			return color.R < 100 && color.G < 100 && color.B < 100;
		}

		// The bounds of the dark pixels in the area.
		private static Rectangle InkBounds(Bitmap bitmap, Rectangle area)
		{
			Rectangle ink = Rectangle.Empty;

			// Both loops are clamped to the bitmap, so an area that reaches past the edges reads
			// only the pixels inside it.
			for (int x = Math.Max(0, area.Left); x < Math.Min(bitmap.Width, area.Right); x++)
			{
				for (int y = Math.Max(0, area.Top); y < Math.Min(bitmap.Height, area.Bottom); y++)
				{
					if (IsInk(bitmap.GetPixel(x, y)))
						ink = ink.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(ink, new Rectangle(x, y, 1, 1));
				}
			}

			return ink;
		}

		// Turns a rectangle of the control so that the header's side is on top.
		private static Rectangle HeaderSideUp(Rectangle rect, GroupBoxHeaderPosition position, Size size)
		{
			// Chooses the mapping by the enum name's prefix, so the OnBorder, InsideBorder and
			// OutsideBorder variants of one side map the same way.
			string name = position.ToString();

			if (name.StartsWith("Bottom"))
				return new Rectangle(rect.X, size.Height - rect.Bottom, rect.Width, rect.Height);
			if (name.StartsWith("Left"))
				return new Rectangle(rect.Y, rect.X, rect.Height, rect.Width);
			if (name.StartsWith("Right"))
				return new Rectangle(rect.Y, size.Width - rect.Right, rect.Height, rect.Width);

			// Top positions are already header side up.
			return rect;
		}

		private static TextUIElement Caption(UltraGroupBox groupBox)
		{
			// Child elements are verified first so that the text element reflects any property
			// change made just before the call.
			groupBox.UIElement.VerifyChildElements();

			return (TextUIElement)groupBox.UIElement.Header.GetDescendant(typeof(TextUIElement));
		}

		#endregion Helpers

		[Fact]
		public void GroupBoxDrawsItsCaptionAndBorderAndLaysItsChildrenOutInside()
		{
			Ui.Run(delegate
			{
				Panel fill;
				UltraGroupBox groupBox = Create(out fill);
				Button button = new Button();

				button.Dock = DockStyle.Top;
				groupBox.Controls.Add(button);

				Form form = Ui.Show(groupBox, 260, 180);

				try
				{
					// Without settings, the header resolves to TopOnBorder and the border to
					// Rounded.
					Assert.Equal(GroupBoxHeaderPosition.TopOnBorder, groupBox.HeaderPositionResolved);
					Assert.Equal(GroupBoxBorderStyle.Rounded, groupBox.BorderStyleResolved);

					Rectangle header = groupBox.UIElement.Header.Rect;
					// The content area's top is the row where the top border line is drawn.
					int line = groupBox.UIElement.ContentArea.Rect.Top;

					// The header is on the top border line; the children fill the rest inside the 2 pixel border.
					Assert.Equal(0, header.Top);
					Assert.InRange(line, header.Top + 1, header.Bottom - 1);
					// The docked children stack in order: the button sits below the header, and
					// the fill panel below the button.
					Assert.Equal(header.Bottom, button.Top);
					Assert.Equal(button.Bottom, fill.Top);
					// The right edge 238 and bottom edge 158 are the box's 240 and 160 less the
					// border.
					Assert.Equal(Rectangle.FromLTRB(2, header.Bottom, 238, 158), Rectangle.Union(button.Bounds, fill.Bounds));

					using (Bitmap bitmap = Ui.Snapshot(groupBox))
					{
						int border = SystemColors.ControlDark.ToArgb();
						Rectangle ink = InkBounds(bitmap, header);

						// The caption is drawn in the header, and the border around the content, interrupted by the header.
						Assert.True(ink.Width > 30 && ink.Height > 6, ink.ToString());
						// The left, right and bottom edges at their middles, and the top line to
						// the right of the caption, all have the border colour.
						Assert.Equal(border, bitmap.GetPixel(0, 80).ToArgb());
						Assert.Equal(border, bitmap.GetPixel(239, 80).ToArgb());
						Assert.Equal(border, bitmap.GetPixel(120, 159).ToArgb());
						Assert.Equal(border, bitmap.GetPixel(200, line).ToArgb());
						// At the header's left edge the top line is not drawn, because the header
						// breaks it.
						Assert.NotEqual(border, bitmap.GetPixel(header.Left + 1, line).ToArgb());
					}
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Theory]
		[InlineData(GroupBoxHeaderPosition.TopOnBorder)]
		[InlineData(GroupBoxHeaderPosition.TopInsideBorder)]
		[InlineData(GroupBoxHeaderPosition.TopOutsideBorder)]
		[InlineData(GroupBoxHeaderPosition.BottomOnBorder)]
		[InlineData(GroupBoxHeaderPosition.BottomInsideBorder)]
		[InlineData(GroupBoxHeaderPosition.BottomOutsideBorder)]
		[InlineData(GroupBoxHeaderPosition.LeftOnBorder)]
		[InlineData(GroupBoxHeaderPosition.LeftInsideBorder)]
		[InlineData(GroupBoxHeaderPosition.LeftOutsideBorder)]
		[InlineData(GroupBoxHeaderPosition.RightOnBorder)]
		[InlineData(GroupBoxHeaderPosition.RightInsideBorder)]
		[InlineData(GroupBoxHeaderPosition.RightOutsideBorder)]
		public void HeaderSitsOnItsSideInItsRelationToTheBorderAndTheChildrenBesideIt(GroupBoxHeaderPosition position)
		{
			Ui.Run(delegate
			{
				Panel fill;
				UltraGroupBox groupBox = Create(out fill);

				groupBox.HeaderPosition = position;

				Form form = Ui.Show(groupBox, 260, 180);

				try
				{
					Size size = groupBox.Size;
					// All three rectangles are turned header side up, so the checks below read the
					// same for every side.
					Rectangle header = HeaderSideUp(groupBox.UIElement.Header.Rect, position, size);
					Rectangle bordered = HeaderSideUp(groupBox.UIElement.ContentArea.Rect, position, size);
					Rectangle children = HeaderSideUp(fill.Bounds, position, size);
					// The offset at which an InsideBorder header starts: the border width plus
					// HeaderInsideBorderOffset.
					int inset = groupBox.BorderWidth + groupBox.HeaderInsideBorderOffset;
					string name = position.ToString();

					Assert.True(header.Width > header.Height, "the caption runs along the side");

					// For OnBorder, the header starts at the edge and the border line crosses it.
					// For InsideBorder, the border starts at the edge and the header is inset. For
					// OutsideBorder, the header starts at the edge and the border lies wholly past
					// it.
					if (name.EndsWith("OnBorder"))
					{
						Assert.Equal(0, header.Top);
						Assert.InRange(bordered.Top, header.Top + 1, header.Bottom - 1);
					}
					else if (name.EndsWith("InsideBorder"))
					{
						Assert.Equal(inset, header.Top);
						Assert.Equal(0, bordered.Top);
					}
					else
					{
						Assert.Equal(0, header.Top);
						Assert.True(bordered.Top >= header.Bottom);
					}

					// The fill child sits inside the border, beyond the header.
					Assert.Equal(groupBox.DisplayRectangle, fill.Bounds);
					// Header side up, the children start past both the header and the border. They
					// end one border width before the bordered area's far end and begin one border
					// width in from the side.
					Assert.True(children.Top >= header.Bottom && children.Top >= bordered.Top + groupBox.BorderWidth, children.ToString());
					Assert.Equal(bordered.Bottom - groupBox.BorderWidth, children.Bottom);
					Assert.Equal(groupBox.BorderWidth, children.Left);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Theory]
		[InlineData(GroupBoxHeaderPosition.TopOnBorder, GroupBoxVerticalTextOrientation.Default, 0)]
		[InlineData(GroupBoxHeaderPosition.LeftOnBorder, GroupBoxVerticalTextOrientation.Default, 270)]
		[InlineData(GroupBoxHeaderPosition.LeftOnBorder, GroupBoxVerticalTextOrientation.TopToBottom, 90)]
		[InlineData(GroupBoxHeaderPosition.RightInsideBorder, GroupBoxVerticalTextOrientation.Default, 90)]
		[InlineData(GroupBoxHeaderPosition.RightInsideBorder, GroupBoxVerticalTextOrientation.BottomToTop, 270)]
		public void VerticalHeaderTurnsItsCaptionAsVerticalTextOrientationSays(GroupBoxHeaderPosition position, GroupBoxVerticalTextOrientation orientation, int rotation)
		{
			Ui.Run(delegate
			{
				Panel fill;
				UltraGroupBox groupBox = Create(out fill);

				groupBox.HeaderPosition = position;
				groupBox.VerticalTextOrientation = orientation;

				Form form = Ui.Show(groupBox, 260, 180);

				try
				{
					TextUIElement caption = Caption(groupBox);

					// Rotation is in degrees: 0 for a top header. Vertical headers use 270 on the
					// left and 90 on the right unless VerticalTextOrientation says otherwise.
					Assert.Equal(rotation, caption.Rotation);

					using (Bitmap bitmap = Ui.Snapshot(groupBox))
					{
						Rectangle ink = InkBounds(bitmap, groupBox.UIElement.Header.Rect);

						// Rotated text gives ink more than twice as tall as it is wide, and
						// unrotated text must not.
						Assert.True((ink.Height > 2 * ink.Width) == (0 != rotation), ink.ToString());
					}
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void CaptionAlignmentMovesTheCaptionAlongTheHeader()
		{
			Ui.Run(delegate
			{
				Panel fill;
				UltraGroupBox groupBox = Create(out fill);
				Form form = Ui.Show(groupBox, 260, 180);

				try
				{
					// XP places a header as long as its caption; Office2003 a header along the whole side.
					foreach (GroupBoxViewStyle viewStyle in new GroupBoxViewStyle[] { GroupBoxViewStyle.XP, GroupBoxViewStyle.Office2003 })
					{
						// The alignment checks run once for each view style.
						groupBox.ViewStyle = viewStyle;

						int[] centres = new int[3];
						GroupBoxCaptionAlignment[] alignments = { GroupBoxCaptionAlignment.Near, GroupBoxCaptionAlignment.Center, GroupBoxCaptionAlignment.Far };

						for (int i = 0; i < 3; i++)
						{
							groupBox.CaptionAlignment = alignments[i];
							Rectangle caption = Caption(groupBox).Rect;

							// Whatever the alignment, the caption stays inside the header.
							Assert.True(groupBox.UIElement.Header.Rect.Contains(caption));
							centres[i] = caption.Left + caption.Width / 2;
						}

						// Near centres left of 60, Center lies within 2 pixels of 120 (half of the
						// 240 width), and Far centres right of 180.
						Assert.True(centres[0] < 60 && Math.Abs(centres[1] - 120) <= 2 && centres[2] > 180, viewStyle + ": " + string.Join(",", centres));
					}
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void WrapTextLetsALongCaptionWrapOntoMoreLines()
		{
			Ui.Run(delegate
			{
				Panel fill;
				UltraGroupBox groupBox = Create(out fill);

				// A 120 wide box is too narrow for this caption on one line.
				groupBox.Width = 120;
				groupBox.Text = "A caption far too long for one line";

				Form form = Ui.Show(groupBox, 260, 180);

				try
				{
					int lineHeight = groupBox.Font.Height;
					Rectangle wrapped = Caption(groupBox).Rect;

					// Wrapped, the caption is at least two font lines high and no wider than the
					// box. The header grows to hold it, and the children start below it.
					Assert.True(wrapped.Height >= 2 * lineHeight && wrapped.Width <= 120, wrapped.ToString());
					Assert.True(groupBox.UIElement.Header.Rect.Contains(wrapped), groupBox.UIElement.Header.Rect + " " + wrapped);
					Assert.True(groupBox.DisplayRectangle.Top >= wrapped.Bottom);

					groupBox.WrapText = false;

					Rectangle single = Caption(groupBox).Rect;

					// Without wrapping, the caption stays on a single line.
					Assert.True(single.Height < 2 * lineHeight, single.ToString());
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void ImageOfTheAppearanceOrHeaderAppearanceShowsInTheHeader()
		{
			Ui.Run(delegate
			{
				Panel fill;
				UltraGroupBox groupBox = Create(out fill);
				// Solid images of different colours and sizes, so both the reported size and the
				// sampled pixel show which appearance's image was used.
				Bitmap red = new Bitmap(16, 16);
				Bitmap blue = new Bitmap(12, 12);

				using (Graphics graphics = Graphics.FromImage(red))
					graphics.Clear(Color.Red);
				using (Graphics graphics = Graphics.FromImage(blue))
					graphics.Clear(Color.Blue);

				Form form = Ui.Show(groupBox, 260, 180);

				try
				{
					AppearanceData none = new AppearanceData();

					// Without an image DetermineImageSize gives Size.Empty, and with the 16 pixel
					// red image it gives 16 by 16.
					Assert.Equal(Size.Empty, groupBox.UIElement.DetermineImageSize(groupBox, ref none));

					groupBox.Appearance.Image = red;

					AppearanceData data = new AppearanceData();

					Assert.Equal(new Size(16, 16), groupBox.UIElement.DetermineImageSize(groupBox, ref data));

					// The image element sits inside the header, to the left of the caption.
					Rectangle image = groupBox.UIElement.Header.GetDescendant(typeof(ImageUIElement)).Rect;

					Assert.True(groupBox.UIElement.Header.Rect.Contains(image));
					Assert.True(image.Right <= Caption(groupBox).Rect.Left);

					using (Bitmap bitmap = Ui.Snapshot(groupBox))
						Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(image.X + 8, image.Y + 8).ToArgb());

					// The header's own appearance comes before the control's.
					groupBox.HeaderAppearance.Image = blue;
					// The image element is read again because the blue image is 12 pixels, with
					// its centre at 6.
					image = groupBox.UIElement.Header.GetDescendant(typeof(ImageUIElement)).Rect;

					using (Bitmap bitmap = Ui.Snapshot(groupBox))
						Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(image.X + 6, image.Y + 6).ToArgb());
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void HeaderAndContentAreaTakeTheirColoursFromTheirResolvedAppearances()
		{
			Ui.Run(delegate
			{
				Panel fill;
				UltraGroupBox groupBox = Create(out fill);

				groupBox.ViewStyle = GroupBoxViewStyle.Office2003;
				// Removing the fill panel leaves the content area's own background visible.
				groupBox.Controls.Remove(fill);

				Form form = Ui.Show(groupBox, 260, 180);

				try
				{
					Rectangle header = groupBox.UIElement.Header.Rect;

					// The view style's defaults: a white content area under a gradient header with a solid border.
					using (Bitmap bitmap = Ui.Snapshot(groupBox))
					{
						Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(120, 100).ToArgb());
						// Two rows inside the header differ, which shows that a gradient is drawn.
						Assert.NotEqual(bitmap.GetPixel(200, header.Top + 2).ToArgb(), bitmap.GetPixel(200, header.Bottom - 3).ToArgb());
						Assert.Equal(UIElementBorderStyle.Solid, groupBox.UIElement.Header.BorderStyle);
					}

					// The user's settings come first.
					groupBox.HeaderAppearance.ForeColor = Color.Red;
					groupBox.ContentAreaAppearance.BackColor = Color.Yellow;
					groupBox.ContentAreaAppearance.BorderColor = Color.Blue;
					// RectangularSolid draws a left border, so the pixel at (0, 100) shows the
					// content area's border colour.
					groupBox.BorderStyle = GroupBoxBorderStyle.RectangularSolid;

					using (Bitmap bitmap = Ui.Snapshot(groupBox))
					{
						Rectangle caption = Caption(groupBox).Rect;
						bool red = false;

						// Any exactly red pixel inside the caption shows that the header's fore
						// colour was used.
						for (int x = caption.Left; x < caption.Right; x++)
						{
							for (int y = caption.Top; y < caption.Bottom; y++)
								red |= bitmap.GetPixel(x, y).ToArgb() == Color.Red.ToArgb();
						}

						Assert.True(red);
						Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(120, 100).ToArgb());
						Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(0, 100).ToArgb());
					}
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Theory]
		[InlineData(GroupBoxBorderStyle.None, "")]
		[InlineData(GroupBoxBorderStyle.HeaderSolid, "T")]
		[InlineData(GroupBoxBorderStyle.Header3D, "T")]
		[InlineData(GroupBoxBorderStyle.HeaderDoubleSolid, "T")]
		[InlineData(GroupBoxBorderStyle.ParallelSolid, "TB")]
		[InlineData(GroupBoxBorderStyle.Parallel3D, "TB")]
		[InlineData(GroupBoxBorderStyle.ParallelDoubleSolid, "TB")]
		[InlineData(GroupBoxBorderStyle.RectangularSolid, "TBLR")]
		[InlineData(GroupBoxBorderStyle.Rectangular3D, "TBLR")]
		[InlineData(GroupBoxBorderStyle.RectangularDoubleSolid, "TBLR")]
		[InlineData(GroupBoxBorderStyle.RectangularInset, "TBLR")]
		[InlineData(GroupBoxBorderStyle.RectangularRaised, "TBLR")]
		[InlineData(GroupBoxBorderStyle.Rounded, "TBLR")]
		public void BorderStyleDrawsItsSides(GroupBoxBorderStyle borderStyle, string sides)
		{
			Ui.Run(delegate
			{
				Panel fill;
				UltraGroupBox groupBox = Create(out fill);

				// Removing the fill panel means only the group box draws inside it.
				groupBox.Controls.Remove(fill);
				groupBox.BorderStyle = borderStyle;

				Form form = Ui.Show(groupBox, 260, 180);

				try
				{
					int line = groupBox.UIElement.ContentArea.Rect.Top;
					int background = groupBox.BackColor.ToArgb();

					using (Bitmap bitmap = Ui.Snapshot(groupBox))
					{
						// A side counts as drawn when its sampled pixel differs from the back
						// colour: the top at the content area's top row right of the caption, and
						// the bottom and sides at their middles. The sides string lists the sides
						// expected to be drawn.
						Assert.Equal(sides.Contains("T"), background != bitmap.GetPixel(200, line).ToArgb());
						Assert.Equal(sides.Contains("B"), background != bitmap.GetPixel(120, 159).ToArgb());
						Assert.Equal(sides.Contains("L"), background != bitmap.GetPixel(0, 100).ToArgb());
						Assert.Equal(sides.Contains("R"), background != bitmap.GetPixel(239, 100).ToArgb());
					}
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void ChangingBorderStyleHeaderPositionViewStyleOrContentPaddingLaysTheChildrenOutAgain()
		{
			Ui.Run(delegate
			{
				Panel fill;
				UltraGroupBox groupBox = Create(out fill);
				Form form = Ui.Show(groupBox, 260, 180);

				try
				{
					Rectangle before = fill.Bounds;

					// The double solid border moves the fill panel to x 3, and the panel keeps
					// matching DisplayRectangle.
					groupBox.BorderStyle = GroupBoxBorderStyle.RectangularDoubleSolid;
					Assert.Equal(3, fill.Left);
					Assert.Equal(groupBox.DisplayRectangle, fill.Bounds);

					groupBox.HeaderPosition = GroupBoxHeaderPosition.LeftOnBorder;
					// With a left header, the children start at the header's right edge.
					Assert.Equal(groupBox.UIElement.Header.Rect.Right, fill.Left);
					Assert.Equal(groupBox.DisplayRectangle, fill.Bounds);

					groupBox.HeaderPosition = GroupBoxHeaderPosition.Default;
					groupBox.BorderStyle = GroupBoxBorderStyle.Default;
					// Going back to the defaults restores the original bounds.
					Assert.Equal(before, fill.Bounds);

					// The children stay off the inset border.
					groupBox.BorderStyle = GroupBoxBorderStyle.RectangularInset;
					Rectangle inside = groupBox.UIElement.ContentArea.Rect;
					// The content area is shrunk by 2 pixels per side, and the fill panel must lie
					// inside that.
					inside.Inflate(-2, -2);
					Assert.True(inside.Contains(fill.Bounds), fill.Bounds + " in " + inside);
					groupBox.BorderStyle = GroupBoxBorderStyle.Default;

					groupBox.ViewStyle = GroupBoxViewStyle.Office2003;
					// With the Office2003 view style, the children start 1 pixel in.
					Assert.Equal(1, fill.Left);
					Assert.Equal(groupBox.DisplayRectangle, fill.Bounds);

					// Changing members of ContentPadding also relays the children: 10 on the left
					// and 5 at the bottom are added to the 1 pixel border, giving left 11 and
					// bottom 160 - 1 - 5 = 154.
					groupBox.ContentPadding.Left = 10;
					groupBox.ContentPadding.Bottom = 5;
					Ui.Pump();
					Assert.Equal(11, fill.Left);
					Assert.Equal(160 - 1 - 5, fill.Bottom);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void MnemonicMovesTheFocusToTheFirstChildUnlessUseMnemonicIsFalse()
		{
			Ui.Run(delegate
			{
				UltraGroupBox groupBox = new UltraGroupBox();
				TextBox inner = new TextBox();
				TextBox outer = new TextBox();

				groupBox.Text = "&Options";
				groupBox.Controls.Add(inner);

				Form form = Ui.Show(groupBox, 260, 180);

				try
				{
					outer.Top = 150;
					form.Controls.Add(outer);
					// Focus starts on a text box outside the group, so focus landing on inner
					// shows that the mnemonic worked.
					outer.Focus();
					Ui.Pump();

					// HotkeyPrefix.Show means the ampersand underlines the O rather than being
					// drawn.
					Assert.Equal(HotkeyPrefix.Show, Caption(groupBox).HotkeyPrefix);
					Assert.True(Ui.Mnemonic(form, 'o'));
					Assert.True(inner.Focused);

					outer.Focus();
					// With UseMnemonic false the ampersand is no longer a prefix, the key goes
					// unhandled and focus stays outside.
					groupBox.UseMnemonic = false;

					Assert.Equal(HotkeyPrefix.None, Caption(groupBox).HotkeyPrefix);
					Assert.False(Ui.Mnemonic(form, 'o'));
					Assert.True(outer.Focused);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void UndefinedEnumValuesAreRefused()
		{
			Ui.Run(delegate
			{
				UltraGroupBox groupBox = new UltraGroupBox();

				// Each enum property setter refuses a value that matches no defined member.
				Assert.Throws<InvalidEnumArgumentException>(delegate { groupBox.BorderStyle = (GroupBoxBorderStyle)99; });
				Assert.Throws<InvalidEnumArgumentException>(delegate { groupBox.CaptionAlignment = (GroupBoxCaptionAlignment)99; });
				Assert.Throws<InvalidEnumArgumentException>(delegate { groupBox.HeaderBorderStyle = (UIElementBorderStyle)99; });
				Assert.Throws<InvalidEnumArgumentException>(delegate { groupBox.HeaderPosition = (GroupBoxHeaderPosition)99; });
				Assert.Throws<InvalidEnumArgumentException>(delegate { groupBox.VerticalTextOrientation = (GroupBoxVerticalTextOrientation)99; });
				Assert.Throws<InvalidEnumArgumentException>(delegate { groupBox.ViewStyle = (GroupBoxViewStyle)99; });
				groupBox.Dispose();
			});
		}

		[Fact]
		public void AccessibleObjectNamesTheGroupAndInitializationDefersTheLayout()
		{
			Ui.Run(delegate
			{
				Panel fill;
				UltraGroupBox groupBox = Create(out fill);
				Form form = Ui.Show(groupBox, 260, 180);

				try
				{
					// Without AccessibleName, the accessible name is the raw Text with the
					// ampersand included; setting AccessibleName replaces it.
					Assert.Equal("&Options", groupBox.AccessibilityObject.Name);
					Assert.Equal(AccessibleRole.Grouping, groupBox.AccessibilityObject.Role);
					groupBox.AccessibleName = "Choices";
					Assert.Equal("Choices", groupBox.AccessibilityObject.Name);

					Rectangle header = groupBox.UIElement.Header.Rect;
					Rectangle before = fill.Bounds;
					ISupportInitialize init = groupBox;

					// Between BeginInit and EndInit, header and border changes leave the header
					// and children where they were. EndInit followed by PerformLayout applies
					// them.
					init.BeginInit();
					groupBox.HeaderPosition = GroupBoxHeaderPosition.LeftOnBorder;
					groupBox.BorderStyle = GroupBoxBorderStyle.None;
					Ui.Pump();

					Assert.Equal(header, groupBox.UIElement.Header.Rect);
					Assert.Equal(before, fill.Bounds);

					init.EndInit();
					groupBox.PerformLayout();

					Assert.Equal(0, groupBox.UIElement.Header.Rect.Left);
					// With LeftOnBorder and no border, the header starts at x 0 and the fill panel
					// spans from the header's right edge to the box's full size.
					Assert.Equal(Rectangle.FromLTRB(groupBox.UIElement.Header.Rect.Right, 0, 240, 160), fill.Bounds);
				}
				finally
				{
					form.Dispose();
				}
			});
		}
	}
}
