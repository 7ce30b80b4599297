// Stand-in for the vendor's Infragistics.Win.UltraWinScrollBar.ScrollBarLook: plain stand-in (holds the scroll bar appearance and hands its changes on).
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinScrollBar
{
	/// <summary>
	/// The look of a scroll bar.
	/// </summary>
	public class ScrollBarLook : SubObjectBase
	{
		/// <summary>
		/// The ids of the properties of the look.
		/// </summary>
		public enum PropertyIds
		{
			/// <summary>Appearance.</summary>
			Appearance
		}

		private AppearanceHolder appearanceHolder = null;

		/// <summary>
		/// Gets or sets the appearance of the scroll bar.
		/// </summary>
		public AppearanceBase Appearance
		{
			get
			{
				if (null == this.appearanceHolder)
				{
					this.appearanceHolder = new AppearanceHolder();
					this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.appearanceHolder.Appearance;
			}
			set
			{
				AppearanceBase current = this.Appearance;

				if (value != current)
				{
					this.appearanceHolder.Appearance = value;
					this.NotifyPropChange(PropertyIds.Appearance);
				}
			}
		}

		/// <summary>
		/// Returns true if the look differs from the default.
		/// </summary>
		public bool ShouldSerialize()
		{
			return null != this.appearanceHolder && this.appearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Returns the look to the default.
		/// </summary>
		public void Reset()
		{
			if (null != this.appearanceHolder && this.appearanceHolder.HasAppearance)
			{
				this.appearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.Appearance);
			}
		}

		/// <summary>
		/// Hands a change of the appearance on as a change of the Appearance property.
		/// </summary>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			this.NotifyPropChange(PropertyIds.Appearance, propChange);
		}

		/// <summary>
		/// Releases the appearance.
		/// </summary>
		protected override void OnDispose()
		{
			if (null != this.appearanceHolder)
			{
				this.appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.appearanceHolder.Dispose();
				this.appearanceHolder = null;
			}
		}
	}
}
