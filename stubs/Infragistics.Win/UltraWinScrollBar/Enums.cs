// Stand-ins for the vendor's Infragistics.Win.UltraWinScrollBar enumerations (ScrollBarDisplayStyle, ScrollMode, ScrollTipStyle): plain stand-ins.
namespace Infragistics.Win.UltraWinScrollBar
{
	/// <summary>When a scroll bar is shown.</summary>
	public enum ScrollBarDisplayStyle
	{
		/// <summary>The control's default.</summary>
		Default,
		/// <summary>Never.</summary>
		Never,
		/// <summary>When needed.</summary>
		Automatic,
		/// <summary>Always.</summary>
		Always
	}

	/// <summary>How the view follows the scroll thumb.</summary>
	public enum ScrollMode
	{
		/// <summary>The control's default.</summary>
		Default,
		/// <summary>While the thumb is dragged.</summary>
		Immediate,
		/// <summary>When the thumb is released.</summary>
		Deferred
	}

	/// <summary>Whether a tip shows while scrolling.</summary>
	public enum ScrollTipStyle
	{
		/// <summary>The control's default.</summary>
		Default,
		/// <summary>Show a tip.</summary>
		Show,
		/// <summary>Hide the tip.</summary>
		Hide
	}
}
