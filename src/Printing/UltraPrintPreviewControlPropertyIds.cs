namespace Infragistics.Win.Printing
{
	/// <summary>
	/// The ids of the properties of the print preview controls and their <see cref="PreviewSettings"/>, raised in the controls' PropertyChanged event.
	/// </summary>
	public enum UltraPrintPreviewControlPropertyIds
	{
		/// <summary>ZoomMode.</summary>
		ZoomMode,
		/// <summary>Zoom.</summary>
		Zoom,
		/// <summary>Columns.</summary>
		Columns,
		/// <summary>Rows.</summary>
		Rows,
		/// <summary>PageNumberDisplayStyle.</summary>
		PageNumberDisplayStyle,
		/// <summary>BorderStyle.</summary>
		BorderStyle,
		/// <summary>ShowHorizontalScrollBar.</summary>
		ShowHorizontalScrollBar,
		/// <summary>ShowVerticalScrollBar.</summary>
		ShowVerticalScrollBar,
		/// <summary>Appearance.</summary>
		Appearance,
		/// <summary>PageAppearance.</summary>
		PageAppearance,
		/// <summary>PageNumberAppearance.</summary>
		PageNumberAppearance,
		/// <summary>CurrentPageAppearance.</summary>
		CurrentPageAppearance,
		/// <summary>CurrentPageNumberAppearance.</summary>
		CurrentPageNumberAppearance,
		/// <summary>AcceptsFocus.</summary>
		AcceptsFocus,
		/// <summary>ScrollMode.</summary>
		ScrollMode,
		/// <summary>ScrollTipStyle.</summary>
		ScrollTipStyle,
		/// <summary>MousePanning.</summary>
		MousePanning,
		/// <summary>ScrollBarLook.</summary>
		ScrollBarLook
	}
}
