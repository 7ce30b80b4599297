namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// Ids of the events of <see cref="UltraFormattedLinkLabel"/>, used with its <see cref="EventManager"/>.
	/// </summary>
	public enum EventIds
	{
		/// <summary>The LinkClicked event.</summary>
		LinkClicked = 0,

		/// <summary>The ParseError event.</summary>
		ParseError = 1
	}

	/// <summary>
	/// Ids of the properties of <see cref="UltraFormattedLinkLabel"/>, given with its PropertyChanged event.
	/// </summary>
	public enum PropertyIds
	{
		/// <summary>The Appearance property.</summary>
		Appearance,

		/// <summary>The ActiveLinkAppearance property.</summary>
		ActiveLinkAppearance,

		/// <summary>The HotTrackLinkAppearance property.</summary>
		HotTrackLinkAppearance,

		/// <summary>The LinkAppearance property.</summary>
		LinkAppearance,

		/// <summary>The VisitedLinkAppearance property.</summary>
		VisitedLinkAppearance,

		/// <summary>The AutoSize property.</summary>
		AutoSize,

		/// <summary>The BorderStyle property.</summary>
		BorderStyle,

		/// <summary>The UnderlineLinks property.</summary>
		UnderlineLinks,

		/// <summary>The WrapText property.</summary>
		WrapText,

		/// <summary>The Padding property.</summary>
		Padding,

		/// <summary>The ShowTitleToolTips property.</summary>
		ShowTitleToolTips
	}
}
