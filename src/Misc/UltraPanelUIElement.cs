using System;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The main element of an <see cref="UltraPanel"/>: it covers the panel's client area and draws its background
	/// with the appearance the panel resolves.
	/// </summary>
	public class UltraPanelUIElement : ControlUIElementBase
	{
		#region Private Members

		private UltraPanel panel;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes the main element of the panel.
		/// </summary>
		/// <param name="panel">The panel.</param>
		public UltraPanelUIElement(UltraPanel panel) : base(panel)
		{
			this.panel = panel;
		}

		#endregion Constructor

		#region InitAppearance

		/// <summary>
		/// Resolves the element's appearance through the panel, then takes what is still unset from the control.
		/// </summary>
		/// <param name="appearance">The appearance being resolved.</param>
		/// <param name="requestedProps">The properties still to resolve.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.panel.ResolveAppearance(ref appearance, ref requestedProps);

			base.InitAppearance(ref appearance, ref requestedProps);
		}

		#endregion InitAppearance
	}
}
