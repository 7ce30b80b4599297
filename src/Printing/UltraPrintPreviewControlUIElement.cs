using System;

using Infragistics.Win;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// The main element of a print preview control: it draws the control's background with the settings' appearance.
	/// </summary>
	public class UltraPrintPreviewControlUIElement : ControlUIElementBase
	{
		#region Private Members

		private UltraPrintPreviewControlBase previewControl;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes the main element of the control.
		/// </summary>
		/// <param name="previewControl">The print preview control.</param>
		public UltraPrintPreviewControlUIElement(UltraPrintPreviewControlBase previewControl) : base(previewControl)
		{
			this.previewControl = previewControl;
		}

		#endregion Constructor

		#region InitAppearance

		/// <summary>
		/// Resolves the settings' appearance, then takes what is still unset from the control.
		/// </summary>
		/// <param name="appearance">The appearance being resolved.</param>
		/// <param name="requestedProps">The properties still to resolve.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// The settings' appearance is merged first, so for each property it sets it wins over
			// what the base then takes from the control for the properties still requested.
			this.previewControl.ResolveAppearance(ref appearance, ref requestedProps);

			base.InitAppearance(ref appearance, ref requestedProps);
		}

		#endregion InitAppearance
	}
}
