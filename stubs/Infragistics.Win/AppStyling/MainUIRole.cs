// Stand-in for the vendor's Infragistics.Win.AppStyling.MainUIRole: plain stand-in (the component role of a control, holding the control).
namespace Infragistics.Win.AppStyling
{
	/// <summary>
	/// The main role of a control.
	/// </summary>
	public class MainUIRole : ComponentRole
	{
		/// <summary>
		/// Initializes the main role of the control.
		/// </summary>
		/// <param name="baseComponent">The control.</param>
		protected MainUIRole(UltraControlBase baseComponent) : base(baseComponent)
		{
		}

		/// <summary>Returns the control.</summary>
		public UltraControlBase BaseComponent
		{
			get { return (UltraControlBase)this.Component; }
		}
	}
}
