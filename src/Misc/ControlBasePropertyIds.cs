namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The ids of the properties of ControlBase, raised in its PropertyChanged event.
	/// </summary>
	public enum ControlBasePropertyIds
	{
		/// <summary>ImageList.</summary>
		ImageList,
		/// <summary>Appearances.</summary>
		Appearances,
		/// <summary>Appearance.</summary>
		Appearance,
		/// <summary>HotTrackAppearance.</summary>
		HotTrackAppearance,
		/// <summary>UseHotTracking.</summary>
		UseHotTracking,
		/// <summary>HotTracking.</summary>
		HotTracking,
		/// <summary>WrapText.</summary>
		WrapText,
		/// <summary>ImageSize.</summary>
		ImageSize,
		/// <summary>ImageTransparentColor.</summary>
		ImageTransparentColor,
		/// <summary>UseMnemonic.</summary>
		UseMnemonic,
		/// <summary>Padding.</summary>
		Padding
	}
}
