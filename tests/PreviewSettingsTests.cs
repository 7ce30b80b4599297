/*
 * Checks that PreviewSettings, used by both the print preview control and the thumbnail, passes
 * each change to its owning control under that control's property id, and that values are
 * validated and clamped. RecordChanges collects the id of every PropertyChanged notification, so a
 * test can compare the exact sequence raised by a series of setters. Other tests check the
 * defaults each owner supplies, what ShouldSerialize reports, and that the reset methods return to
 * those defaults. OversizedPreview overrides DefaultZoom to show that a default beyond the allowed
 * range is clamped when it is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinScrollBar;
using Xunit;

namespace Infragistics.Win.Misc.Tests
{
	public class PreviewSettingsTests
	{
		/// <summary>A preview control whose default zoom lies outside the range it can show.</summary>
		private class OversizedPreview : UltraPrintPreviewControl
		{
			protected internal override double DefaultZoom
			{
				// 10.0 is above the upper bound of 5.0 that the zoom test expects.
				get { return 10.0; }
			}
		}

		private static List<Enum> RecordChanges(UltraPrintPreviewControlBase control)
		{
			List<Enum> ids = new List<Enum>();

			// The returned list is live, so it keeps growing with each notification raised after
			// this call.
			control.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e) { ids.Add(e.ChangeInfo.PropId); };
			return ids;
		}

		[Fact]
		public void SettingsAppearanceBackColorReachesTheControl()
		{
			Ui.Run(delegate
			{
				UltraPrintPreviewControl preview = new UltraPrintPreviewControl();
				Form form = Ui.Show(preview, 160, 120);
				List<Enum> ids = RecordChanges(preview);
				Color original = preview.BackColor;
				int invalidated = 0;

				preview.Dock = DockStyle.Fill;
				Ui.Pump();
				// Subscribed only after the docked layout has been handled, so invalidations from
				// that layout are not counted.
				preview.Invalidated += delegate { invalidated++; };

				preview.Settings.Appearance.BackColor = Color.Navy;
				Ui.Pump();

				Assert.Equal(Color.Navy, preview.BackColor);
				// Only the Appearance id is raised for a change inside Settings.Appearance, even
				// though BackColor changes as a result.
				Assert.Equal(new Enum[] { UltraPrintPreviewControlPropertyIds.Appearance }, ids.ToArray());
				Assert.True(invalidated > 0);
				Assert.Equal(Color.Navy.ToArgb(), Ui.Snapshot(preview).GetPixel(80, 60).ToArgb());

				// a change that leaves the back colour alone still invalidates the elements
				invalidated = 0;
				preview.Settings.PageAppearance.BackColor = Color.White;
				Assert.True(invalidated > 0);

				Appearance green = new Appearance();
				green.BackColor = Color.Green;
				preview.Settings.Appearance = green;
				// Replacing the whole Appearance object is picked up as well, not only changes
				// made inside it.
				Assert.Equal(Color.Green, preview.BackColor);

				preview.Settings.ResetAppearance();
				// Resetting the settings' appearance gives back the colour the control had before
				// any of these changes.
				Assert.Equal(original, preview.BackColor);

				form.Dispose();
			});
		}

		[Fact]
		public void EachChangeReachesTheControlUnderItsId()
		{
			Ui.Run(delegate
			{
				UltraPrintPreviewThumbnail thumbnail = new UltraPrintPreviewThumbnail();
				PreviewSettings settings = thumbnail.Settings;
				List<Enum> ids = RecordChanges(thumbnail);

				settings.Columns = 3;
				settings.Zoom = 0.5;
				settings.MousePanning = MousePanning.Both;
				settings.ScrollBarLook.Appearance.BackColor = Color.Red;

				// Each setter raises one notification in call order, and a change inside
				// ScrollBarLook arrives under the ScrollBarLook id.
				Assert.Equal(new Enum[] { UltraPrintPreviewControlPropertyIds.Columns, UltraPrintPreviewControlPropertyIds.Zoom, UltraPrintPreviewControlPropertyIds.MousePanning, UltraPrintPreviewControlPropertyIds.ScrollBarLook }, ids.ToArray());

				// PageNumberDisplayStyleResolved: the control's default for Default, the setting otherwise; cached until it changes
				settings.PageNumberDisplayStyle = PageNumberDisplayStyle.Default;
				Assert.Equal(PageNumberDisplayStyle.AllPages, settings.PageNumberDisplayStyleResolved);

				object cached;
				// Reading the resolved value leaves a cached entry for PageNumberDisplayStyle on
				// the thumbnail.
				Assert.True(StyleUtils.GetCachedPropertyVal(thumbnail, StyleUtils.CachedProperty.PageNumberDisplayStyle, out cached));

				settings.PageNumberDisplayStyle = PageNumberDisplayStyle.None;
				// A new setting is seen at once, so the earlier cached value is not returned.
				Assert.Equal(PageNumberDisplayStyle.None, settings.PageNumberDisplayStyleResolved);

				thumbnail.Dispose();
			});
		}

		[Fact]
		public void ZoomIsKeptInTheControlsRangeWhenSetAndWhenRead()
		{
			Ui.Run(delegate
			{
				UltraPrintPreviewControl preview = new UltraPrintPreviewControl();

				preview.Settings.Zoom = 100;
				// A value of 100 is clamped to the upper bound of 5.0 when it is set.
				Assert.Equal(5.0, preview.Settings.Zoom);

				preview.Settings.Zoom = 0;
				// A value of 0 is raised to the lower bound of 0.01.
				Assert.Equal(0.01, preview.Settings.Zoom);

				preview.Settings.Zoom = 2.5;
				Assert.Equal(2.5, preview.Settings.Zoom);

				// a default beyond the range is read back within it
				OversizedPreview oversized = new OversizedPreview();
				// Nothing assigns Zoom here, so the 10.0 default is brought into range when it is
				// read.
				Assert.Equal(5.0, oversized.Settings.Zoom);

				preview.Dispose();
				oversized.Dispose();
			});
		}

		[Fact]
		public void NegativeCountsAndUndefinedValuesAreRejected()
		{
			Ui.Run(delegate
			{
				PreviewSettings settings = new UltraPrintPreviewControl().Settings;

				Assert.Throws<ArgumentOutOfRangeException>(delegate { settings.Columns = -1; });
				Assert.Throws<ArgumentOutOfRangeException>(delegate { settings.Rows = -1; });

				Assert.Throws<InvalidEnumArgumentException>(delegate { settings.ZoomMode = (ZoomMode)99; });
				Assert.Throws<InvalidEnumArgumentException>(delegate { settings.PageNumberDisplayStyle = (PageNumberDisplayStyle)99; });
				Assert.Throws<InvalidEnumArgumentException>(delegate { settings.BorderStyle = (UIElementBorderStyle)99; });
				Assert.Throws<InvalidEnumArgumentException>(delegate { settings.ShowHorizontalScrollBar = (ScrollBarDisplayStyle)99; });
				Assert.Throws<InvalidEnumArgumentException>(delegate { settings.ShowVerticalScrollBar = (ScrollBarDisplayStyle)99; });
				Assert.Throws<InvalidEnumArgumentException>(delegate { settings.ScrollMode = (ScrollMode)99; });
				Assert.Throws<InvalidEnumArgumentException>(delegate { settings.ScrollTipStyle = (ScrollTipStyle)99; });
				Assert.Throws<InvalidEnumArgumentException>(delegate { settings.MousePanning = (MousePanning)99; });

				// The rejected values leave the settings at their starting values of 0 columns and
				// the Standard zoom mode.
				Assert.Equal(0, settings.Columns);
				Assert.Equal(ZoomMode.Standard, settings.ZoomMode);
			});
		}

		[Fact]
		public void AClickGivesTheControlTheFocusOnlyAsAcceptsFocusSays()
		{
			Ui.Run(delegate
			{
				UltraPrintPreviewControl preview = new UltraPrintPreviewControl();
				TextBox textBox = new TextBox();
				Form form = Ui.Show(preview, 160, 120);

				form.Controls.Add(textBox);
				textBox.Location = new Point(0, 100);
				// With AcceptsFocus false, a click on the preview leaves the focus where it was.
				preview.Settings.AcceptsFocus = false;
				textBox.Focus();
				Ui.Click(preview, new Point(40, 40));
				Assert.True(textBox.Focused);

				// ResetSettings brings AcceptsFocus back to true, so the next click moves the
				// focus to the preview.
				preview.ResetSettings();
				Ui.Click(preview, new Point(40, 40));
				Assert.True(preview.Focused);

				form.Dispose();
			});
		}

		[Fact]
		public void SettingsStartFromTheControlsDefaultsAndResetReturnsToThem()
		{
			Ui.Run(delegate
			{
				UltraPrintPreviewThumbnail thumbnail = new UltraPrintPreviewThumbnail();
				PreviewSettings settings = thumbnail.Settings;

				// The thumbnail supplies its own defaults: a zoom of 0.1, the AutoFlow zoom mode
				// and all page numbers shown.
				Assert.Equal(0.1, settings.Zoom);
				Assert.Equal(ZoomMode.AutoFlow, settings.ZoomMode);
				Assert.True(settings.AcceptsFocus);
				Assert.Equal(PageNumberDisplayStyle.AllPages, settings.PageNumberDisplayStyle);
				// ShouldSerialize is false while nothing has been changed from the defaults.
				Assert.False(settings.ShouldSerialize());

				settings.Zoom = 2;
				Assert.True(settings.ShouldSerialize());
				// ResetZoom returns to the 0.1 default, and ShouldSerialize goes back to false.
				settings.ResetZoom();
				Assert.Equal(0.1, settings.Zoom);
				Assert.False(settings.ShouldSerialize());

				settings.AcceptsFocus = false;
				settings.ResetAcceptsFocus();
				settings.PageNumberDisplayStyle = PageNumberDisplayStyle.None;
				settings.ResetPageNumberDisplayStyle();
				settings.ZoomMode = ZoomMode.Custom;
				settings.ResetZoomMode();
				Assert.False(settings.ShouldSerialize());

				settings.Zoom = 3;
				settings.ZoomMode = ZoomMode.PageWidth;
				settings.Rows = 2;
				settings.ScrollTipStyle = ScrollTipStyle.Show;
				settings.PageAppearance.BackColor = Color.White;
				settings.ScrollBarLook.Appearance.BackColor = Color.Red;
				Assert.True(settings.ShouldSerialize());

				// ResetSettings on the control resets the same Settings instance held in settings,
				// including the page and scroll bar appearances.
				thumbnail.ResetSettings();

				Assert.False(settings.ShouldSerialize());
				Assert.Equal(0.1, settings.Zoom);
				Assert.Equal(ZoomMode.AutoFlow, settings.ZoomMode);
				Assert.Equal(0, settings.Rows);
				Assert.Equal(ScrollTipStyle.Default, settings.ScrollTipStyle);
				// After the reset, the settings no longer hold a page appearance at all.
				Assert.False(settings.HasPageAppearance);

				thumbnail.Dispose();
			});
		}
	}
}
