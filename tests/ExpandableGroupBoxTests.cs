/*
 * Exercises the expandable group box through its public members and its element tree. It covers
 * collapsing and expanding by the indicator, the caption, keys, the mnemonic and the accessible
 * default action, and cancelling a change. It also covers sizes while collapsed, indicator
 * placement and images, header appearances, the focus cue, collapsed border styles and
 * initialization. Each test builds its group box with Create and disposes the hosting form in a
 * finally block. The element helpers lay out the whole element tree with VerifyChildElements
 * before they search it depth first, so the rectangles they return match the current settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Infragistics.Win.Misc.Tests
{
	public class ExpandableGroupBoxTests
	{
		#region Helpers

		/// <summary>
		/// The 220×180 size set here is the expanded size that the collapse and expand assertions
		/// compare against. The ampersand makes D the mnemonic that
		/// SpaceEnterAndTheMnemonicToggleTheGroupBox presses as 'd'.
		/// </summary>
		private static UltraExpandableGroupBox Create()
		{
			UltraExpandableGroupBox groupBox = new UltraExpandableGroupBox();

			groupBox.Text = "&Details";
			groupBox.Size = new Size(220, 180);

			return groupBox;
		}

		/// <summary>
		/// Integer division rounds down. For example, a rectangle at (10, 4) sized 17×17 gives (18,
		/// 12).
		/// </summary>
		private static Point Centre(Rectangle rect)
		{
			return new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
		}

		/// <summary>
		/// Returns null when no indicator element exists, which is what the None case of the
		/// placement test checks. Otherwise it returns the first match in depth-first child order.
		/// </summary>
		private static UIElement Indicator(UltraExpandableGroupBox groupBox)
		{
			groupBox.UIElement.VerifyChildElements();

			return groupBox.UIElement.GetDescendant(typeof(GroupBoxExpansionIndicatorUIElement));
		}

		/// <summary>
		/// Takes the first text element under the header, depth first. If the header has no text
		/// element, GetDescendant returns null and reading Rect throws.
		/// </summary>
		private static Rectangle CaptionRect(UltraExpandableGroupBox groupBox)
		{
			groupBox.UIElement.VerifyChildElements();

			return groupBox.UIElement.Header.GetDescendant(typeof(TextUIElement)).Rect;
		}

		/// <summary>
		/// Compares ARGB values, so a pixel matches whether or not the colour carries a known name;
		/// Color equality would also compare names. An empty area returns false, and an area
		/// outside the bitmap makes GetPixel throw.
		/// </summary>
		private static bool HasColour(Bitmap bitmap, Rectangle area, Color color)
		{
			for (int x = area.Left; x < area.Right; x++)
			{
				for (int y = area.Top; y < area.Bottom; y++)
				{
					if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
						return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The caller owns the returned bitmap. The tests hand it to the group box and do not
		/// dispose it here.
		/// </summary>
		private static Bitmap Filled(Color color)
		{
			Bitmap bitmap = new Bitmap(10, 10);

			using (Graphics graphics = Graphics.FromImage(bitmap))
				graphics.Clear(color);

			return bitmap;
		}

		#endregion Helpers

		/// <summary>
		/// Child controls added to the group box, even after it is shown, end up in the panel that
		/// fills its display rectangle. Collapsing keeps the width, shrinks the height to the
		/// header, remembers the expanded size and raises both events.
		/// </summary>
		[Fact]
		public void ClickOnTheIndicatorCollapsesToTheHeaderAndExpandsAgain()
		{
			Ui.Run(delegate
			{
				UltraExpandableGroupBox groupBox = Create();
				TextBox textBox = new TextBox();
				Button button = new Button();
				List<string> events = new List<string>();

				button.Top = 40;
				groupBox.Controls.Add(textBox);
				groupBox.Controls.Add(button);
				groupBox.ExpandedStateChanging += delegate { events.Add("Changing " + groupBox.Expanded); };
				groupBox.ExpandedStateChanged += delegate { events.Add("Changed " + groupBox.Expanded); };

				Form form = Ui.Show(groupBox, 260, 220);

				try
				{
					UltraExpandableGroupBoxPanel panel = groupBox.Panel;

					Assert.NotNull(panel);
					Assert.Equal(DockStyle.Fill, panel.Dock);
					Assert.Same(panel, textBox.Parent);
					Assert.Same(panel, button.Parent);
					Assert.Equal(groupBox.DisplayRectangle, panel.Bounds);

					// A control added after the group box is shown is still moved into the panel.
					Label late = new Label();

					groupBox.Controls.Add(late);
					Assert.Same(panel, late.Parent);

					Ui.Click(groupBox, Centre(Indicator(groupBox).Rect));

					Assert.False(groupBox.Expanded);
					Assert.False(panel.Visible);
					// The collapsed height is the header plus one border width on each side. For
					// example, a 20-pixel header with a border width of 1 gives 220×22.
					Assert.Equal(new Size(220, groupBox.UIElement.Header.Rect.Height + 2 * groupBox.BorderWidth), groupBox.Size);
					Assert.Equal(new Size(220, 180), groupBox.ExpandedSize);
					// ExpandedStateChanging still sees the old value (True), while
					// ExpandedStateChanged sees the new one (False).
					Assert.Equal(new string[] { "Changing True", "Changed False" }, events.ToArray());

					Ui.Click(groupBox, Centre(Indicator(groupBox).Rect));

					Assert.True(groupBox.Expanded);
					Assert.True(panel.Visible);
					Assert.Equal(new Size(220, 180), groupBox.Size);
					Assert.Equal(groupBox.DisplayRectangle, panel.Bounds);
					// The second click adds "Changing False" and "Changed True".
					Assert.Equal(4, events.Count);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		/// <summary>
		/// Setting Expanded while a handler cancels ExpandedStateChanging must change neither the
		/// state, the panel, the size nor raise ExpandedStateChanged.
		/// </summary>
		[Fact]
		public void CancelInExpandedStateChangingLeavesEverythingAsItWas()
		{
			Ui.Run(delegate
			{
				UltraExpandableGroupBox groupBox = Create();
				bool changed = false;

				groupBox.ExpandedStateChanging += delegate(object sender, CancelEventArgs e) { e.Cancel = true; };
				groupBox.ExpandedStateChanged += delegate { changed = true; };

				Form form = Ui.Show(groupBox, 260, 220);

				try
				{
					groupBox.Expanded = false;

					Assert.True(groupBox.Expanded);
					Assert.True(groupBox.Panel.Visible);
					Assert.Equal(new Size(220, 180), groupBox.Size);
					Assert.False(changed);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		/// <summary>
		/// While collapsed, a new size changes only the dimension along the header; the new width
		/// goes into ExpandedSize instead.
		/// </summary>
		[Fact]
		public void ResizingOrMovingTheHeaderWhileCollapsedKeepsTheHeaderSizeAndUpdatesExpandedSize()
		{
			Ui.Run(delegate
			{
				UltraExpandableGroupBox groupBox = Create();
				Form form = Ui.Show(groupBox, 360, 300);

				try
				{
					groupBox.Expanded = false;

					// The collapsed height measured here is what later resizes and header moves
					// must keep.
					int collapsed = groupBox.Height;

					groupBox.Size = new Size(300, 250);

					Assert.Equal(new Size(300, collapsed), groupBox.Size);
					// The width follows the set size, while the height of 180 is the one
					// remembered from before collapsing.
					Assert.Equal(new Size(300, 180), groupBox.ExpandedSize);

					// The collapsed control follows its header to the left side, and back.
					groupBox.HeaderPosition = GroupBoxHeaderPosition.LeftOnBorder;
					Assert.Equal(new Size(collapsed, 180), groupBox.Size);

					groupBox.HeaderPosition = GroupBoxHeaderPosition.Default;
					Assert.Equal(new Size(300, collapsed), groupBox.Size);

					groupBox.Expanded = true;

					// Expanding restores ExpandedSize, which now carries the width set while
					// collapsed.
					Assert.Equal(new Size(300, 180), groupBox.Size);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		/// <summary>
		/// The group box starts expanded, so a toggle leaves Expanded false. With the Default
		/// action, a caption click toggles only when no indicator is shown; an explicit action
		/// overrides that rule either way.
		/// </summary>
		[Theory]
		[InlineData(GroupBoxExpansionIndicator.Default, GroupBoxHeaderClickAction.Default, false)]
		[InlineData(GroupBoxExpansionIndicator.None, GroupBoxHeaderClickAction.Default, true)]
		[InlineData(GroupBoxExpansionIndicator.None, GroupBoxHeaderClickAction.None, false)]
		[InlineData(GroupBoxExpansionIndicator.Far, GroupBoxHeaderClickAction.ToggleExpansion, true)]
		public void ClickOnTheCaptionTogglesAsTheHeaderClickActionSays(GroupBoxExpansionIndicator indicator, GroupBoxHeaderClickAction action, bool toggles)
		{
			Ui.Run(delegate
			{
				UltraExpandableGroupBox groupBox = Create();

				groupBox.ExpansionIndicator = indicator;
				groupBox.HeaderClickAction = action;

				Form form = Ui.Show(groupBox, 260, 220);

				try
				{
					Ui.Click(groupBox, Centre(CaptionRect(groupBox)));

					Assert.Equal(!toggles, groupBox.Expanded);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		/// <summary>
		/// Space collapses and Enter expands the focused group box. The mnemonic moves focus from
		/// another control to the group box and also toggles it.
		/// </summary>
		[Fact]
		public void SpaceEnterAndTheMnemonicToggleTheGroupBox()
		{
			Ui.Run(delegate
			{
				UltraExpandableGroupBox groupBox = Create();
				TextBox outer = new TextBox();
				Form form = Ui.Show(groupBox, 260, 260);

				try
				{
					// Places the extra text box below the group box so that focus can sit outside
					// it before the mnemonic is pressed.
					outer.Top = 230;
					form.Controls.Add(outer);

					groupBox.Focus();
					Ui.Key(groupBox, Keys.Space);
					Assert.False(groupBox.Expanded);

					Ui.Key(groupBox, Keys.Enter);
					Assert.True(groupBox.Expanded);

					outer.Focus();
					Ui.Pump();
					Assert.True(Ui.Mnemonic(form, 'd'));
					Assert.True(groupBox.Focused);
					Assert.False(groupBox.Expanded);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		/// <summary>
		/// The near indicator sits ExpansionIndicatorOffsetFromBorder from the header's left edge,
		/// before the caption. The far indicator mirrors this from the right edge, after the
		/// caption. With None there is no indicator element, and the point where it was stops being
		/// design-time active.
		/// </summary>
		[Fact]
		public void ExpansionIndicatorSitsAtTheNearOrFarEndOrIsHidden()
		{
			Ui.Run(delegate
			{
				UltraExpandableGroupBox groupBox = Create();
				// IsPointDesignTimeActive is protected, so it is reached through reflection, and
				// each call returns a boxed bool.
				MethodInfo designTimeActive = typeof(UltraExpandableGroupBox).GetMethod("IsPointDesignTimeActive", BindingFlags.Instance | BindingFlags.NonPublic);
				Form form = Ui.Show(groupBox, 260, 220);

				try
				{
					Rectangle header = groupBox.UIElement.Header.Rect;
					Rectangle near = Indicator(groupBox).Rect;

					Assert.True(header.Contains(near) && near.Right <= CaptionRect(groupBox).Left);
					Assert.Equal(header.Left + groupBox.ExpansionIndicatorOffsetFromBorder, near.Left);
					Assert.True((bool)designTimeActive.Invoke(groupBox, new object[] { Centre(near) }));
					Assert.False((bool)designTimeActive.Invoke(groupBox, new object[] { Centre(CaptionRect(groupBox)) }));

					groupBox.ExpansionIndicator = GroupBoxExpansionIndicator.Far;
					// The header rectangle is read again because changing the indicator position
					// may lay the header out anew.
					header = groupBox.UIElement.Header.Rect;

					Rectangle far = Indicator(groupBox).Rect;

					Assert.True(header.Contains(far) && far.Left >= CaptionRect(groupBox).Right);
					Assert.Equal(header.Right - groupBox.ExpansionIndicatorOffsetFromBorder, far.Right);

					groupBox.ExpansionIndicator = GroupBoxExpansionIndicator.None;

					Assert.Null(Indicator(groupBox));
					Assert.False((bool)designTimeActive.Invoke(groupBox, new object[] { Centre(far) }));
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		/// <summary>
		/// Checks the default image sizes for both view styles and that each state gets its own
		/// image instance. Then it checks that images set on the control are drawn, by reading the
		/// pixel at the indicator's centre.
		/// </summary>
		[Fact]
		public void IndicatorShowsTheDefaultImagesOrTheOnesSet()
		{
			Ui.Run(delegate
			{
				UltraExpandableGroupBox groupBox = Create();
				Form form = Ui.Show(groupBox, 260, 220);

				try
				{
					// The defaults load from the embedded bitmaps (blank placeholders): XP a minus box while
					// expanded and a plus box while collapsed; Office2003 the chevron, a turned copy while expanded.
					Image minus = groupBox.ExpansionIndicatorImage;

					groupBox.Expanded = false;

					Image plus = groupBox.ExpansionIndicatorImage;

					Assert.Equal(new Size(17, 17), minus.Size);
					Assert.Equal(new Size(17, 17), plus.Size);
					Assert.NotSame(minus, plus);

					groupBox.ViewStyle = GroupBoxViewStyle.Office2003;

					Image collapsed = groupBox.ExpansionIndicatorImage;

					groupBox.Expanded = true;

					Image expanded = groupBox.ExpansionIndicatorImage;

					Assert.Equal(new Size(13, 16), collapsed.Size);
					Assert.Equal(new Size(13, 16), expanded.Size);
					Assert.NotSame(collapsed, expanded);

					// Images set replace the default ones.
					groupBox.ExpansionIndicatorExpanded = Filled(Color.Green);
					groupBox.ExpansionIndicatorCollapsed = Filled(Color.Red);
					Point centre = Centre(Indicator(groupBox).Rect);

					using (Bitmap bitmap = Ui.Snapshot(groupBox))
						Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(centre.X, centre.Y).ToArgb());

					groupBox.Expanded = false;
					// The indicator is looked up again after collapsing because the layout is
					// redone for the collapsed size.
					centre = Centre(Indicator(groupBox).Rect);

					using (Bitmap bitmap = Ui.Snapshot(groupBox))
						Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(centre.X, centre.Y).ToArgb());
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		/// <summary>
		/// The header draws the expanded appearance while expanded and the collapsed appearance
		/// while collapsed. The hot-tracking appearance wins only while the mouse is over the
		/// header and UseHotTracking is True.
		/// </summary>
		[Fact]
		public void HeaderTakesTheExpandedCollapsedAndHotTrackingAppearances()
		{
			Ui.Run(delegate
			{
				UltraExpandableGroupBox groupBox = Create();

				groupBox.HeaderExpandedAppearance.ForeColor = Color.Red;
				groupBox.HeaderCollapsedAppearance.ForeColor = Color.Blue;
				groupBox.HeaderHotTrackingAppearance.ForeColor = Color.Green;

				Form form = Ui.Show(groupBox, 260, 220);

				try
				{
					// Points the cursor into the body, away from the header, so hot tracking
					// cannot affect the first snapshot.
					Cursor.Position = groupBox.PointToScreen(new Point(100, 150));

					using (Bitmap bitmap = Ui.Snapshot(groupBox))
						Assert.True(HasColour(bitmap, CaptionRect(groupBox), Color.Red));

					groupBox.Expanded = false;

					using (Bitmap bitmap = Ui.Snapshot(groupBox))
						Assert.True(HasColour(bitmap, CaptionRect(groupBox), Color.Blue));

					// Over the header the hot-tracking appearance comes first, once UseHotTracking is on.
					Point caption = Centre(CaptionRect(groupBox));

					Cursor.Position = groupBox.PointToScreen(caption);
					Ui.MouseMove(groupBox, caption);

					// With the mouse over the header but UseHotTracking still at its default, the
					// collapsed appearance remains in effect.
					Assert.Equal(Color.Blue, groupBox.UIElement.Header.ResolveAppearance().ForeColor);

					groupBox.UseHotTracking = DefaultableBoolean.True;

					using (Bitmap bitmap = Ui.Snapshot(groupBox))
						Assert.True(HasColour(bitmap, CaptionRect(groupBox), Color.Green));

					Cursor.Position = groupBox.PointToScreen(new Point(200, 150));
					Ui.MouseLeave(groupBox);

					Assert.Equal(Color.Blue, groupBox.UIElement.Header.ResolveAppearance().ForeColor);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		/// <summary>
		/// The focus cue surrounds the caption while the group box has focus. It disappears when
		/// ShowFocus is false or when focus moves to another control.
		/// </summary>
		[Fact]
		public void ShowFocusDrawsTheFocusCueAroundTheCaption()
		{
			Ui.Run(delegate
			{
				UltraExpandableGroupBox groupBox = Create();
				TextBox outer = new TextBox();
				Form form = Ui.Show(groupBox, 260, 260);

				try
				{
					outer.Top = 230;
					form.Controls.Add(outer);
					groupBox.Focus();
					Ui.Pump();

					Rectangle cue = groupBox.UIElement.Header.FocusRect;

					Assert.True(cue.Contains(CaptionRect(groupBox)));

					// The focused snapshot is kept so it can be compared with one taken after
					// ShowFocus is turned off; the pixel two rows below the cue's top-left corner
					// must differ.
					using (Bitmap focused = Ui.Snapshot(groupBox))
					{
						groupBox.ShowFocus = false;

						Assert.Equal(Rectangle.Empty, groupBox.UIElement.Header.FocusRect);

						using (Bitmap plain = Ui.Snapshot(groupBox))
							Assert.NotEqual(plain.GetPixel(cue.Left, cue.Top + 2).ToArgb(), focused.GetPixel(cue.Left, cue.Top + 2).ToArgb());
					}

					groupBox.ShowFocus = true;
					outer.Focus();
					Ui.Pump();

					Assert.Equal(Rectangle.Empty, groupBox.UIElement.Header.FocusRect);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		/// <summary>
		/// Each row gives the set border style, header position and view style, and the style
		/// resolved once collapsed. For example, Rounded stays Rounded under XP but resolves to
		/// RectangularSolid under Office2003. Expanding again must restore the style resolved
		/// before collapsing.
		/// </summary>
		[Theory]
		[InlineData(GroupBoxBorderStyle.Default, GroupBoxHeaderPosition.Default, GroupBoxViewStyle.Default, GroupBoxBorderStyle.HeaderSolid)]
		[InlineData(GroupBoxBorderStyle.Rounded, GroupBoxHeaderPosition.TopInsideBorder, GroupBoxViewStyle.XP, GroupBoxBorderStyle.Rounded)]
		[InlineData(GroupBoxBorderStyle.Rounded, GroupBoxHeaderPosition.TopInsideBorder, GroupBoxViewStyle.Office2003, GroupBoxBorderStyle.RectangularSolid)]
		[InlineData(GroupBoxBorderStyle.Parallel3D, GroupBoxHeaderPosition.LeftOnBorder, GroupBoxViewStyle.Default, GroupBoxBorderStyle.Header3D)]
		[InlineData(GroupBoxBorderStyle.Rectangular3D, GroupBoxHeaderPosition.BottomInsideBorder, GroupBoxViewStyle.Default, GroupBoxBorderStyle.Rectangular3D)]
		[InlineData(GroupBoxBorderStyle.RectangularDoubleSolid, GroupBoxHeaderPosition.TopOutsideBorder, GroupBoxViewStyle.Default, GroupBoxBorderStyle.HeaderDoubleSolid)]
		[InlineData(GroupBoxBorderStyle.RectangularInset, GroupBoxHeaderPosition.Default, GroupBoxViewStyle.Default, GroupBoxBorderStyle.Header3D)]
		[InlineData(GroupBoxBorderStyle.None, GroupBoxHeaderPosition.Default, GroupBoxViewStyle.Default, GroupBoxBorderStyle.None)]
		public void CollapsedGroupBoxTakesAHeaderBorderStyle(GroupBoxBorderStyle borderStyle, GroupBoxHeaderPosition position, GroupBoxViewStyle viewStyle, GroupBoxBorderStyle collapsed)
		{
			Ui.Run(delegate
			{
				UltraExpandableGroupBox groupBox = Create();

				groupBox.BorderStyle = borderStyle;
				groupBox.HeaderPosition = position;
				groupBox.ViewStyle = viewStyle;

				Form form = Ui.Show(groupBox, 260, 220);

				try
				{
					GroupBoxBorderStyle expanded = groupBox.BorderStyleResolved;

					groupBox.Expanded = false;

					Assert.Equal(collapsed, groupBox.BorderStyleResolved);

					// The collapsed control is the header and the border beside it.
					Rectangle header = groupBox.UIElement.Header.Rect;
					// HeaderIsHorizontal chooses the height for top or bottom headers and the
					// width for left or right ones.
					int across = groupBox.HeaderIsHorizontal ? groupBox.Height : groupBox.Width;
					int headerAcross = groupBox.HeaderIsHorizontal ? header.Height : header.Width;

					// The size across the header may exceed the header by at least one border
					// width and at most two borders plus two inside offsets.
					Assert.InRange(across - headerAcross, groupBox.BorderWidth, 2 * (groupBox.BorderWidth + groupBox.HeaderInsideBorderOffset));

					groupBox.Expanded = true;

					Assert.Equal(expanded, groupBox.BorderStyleResolved);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		/// <summary>
		/// Expanded set to false between BeginInit and EndInit does not collapse the group box
		/// right away. It still reads true, with the panel filling the control, until the group box
		/// is shown, after which it is collapsed.
		/// </summary>
		[Fact]
		public void ExpandedSetDuringInitializationTakesEffectOnceCreated()
		{
			Ui.Run(delegate
			{
				UltraExpandableGroupBox groupBox = new UltraExpandableGroupBox();
				ISupportInitialize init = groupBox;

				init.BeginInit();
				groupBox.Text = "&Details";
				groupBox.Size = new Size(220, 180);
				groupBox.ExpandedSize = new Size(220, 180);
				groupBox.Expanded = false;
				init.EndInit();

				Assert.True(groupBox.Expanded);
				Assert.Equal(DockStyle.Fill, groupBox.Panel.Dock);

				Form form = Ui.Show(groupBox, 260, 220);

				try
				{
					Assert.False(groupBox.Expanded);
					Assert.False(groupBox.Panel.Visible);
					Assert.True(groupBox.Height < 40);

					groupBox.Expanded = true;

					Assert.Equal(new Size(220, 180), groupBox.Size);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void AccessibleDefaultActionCollapsesAndExpands()
		{
			Ui.Run(delegate
			{
				UltraExpandableGroupBox groupBox = Create();
				Form form = Ui.Show(groupBox, 260, 220);

				try
				{
					AccessibleObject accessible = groupBox.AccessibilityObject;

					Assert.Equal("Collapse", accessible.DefaultAction);
					accessible.DoDefaultAction();
					Assert.False(groupBox.Expanded);
					Assert.Equal("Expand", accessible.DefaultAction);
					accessible.DoDefaultAction();
					Assert.True(groupBox.Expanded);
				}
				finally
				{
					form.Dispose();
				}
			});
		}
	}
}
