namespace Infragistics.Win.Printing
{
	#region ZoomMode

	/// <summary>
	/// How a print preview control sizes the pages it shows.
	/// </summary>
	public enum ZoomMode
	{
		/// <summary>The pages are shown at their actual size.</summary>
		Standard,
		/// <summary>The pages are shown at the <see cref="PreviewSettings.Zoom"/> value.</summary>
		Custom,
		/// <summary>A page fills the width of the control.</summary>
		PageWidth,
		/// <summary>A whole page fits in the control.</summary>
		WholePage,
		/// <summary>As many pages as fit are shown side by side.</summary>
		AutoFlow
	}

	#endregion ZoomMode

	#region PageNumberDisplayStyle

	/// <summary>
	/// Which page numbers a print preview control shows.
	/// </summary>
	public enum PageNumberDisplayStyle
	{
		/// <summary>The default of the control (or of the application style).</summary>
		Default,
		/// <summary>No page number is shown.</summary>
		None,
		/// <summary>The number of every page is shown.</summary>
		AllPages
	}

	#endregion PageNumberDisplayStyle
}
