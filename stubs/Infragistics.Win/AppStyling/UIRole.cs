// Stand-in for the vendor's Infragistics.Win.AppStyling.UIRole: plain stand-in (no style library is loaded, so a role adds no settings).
namespace Infragistics.Win.AppStyling
{
	/// <summary>
	/// A role of the application style: the settings a style library gives to one kind of element.
	/// </summary>
	public class UIRole
	{
		/// <summary>
		/// Merges the role's appearance for the state into the data. No style library is loaded, so it adds nothing.
		/// </summary>
		public virtual void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, RoleState state)
		{
		}

		/// <summary>Returns the role's border style: Default.</summary>
		public virtual UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.Default; }
		}

		/// <summary>Returns the role's button style: Default.</summary>
		public virtual UIElementButtonStyle GetButtonStyle(ComponentRole componentRole)
		{
			return UIElementButtonStyle.Default;
		}

		/// <summary>Returns false: the role has no appearance.</summary>
		public virtual bool HasAppearance(RoleState state)
		{
			return false;
		}
	}
}
