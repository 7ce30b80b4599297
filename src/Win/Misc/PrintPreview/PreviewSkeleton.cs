// SKELETON print preview.
using System;

namespace Infragistics.Win.Printing
{
	/// <summary>SKELETON.</summary>
	public enum ZoomMode { /// <summary>S</summary>
		Standard }
	/// <summary>SKELETON.</summary>
	public enum PageNumberDisplayStyle { /// <summary>S</summary>
		Default }
	/// <summary>SKELETON.</summary>
	internal enum UltraPrintPreviewControlPropertyIds { ZoomMode, Zoom, Columns, Rows, PageNumberDisplayStyle, BorderStyle, ShowHorizontalScrollBar, ShowVerticalScrollBar, Appearance, PageAppearance, PageNumberAppearance, CurrentPageAppearance, CurrentPageNumberAppearance, AcceptsFocus, ScrollMode, ScrollTipStyle, MousePanning, ScrollBarLook }
	/// <summary>SKELETON.</summary>
	public abstract class UltraPrintPreviewControlBase : UltraControlBase
	{
		internal double DefaultZoom { get { return 1.0; } }
		internal ZoomMode DefaultZoomMode { get { return ZoomMode.Standard; } }
		internal bool DefaultAcceptsFocus { get { return true; } }
		internal PageNumberDisplayStyle DefaultPageNumberDisplayStyle { get { return PageNumberDisplayStyle.Default; } }
		internal double EnsureZoomIsInRange(double zoom) { return zoom; }
		internal void SyncBackColor() { }
		internal void InvalidateElements() { }
	}
	/// <summary>SKELETON.</summary>
	public abstract class UltraPrintPreviewControl : UltraPrintPreviewControlBase { }
	/// <summary>SKELETON.</summary>
	public abstract class UltraPrintPreviewThumbnail : UltraPrintPreviewControlBase { }
}
