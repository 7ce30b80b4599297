/*
 * Tests a link label that parses markup, by driving it with simulated mouse input, key actions and
 * property changes, then checking the events it raises, its state and the pixels it draws.
 * ShowLabel builds each fixture: it clears the shared VisitedLinks collection, sets two-link
 * markup and draws links green. Underlines can then find each link as a run of green pixels, and
 * Above turns such a run into a point on the link's word. Tests read the green underlines before
 * changing any colour, because later lookups by other colours are compared against those first
 * rectangles. MappingAllows checks a key mapping's required and disallowed state flags against the
 * label's current state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using LinkClickedEventArgs = Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs;
using Xunit;

namespace Infragistics.Win.Misc.Tests
{
	public class FormattedLinkLabelTests
	{
		/// <summary>
		/// Two anchors, the first with only an href and the second also with a title. The tooltip
		/// test expects that title as the tooltip, and the plain text of this markup is "Read the
		/// first and second page."
		/// </summary>
		private const string Markup = "Read the <a href=\"http://example.com/a\">first</a> and <a href=\"http://example.com/b\" title=\"Second page\">second</a> page.";
		/// <summary>
		/// The b tag is never closed. The parse test expects this string to throw a FormatException
		/// when set through Text and to raise ParseError when set through Value.
		/// </summary>
		private const string BadMarkup = "Read the <b>bold page.";

		#region Helpers

		// A label showing Markup (two links), shown alone on a form of its size, links drawn green.
		private static UltraFormattedLinkLabel ShowLabel(out Form form)
		{
			UltraFormattedLinkLabel label = new UltraFormattedLinkLabel();

			// VisitedLinks is static and shared by every label. Without clearing it, an href
			// clicked in an earlier test would stay visited, draw in the visited colour and break
			// the visited assertions.
			UltraFormattedLinkLabel.VisitedLinks.Clear();
			label.Size = new Size(300, 60);
			label.Value = Markup;
			// Green marks links that are neither hovered, pressed nor visited, so Underlines can
			// find them. Tests give other colours to the hot, active and visited states.
			label.LinkAppearance.ForeColor = Color.Green;
			form = Ui.Show(label, 300, 60);

			return label;
		}

		// The horizontal lines (10 pixels or longer) drawn exactly in the colour: the link underlines.
		private static List<Rectangle> Underlines(Control control, Color color)
		{
			List<Rectangle> lines = new List<Rectangle>();

			using (Bitmap bitmap = Ui.Snapshot(control))
			{
				// Scans every row from left to right. x runs one past the last column, so a run
				// that touches the right edge is still closed and recorded.
				for (int y = 0; y < bitmap.Height; y++)
				{
					int start = -1;

					for (int x = 0; x <= bitmap.Width; x++)
					{
						// The match is on exact ARGB values, so any blended pixel ends a run.
						bool match = x < bitmap.Width && bitmap.GetPixel(x, y).ToArgb() == color.ToArgb();

						if (match && start < 0)
							start = x;
						else if (!match && start >= 0)
						{
							// Runs shorter than 10 pixels are dropped so that short green strokes
							// of the link text are not taken for underlines. For example, a match
							// from x=40 that ends at x=71 gives Rectangle(40, y, 31, 1).
							if (x - start >= 10)
								lines.Add(new Rectangle(start, y, x - start, 1));
							start = -1;
						}
					}
				}
			}

			// Rows come back top to bottom and each row left to right. With both links on one row,
			// index 0 is the first link and index 1 the second.
			return lines;
		}

		// A point on the word above an underline.
		private static Point Above(Rectangle underline)
		{
			// Takes the underline's horizontal middle, four pixels above it. For Rectangle(100,
			// 30, 40, 1) this gives Point(120, 26).
			return new Point(underline.X + underline.Width / 2, underline.Y - 4);
		}

		/// <summary>
		/// Uses the first key action mapping for the key and reports whether the current state has
		/// every StateRequired flag and no StateDisallowed flag. It throws when no mapping has that
		/// key, so a missing mapping fails the test instead of reading as "not allowed".
		/// </summary>
		private static bool MappingAllows(UltraFormattedLinkLabel label, Keys keyData)
		{
			FormattedLinkEditorState state = label.CurrentState;

			foreach (KeyActionMapping mapping in label.KeyActionMappings)
			{
				if (mapping.KeyData == keyData)
					return (state & mapping.StateRequired) == mapping.StateRequired && (state & mapping.StateDisallowed) == 0;
			}

			throw new InvalidOperationException("no mapping for " + keyData);
		}

		#endregion Helpers

		[Fact]
		public void LabelShowsTheLinksAndAClickOnSecondRaisesLinkClickedWithItsHref()
		{
			Ui.Run(delegate
			{
				Form form;
				UltraFormattedLinkLabel label = ShowLabel(out form);
				List<LinkClickedEventArgs> clicks = new List<LinkClickedEventArgs>();

				label.LinkClicked += delegate(object sender, LinkClickedEventArgs e) { clicks.Add(e); };

				// Text returns the plain text with the tags removed.
				Assert.Equal("Read the first and second page.", label.Text);

				List<Rectangle> links = Underlines(label, Color.Green);

				Assert.Equal(2, links.Count);
				// Both underlines on one row means both links are on the same line, so the order
				// Underlines returns is the link order.
				Assert.Equal(links[0].Y, links[1].Y);

				// Clicks on the word "second", just above its underline.
				Ui.Click(label, Above(links[1]));

				Assert.Single(clicks);
				Assert.Equal("http://example.com/b", clicks[0].LinkRef);
				Assert.Equal("second", clicks[0].LinkText);
				form.Dispose();
			});
		}

		[Fact]
		public void LinksAreUnderlinedAsUnderlineLinksSays()
		{
			Ui.Run(delegate
			{
				Form form;
				UltraFormattedLinkLabel label = ShowLabel(out form);
				// Underlines are taken under the default setting, where both links are underlined;
				// later checks compare against these rectangles.
				List<Rectangle> always = Underlines(label, Color.Green);

				// Never removes every underline, and WhenHovered shows none while nothing is
				// hovered.
				label.UnderlineLinks = UnderlineLink.Never;
				Ui.Pump();
				Assert.Empty(Underlines(label, Color.Green));

				label.UnderlineLinks = UnderlineLink.WhenHovered;
				Ui.Pump();
				Assert.Empty(Underlines(label, Color.Green));

				// Hovering the second link underlines only it, at the same place it was drawn
				// before.
				Ui.MouseMove(label, Above(always[1]));
				Assert.Equal(new Rectangle[] { always[1] }, Underlines(label, Color.Green).ToArray());

				Ui.MouseLeave(label);
				Assert.Empty(Underlines(label, Color.Green));
				form.Dispose();
			});
		}

		[Fact]
		public void LinkIsDrawnHotWhileHoveredActiveWhilePressedAndVisitedOnceClicked()
		{
			Ui.Run(delegate
			{
				Form form;
				UltraFormattedLinkLabel label = ShowLabel(out form);
				// Positions are read while the links are still green; once the state colours are
				// set, each lookup by colour is compared with these rectangles.
				List<Rectangle> links = Underlines(label, Color.Green);
				Point second = Above(links[1]);

				// Each state gets its own colour, so the colour of an underline shows which state
				// the link is drawn in.
				label.HotTrackLinkAppearance.ForeColor = Color.Orange;
				label.ActiveLinkAppearance.ForeColor = Color.Magenta;
				label.VisitedLinkAppearance.ForeColor = Color.Red;

				Ui.MouseMove(label, second);
				// Only the hovered second link turns orange, and the first link stays green.
				Assert.Equal(links[1], Underlines(label, Color.Orange)[0]);
				Assert.Equal(links[0], Underlines(label, Color.Green)[0]);

				// While the button is held on the link, it is drawn in the active colour.
				Ui.MouseDown(label, second);
				Assert.Equal(links[1], Underlines(label, Color.Magenta)[0]);

				Ui.MouseUp(label, second);
				Ui.MouseLeave(label);
				// After the click and leaving the label, the second link keeps the visited colour
				// and only the first link is still green.
				Assert.Equal(links[1], Underlines(label, Color.Red)[0]);
				Assert.Equal(new Rectangle[] { links[0] }, Underlines(label, Color.Green).ToArray());
				// The click records only the clicked href in the shared VisitedLinks.
				Assert.True(UltraFormattedLinkLabel.VisitedLinks.Contains("http://example.com/b"));
				Assert.False(UltraFormattedLinkLabel.VisitedLinks.Contains("http://example.com/a"));
				form.Dispose();
			});
		}

		[Fact]
		public void ClickOnPlainTextOrWithTheEventDisabledRaisesNothing()
		{
			Ui.Run(delegate
			{
				Form form;
				UltraFormattedLinkLabel label = ShowLabel(out form);
				List<Rectangle> links = Underlines(label, Color.Green);
				int clicks = 0;

				label.LinkClicked += delegate { clicks++; };

				// Clicks eight pixels left of the first link and away from the second link, on
				// plain text or empty space, so LinkClicked must not be raised.
				Ui.Click(label, new Point(links[0].X - 8, links[0].Y - 4));
				Ui.Click(label, new Point(links[1].Right + 4, links[1].Y + 20));
				Assert.Equal(0, clicks);

				// Disabling LinkClicked through the EventManager stops the handler even for a
				// click on a link; enabling it again restores the event.
				label.EventManager.SetEnabled(EventIds.LinkClicked, false);
				Ui.Click(label, Above(links[0]));
				Assert.Equal(0, clicks);

				label.EventManager.SetEnabled(EventIds.LinkClicked, true);
				Ui.Click(label, Above(links[0]));
				Assert.Equal(1, clicks);
				form.Dispose();
			});
		}

		[Fact]
		public void HoveringALinkShowsTheHandAndItsTitleAsToolTipWhenShowTitleToolTips()
		{
			Ui.Run(delegate
			{
				Form form;
				UltraFormattedLinkLabel label = ShowLabel(out form);
				List<Rectangle> links = Underlines(label, Color.Green);

				// ShowTitleToolTips is on without being set.
				Assert.True(label.ShowTitleToolTips);

				Ui.MouseMove(label, Above(links[1]));
				// The second link's title attribute becomes the tooltip, and hovering a link shows
				// the hand cursor.
				Assert.Equal("Second page", label.UIElement.ActiveToolTipText);
				Assert.Equal(Cursors.Hand, label.Cursor);

				Ui.MouseMove(label, Above(links[0]));
				// The first link has no title, so it shows no tooltip.
				Assert.Null(label.UIElement.ActiveToolTipText);

				label.ShowTitleToolTips = false;
				Ui.MouseMove(label, Above(links[1]));
				// With ShowTitleToolTips off, even the titled link shows no tooltip.
				Assert.Null(label.UIElement.ActiveToolTipText);

				// Point(2, 50) is near the bottom-left corner, away from both links, so the cursor
				// is no longer the hand.
				Ui.MouseMove(label, new Point(2, 50));
				Assert.NotEqual(Cursors.Hand, label.Cursor);
				form.Dispose();
			});
		}

		[Fact]
		public void BadMarkupThrowsFromTextRaisesParseErrorFromValueAndIsShownAsItIs()
		{
			Ui.Run(delegate
			{
				Form form;
				UltraFormattedLinkLabel label = ShowLabel(out form);
				List<ParseErrorEventArgs> errors = new List<ParseErrorEventArgs>();

				label.ParseError += delegate(object sender, ParseErrorEventArgs e) { errors.Add(e); };

				// Setting Text with bad markup throws, yet the raw string is kept as Text and no
				// ParseError is raised.
				Assert.Throws<FormatException>(delegate { label.Text = BadMarkup; });
				Assert.Equal(BadMarkup, label.Text);
				Assert.Empty(errors);

				label.Value = Markup;
				// Bad markup set through Value raises ParseError instead of throwing.
				label.Value = BadMarkup;
				Ui.Pump();

				Assert.Single(errors);
				// The event carries the same string instance that was set, together with a
				// FormatException. The label then shows that string as it is, and the second
				// Single check shows that reading Text raised no further error.
				Assert.Same(BadMarkup, errors[0].Value);
				Assert.IsType<FormatException>(errors[0].Error);
				Assert.Equal(BadMarkup, label.Text);
				Assert.Single(errors);

				label.Value = Markup;
				// TreatValueAs.Text shows the markup literally: Text is the whole tagged string
				// and no link underline is drawn.
				label.TreatValueAs = TreatValueAs.Text;
				Assert.Equal(Markup, label.Text);
				Ui.Pump();
				Assert.Empty(Underlines(label, Color.Green));

				// Switching back parses the valid markup again, giving its plain text and raising
				// no new error.
				label.TreatValueAs = TreatValueAs.FormattedText;
				Assert.Equal("Read the first and second page.", label.Text);
				Assert.Single(errors);
				form.Dispose();
			});
		}

		[Fact]
		public void AutoSizeFollowsTheIdealSizeAndRestoresTheSizeItHad()
		{
			Ui.Run(delegate
			{
				Form form;
				UltraFormattedLinkLabel label = ShowLabel(out form);

				// Turning AutoSize on resizes the label to CalcIdealSize, which for this text is
				// smaller than the 300 by 60 it had before.
				label.AutoSize = true;
				Size ideal = label.Size;
				Assert.Equal(label.CalcIdealSize(), ideal);
				Assert.True(ideal.Width < 300 && ideal.Height < 60);

				// A longer value makes the label wider, still at its ideal size.
				label.Value = Markup + " And more.";
				Assert.True(label.Width > ideal.Width);
				Assert.Equal(label.CalcIdealSize(), label.Size);

				label.Value = Markup;
				// Padding applies to each side, so 5 and 3 give the ideal size plus 10 by 6.
				label.Padding = new Size(5, 3);
				Assert.Equal(ideal + new Size(10, 6), label.Size);

				// A solid border adds one more pixel per side, giving ideal plus 12 by 8.
				// ResetBorderStyle returns the label to plus 10 by 6.
				label.BorderStyle = UIElementBorderStyle.Solid;
				Assert.Equal(ideal + new Size(12, 8), label.Size);
				label.ResetBorderStyle();
				Assert.Equal(ideal + new Size(10, 6), label.Size);
				label.BorderStyle = UIElementBorderStyle.Solid;

				// With WrapText off the size still matches the ideal. CalcIdealSize with a width
				// of 80 then gives one line's height, which wrapping must exceed.
				label.WrapText = false;
				Assert.Equal(label.CalcIdealSize(), label.Size);
				int oneLine = label.CalcIdealSize(new Size(80, 0)).Height;
				label.WrapText = true;
				Assert.True(label.CalcIdealSize(new Size(80, 0)).Height > oneLine);

				// The markup shown as text is longer.
				int formattedWidth = label.Width;
				// Shown literally, the markup is longer than its formatted text, so the auto-sized
				// label widens.
				label.TreatValueAs = TreatValueAs.Text;
				Assert.True(label.Width > formattedWidth);
				Assert.Equal(label.CalcIdealSize(), label.Size);

				// Turning AutoSize off restores the 300 by 60 size the label had before AutoSize
				// was turned on.
				label.AutoSize = false;
				Assert.Equal(new Size(300, 60), label.Size);

				// Negative padding and an undefined border style value are refused.
				Assert.Throws<ArgumentOutOfRangeException>(delegate { label.Padding = new Size(-1, 0); });
				Assert.Throws<InvalidEnumArgumentException>(delegate { label.BorderStyle = (UIElementBorderStyle)99; });
				form.Dispose();
			});
		}

		[Fact]
		public void PerformActionMovesBetweenTheLinksAsTheKeyMappingsSayAndActivatesOne()
		{
			Ui.Run(delegate
			{
				Form form;
				UltraFormattedLinkLabel label = ShowLabel(out form);
				List<string> clicked = new List<string>();

				label.LinkClicked += delegate(object sender, LinkClickedEventArgs e) { clicked.Add(e.LinkRef); };

				// With no link active, only HasLinks is set. Enter's mapping does not allow
				// activation in that state, and ActivateLink returns false.
				Assert.Equal(FormattedLinkEditorState.HasLinks, label.CurrentState);
				Assert.False(MappingAllows(label, Keys.Enter));
				Assert.False(label.PerformAction(FormattedLinkEditorAction.ActivateLink, false, false));

				Assert.True(MappingAllows(label, Keys.Tab));
				// The first NextLink activates the first link and sets LinkActive and
				// FirstLinkActive. PreviousLink is then refused, matching Shift+Tab's mapping.
				Assert.True(label.PerformAction(FormattedLinkEditorAction.NextLink, false, false));
				Assert.Equal(FormattedLinkEditorState.HasLinks | FormattedLinkEditorState.LinkActive | FormattedLinkEditorState.FirstLinkActive, label.CurrentState);
				Assert.False(MappingAllows(label, Keys.Shift | Keys.Tab));
				Assert.False(label.PerformAction(FormattedLinkEditorAction.PreviousLink, false, false));

				// A second NextLink moves to the last link, after which Tab's mapping is refused
				// and NextLink returns false.
				Assert.True(label.PerformAction(FormattedLinkEditorAction.NextLink, false, false));
				Assert.Equal(FormattedLinkEditorState.HasLinks | FormattedLinkEditorState.LinkActive | FormattedLinkEditorState.LastLinkActive, label.CurrentState);
				Assert.False(MappingAllows(label, Keys.Tab));
				Assert.False(label.PerformAction(FormattedLinkEditorAction.NextLink, false, false));

				Assert.True(MappingAllows(label, Keys.Enter));
				// Activating the second link raises LinkClicked with its href, as a click would.
				Assert.True(label.PerformAction(FormattedLinkEditorAction.ActivateLink, false, false));
				Assert.Equal(new string[] { "http://example.com/b" }, clicked.ToArray());

				// With no links the state is None and navigation returns false.
				label.Value = "No links.";
				Assert.Equal(FormattedLinkEditorState.None, label.CurrentState);
				Assert.False(label.PerformAction(FormattedLinkEditorAction.NextLink, false, false));
				form.Dispose();
			});
		}

		[Fact]
		public void TextBaseLineIsTheFirstLinesBaselineInsideBorderAndPadding()
		{
			Ui.Run(delegate
			{
				Form form;
				UltraFormattedLinkLabel label = ShowLabel(out form);
				IFormattedLinkLabelDesignInfo info = label;
				// GetTextBaseLine is reached through the design-info interface the label
				// implements.
				int baseline = info.GetTextBaseLine().Value;
				List<Rectangle> links = Underlines(label, Color.Green);

				// The baseline is the row just above the first link's underline.
				Assert.Equal(links[0].Y - 1, baseline);

				label.Padding = new Size(0, 10);
				label.BorderStyle = UIElementBorderStyle.Solid;
				// Top padding of 10 plus the one-pixel solid border moves the baseline down by 11.
				Assert.Equal(baseline + 11, info.GetTextBaseLine().Value);
				form.Dispose();
			});
		}

		[Fact]
		public void AppearanceDrawsTheLabelAndSyncsBackColorOverTheResolvedDefaults()
		{
			Ui.Run(delegate
			{
				Form form;
				UltraFormattedLinkLabel label = ShowLabel(out form);
				AppearanceData data = new AppearanceData();
				AppearancePropFlags flags = AppearancePropFlags.AllRender;

				// ResolveAppearance fills the requested render properties. Without any settings,
				// the back colour comes from the form, the fore colour from the label, and the
				// border colours from system colours. The Image flag is still set afterwards.
				label.ResolveAppearance(ref data, ref flags);
				Assert.Equal(form.BackColor, data.BackColor);
				Assert.Equal(label.ForeColor, data.ForeColor);
				Assert.Equal(SystemColors.WindowFrame, data.BorderColor);
				Assert.Equal(SystemColors.Control, data.BorderColor3DBase);
				Assert.Equal(SystemColors.Control, data.BackColorDisabled);
				Assert.True(0 != (flags & AppearancePropFlags.Image));

				// A yellow back colour and a red solid border: BackColor follows the appearance,
				// the two opposite corners of the 300 by 60 label are red, and an inner point is
				// yellow.
				label.Appearance.BackColor = Color.Yellow;
				label.Appearance.BorderColor = Color.Red;
				label.BorderStyle = UIElementBorderStyle.Solid;
				Ui.Pump();
				Assert.Equal(Color.Yellow, label.BackColor);

				using (Bitmap bitmap = Ui.Snapshot(label))
				{
					Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
					Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(299, 59).ToArgb());
					Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(150, 50).ToArgb());
				}

				// Clearing the appearance's back colour returns BackColor to the form's colour.
				label.Appearance.BackColor = Color.Empty;
				Assert.Equal(form.BackColor, label.BackColor);

				// ImageTransparentColorResolved is Transparent until ImageTransparentColor is set,
				// and then follows it.
				Assert.Equal(Color.Transparent, label.ImageTransparentColorResolved);
				label.ImageTransparentColor = Color.Red;
				Assert.Equal(Color.Red, label.ImageTransparentColorResolved);
				form.Dispose();
			});
		}
	}
}
