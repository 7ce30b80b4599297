// Stand-ins for the vendor's Infragistics.Win.AppStyling enumerations (RoleState, ComponentType, ViewStyle): plain stand-ins.
using System;

namespace Infragistics.Win.AppStyling
{
	/// <summary>
	/// The states a role can be styled for.
	/// </summary>
	[Flags]
	public enum RoleState : long
	{
		/// <summary>The normal state.</summary>
		Normal = 0x1,
		/// <summary>The mouse is over the element.</summary>
		HotTracked = 0x4,
		/// <summary>The element is expanded.</summary>
		Expanded = 0x400000000L,
		/// <summary>The element is collapsed.</summary>
		Collapsed = 0x1000000000L
	}

	/// <summary>
	/// The kinds of component the style engine knows.
	/// </summary>
	public enum ComponentType
	{
		/// <summary>Not known.</summary>
		Unknown,
		/// <summary>UltraPanel.</summary>
		UltraPanel,
		/// <summary>UltraGroupBox.</summary>
		UltraGroupBox,
		/// <summary>UltraExpandableGroupBox.</summary>
		UltraExpandableGroupBox
	}

	/// <summary>
	/// The view style of an application style.
	/// </summary>
	public enum ViewStyle
	{
		/// <summary>No view style.</summary>
		Default
	}
}
