namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The ids of the properties of the group boxes, raised in their PropertyChanged event.
	/// </summary>
	public enum GroupBoxPropertyIds
	{
		/// <summary>Appearance.</summary>
		Appearance,
		/// <summary>BorderStyle.</summary>
		BorderStyle,
		/// <summary>CaptionAlignment.</summary>
		CaptionAlignment,
		/// <summary>ContentAreaAppearance.</summary>
		ContentAreaAppearance,
		/// <summary>ContentPadding.</summary>
		ContentPadding,
		/// <summary>HeaderAppearance.</summary>
		HeaderAppearance,
		/// <summary>HeaderBorderStyle.</summary>
		HeaderBorderStyle,
		/// <summary>HeaderPosition.</summary>
		HeaderPosition,
		/// <summary>Text.</summary>
		Text,
		/// <summary>UseMnemonic.</summary>
		UseMnemonic,
		/// <summary>VerticalTextOrientation.</summary>
		VerticalTextOrientation,
		/// <summary>ViewStyle.</summary>
		ViewStyle,
		/// <summary>WrapText.</summary>
		WrapText,
		/// <summary>Expanded.</summary>
		Expanded,
		/// <summary>ExpansionIndicator.</summary>
		ExpansionIndicator,
		/// <summary>ExpansionIndicatorCollapsed.</summary>
		ExpansionIndicatorCollapsed,
		/// <summary>ExpansionIndicatorExpanded.</summary>
		ExpansionIndicatorExpanded,
		/// <summary>HeaderClickAction.</summary>
		HeaderClickAction,
		/// <summary>HeaderCollapsedAppearance.</summary>
		HeaderCollapsedAppearance,
		/// <summary>HeaderExpandedAppearance.</summary>
		HeaderExpandedAppearance,
		/// <summary>HeaderHotTrackingAppearance.</summary>
		HeaderHotTrackingAppearance,
		/// <summary>HotTracking.</summary>
		HotTracking,
		/// <summary>ShowFocus.</summary>
		ShowFocus,
		/// <summary>UseHotTracking.</summary>
		UseHotTracking
	}

	/// <summary>
	/// The events of the expandable group box.
	/// </summary>
	internal enum GroupBoxEventId
	{
		/// <summary>ExpandedStateChanging.</summary>
		ExpandedStateChanging,
		/// <summary>ExpandedStateChanged.</summary>
		ExpandedStateChanged
	}
}
