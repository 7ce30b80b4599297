using System;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Base class of the print preview controls: it holds their <see cref="PreviewSettings"/>, hands the changes of the
	/// settings on as its own PropertyChanged, keeps the zoom in range and paints its background from the settings' appearance.
	/// </summary>
	public abstract class UltraPrintPreviewControlBase : UltraControlBase
	{
		#region Private Members

		/// <summary>
		/// EnsureZoomIsInRange clamps to these bounds: 0.001 gives 0.01, 7 gives 5 and 0.5 stays
		/// 0.5.
		/// </summary>
		private const double MinimumZoom = 0.01;
		private const double MaximumZoom = 5.0;

		private PreviewSettings settings = null;
		private SubObjectPropChangeEventHandler settingsPropChangeHandler = null;
		private UltraPrintPreviewControlUIElement controlElement = null;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new print preview control.
		/// </summary>
		protected UltraPrintPreviewControlBase()
		{
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// This abstract property is read here, before the derived constructor body has run, so
			// overrides must return a value that needs no state of their own.
			this.SetStyle(ControlStyles.Selectable, this.DefaultAcceptsFocus);
		}

		#endregion Constructor

		#region Settings

		/// <summary>
		/// Returns the settings of the preview: zoom, layout, appearances and scrolling.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PreviewSettings Settings
		{
			get
			{
				// The settings are created on first read and hooked once, with the same cached
				// delegate that Dispose unhooks.
				if (null == this.settings)
				{
					this.settings = new PreviewSettings(this);
					this.settings.SubObjectPropChanged += this.SettingsPropChangeHandler;
				}

				return this.settings;
			}
		}

		/// <summary>
		/// Returns true if a setting differs from its default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSettings()
		{
			// The field is checked rather than the property, so asking whether to serialize never
			// creates settings; settings never created have nothing to serialize.
			return null != this.settings && this.settings.ShouldSerialize();
		}

		/// <summary>
		/// Returns the settings to their defaults.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetSettings()
		{
			// Settings never created are already at their defaults; checking the field also keeps
			// the getter from creating them here.
			if (null != this.settings)
			{
				this.settings.Reset();
				this.InvalidateElements();
			}
		}

		private SubObjectPropChangeEventHandler SettingsPropChangeHandler
		{
			get
			{
				// One cached delegate serves both the += in Settings and the -= in Dispose.
				if (null == this.settingsPropChangeHandler)
					this.settingsPropChangeHandler = new SubObjectPropChangeEventHandler(this.OnSettingsPropChanged);

				return this.settingsPropChangeHandler;
			}
		}

		private void OnSettingsPropChanged(PropChangeInfo propChangeInfo)
		{
			// hand the change of the settings on under the id of the property that changed
			this.NotifyPropChange(propChangeInfo.PropId, propChangeInfo);
		}

		#endregion Settings

		#region Defaults

		/// <summary>
		/// Returns the zoom the settings of the control start from.
		/// </summary>
		protected internal abstract double DefaultZoom { get; }

		/// <summary>
		/// Returns the zoom mode the settings of the control start from.
		/// </summary>
		protected internal abstract ZoomMode DefaultZoomMode { get; }

		/// <summary>
		/// Returns whether the control accepts the focus by default.
		/// </summary>
		protected internal abstract bool DefaultAcceptsFocus { get; }

		/// <summary>
		/// Returns the page number display style used when the setting is Default.
		/// </summary>
		protected internal abstract PageNumberDisplayStyle DefaultPageNumberDisplayStyle { get; }

		#endregion Defaults

		#region EnsureZoomIsInRange

		/// <summary>
		/// Returns the zoom brought within the range the control can show.
		/// </summary>
		/// <param name="zoom">The zoom, 1 being the actual size.</param>
		protected internal double EnsureZoomIsInRange(double zoom)
		{
			// Min caps the top, then Max raises the bottom: 10 gives 5, 0 or a negative zoom gives
			// 0.01, and a NaN zoom comes back as NaN, since Math.Min and Math.Max return NaN.
			return Math.Max(MinimumZoom, Math.Min(MaximumZoom, zoom));
		}

		#endregion EnsureZoomIsInRange

		#region Appearance

		internal void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// The merge happens only when the settings exist, hold an appearance and
			// StyleUtils.UseControlInfo returns true; otherwise appearance and requestedProps come
			// back untouched.
			if (null != this.settings && this.settings.HasAppearance && StyleUtils.UseControlInfo(this))
				this.settings.Appearance.MergeData(ref appearance, ref requestedProps);
		}

		internal void SyncBackColor()
		{
			AppearanceData appearance = new AppearanceData();
			// Only BackColor is requested, so the merge fills no other property.
			AppearancePropFlags requestedProps = AppearancePropFlags.BackColor;

			this.ResolveAppearance(ref appearance, ref requestedProps);

			// an unset colour gives the control back its default back colour
			base.BackColor = appearance.BackColor;
		}

		internal void InvalidateElements()
		{
			// The child elements are marked dirty before Invalidate, so the repaint it queues
			// works from updated elements.
			this.ControlUIElement.DirtyChildElements(false);
			this.Invalidate();
		}

		#endregion Appearance

		#region Base Class Overrides

		/// <summary>
		/// Returns the main element of the control, created on first use.
		/// </summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				// Dispose nulls the field, so a read after disposal creates a new element.
				if (null == this.controlElement)
					this.controlElement = new UltraPrintPreviewControlUIElement(this);

				return this.controlElement;
			}
		}

		/// <summary>
		/// Clears the cached resolved values, resyncs the back colour and takes the focus or not when the settings they depend on change.
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected override void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			// Ids from other enums skip the switch and go straight to the base.
			if (e.ChangeInfo.PropId is UltraPrintPreviewControlPropertyIds)
			{
				switch ((UltraPrintPreviewControlPropertyIds)e.ChangeInfo.PropId)
				{
					case UltraPrintPreviewControlPropertyIds.PageNumberDisplayStyle:
						// The cached resolved values are cleared so the next read resolves the new
						// page number display style.
						StyleUtils.DirtyCachedPropertyVals(this);
						break;

					case UltraPrintPreviewControlPropertyIds.Appearance:
						this.SyncBackColor();
						break;

					case UltraPrintPreviewControlPropertyIds.AcceptsFocus:
						// Reading Settings here finds them already created, as the change came
						// from them.
						this.SetStyle(ControlStyles.Selectable, this.Settings.AcceptsFocus);
						break;
				}
			}

			// The base call comes last, so whatever it does sees the updated back colour, style
			// and cleared cache.
			base.OnPropertyChanged(e);
		}

		/// <summary>
		/// Disposes the control, its settings and its element.
		/// </summary>
		/// <param name="disposing">True if disposing.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (null != this.settings)
				{
					// The settings are unhooked first, so nothing they raise while being disposed
					// reaches this control.
					this.settings.SubObjectPropChanged -= this.SettingsPropChangeHandler;
					this.settings.Dispose();
					// The field is nulled so that a later read of Settings creates and hooks new
					// settings.
					this.settings = null;
				}

				if (null != this.controlElement)
				{
					this.controlElement.Dispose();
					this.controlElement = null;
				}
			}

			base.Dispose(disposing);
		}

		#endregion Base Class Overrides
	}
}
