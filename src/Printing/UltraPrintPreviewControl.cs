using System;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// The print preview control: shows the pages of a document at a zoom, without page numbers by default.
	/// </summary>
	public class UltraPrintPreviewControl : UltraPrintPreviewControlBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new <b>UltraPrintPreviewControl</b>.
		/// </summary>
		public UltraPrintPreviewControl()
		{
		}

		#endregion Constructor

		#region Defaults

		/// <summary>Returns 1: the pages start at their actual size.</summary>
		protected internal override double DefaultZoom
		{
			// 1 lies within the 0.01 to 5 range that EnsureZoomIsInRange keeps.
			get { return 1.0; }
		}

		/// <summary>Returns <see cref="ZoomMode.Standard"/>.</summary>
		protected internal override ZoomMode DefaultZoomMode
		{
			get { return ZoomMode.Standard; }
		}

		/// <summary>Returns true: the control takes the focus.</summary>
		protected internal override bool DefaultAcceptsFocus
		{
			// The base constructor reads this before this class's constructor body runs, so it
			// must not depend on anything set there.
			get { return true; }
		}

		/// <summary>Returns <see cref="PageNumberDisplayStyle.None"/>.</summary>
		protected internal override PageNumberDisplayStyle DefaultPageNumberDisplayStyle
		{
			get { return PageNumberDisplayStyle.None; }
		}

		#endregion Defaults
	}
}
