// Stand-in for the vendor's Infragistics.Win.AppStyling.ControlRoleFactory: plain stand-in (the abstract factory the style engine calls).
namespace Infragistics.Win.AppStyling
{
	/// <summary>
	/// Creates the main roles of the controls of an assembly for the style engine.
	/// </summary>
	public abstract class ControlRoleFactory
	{
		/// <summary>
		/// Creates the main role of the control, or returns null for a control the factory does not know.
		/// </summary>
		public abstract UIRole CreateMainUIRole(IUltraControlElement control);
	}
}
