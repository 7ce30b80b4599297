using System;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// The thumbnail view of a print preview: small pages flowing side by side, each with its number by default.
	/// </summary>
	public class UltraPrintPreviewThumbnail : UltraPrintPreviewControlBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new <b>UltraPrintPreviewThumbnail</b>.
		/// </summary>
		public UltraPrintPreviewThumbnail()
		{
		}

		#endregion Constructor

		#region Defaults

		/// <summary>Returns 0.1: the pages start at a tenth of their size.</summary>
		protected internal override double DefaultZoom
		{
			// 0.1 lies within the 0.01 to 5 range that EnsureZoomIsInRange keeps, a tenth of the
			// actual size.
			get { return 0.1; }
		}

		/// <summary>Returns <see cref="ZoomMode.AutoFlow"/>.</summary>
		protected internal override ZoomMode DefaultZoomMode
		{
			get { return ZoomMode.AutoFlow; }
		}

		/// <summary>Returns true: the control takes the focus.</summary>
		protected internal override bool DefaultAcceptsFocus
		{
			// The base constructor reads this before this class's constructor body runs, so it
			// must not depend on anything set there.
			get { return true; }
		}

		/// <summary>Returns <see cref="PageNumberDisplayStyle.AllPages"/>.</summary>
		protected internal override PageNumberDisplayStyle DefaultPageNumberDisplayStyle
		{
			get { return PageNumberDisplayStyle.AllPages; }
		}

		#endregion Defaults
	}
}
