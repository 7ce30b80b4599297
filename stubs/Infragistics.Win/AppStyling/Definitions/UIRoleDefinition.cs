// Stand-ins for the vendor's Infragistics.Win.AppStyling.Definitions role definition types (UIRoleDefinition, SupportedRoleProperties, SupportedComponentProperties): plain stand-ins that hold what they are given.
using System;

namespace Infragistics.Win.AppStyling.Definitions
{
	/// <summary>
	/// The properties a role supports.
	/// </summary>
	[Flags]
	public enum SupportedRoleProperties
	{
		/// <summary>None.</summary>
		None = 0
	}

	/// <summary>
	/// The properties a component supports.
	/// </summary>
	[Flags]
	public enum SupportedComponentProperties
	{
		/// <summary>None.</summary>
		None = 0
	}

	/// <summary>
	/// The definition of a role: its name, base role, states and properties.
	/// </summary>
	public class UIRoleDefinition
	{
		private string roleName;
		private string baseRoleName;
		private RoleState states;
		private SupportedRoleProperties supportedProperties;

		/// <summary>
		/// Initializes a new role definition.
		/// </summary>
		public UIRoleDefinition(string roleName, string baseRoleName, RoleState states, SupportedRoleProperties supportedProperties)
		{
			this.roleName = roleName;
			this.baseRoleName = baseRoleName;
			this.states = states;
			this.supportedProperties = supportedProperties;
		}

		/// <summary>Returns the name of the role.</summary>
		public string RoleName { get { return this.roleName; } }

		/// <summary>Returns the name of the base role.</summary>
		public string BaseRoleName { get { return this.baseRoleName; } }

		/// <summary>Returns the states.</summary>
		public RoleState States { get { return this.states; } }

		/// <summary>Returns the supported properties.</summary>
		public SupportedRoleProperties SupportedProperties { get { return this.supportedProperties; } }
	}
}
