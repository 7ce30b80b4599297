/*
 * Drives UltraPanel instances on a shown form and checks how their appearances resolve and paint.
 * Several tests compare AppearanceData through the Resolve helper, which passes a set of requested
 * flags to ResolveAppearance and reads back which ones were filled. Others read pixels from
 * Ui.Snapshot to confirm that the same colours reach the screen. The hot-tracking test moves the
 * real cursor, so it saves the cursor position first and puts it back in a finally block. The
 * validation tests check that rejected values throw and leave the earlier value in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Infragistics.Win.Misc.Tests
{
	public class PanelTests
	{
		/// <summary>A panel that lets the test reach its element.</summary>
		private class ElementPanel : UltraPanel
		{
			public UIElement Element
			{
				get { return this.ControlUIElement; }
			}
		}

		/// <summary>
		/// A concrete button element whose ButtonState the hot-tracking test can set by hand and
		/// then watch being cleared.
		/// </summary>
		private class TestButtonElement : ButtonUIElementBase
		{
			public TestButtonElement(UIElement parent) : base(parent)
			{
			}
		}

		private static AppearanceData Resolve(UltraPanel panel, ref AppearancePropFlags requested)
		{
			AppearanceData data = new AppearanceData();

			// requested goes in by reference, and the tests below expect the flags that this
			// resolve filled to be removed from it.
			panel.ResolveAppearance(ref data, ref requested);
			return data;
		}

		/// <summary>Moves the real pointer, so that the control sees it enter or leave as it does under a user's hand.</summary>
		private static void MovePointer(Control control, Point point)
		{
			Cursor.Position = control.PointToScreen(point);
			Ui.Pump();
			Ui.Pump();
		}

		[Fact]
		public void PanelWithAChildPaintsItsAppearanceBackColorAndItsBackColorFollows()
		{
			Ui.Run(delegate
			{
				UltraPanel panel = new UltraPanel();
				Button child = new Button();

				child.Bounds = new Rectangle(5, 5, 40, 20);
				panel.Controls.Add(child);
				panel.Dock = DockStyle.Fill;

				Form form = Ui.Show(panel, 160, 120);

				// the user's BackColor stands while the appearance has none
				panel.BackColor = Color.Green;
				Assert.Equal(Color.Green, panel.BackColor);

				panel.Appearance.BackColor = Color.Red;
				Ui.Pump();

				// The appearance's BackColor overrides the Green set on the control, and the child
				// button takes on the same colour.
				Assert.Equal(Color.Red, panel.BackColor);
				Assert.Equal(Color.Red, child.BackColor);
				// The pixel at (120, 90) lies away from the child's bounds of (5, 5) to (45, 25),
				// so it shows the panel's own background.
				Assert.Equal(Color.Red.ToArgb(), Ui.Snapshot(panel).GetPixel(120, 90).ToArgb());

				// unset in the appearance: back to the user's colour
				panel.Appearance.BackColor = Color.Empty;
				Ui.Pump();

				Assert.Equal(Color.Green, panel.BackColor);
				Assert.Equal(Color.Green.ToArgb(), Ui.Snapshot(panel).GetPixel(120, 90).ToArgb());

				// so does a reset of the appearance
				panel.Appearance.BackColor = Color.Red;
				// ResetAppearance clears the Red just set, so BackColor again reads the Green the
				// control kept underneath.
				panel.ResetAppearance();
				Assert.Equal(Color.Green, panel.BackColor);

				form.Dispose();
			});
		}

		[Fact]
		public void HotTrackAppearanceAppliesOnlyWhileTheMouseIsOverAHotTrackingPanel()
		{
			Ui.Run(delegate
			{
				ElementPanel panel = new ElementPanel();
				Form form = Ui.Show(panel, 200, 150);
				Point restore = Cursor.Position;

				panel.Bounds = new Rectangle(0, 0, 100, 100);
				panel.Appearance.BackColor = Color.Red;
				panel.HotTrackAppearance.BackColor = Color.Blue;

				// An element in the panel's own tree placed at (80, 80) to (90, 90), so the
				// pointer at (30, 30) and the pixel read at (50, 50) both lie outside it.
				TestButtonElement button = new TestButtonElement(panel.Element);

				button.Rect = new Rectangle(80, 80, 10, 10);
				panel.Element.ChildElements.Add(button);

				try
				{
					// hot tracking is off by default
					MovePointer(panel, new Point(30, 30));
					AppearancePropFlags requested = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor;
					// With the pointer over the panel, the resolved BackColor is still the normal
					// Red.
					Assert.Equal(Color.Red, Resolve(panel, ref requested).BackColor);

					// The pointer leaves first, so that the next move is a fresh entry that
					// happens only after UseHotTracking is turned on.
					MovePointer(form, new Point(150, 120));
					panel.UseHotTracking = DefaultableBoolean.True;
					MovePointer(panel, new Point(30, 30));

					requested = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor;
					AppearanceData hot = Resolve(panel, ref requested);

					Assert.Equal(Color.Blue, hot.BackColor);
					// The hot-track appearance sets no ForeColor, so SystemColors.HotTrack is
					// filled in for it while the pointer is over the panel.
					Assert.Equal(SystemColors.HotTrack, hot.ForeColor);
					// Zero means both requested flags were filled and cleared from requested.
					Assert.Equal((AppearancePropFlags)0, requested);
					Assert.Equal(Color.Blue.ToArgb(), Ui.Snapshot(panel).GetPixel(50, 50).ToArgb());

					panel.HotTrackAppearance.ForeColor = Color.Yellow;
					requested = AppearancePropFlags.ForeColor;
					Assert.Equal(Color.Yellow, Resolve(panel, ref requested).ForeColor);

					// leaving: the normal appearance again, and the button loses its Hot state
					button.ButtonState = UIElementButtonState.Hot;
					MovePointer(form, new Point(150, 120));

					requested = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor;
					AppearanceData normal = Resolve(panel, ref requested);

					Assert.Equal(Color.Red, normal.BackColor);
					// Off the panel nothing fills ForeColor, because the normal appearance leaves
					// it unset.
					Assert.False(normal.HasPropertyBeenSet(AppearancePropFlags.ForeColor));
					Assert.Equal(UIElementButtonState.None, button.ButtonState);
					Assert.Equal(Color.Red.ToArgb(), Ui.Snapshot(panel).GetPixel(50, 50).ToArgb());
				}
				finally
				{
					// The real cursor is shared with the whole desktop, so its old position is
					// restored even when an assertion fails.
					Cursor.Position = restore;
					form.Dispose();
				}
			});
		}

		[Fact]
		public void DefaultsFillOnlyWhatTheAppearanceLeavesUnset()
		{
			Ui.Run(delegate
			{
				UltraPanel panel = new UltraPanel();

				panel.Appearance.TextHAlign = HAlign.Right;

				// AllRender requests every render property; only TextHAlign is set, so the other
				// values checked below come from the panel's defaults.
				AppearancePropFlags requested = AppearancePropFlags.AllRender;
				AppearanceData data = Resolve(panel, ref requested);

				Assert.Equal(HAlign.Right, data.TextHAlign);
				Assert.Equal(VAlign.Middle, data.TextVAlign);
				Assert.Equal(HAlign.Left, data.ImageHAlign);
				Assert.Equal(VAlign.Middle, data.ImageVAlign);
				Assert.Equal(SystemColors.WindowFrame, data.BorderColor);

				AppearancePropFlags filled = AppearancePropFlags.TextHAlign | AppearancePropFlags.TextVAlign | AppearancePropFlags.ImageHAlign | AppearancePropFlags.ImageVAlign | AppearancePropFlags.BorderColor;
				// Masking with filled checks that these five defaulted flags were cleared, without
				// requiring every AllRender flag to be cleared.
				Assert.Equal((AppearancePropFlags)0, requested & filled);

				panel.Dispose();
			});
		}

		[Fact]
		public void AnAppearanceOfTheAppearancesCollectionDrivesThePanelUntilTheCollectionIsReset()
		{
			Ui.Run(delegate
			{
				UltraPanel panel = new UltraPanel();
				Form form = Ui.Show(panel, 100, 100);
				List<Enum> ids = new List<Enum>();

				// Records the PropId of every change notification so that the test can check which
				// ids were raised.
				panel.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e) { ids.Add(e.ChangeInfo.PropId); };

				AppearanceBase shared = panel.Appearances.Add("Shared");

				// Assigning an appearance taken from the Appearances collection raises both the
				// Appearance and the Appearances ids, as asserted below.
				panel.Appearance = shared;
				shared.BackColor = Color.Red;
				Ui.Pump();

				Assert.Same(shared, panel.Appearance);
				Assert.Equal(Color.Red, panel.BackColor);
				Assert.Contains((Enum)ControlBasePropertyIds.Appearance, ids);
				Assert.Contains((Enum)ControlBasePropertyIds.Appearances, ids);

				ids.Clear();
				panel.ResetAppearances();

				Assert.Equal(0, panel.Appearances.Count);
				Assert.Contains((Enum)ControlBasePropertyIds.Appearances, ids);

				form.Dispose();
			});
		}

		[Fact]
		public void NegativeSizesAndUndefinedSettingsAreRejected()
		{
			Ui.Run(delegate
			{
				UltraPanel panel = new UltraPanel();

				// A negative width is rejected even though the height is valid.
				ArgumentOutOfRangeException imageSize = Assert.Throws<ArgumentOutOfRangeException>(delegate { panel.ImageSize = new Size(-1, 4); });
				Assert.Equal("ImageSize", imageSize.ParamName);
				Assert.StartsWith("The width and height of ImageSize can not be negative.", imageSize.Message);
				// The rejected size leaves the default of 16 by 16 in place.
				Assert.Equal(new Size(16, 16), panel.ImageSize);

				ArgumentOutOfRangeException padding = Assert.Throws<ArgumentOutOfRangeException>(delegate { panel.Padding = new Size(3, -1); });
				Assert.Equal("Padding", padding.ParamName);
				// ActualValue carries the rejected size, which shows exactly which value failed.
				Assert.Equal(new Size(3, -1), padding.ActualValue);
				Assert.StartsWith("The width and height of Padding can not be negative.", padding.Message);
				Assert.Equal(new Size(8, 8), panel.Padding);

				// 99 is not one of the DefaultableBoolean values, so the setter throws.
				Assert.Throws<InvalidEnumArgumentException>(delegate { panel.UseHotTracking = (DefaultableBoolean)99; });

				panel.Dispose();
			});
		}

		[Fact]
		public void ColourMapComesFromTheTransparentColourOrFromTheImageListForAnIndex()
		{
			Ui.Run(delegate
			{
				UltraPanel panel = new UltraPanel();
				Bitmap image = new Bitmap(4, 4);

				// With no transparent colour and no image list, there is no colour map for an
				// image.
				Assert.Null(panel.GetImageColorMapTable(image));

				panel.ImageTransparentColor = Color.Magenta;
				ColorMap[] map = panel.GetImageColorMapTable(image);

				Assert.Equal(1, map.Length);
				Assert.Equal(Color.Magenta, map[0].OldColor);
				Assert.Equal(Color.Transparent, map[0].NewColor);

				panel.ImageList = new ImageList();
				panel.ImageList.TransparentColor = Color.Lime;

				// An integer argument is taken as an image list index and uses the list's Lime,
				// while a Bitmap still uses the panel's Magenta.
				Assert.Equal(Color.Lime, panel.GetImageColorMapTable(0)[0].OldColor);
				Assert.Equal(Color.Magenta, panel.GetImageColorMapTable(image)[0].OldColor);

				panel.ImageTransparentColor = Color.Transparent;
				Assert.Null(panel.GetImageColorMapTable(image));

				panel.Dispose();
			});
		}

		[Fact]
		public void HotkeyStyleFollowsUseMnemonicAndTheKeyboardCues()
		{
			Ui.Run(delegate
			{
				UltraPanel panel = new UltraPanel();
				Form form = Ui.Show(panel, 100, 100);

				// Keyboard cues start hidden, so the mnemonic prefix stays hidden until the window
				// is told to show them.
				Assert.Equal(System.Drawing.Text.HotkeyPrefix.Hide, panel.HotkeyStyle);

				// WM_UPDATEUISTATE, UIS_CLEAR of UISF_HIDEACCEL: the keyboard cues are shown
				Message message = Message.Create(panel.Handle, 0x128, new IntPtr(2 | (2 << 16)), IntPtr.Zero);
				// WndProc is protected, so reflection calls it with the message directly; wParam 2
				// | (2 << 16) is 0x20002, with the action in the low word and the flag in the high
				// word.
				typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { message });

				Assert.Equal(System.Drawing.Text.HotkeyPrefix.Show, panel.HotkeyStyle);

				panel.UseMnemonic = false;
				// With UseMnemonic off no prefix is processed, whatever the keyboard cue state is.
				Assert.Equal(System.Drawing.Text.HotkeyPrefix.None, panel.HotkeyStyle);

				form.Dispose();
			});
		}
	}
}
