using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A container of child controls that paints its background from its resolved <see cref="ControlBase.Appearance"/>.
	/// </summary>
	/// <remarks>
	/// <p class="body">The panel is the concrete <see cref="ControlBase"/>: its appearance resolves through
	/// <see cref="ControlBase.ResolveAppearance"/> (the <see cref="ControlBase.HotTrackAppearance"/> while the mouse is over it and
	/// <see cref="ControlBase.UseHotTracking"/> is True, then the <see cref="ControlBase.Appearance"/>, then the defaults), and its
	/// BackColor follows the appearance's BackColor. It keeps the default component role of its base.</p>
	/// </remarks>
	public class UltraPanel : ControlBase
	{
		#region Private Members

		private UltraPanelUIElement controlElement = null;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new <b>UltraPanel</b>.
		/// </summary>
		public UltraPanel()
		{
		}

		#endregion Constructor

		#region ControlUIElement

		/// <summary>
		/// Returns the main element of the panel, created on first use.
		/// </summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				if (null == this.controlElement)
					this.controlElement = new UltraPanelUIElement(this);

				return this.controlElement;
			}
		}

		#endregion ControlUIElement

		#region Dispose

		/// <summary>
		/// Disposes the panel and its element.
		/// </summary>
		/// <param name="disposing">True if disposing.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && null != this.controlElement)
			{
				this.controlElement.Dispose();
				this.controlElement = null;
			}

			base.Dispose(disposing);
		}

		#endregion Dispose
	}
}
