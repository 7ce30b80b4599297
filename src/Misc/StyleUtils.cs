/*
 * Maps Misc controls onto the app-styling system through three object[] tables read as fixed-width
 * rows: ROLES (six columns per UIRole), COMPONENTS (eight columns per control kind) and the
 * custom-properties table (seven columns per styleable property). Each lookup helper turns a Role,
 * CachedProperty or ComponentType into a row offset and casts the column it needs, so column order
 * and enum order have to stay in step. The control-facing helpers fetch the control's
 * ComponentRole and ask it for a UIRole or a style value. They weigh that against the
 * control-level value and a fallback, storing results in per-CachedProperty slots inside the
 * ComponentRole. All members are static, and the only mutable state is the lazily built array of
 * custom property names.
 */
#region Using directives

using System;
using System.Diagnostics;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;

using System.Collections;


using Infragistics.Win.Printing;
using Infragistics.Win.FormattedLinkLabel;
using System.Drawing;
using System.Windows.Forms;

#endregion Using directives

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// Utility class for applying a ComponentRole and UIRole 
	/// to a control. Simplifies which roles are used for different
	/// types of Misc controls.
	/// </summary>
	internal sealed class StyleUtils
	{
		#region Roles Table Constants

		/// <summary>
		/// Column offsets within one ROLES row. Rows follow Role order, so a role's row starts at
		/// its Role value times ROLES_STEP; for UltraLabel (19) the row starts at 114 and its name
		/// sits at 115.
		/// </summary>
		internal const int ROLES_STEP					= 6;
		/// <summary>
		/// Column 0 holds the StyleUtils.Role value. GetRoleName, GetRolesHelper and
		/// GetSortedRoleNamesForCaching match or index on it.
		/// </summary>
		internal const int ROLES_ROLE_ENUM				= 0;
		internal const int ROLES_ROLE_NAME				= 1;
		/// <summary>
		/// Column 2 holds either a plain base-role name string or a Role value. GetRolesHelper
		/// turns a Role into that row's name through GetRoleName.
		/// </summary>
		internal const int ROLES_BASE_ROLE_NAME			= 2;
		/// <summary>
		/// Column 3 is a ComponentType mask. A row whose mask is ComponentType.None can never share
		/// a bit with any requested component.
		/// </summary>
		internal const int ROLES_ASSOCIATED_COMPONENTS	= 3;
		internal const int ROLES_SUPPORTED_PROPERTIES	= 4;
		/// <summary>
		/// Column 4 is cast to SupportedRoleProperties and column 5 to RoleState when a
		/// UIRoleDefinition is built.
		/// </summary>
		internal const int ROLES_STATES					= 5;
		
		#endregion Roles Table Constants

		#region Components Table Constants

		/// <summary>
		/// Eight columns per COMPONENTS row: ComponentType, name, control Type, editor Type,
		/// UseScrollbars, UseToolTips, SupportedComponentProperties and main Role. Rows are ordered
		/// by the bit position of the ComponentType flag, which GetIndex computes.
		/// </summary>
		private const int COMPONENTS_STEP				= 8;

		#endregion Components Table Constants

		#region Custom Properties Cache and Table Constants

		/// <summary>
		/// Seven columns per custom property row: name, value Type, default value,
		/// AppStylePropertyConverter, ValueConstraint, ComponentType mask and description resource
		/// key.
		/// </summary>
		private const int CUSTOM_PROPERTIES_STEP		= 7;

		/// <summary>
		/// Filled on the first GetCustomPropertyNames call and reused afterwards. It holds column 0
		/// of each custom property row in row order, so it can be indexed directly by a
		/// CachedProperty value.
		/// </summary>
		private static string[] cachedCustomPropertyNames = null;

		#endregion Custom Properties Cache and Constants

		#region Constructor

		/// <summary>
		/// Hidden constructor for static initialization.
		/// </summary>
		private StyleUtils() { /* noop */ }

		#endregion Constructor


		#region UseControlInfo


		/// <summary>
		/// Reports whether the resolution order of the control's ComponentRole includes
		/// control-level settings. ultraCtrl must not be null, because GetComponentRole reads its
		/// property directly.
		/// </summary>
		internal static bool UseControlInfo(UltraControlBase ultraCtrl)
		{
			ResolutionOrderInfo resolutionOrder = StyleUtils.GetResolutionOrder(ultraCtrl);

			return resolutionOrder.UseControlInfo;
		}


		#endregion UseControlInfo


		#region GetResolutionOrder

		/// <summary>
		/// Gets the ResolutionOrder by finding the nearest
		/// StyleSheet or Control.
		/// </summary>
		/// <param name="ultraCtrl">The UltraControlBase that is requiring style resolution</param>
		/// <returns>A ResolutionOrderInfo that specifies which nearest StyleSheet or Control to use</returns>
		internal static ResolutionOrderInfo GetResolutionOrder(UltraControlBase ultraCtrl)
		{
			// The role may be null here. ComponentRole.GetResolutionOrderInfo is a static call, so
			// the null is passed along rather than dereferenced in this method.
			ComponentRole componentRole = StyleUtils.GetComponentRole(ultraCtrl);
			return ComponentRole.GetResolutionOrderInfo(componentRole);
		}


		#endregion GetResolutionOrder

		#region GetRole/ComponentRole

		/// <summary>
		/// Gets the ComponentRole for the specified control.
		/// </summary>
		/// <param name="ultraCtrl">The UltraControlBase to search for.</param>
		/// <returns>The ComponentRole</returns>
		internal static ComponentRole GetComponentRole(UltraControlBase ultraCtrl)
		{
			// The UltraControlBase overloads below that need a component role all go through this
			// method. A null ultraCtrl therefore throws NullReferenceException here rather than
			// being treated as unstyled.
			return ultraCtrl.ComponentRole;
		}

		#endregion GetRole/ComponentRole

		#region GetRole/singlestage

		/// <summary>
		/// Finds a specific UIRole in the hierarchy.
		/// </summary>
		/// <param name="ultraCtrl">The control to search.</param>
		/// <param name="role">One of the StyleUtils.Role enumeration members</param>
		/// <returns>A UIRole or null</returns>
		internal static UIRole GetRole(UltraControlBase ultraCtrl, StyleUtils.Role role)
		{
			// The resolution order filled in by the three-argument overload is discarded, and only
			// the UIRole is returned.
			ResolutionOrderInfo resolutionOrder;
			return StyleUtils.GetRole(ultraCtrl, role, out resolutionOrder);
		}

		/// <summary>
		/// Finds a specific UIRole in the hierarchy.
		/// </summary>
		/// <param name="role">One of the StyleUtils.Role enumeration members</param>
		/// <returns>A UIRole or null</returns>
        internal static UIRole GetRole(ComponentRole componentRole, StyleUtils.Role role)
		{
			// Without a ComponentRole there are no styled roles. The role-based getters below then
			// return their Default value.
			if (componentRole == null)
				return null;

			// The Role is passed as its int value: 0 for UltraButtonBase through 30 for
			// PrintPreviewRuler, the same order as the ROLES rows.
			return componentRole.GetRole((int)role);
		}


		/// <summary>
		/// Finds a specific UIRole in the hierarchy.
		/// </summary>
		/// <param name="ultraCtrl">The control to search.</param>
		/// <param name="role">One of the StyleUtils.Role enumeration members</param>
		/// <param name="resOrder"></param>
		/// <returns>A UIRole or null</returns>
		internal static UIRole GetRole(UltraControlBase ultraCtrl, StyleUtils.Role role, out ResolutionOrderInfo resOrder)
		{
            // Delegates to the ComponentRole overload so that the out parameter is set in one
            // place.
            return StyleUtils.GetRole(GetComponentRole(ultraCtrl), role, out resOrder);
		}

		/// <summary>
		/// Finds a specific UIRole in the hierarchy.
		/// </summary>
		/// <param name="role">One of the StyleUtils.Role enumeration members</param>
		/// <param name="resOrder"></param>
		/// <returns>A UIRole or null</returns>
        internal static UIRole GetRole(ComponentRole componentRole, StyleUtils.Role role, out ResolutionOrderInfo resOrder)
        {
            // The out value is assigned before the null check, so it is set on every path,
            // including the one where there is no ComponentRole to read a role from.
            resOrder = ComponentRole.GetResolutionOrderInfo(componentRole);

            if (componentRole == null)
            {
                return null;
            }

            return componentRole.GetRole((int)role);
        }
 
		#endregion GetRole/singlestage

		#region CachedProperty methods

		#region GetCachedPropertyVal

		/// <summary>
		/// Gets a cached property value.
		/// </summary>
		/// <param name="ultraCtrl"></param>
		/// <param name="prop"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		internal static bool GetCachedPropertyVal(UltraControlBase ultraCtrl, CachedProperty prop, out object val)
		{
			// Reads the cache slot numbered by prop from the control's ComponentRole. With no
			// ComponentRole the method returns false and val is null, so callers must compute the
			// value themselves.
			ComponentRole componentRole = GetComponentRole( ultraCtrl );

			if (componentRole != null)
				return componentRole.GetCachedProperty((int)prop, out val);

			val = null;
			return false;
		}

		#endregion GetCachedPropertyVal

		#region Special Type-Caching methods (below call CachePropertyValue)

		/// <summary>
		/// Role-enum overload. It resolves the UIRole on the control first and hands it to the
		/// UIRole overload below, which reads that role's BorderStyle.
		/// </summary>
		internal static object CacheBorderStylePropertyValue( UltraControlBase ultraCtrl, CachedProperty prop, Role eRole, UIElementBorderStyle controlVal, UIElementBorderStyle resolveVal )
		{
			return StyleUtils.CacheBorderStylePropertyValue( ultraCtrl, prop, StyleUtils.GetRole( ultraCtrl, eRole ), controlVal, resolveVal );
		}

		internal static object CacheBorderStylePropertyValue( UltraControlBase ultraCtrl, CachedProperty prop, UIRole role, UIElementBorderStyle controlVal, UIElementBorderStyle resolveVal )
		{
			// A null role reads as UIElementBorderStyle.Default, so a missing role looks the same
			// as a style that sets nothing.
			UIElementBorderStyle styleVal = StyleUtils.GetRoleBorderStyle( ultraCtrl, role );

			// Default is passed as defVal, so a control value of UIElementBorderStyle.Default
			// counts as unset and lets the style value or resolveVal take over.
			return StyleUtils.CachePropertyValue( ultraCtrl, prop, styleVal, controlVal, UIElementBorderStyle.Default, resolveVal );
		}

		/// <summary>
		/// Button-style counterpart of the border-style pair above. It resolves the UIRole from
		/// eRole, then delegates.
		/// </summary>
		internal static object CacheButtonStylePropertyValue( UltraControlBase ultraCtrl, CachedProperty prop, Role eRole, UIElementButtonStyle controlVal, UIElementButtonStyle resolveVal )
		{
			return StyleUtils.CacheButtonStylePropertyValue( ultraCtrl, prop, StyleUtils.GetRole( ultraCtrl, eRole ), controlVal, resolveVal );
		}

		internal static object CacheButtonStylePropertyValue( UltraControlBase ultraCtrl, CachedProperty prop, UIRole role, UIElementButtonStyle controlVal, UIElementButtonStyle resolveVal )
		{
			// The button style is read through role.GetButtonStyle with the control's
			// ComponentRole; a null role yields Default.
			UIElementButtonStyle styleVal = StyleUtils.GetRoleButtonStyle( ultraCtrl, role );

			// UIElementButtonStyle.Default is the unset marker, mirroring the border-style
			// version.
			return StyleUtils.CachePropertyValue( ultraCtrl, prop, styleVal, controlVal, UIElementButtonStyle.Default, resolveVal );
		}

		#endregion Special Type-Caching methods (below call CachePropertyValue)

		#region CachePropertyValue

		/// <summary>
		/// The caller supplies the style value itself, so this overload fits values already read
		/// from a UIRole. With a ComponentRole the result is produced and stored by its
		/// CachePropertyValue in the slot numbered prop. Without one nothing is cached and only the
		/// control value, default and fallback are weighed.
		/// </summary>
		internal static object CachePropertyValue( UltraControlBase ultraCtrl, CachedProperty prop, object styleValue, object controlVal, object defVal, object resolveVal )
		{
			ComponentRole componentRole = GetComponentRole( ultraCtrl );

			if ( componentRole != null )
				return componentRole.CachePropertyValue( styleValue, controlVal, defVal, resolveVal, (int)prop );

			// No ComponentRole means no style value to consider, so styleValue is ignored on this
			// path.
			return ResolveValueHelper( controlVal, defVal, resolveVal );
		}

		/// <summary>
		/// Returns resolveVal when val equals defVal by object.Equals and defVal and resolveVal are
		/// not the same object reference; otherwise it returns val unchanged. Example: val Default,
		/// defVal Default, resolveVal Solid gives Solid, while val Solid gives Solid.
		/// </summary>
		private static object ResolveValueHelper( object val, object defVal, object resolveVal )
		{
			// object.Equals compares boxed enum values by value, so two separately boxed Default
			// values count as equal here.
			if ( defVal != resolveVal && object.Equals( val, defVal ) )
				return resolveVal;

			return val;
		}

		/// <summary>
		/// Caches the specified custom property value. The style value is read
		/// from the component role when it has the property and is then cached
		/// together with the control level value.
		/// </summary>
		/// <param name="prop">One of the CachedProperty values that identifies the property to cache.</param>
		/// <param name="controlVal">Value of the control level property.</param>
		/// <param name="defVal">Default value of the property. If controlVal == defVal, then
		/// the style's value will always be used if the style has a value.</param>
		/// <param name="resolveVal">Value that should be returned if controlVal 
		/// (with defVal being use to determine if controlVal is not specified) 
		/// and there is no style property.</param>
		/// <returns>Resolved property value</returns>
		internal static object CachePropertyValue( UltraControlBase ultraCtrl, CachedProperty prop, object controlVal, object defVal, object resolveVal )
		{
			// Unlike the overload above, this one finds the style value itself by looking up the
			// custom property named for prop on the component role.
			ComponentRole componentRole = GetComponentRole( ultraCtrl );

			if ( componentRole != null )
			{
                // The name comes from column 0 of the custom-property row indexed by prop. For
                // example, GroupBoxViewStyle (6) yields "ViewStyle" and GroupBoxBorderStyle (2)
                // yields "BorderStyle".
                string propertyName = GetCustomPropertyName(prop);
                object styleVal = null;

                // HasProperty is checked first, so styleVal stays null when the style does not
                // define the property, and null is what reaches the cache call.
                if (componentRole.HasProperty(propertyName))
                {
				    styleVal = componentRole.GetProperty(propertyName);
                }

                // The same slot number prop is used by GetCachedPropertyVal to read the value back
                // later.
                return componentRole.CachePropertyValue(styleVal, controlVal, defVal, resolveVal, (int)prop);
			}

			// Without a ComponentRole nothing is cached, and the value is worked out afresh on
			// each call.
			return ResolveValueHelper( controlVal, defVal, resolveVal );
		}


		#endregion CachePropertyValue

		#endregion CachedProperty methods

        #region GetResolved/RoleBorderStyle

		/// <summary>
		/// Resolves the UIRole for eRole on the control's ComponentRole and then resolves against
		/// it. Both steps accept a null ComponentRole.
		/// </summary>
		internal static UIElementButtonStyle GetResolvedButtonStyle( UltraControlBase ultraCtrl,
                                                                     Role eRole, 
																     UIElementButtonStyle controlVal, 
																     UIElementButtonStyle resolveVal )
		{
			ComponentRole componentRole = StyleUtils.GetComponentRole( ultraCtrl );

			return StyleUtils.GetResolvedButtonStyle( componentRole, StyleUtils.GetRole( componentRole, eRole ), controlVal, resolveVal );
		}

		/// <summary>
		/// Same as above for a caller that already holds the UIRole.
		/// </summary>
		internal static UIElementButtonStyle GetResolvedButtonStyle( UltraControlBase ultraCtrl, 
																     UIRole role, 
																     UIElementButtonStyle controlVal, 
																     UIElementButtonStyle resolveVal )
		{
			ComponentRole componentRole = StyleUtils.GetComponentRole( ultraCtrl );

			return StyleUtils.GetResolvedButtonStyle( componentRole, role, controlVal, resolveVal );
		}

		internal static UIElementButtonStyle GetResolvedButtonStyle(ComponentRole componentRole, 
																	UIRole role, 
																	UIElementButtonStyle controlVal, 
																	UIElementButtonStyle resolveVal)
		{
			// A null ComponentRole supplies default(ResolutionOrder). The role's button style, the
			// control value, the Default marker and the fallback are handed to
			// StyleUtilities.CalculateResolvedValue, and the boxed result is cast back to
			// UIElementButtonStyle.
			return (UIElementButtonStyle)StyleUtilities.CalculateResolvedValue(
														componentRole==null ? default(ResolutionOrder) : componentRole.ResolutionOrder,
														StyleUtils.GetRoleButtonStyle( componentRole, role ),
														controlVal, 
														UIElementButtonStyle.Default, 
														resolveVal);
		}

		/// <summary>
		/// Border-style counterpart of GetResolvedButtonStyle: it looks up the role by enum on the
		/// control's ComponentRole.
		/// </summary>
		internal static UIElementBorderStyle GetResolvedBorderStyle( UltraControlBase ultraCtrl, 
																     Role eRole, 
																     UIElementBorderStyle controlVal, 
																     UIElementBorderStyle resolveVal )
		{
			ComponentRole componentRole = StyleUtils.GetComponentRole( ultraCtrl );

			return StyleUtils.GetResolvedBorderStyle( componentRole, StyleUtils.GetRole( componentRole, eRole ), controlVal, resolveVal );
		}

		/// <summary>
		/// UIRole variant for callers that already resolved the role, for example through
		/// GetSpecificRole.
		/// </summary>
		internal static UIElementBorderStyle GetResolvedBorderStyle( UltraControlBase ultraCtrl, 
																     UIRole role, 
																     UIElementBorderStyle controlVal, 
																     UIElementBorderStyle resolveVal )
		{
			ComponentRole componentRole = StyleUtils.GetComponentRole( ultraCtrl );

			return StyleUtils.GetResolvedBorderStyle( componentRole, role, controlVal, resolveVal );
		}

		internal static UIElementBorderStyle GetResolvedBorderStyle(ComponentRole componentRole, 
																	UIRole role, 
																	UIElementBorderStyle controlVal, 
																	UIElementBorderStyle resolveVal)
		{
			// Same pattern as the button version, with UIElementBorderStyle.Default as the value
			// meaning "not set".
			return (UIElementBorderStyle)StyleUtilities.CalculateResolvedValue(
				componentRole==null ? default(ResolutionOrder) : componentRole.ResolutionOrder,
				   StyleUtils.GetRoleBorderStyle( componentRole, role ),
				   controlVal, 
				   UIElementBorderStyle.Default, 
				   resolveVal);
		}

		/// <summary>
		/// Convenience chain: control to ComponentRole to UIRole to BorderStyle. Each link
		/// tolerates null except the control itself.
		/// </summary>
		internal static UIElementBorderStyle GetRoleBorderStyle( UltraControlBase ultraCtrl, Role eRole )
		{
			return StyleUtils.GetRoleBorderStyle( StyleUtils.GetComponentRole( ultraCtrl ), eRole );
		}

		internal static UIElementBorderStyle GetRoleBorderStyle( UltraControlBase ultraCtrl, UIRole role )
		{
			return StyleUtils.GetRoleBorderStyle( StyleUtils.GetComponentRole( ultraCtrl ), role );
		}

		/// <summary>
		/// GetRole returns null for a null ComponentRole or an unknown role, which the next
		/// overload turns into Default.
		/// </summary>
		internal static UIElementBorderStyle GetRoleBorderStyle( ComponentRole componentRole, StyleUtils.Role eRole )
		{
			return StyleUtils.GetRoleBorderStyle( componentRole, StyleUtils.GetRole( componentRole, eRole ) );
		}

		/// <summary>
		/// componentRole is not consulted here; the border style comes from the UIRole alone.
		/// </summary>
		internal static UIElementBorderStyle GetRoleBorderStyle( ComponentRole componentRole, UIRole role )
		{
			// Default is the same value the caching and resolving helpers use as defVal, so a
			// missing role behaves like an unset style.
			if ( role == null )
				return UIElementBorderStyle.Default;

			return role.BorderStyle; 
		}

		/// <summary>
		/// Button-style chain matching GetRoleBorderStyle. Unlike border style, the ComponentRole
		/// travels with the role into GetButtonStyle.
		/// </summary>
		internal static UIElementButtonStyle GetRoleButtonStyle( UltraControlBase ultraCtrl, Role eRole )
		{
			return StyleUtils.GetRoleButtonStyle( StyleUtils.GetComponentRole( ultraCtrl ), eRole );
		}

		internal static UIElementButtonStyle GetRoleButtonStyle( UltraControlBase ultraCtrl, UIRole role )
		{
			return StyleUtils.GetRoleButtonStyle( StyleUtils.GetComponentRole( ultraCtrl ), role );
		}

		/// <summary>
		/// Looks the role up and reads it in one step. The inline null test matches the UIRole
		/// overload below.
		/// </summary>
		internal static UIElementButtonStyle GetRoleButtonStyle( ComponentRole componentRole, StyleUtils.Role eRole )
		{
			UIRole role = StyleUtils.GetRole( componentRole, eRole );
			
			if ( null == role )
				return UIElementButtonStyle.Default;

			// The ComponentRole is passed so the role can answer in the context of that component;
			// componentRole may be null here when GetRole found a role anyway.
			return role.GetButtonStyle( componentRole ); 
		}

		/// <summary>
		/// Used by GetResolvedButtonStyle with a role the caller already holds.
		/// </summary>
		internal static UIElementButtonStyle GetRoleButtonStyle( ComponentRole componentRole, UIRole role )
		{
			if ( role == null )
				return UIElementButtonStyle.Default;

			return role.GetButtonStyle( componentRole ); 
		}

		#endregion GetResolved/RoleBorderStyle

		#region Reset CachedPropertyVals

		/// <summary>
		/// Asks the control's ComponentRole to clear the values stored by the CachePropertyValue
		/// methods, so the next call computes them again. It does nothing when the control has no
		/// ComponentRole.
		/// </summary>
		internal static void DirtyCachedPropertyVals( UltraControlBase ultraCtrl )
		{
			ComponentRole componentRole = GetComponentRole( ultraCtrl );

			if (componentRole != null)
				componentRole.ClearCachedPropertyValues();
		}

		#endregion Reset CachedPropertyVals
	
		#region CustomProperties

		/// <summary>
		/// Gets a string[] of the property names.
		/// </summary>
		/// <returns></returns>
		private static string[] GetCustomPropertyNames()
		{
			// Built once and reused. GetCustomPropertiesInfo allocates a new table on every call,
			// so the names are extracted only on the first request.
			if (null != cachedCustomPropertyNames)
				return cachedCustomPropertyNames;

			object[] customPropertiesInfo = GetCustomPropertiesInfo();

			// Row count is the table length divided by the step: 91 / 7 gives 13 names.
			string[] names = new string[customPropertiesInfo.Length / StyleUtils.CUSTOM_PROPERTIES_STEP];

			// Steps one row at a time and reads column 0; i / 7 turns the row offset back into the
			// row number, e.g. offset 42 becomes name index 6.
			for (int i = 0; i < customPropertiesInfo.Length; i += StyleUtils.CUSTOM_PROPERTIES_STEP)
				names[i/StyleUtils.CUSTOM_PROPERTIES_STEP] = (string)customPropertiesInfo[i];

			// The assignment stores the names and returns them in one expression.
			return cachedCustomPropertyNames = names;
		}

		/// <summary>
		/// Gets the name of a property in the cached property table.
		/// </summary>
		/// <param name="prop">Enumeration of the cached property</param>
		/// <returns>The name of the property.</returns>
		internal static string GetCustomPropertyName( CachedProperty prop )
		{
			// CachedProperty values index the names array directly, so the enum members from
			// ImageTransparentColor through UseHotTracking must keep the same order as the table
			// rows.
			string[] names = StyleUtils.GetCustomPropertyNames();

			return names[(int)prop];
		}

        /// <summary>
        /// Gets an array whose rows contain information about the
        /// custom properties.
        /// </summary>
        /// <returns>Returns an array of 
        /// StyleUtils.CUSTOM_PROPERTIES_STEP * 'num of properties'
        /// </returns>
        private static object[] GetCustomPropertiesInfo()
        {
            // A new array is built on every call. Rows must stay in CachedProperty order because
            // GetCustomPropertyName indexes by enum value, and each row must have exactly seven
            // entries or every later row shifts.
            return new object[]
                {
                    // IMPORTANT!  When defining the constraints for properties,
                    // be sure the new settings don't inadvertently change
                    // the systemstyle.


                    #region ImageTransparentColor property

                    /*string*/              "ImageTransparentColor",								
                    /*Type*/				typeof(Color),											
                    /*object*/				Color.Empty,											
                    /*PropertyConverter*/	null,													
                    /*Constraint*/			null,													
                    /*ComponentType*/		ComponentType.UltraButton | ComponentType.UltraDropDownButton | ComponentType.UltraFormattedLinkLabel | ComponentType.UltraLabel,
                    /*Description*/			"LD_ControlBase_P_ImageTransparentColor",					

                    #endregion ImageTransparentColor property

                    #region BorderStyleInner property

                    /*string*/              "BorderStyleInner",								
                    /*Type*/				typeof(UIElementBorderStyle),											
                    /*object*/				UIElementBorderStyle.Default,											
                    /*PropertyConverter*/	null,													
                    /*Constraint*/			null,
                    /*ComponentType*/		ComponentType.UltraLabel,
                    /*Description*/			"LD_UltraLabel_P_BorderStyleInner",					

                    #endregion BorderStyleInner property

                    #region GroupBoxBorderStyle property

                    /*string*/              "BorderStyle",								
                    /*Type*/				typeof(GroupBoxBorderStyle),											
                    /*object*/				GroupBoxBorderStyle.Default,											
                    /*PropertyConverter*/	null,													
                    /*Constraint*/			null,
                    /*ComponentType*/		ComponentType.UltraGroupBox | ComponentType.UltraExpandableGroupBox,
                    /*Description*/			"LD_UltraFormattedLinkLabel_P_BorderStyle",					

                    #endregion GroupBoxBorderStyle property

                    #region GroupBoxCaptionAlignment property

                    /*string*/              "CaptionAlignment",								
                    /*Type*/				typeof(GroupBoxCaptionAlignment),											
                    /*object*/				GroupBoxCaptionAlignment.Default,											
                    /*PropertyConverter*/	null,													
                    /*Constraint*/			null,
                    /*ComponentType*/		ComponentType.UltraGroupBox | ComponentType.UltraExpandableGroupBox,
                    /*Description*/			"LD_UltraGroupBox_P_CaptionAlignment",					

                    #endregion GroupBoxCaptionAlignment property

                    #region GroupBoxHeaderPosition property

                    /*string*/              "HeaderPosition",								
                    /*Type*/				typeof(GroupBoxHeaderPosition),											
                    /*object*/				GroupBoxHeaderPosition.Default,											
                    /*PropertyConverter*/	null,													
                    /*Constraint*/			null,
                    /*ComponentType*/		ComponentType.UltraGroupBox | ComponentType.UltraExpandableGroupBox,
                    /*Description*/			"LD_UltraGroupBox_P_HeaderPosition",					

                    #endregion GroupBoxHeaderPosition property

                    #region GroupBoxVerticalTextOrientation

                    /*string*/              "VerticalTextOrientation",									
                    /*Type*/				typeof(GroupBoxVerticalTextOrientation),				
                    /*object*/				GroupBoxVerticalTextOrientation.Default,				
                    /*PropertyConverter*/	null,													
                    /*Constraint*/			null,
                    /*ComponentType*/		ComponentType.UltraGroupBox | ComponentType.UltraExpandableGroupBox,
                    /*Description*/			"LD_UltraGroupBox_P_VerticalTextOrientation",					

                    #endregion GroupBoxVerticalTextOrientation

                    #region GroupBoxViewStyle

					/*string*/				"ViewStyle",											
					/*Type*/				typeof(GroupBoxViewStyle),								
					/*object*/				GroupBoxViewStyle.Default,								
					/*PropertyConverter*/	null,													
					/*Constraint*/			null,
                    /*ComponentType*/		ComponentType.UltraGroupBox | ComponentType.UltraExpandableGroupBox,
                    /*Description*/			"LD_UltraGroupBox_P_ViewStyle",					

                    #endregion GroupBoxViewStyle

                    #region HeaderBorderStyle property

                    /*string*/              "HeaderBorderStyle",								
                    /*Type*/				typeof(UIElementBorderStyle),											
                    /*object*/				UIElementBorderStyle.Default,											
                    /*PropertyConverter*/	null,													
                    /*Constraint*/			null,
                    /*ComponentType*/		ComponentType.UltraGroupBox | ComponentType.UltraExpandableGroupBox,
                    /*Description*/			"LD_UltraGroupBox_P_HeaderBorderStyle",					

                    #endregion HeaderBorderStyle property

                    #region ExpansionIndicator

					/*string*/				"ExpansionIndicator",									
					/*Type*/				typeof(GroupBoxExpansionIndicator),						
					/*object*/				GroupBoxExpansionIndicator.Default,						
					/*PropertyConverter*/	null,													
					/*Constraint*/			null,											
                    /*ComponentType*/		ComponentType.UltraExpandableGroupBox,
                    /*Description*/			"LD_UltraExpandableGroupBox_P_ExpansionIndicator",					

                    #endregion ExpansionIndicator

                    #region ExpansionIndicatorCollapsed

                    /*string*/              "ExpansionIndicatorCollapsed",								
                    /*Type*/				typeof(Image),											
                    /*object*/				null,											
                    /*PropertyConverter*/	null,													
                    /*Constraint*/			null,											
                    /*ComponentType*/		ComponentType.UltraExpandableGroupBox,
                    /*Description*/			"LD_UltraExpandableGroupBox_P_ExpansionIndicatorCollapsed",					

                    #endregion ExpansionIndicatorCollapsed

                    #region ExpansionIndicatorExpanded

                    /*string*/              "ExpansionIndicatorExpanded",								
                    /*Type*/				typeof(Image),											
                    /*object*/				null,											
                    /*PropertyConverter*/	null,													
                    /*Constraint*/			null,											
                    /*ComponentType*/		ComponentType.UltraExpandableGroupBox,
                    /*Description*/			"LD_UltraExpandableGroupBox_P_ExpansionIndicatorExpanded",					

                    #endregion ExpansionIndicatorExpanded

                    #region Styled PrintPreview Properties

                    #region PageNumberDisplayStyle

                    /*string*/              "PageNumberDisplayStyle",								
                    /*Type*/				typeof(PageNumberDisplayStyle),											
                    /*object*/				PageNumberDisplayStyle.Default,											
                    /*PropertyConverter*/	null,													
                    /*Constraint*/			null,
                    /*ComponentType*/		ComponentType.UltraPrintPreviewControl | ComponentType.UltraPrintPreviewThumbnail,
                    /*Description*/			"LD_PreviewSettings_P_PageNumberDisplayStyle",					

                    #endregion PageNumberDisplayStyle

                    #endregion Styled PrintPreview Properties

					#region UseHotTracking property

					/*string*/				"UseHotTracking",										
					/*Type*/				typeof(DefaultableBoolean),									
					/*object*/				DefaultableBoolean.Default,								
					/*PropertyConverter*/	null,													
					/*Constraint*/			null,													
                    /*ComponentType*/		ComponentType.UltraButton | ComponentType.UltraDropDownButton | ComponentType.UltraExpandableGroupBox | ComponentType.UltraLabel,
                    /*Description*/			"LD_ControlBase_P_UseHotTracking",					

					#endregion UseHotTracking property
                };
        }

		/// <summary>
		/// Builds one AppStyleProperty for each custom property row whose ComponentType mask shares
		/// a bit with component. Example: UltraLabel (32) matches ImageTransparentColor,
		/// BorderStyleInner and UseHotTracking, giving three properties in table order.
		/// ComponentType.All matches every row.
		/// </summary>
		internal static AppStyleProperty[] GetCustomProperties( ComponentType component )
		{
			object[] customPropertiesInfo = StyleUtils.GetCustomPropertiesInfo();

			ArrayList newProps = new ArrayList();

			for ( int i = 0; i < customPropertiesInfo.Length; i += StyleUtils.CUSTOM_PROPERTIES_STEP )
			{
				// Column 5 holds the mask; the unboxing cast needs the stored value to be a
				// ComponentType.
				ComponentType componentType = (ComponentType)customPropertiesInfo[5 + i];

				if ( ( component & componentType ) != 0 )
				{
					// Columns 0 to 4 are read in table order: name, Type, default value,
					// converter, constraint.
					string propName = (string)customPropertiesInfo[ 0 + i ];
					Type propType = (Type)customPropertiesInfo[ 1 + i ];
					object propDefVal = customPropertiesInfo[ 2 + i ];
					AppStylePropertyConverter propConverter = (AppStylePropertyConverter)customPropertiesInfo[ 3 + i ];
					// Converter and constraint columns may hold null; casting null to a reference
					// type yields null without throwing.
					ValueConstraint propConstraint = (ValueConstraint)customPropertiesInfo[ 4 + i ];

					AppStyleProperty newProp = new AppStyleProperty( propName, propType, propConverter ); 
					newProp.DefaultValue = propDefVal;
					newProp.Constraint = propConstraint;

					// Column 6 is a resource key. The displayed text is looked up through
					// SR.GetString, and a null or empty key leaves Description unset.
					string description = (string)customPropertiesInfo[ 6 + i ];
					if ( description != null && description.Length > 0 )
						newProp.Description = SR.GetString( description );

					newProps.Add( newProp );
				}
			}

			// ArrayList.ToArray with a Type produces a strongly typed AppStyleProperty[]. When
			// nothing matches, the result is an empty array, not null.
			return (AppStyleProperty[])newProps.ToArray( typeof( AppStyleProperty ) );
		}


		#endregion CustomProperties

		#region Role Methods

		/// <summary>
		/// Merges the role's appearance for state into appData and flags. A null role leaves both
		/// untouched, so callers can pass the result of GetRole without a check.
		/// </summary>
		internal static void ResolveAppearance( UIRole role, RoleState state, ref AppearanceData appData, ref AppearancePropFlags flags )
		{
			if ( role != null )
				role.ResolveAppearance( ref appData, ref flags, state );
		}

		/// <summary>
		/// False for a null role, so a missing role never reports an appearance.
		/// </summary>
		internal static bool HasAppearance( UIRole role, RoleState state )
		{
			return role != null && role.HasAppearance( state );
		}

        /// <summary>
        /// Returns the position of the lowest set bit, which is the row number in COMPONENTS.
        /// UltraLabel (32) gives 5, and UltraGroupBox | UltraExpandableGroupBox (20) gives 2, the
        /// lower bit. None has no set bit, so the loop runs out and 32 is returned.
        /// </summary>
        internal static int GetIndex(ComponentType componentType)
	    {
			int flags = (int)componentType;
			int index = 0;
            for (; index < 32; index++)
            {
                // Parses as (flags >> index) & 1, because shift binds tighter than bitwise AND in
                // C#.
                if ((flags >> index & 1) != 0)
                {                    
		            return index;
                }
            }
		    return index;
	    }

		#endregion Role Methods

		#region Component Methods
        internal static void DebugComponents(ComponentType componentType)
        {
        }
        /// <summary>
        /// Column 1 of a COMPONENTS row is the name; ROLES_ROLE_NAME equals 1, so it selects that
        /// column here. UltraDropDownButton (2) gives row 1 and offset 1*8+1 = 9, the string
        /// "UltraDropDownButton".
        /// </summary>
        internal static  string GetComponentName(ComponentType componentType)
        {
            DebugComponents(componentType);

            return (string)COMPONENTS[GetIndex(componentType) * COMPONENTS_STEP + StyleUtils.ROLES_ROLE_NAME] ;
        }

        /// <summary>
        /// Column 2 is the control Type. UltraGroupBox (16) gives row 4 and offset 4*8+2 = 34,
        /// typeof(UltraGroupBox).
        /// </summary>
        internal static Type GetComponentType(ComponentType componentType)
        {
            DebugComponents(componentType);

            return (Type)COMPONENTS[GetIndex(componentType)  * COMPONENTS_STEP + 2];
        }

        /// <summary>
        /// Column 7 is the main Role. UltraLabel (32) gives row 5 and offset 5*8+7 = 47,
        /// Role.UltraLabel.
        /// </summary>
        internal static StyleUtils.Role GetMainRole(ComponentType componentType)
        {
            DebugComponents(componentType);

            return (StyleUtils.Role)COMPONENTS[GetIndex(componentType)  * COMPONENTS_STEP + 7];
        }

        /// <summary>
        /// Only a MiscControlRole carries a ControlType. Any other kind of component role, or none,
        /// yields null.
        /// </summary>
        internal static UIRole GetMainRole(UltraControlBase ultraCtrl)
        {
            MiscControlRole role = GetComponentRole(ultraCtrl) as MiscControlRole;

            if (role == null)
                return null;

            // The control type picks the main Role from COMPONENTS, and that Role is then looked
            // up on the same component role.
            return StyleUtils.GetRole(role, StyleUtils.GetMainRole(role.ControlType));
        }

        /// <summary>
        /// Column 3 is the editor Type. Of the rows shown, only UltraFormattedLinkLabel has one
        /// (FormattedLinkEditor); the rest return null.
        /// </summary>
        internal static Type GetComponentEditorType(ComponentType componentType)
		{
            DebugComponents(componentType);

            return (Type)COMPONENTS[GetIndex(componentType) * COMPONENTS_STEP + 3];
		}

		/// <summary>
		/// Column 4 is unboxed to bool. UltraPrintPreviewControl (64) gives row 6 and offset 6*8+4
		/// = 52, which is true; only the two print-preview rows are true.
		/// </summary>
		internal static bool UseScrollbars(ComponentType componentType)
		{
            DebugComponents(componentType);

            return (bool)COMPONENTS[(GetIndex(componentType) * COMPONENTS_STEP) + 4];
		}

		/// <summary>
		/// Column 5 is unboxed to bool. It is true for UltraFormattedLinkLabel and both
		/// print-preview rows.
		/// </summary>
		internal static bool UseToolTips(ComponentType componentType)
		{
            DebugComponents(componentType);

            return (bool)COMPONENTS[(GetIndex(componentType) * COMPONENTS_STEP) + 5];
		}

        /// <summary>
        /// Column 6 holds the SupportedComponentProperties flags stored for the control kind.
        /// </summary>
        internal static SupportedComponentProperties GetSupportedProperties(ComponentType componentType)
		{
            DebugComponents(componentType);

			return (SupportedComponentProperties)COMPONENTS[GetIndex(componentType) * COMPONENTS_STEP + 6];
		}
		#endregion Component Methods

        #region GetRoles

        #region GetRoleDefinitions

        /// <summary>
        /// Requests definitions only. The names list is not built and its out value, null, is
        /// ignored.
        /// </summary>
        internal static UIRoleDefinition[] GetRoleDefinitions(ComponentType matchComponent)
        {
            UIRoleDefinition[] roleDefs;
            string[] roleNames;

            GetRolesHelper(out roleNames, out roleDefs, matchComponent, false, true);

            return roleDefs;
        }

        #endregion GetRoleDefinitions

        #region GetRoleNames

        /// <summary>
        /// Requests names only, in ROLES table order, for the roles associated with matchComponent.
        /// </summary>
        internal static string[] GetRoleNames(ComponentType matchComponent)
        {
            UIRoleDefinition[] roleDefs;
            string[] roleNames;

            GetRolesHelper(out roleNames, out roleDefs, matchComponent, true, false);

            return roleNames;
        }

        /// <summary>
        /// Linear scan over the ROLES rows comparing column 0; it returns null when eRole has no
        /// row. UltraButtonDefault (2) matches the third row and returns "UltraButtonDefault".
        /// </summary>
        internal static string GetRoleName(StyleUtils.Role eRole)
        {
            for (int i = 0; i < StyleUtils.ROLES.Length; i += StyleUtils.ROLES_STEP)
            {
                if ((Role)StyleUtils.ROLES[i] == eRole)
                    return (string)StyleUtils.ROLES[i + StyleUtils.ROLES_ROLE_NAME];
            }

            return null;
        }

        /// <summary>
        /// When either array is null or empty, the other is returned as is: no copy is made, and
        /// the result may itself be null. Otherwise a new array holds arr1 followed by arr2, e.g.
        /// {"a"} and {"b","c"} give {"a","b","c"}.
        /// </summary>
        internal static string[] Combine(string[] arr1, string[] arr2)
        {
            if (null == arr1 || arr1.Length == 0)
                return arr2;
            else if (null == arr2 || arr2.Length == 0)
                return arr1;

            string[] newArr = new string[arr1.Length + arr2.Length];

            // count carries on from arr1 into arr2, so the second loop writes after the first
            // array's items.
            int count = 0;

            for (int i = 0; i < arr1.Length; i++)
                newArr[count++] = arr1[i];

            for (int i = 0; i < arr2.Length; i++)
                newArr[count++] = arr2[i];

            return newArr;
        }

        /// <summary>
        /// Maps each Role to its name at the same position. A Role with no ROLES row leaves null in
        /// that slot, and roles itself must not be null.
        /// </summary>
        internal static string[] GetRoleNames(Role[] roles)
        {
            string[] roleNames = new string[roles.Length];

            for (int i = 0; i < roles.Length; i++)
            {
                roleNames[i] = GetRoleName(roles[i]);
            }

            return roleNames;
        }
        #endregion GetRoleNames

        #region GetSortedRoleNamesForCaching

        /// <summary>
        /// Produces a 31-entry array (186 / 6) indexed by Role value, so names[(int)eRole] is that
        /// role's name without a scan.
        /// </summary>
        internal static string[] GetSortedRoleNamesForCaching()
        {
            string[] names = new string[StyleUtils.ROLES.Length / StyleUtils.ROLES_STEP];

            for (int i = 0; i < StyleUtils.ROLES.Length; i += StyleUtils.ROLES_STEP)
            {
                Role eRole = (Role)StyleUtils.ROLES[i + StyleUtils.ROLES_ROLE_ENUM];
                string roleName = (string)StyleUtils.ROLES[i + StyleUtils.ROLES_ROLE_NAME];

                int index = (int)eRole;

                // Rows whose Role value falls outside the array, or whose slot is already filled,
                // are skipped, so the first row for a given Role wins.
                if (index >= 0 &&
                    index < names.Length &&
                    null == names[index])
                {
                    names[index] = roleName;
                }
            }

            return names;
        }

        #endregion GetSortedRoleNamesForCaching

        #region GetRolesHelper

        /// <summary>
        /// Walks ROLES in table order and collects the rows whose component mask shares a bit with
        /// matchComponent. UltraLabel (32) matches UltraLabelBase and UltraLabel, giving
        /// ["UltraLabelBase", "UltraLabel"]. The ruler rows carry ComponentType.None and are never
        /// returned, not even for ComponentType.All.
        /// </summary>
        internal static void GetRolesHelper(out string[] roleNames, out UIRoleDefinition[] roleDefs, ComponentType matchComponent, bool getRoleNames, bool getRoleDefs)
        {
            // Only the requested lists are created. The other out parameter is set to null at the
            // end.
            ArrayList rolesDef = getRoleDefs ? new ArrayList() : null;
            ArrayList rolesName = getRoleNames ? new ArrayList() : null;

            for (int i = 0; i < StyleUtils.ROLES.Length; i += StyleUtils.ROLES_STEP)
            {
                ComponentType components = (ComponentType)StyleUtils.ROLES[i + StyleUtils.ROLES_ASSOCIATED_COMPONENTS];

                if (0 != (matchComponent & components))
                {
                    Role eRole = (Role)StyleUtils.ROLES[i + StyleUtils.ROLES_ROLE_ENUM];
                    string roleName = (string)StyleUtils.ROLES[i + StyleUtils.ROLES_ROLE_NAME];

                    object baseRole = StyleUtils.ROLES[i + StyleUtils.ROLES_BASE_ROLE_NAME];

                    // The base-role column holds either a Role, converted here to that row's name
                    // (UltraButton's base gives "UltraButtonBase"), or a string such as "Button",
                    // "ControlArea" or "Base" that names no row in this table.
                    string baseRoleName = baseRole is Role
                        ? GetRoleName((Role)baseRole)
                        : (string)StyleUtils.ROLES[i + StyleUtils.ROLES_BASE_ROLE_NAME];

                    // States and supported properties are unboxed from columns 5 and 4; a row with
                    // the wrong boxed type would throw InvalidCastException here.
                    RoleState states = (RoleState)StyleUtils.ROLES[i + StyleUtils.ROLES_STATES];
                    SupportedRoleProperties suppProp = (SupportedRoleProperties)StyleUtils.ROLES[i + StyleUtils.ROLES_SUPPORTED_PROPERTIES];

                    if (null != rolesDef)
                    {
                        UIRoleDefinition roleDef = new UIRoleDefinition(roleName, baseRoleName, states, suppProp);
                        rolesDef.Add(roleDef);
                    }

                    if (null != rolesName)
                        rolesName.Add(roleName);
                }
            }

            // ToArray with a Type gives typed arrays. An empty match gives empty arrays, while a
            // list not requested gives null.
            roleDefs = null != rolesDef ? (UIRoleDefinition[])rolesDef.ToArray(typeof(UIRoleDefinition)) : null;
            roleNames = null != rolesName ? (string[])rolesName.ToArray(typeof(string)) : null;
        }

        #endregion GetRolesHelper
        #endregion GetRoles

        #region StyleUtils.Roles

        /// <summary>
        /// This is the table of roles
        /// </summary>
        /// <remarks>
        /// Note: Sorted in the same order as the Role enumeration
        ///
        /// [X*ROLES_STEP+0] = StyleUtils.Role enumeration value,	
        /// [X*ROLES_STEP+1] = Role name
        /// [X*ROLES_STEP+2] = Base role name or StyleUtils.Role of the base role
        /// [X*ROLES_STEP+3] = ComponentType flags corresponding to the associated control
        /// [X*ROLES_STEP+4] = SupportedProperties flags
		///	[X*ROLES_STEP+5] = RoleState flags
        /// </remarks>		
		private static readonly object[] ROLES = 
								new object[]
							  {
								 /*Enum*/				StyleUtils.Role.UltraButtonBase, 
								 /*Role*/				"UltraButtonBase", 
								 /*BaseRole*/			"Button",
								 /*ComponentType*/		ComponentType.UltraButton | ComponentType.UltraDropDownButton,
								 /*SupportedProps*/		(SupportedRoleProperties)2, 
								 /*States*/				RoleState.Normal | RoleState.HotTracked,
                                 
                                 #region UltraButton
                                 
                                 /*Enum*/				StyleUtils.Role.UltraButton, 
								 /*Role*/				"UltraButton", 
								 /*BaseRole*/			StyleUtils.Role.UltraButtonBase,
								 /*ComponentType*/		ComponentType.UltraButton,
								 /*SupportedProps*/		(SupportedRoleProperties)2, 
								 /*States*/				(RoleState)13L,

                                 #endregion UltraButton

                                 #region UltraButtonDefault

                                 /*Enum*/				StyleUtils.Role.UltraButtonDefault, 
								 /*Role*/				"UltraButtonDefault", 
								 /*BaseRole*/			StyleUtils.Role.UltraButton,
								 /*ComponentType*/		ComponentType.UltraButton,
								 /*SupportedProps*/		(SupportedRoleProperties)2, 
								 /*States*/				(RoleState)13L,

                                 #endregion UltraButtonDefault
                                 
                                 #region UltraDropDownButton

                                 /*Enum*/				StyleUtils.Role.UltraDropDownButton, 
								 /*Role*/				"UltraDropDownButton", 
								 /*BaseRole*/			StyleUtils.Role.UltraButtonBase,
								 /*ComponentType*/		ComponentType.UltraDropDownButton,
								 /*SupportedProps*/		(SupportedRoleProperties)2, 
								 /*States*/				(RoleState)13L,

								 #endregion UltraDropDownButton

                                 #region UltraDropDownButtonMainButton

                                 /*Enum*/				StyleUtils.Role.UltraDropDownButtonMainButton, 
								 /*Role*/				"UltraDropDownButtonMainButton", 
								 /*BaseRole*/			StyleUtils.Role.UltraDropDownButton,
								 /*ComponentType*/		ComponentType.UltraDropDownButton,
								 /*SupportedProps*/		SupportedRoleProperties.None, 
								 /*States*/				(RoleState)13L,

								 #endregion UltraDropDownButtonMainButton

                                 #region UltraDropDownButtonSplitButton

                                 /*Enum*/				StyleUtils.Role.UltraDropDownButtonSplitButton, 
								 /*Role*/				"UltraDropDownButtonSplitButton", 
								 /*BaseRole*/			StyleUtils.Role.UltraDropDownButton,
								 /*ComponentType*/		ComponentType.UltraDropDownButton,
								 /*SupportedProps*/		SupportedRoleProperties.None, 
								 /*States*/				(RoleState)13L,

								 #endregion UltraDropDownButtonSplitButton

                                 #region UltraExpandableGroupBox
                                 
                                 /*Enum*/				StyleUtils.Role.UltraExpandableGroupBox, 
								 /*Role*/				"UltraExpandableGroupBox", 
								 /*BaseRole*/			StyleUtils.Role.UltraGroupBox,
								 /*ComponentType*/		ComponentType.UltraExpandableGroupBox,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				RoleState.Normal,

                                 #endregion UltraExpandableGroupBox

                                 #region UltraFormattedLinkLabel

                                 /*Enum*/				StyleUtils.Role.UltraFormattedLinkLabel, 
								 /*Role*/				"UltraFormattedLinkLabel", 
								 /*BaseRole*/			StyleUtils.Role.UltraLabelBase,
								 /*ComponentType*/		ComponentType.UltraFormattedLinkLabel,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				RoleState.Normal,

                                 #endregion UltraFormattedLinkLabel

                                 #region UltraGroupBox
                            
                                 /*Enum*/				StyleUtils.Role.UltraGroupBox, 
								 /*Role*/				"UltraGroupBox", 
								 /*BaseRole*/			"ControlArea",
								 /*ComponentType*/		ComponentType.UltraGroupBox | ComponentType.UltraExpandableGroupBox,
								 /*SupportedProps*/		SupportedRoleProperties.None, 
								 /*States*/				RoleState.Normal,

                                 #endregion UltraGroupBox

                                 #region UltraGroupBoxHeader
                            
                                 /*Enum*/				StyleUtils.Role.UltraGroupBoxHeader, 
								 /*Role*/				"UltraGroupBoxHeader", 
								 /*BaseRole*/			"Base",
								 /*ComponentType*/		ComponentType.UltraGroupBox | ComponentType.UltraExpandableGroupBox,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				(RoleState)0x1000400005L,

                                 #endregion UltraGroupBoxHeader

                                 #region UltraGroupBoxHeaderHorizontal
                            
                                 /*Enum*/				StyleUtils.Role.UltraGroupBoxHeaderHorizontal, 
								 /*Role*/				"UltraGroupBoxHeaderHorizontal", 
								 /*BaseRole*/			StyleUtils.Role.UltraGroupBoxHeader,
								 /*ComponentType*/		ComponentType.UltraGroupBox | ComponentType.UltraExpandableGroupBox,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				(RoleState)0x1000400005L,

                                 #endregion UltraGroupBoxHeaderHorizontal

                                 #region UltraGroupBoxHeaderHorizontalTop
                            
                                 /*Enum*/				StyleUtils.Role.UltraGroupBoxHeaderHorizontalTop, 
								 /*Role*/				"UltraGroupBoxHeaderHorizontalTop", 
								 /*BaseRole*/			StyleUtils.Role.UltraGroupBoxHeaderHorizontal,
								 /*ComponentType*/		ComponentType.UltraGroupBox | ComponentType.UltraExpandableGroupBox,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				(RoleState)0x1000400005L,

                                 #endregion UltraGroupBoxHeaderHorizontalTop

                                 #region UltraGroupBoxHeaderHorizontalBottom
                            
                                 /*Enum*/				StyleUtils.Role.UltraGroupBoxHeaderHorizontalBottom, 
								 /*Role*/				"UltraGroupBoxHeaderHorizontalBottom", 
								 /*BaseRole*/			StyleUtils.Role.UltraGroupBoxHeaderHorizontal,
								 /*ComponentType*/		ComponentType.UltraGroupBox | ComponentType.UltraExpandableGroupBox,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				(RoleState)0x1000400005L,

                                 #endregion UltraGroupBoxHeaderHorizontalBottom

                                 #region UltraGroupBoxHeaderVertical
                            
                                 /*Enum*/				StyleUtils.Role.UltraGroupBoxHeaderVertical, 
								 /*Role*/				"UltraGroupBoxHeaderVertical", 
								 /*BaseRole*/			StyleUtils.Role.UltraGroupBoxHeader,
								 /*ComponentType*/		ComponentType.UltraGroupBox | ComponentType.UltraExpandableGroupBox,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				(RoleState)0x1000400005L,

                                 #endregion UltraGroupBoxHeaderVertical

                                 #region UltraGroupBoxHeaderVerticalLeft
                            
                                 /*Enum*/				StyleUtils.Role.UltraGroupBoxHeaderVerticalLeft, 
								 /*Role*/				"UltraGroupBoxHeaderVerticalLeft", 
								 /*BaseRole*/			StyleUtils.Role.UltraGroupBoxHeaderVertical,
								 /*ComponentType*/		ComponentType.UltraGroupBox | ComponentType.UltraExpandableGroupBox,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				(RoleState)0x1000400005L,

                                 #endregion UltraGroupBoxHeaderVerticalLeft

                                 #region UltraGroupBoxHeaderVerticalRight
                            
                                 /*Enum*/				StyleUtils.Role.UltraGroupBoxHeaderVerticalRight, 
								 /*Role*/				"UltraGroupBoxHeaderVerticalRight", 
								 /*BaseRole*/			StyleUtils.Role.UltraGroupBoxHeaderVertical,
								 /*ComponentType*/		ComponentType.UltraGroupBox | ComponentType.UltraExpandableGroupBox,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				(RoleState)0x1000400005L,

                                 #endregion UltraGroupBoxHeaderVerticalRight

                                 #region UltraGroupBoxContentArea

								 /*Enum*/				StyleUtils.Role.UltraGroupBoxContentArea,			
								 /*Role*/				"UltraGroupBoxContentArea",							
								 /*BaseRole*/			"Base",												
								 /*ComponentType*/		ComponentType.UltraGroupBox | ComponentType.UltraExpandableGroupBox,							
								 /*SupportedProps*/		SupportedRoleProperties.None,							
								 /*States*/				RoleState.Normal,										
                                                            
					            #endregion UltraGroupBoxContentArea

                                 #region UltraGroupBoxExpansionIndicator

								 /*Enum*/				StyleUtils.Role.UltraGroupBoxExpansionIndicator,				
								 /*Role*/				"UltraGroupBoxExpansionIndicator",								
								 /*BaseRole*/			"Base",												
								 /*ComponentType*/		ComponentType.UltraGroupBox | ComponentType.UltraExpandableGroupBox,							
                                 /*SupportedProps*/		(SupportedRoleProperties)2,							
                                 /*States*/				RoleState.Normal,										
                                                            
					            #endregion UltraGroupBoxExpansionIndicator

                                 #region UltraLabelBase
                            
                                 /*Enum*/				StyleUtils.Role.UltraLabelBase, 
								 /*Role*/				"UltraLabelBase", 
								 /*BaseRole*/			"ControlArea",
								 /*ComponentType*/		ComponentType.UltraFormattedLinkLabel |
															ComponentType.UltraLabel,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				RoleState.Normal,

                                 #endregion UltraLabelBase

                                 #region UltraLabel
                            
                                 /*Enum*/				StyleUtils.Role.UltraLabel, 
								 /*Role*/				"UltraLabel", 
								 /*BaseRole*/			StyleUtils.Role.UltraLabelBase,
								 /*ComponentType*/		ComponentType.UltraLabel,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				RoleState.Normal | RoleState.HotTracked,

                                 #endregion UltraLabel

                                 #region UltraPrintPreviewControlBase

                                 /*Enum*/				StyleUtils.Role.UltraPrintPreviewControlBase, 
								 /*Role*/				"UltraPrintPreviewControlBase", 
								 /*BaseRole*/			"ControlArea",
								 /*ComponentType*/		ComponentType.UltraPrintPreviewControl | ComponentType.UltraPrintPreviewThumbnail,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				RoleState.Normal,

                                                            
					            #endregion UltraPrintPreviewControlBase

                                 #region UltraPrintPreviewControl

                                /*Enum*/				StyleUtils.Role.UltraPrintPreviewControl, 
								/*Role*/				"UltraPrintPreviewControl", 
								/*BaseRole*/			StyleUtils.Role.UltraPrintPreviewControlBase,
								/*ComponentType*/		ComponentType.UltraPrintPreviewControl,
								/*SupportedProps*/		(SupportedRoleProperties)1, 
								/*States*/				RoleState.Normal,
                                                            
					            #endregion UltraPrintPreviewControl

                                 #region UltraPrintPreviewThumbnail

                                 /*Enum*/				StyleUtils.Role.UltraPrintPreviewThumbnail, 
								 /*Role*/				"UltraPrintPreviewThumbnail", 
								 /*BaseRole*/			StyleUtils.Role.UltraPrintPreviewControlBase,
								 /*ComponentType*/		ComponentType.UltraPrintPreviewThumbnail,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				RoleState.Normal,
                                                            
					            #endregion UltraPrintPreviewThumbnail

                                 #region PrintPreviewPageArea

                                 /*Enum*/				StyleUtils.Role.PrintPreviewPageArea, 
								 /*Role*/				"PrintPreviewPageArea", 
								 /*BaseRole*/			"Base",
								 /*ComponentType*/		ComponentType.UltraPrintPreviewControl | ComponentType.UltraPrintPreviewThumbnail,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				RoleState.Normal,
                                                            
					            #endregion PrintPreviewPageArea

                                 #region PrintPreviewPageNumber

                                 /*Enum*/				StyleUtils.Role.PrintPreviewPageNumber, 
								 /*Role*/				"PrintPreviewPageNumber", 
								 /*BaseRole*/			"Base",
								 /*ComponentType*/		ComponentType.UltraPrintPreviewControl | ComponentType.UltraPrintPreviewThumbnail,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				(RoleState)0x400000011L,
                                                            
					            #endregion PrintPreviewPageNumber

                                 #region PrintPreviewPage

                                 /*Enum*/				StyleUtils.Role.PrintPreviewPage, 
								 /*Role*/				"PrintPreviewPage", 
								 /*BaseRole*/			"Base",
								 /*ComponentType*/		ComponentType.UltraPrintPreviewControl | ComponentType.UltraPrintPreviewThumbnail,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				(RoleState)0x400000011L,
                                                            
					            #endregion PrintPreviewPage

                                 #region PrintPreviewPageShadow

                                 /*Enum*/				StyleUtils.Role.PrintPreviewPageShadow, 
								 /*Role*/				"PrintPreviewPageShadow", 
								 /*BaseRole*/			"Base",
								 /*ComponentType*/		ComponentType.UltraPrintPreviewControl | ComponentType.UltraPrintPreviewThumbnail,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				RoleState.Normal,
                                                            
					            #endregion PrintPreviewPageShadow

                                 #region PrintPreviewPageViewBox

                                 /*Enum*/				StyleUtils.Role.PrintPreviewPageViewBox, 
								 /*Role*/				"PrintPreviewPageViewBox", 
								 /*BaseRole*/			"Base",
								 /*ComponentType*/		ComponentType.UltraPrintPreviewControl | ComponentType.UltraPrintPreviewThumbnail,
								 /*SupportedProps*/		(SupportedRoleProperties)1, 
								 /*States*/				RoleState.Normal,
                                                            
					            #endregion PrintPreviewPageViewBox

                                 #region PrintPreviewRulerArea

                                 /*Enum*/				StyleUtils.Role.PrintPreviewRulerArea, 
								 /*Role*/				"PrintPreviewRulerArea", 
								 /*BaseRole*/			"Base",
								 /*ComponentType*/		ComponentType.None,
								 /*SupportedProps*/		SupportedRoleProperties.None, 
								 /*States*/				RoleState.Normal,
                                                            
					            #endregion PrintPreviewRulerArea

                                 #region PrintPreviewRulerAreaIntersection

                                 /*Enum*/				StyleUtils.Role.PrintPreviewRulerAreaIntersection, 
								 /*Role*/				"PrintPreviewRulerAreaIntersection", 
								 /*BaseRole*/			"Base",
								 /*ComponentType*/		ComponentType.None,
								 /*SupportedProps*/		SupportedRoleProperties.None, 
								 /*States*/				RoleState.Normal,
                                                            
					            #endregion PrintPreviewRulerAreaIntersection

                                 #region PrintPreviewRuler

                                 /*Enum*/				StyleUtils.Role.PrintPreviewRuler, 
								 /*Role*/				"PrintPreviewRuler", 
								 /*BaseRole*/			"Base",
								 /*ComponentType*/		ComponentType.None,
								 /*SupportedProps*/		SupportedRoleProperties.None, 
								 /*States*/				RoleState.Normal,
                                                            
					            #endregion PrintPreviewRuler
							};

		#endregion StyleUtils.Roles		

		#region COMPONENTS

		/// <summary>
		/// ObjData[ComponentIndex][componentProperty])
		/// </summary>
		private static readonly object[] COMPONENTS = 
										 new object[]
										 {											 
											#region UltraButton

											/*ComponentType*/ComponentType.UltraButton,
											/*ComponentName*/"UltraButton",
											/*ControlType*/	typeof(UltraButton),
											/*Editor*/		null,
											/*UseScrollbars*/false,
											/*UseToolTips*/	false,
											/*Properties*/	(SupportedComponentProperties)60,
                                             /*Role*/		StyleUtils.Role.UltraButton,
 		
											#endregion UltraButton

											#region UltraDropDownButton

											/*ComponentType*/ComponentType.UltraDropDownButton,
											/*ComponentName*/"UltraDropDownButton",
											/*ControlType*/	typeof(UltraDropDownButton),	
											/*Editor*/		null,						
											/*UseScrollbars*/false,
											/*UseToolTips*/	false,
											/*Properties*/	(SupportedComponentProperties)60,
                                             /*Role*/		StyleUtils.Role.UltraDropDownButton,	 		

											#endregion UltraDropDownButton

											#region UltraExpandableGroupBox
	
											/*ComponentType*/ComponentType.UltraExpandableGroupBox,
											/*ComponentName*/"UltraExpandableGroupBox",
											/*ControlType*/	typeof(UltraExpandableGroupBox),		
											/*Editor*/		null,						
											/*UseScrollbars*/false,
											/*UseToolTips*/	false,
											/*Properties*/	(SupportedComponentProperties)36,
                                             /*Role*/		StyleUtils.Role.UltraExpandableGroupBox,

											#endregion UltraExpandableGroupBox

											#region UltraFormattedLinkLabel

											/*ComponentType*/ComponentType.UltraFormattedLinkLabel,
											/*ComponentName*/"UltraFormattedLinkLabel",
											/*ControlType*/	typeof(UltraFormattedLinkLabel),	          
											/*Editor*/		typeof(FormattedLinkEditor),						
											/*UseScrollbars*/false,
											/*UseToolTips*/	true,
											/*Properties*/	(SupportedComponentProperties)60,
                                             /*Role*/		StyleUtils.Role.UltraFormattedLinkLabel,

											#endregion UltraFormattedLinkLabel
										    
											#region UltraGroupBox

											/*ComponentType*/ComponentType.UltraGroupBox,
											/*ComponentName*/"UltraGroupBox",
											/*ControlType*/	typeof(UltraGroupBox),		
											/*Editor*/		null,						
											/*UseScrollbars*/false,
											/*UseToolTips*/	false,
											/*Properties*/	(SupportedComponentProperties)36,		
                                             /*Role*/		StyleUtils.Role.UltraGroupBox,		

											#endregion UltraGroupBox

											#region UltraLabel

											/*ComponentType*/ComponentType.UltraLabel,
											/*ComponentName*/"UltraLabel",
											/*ControlType*/	typeof(UltraLabel),		
											/*Editor*/		null,						
											/*UseScrollbars*/false,
											/*UseToolTips*/	false,
											/*Properties*/	(SupportedComponentProperties)56,	
											/*Role*/		StyleUtils.Role.UltraLabel,		

											#endregion UltraLabel

											#region UltraPrintPreviewControl

											/*ComponentType*/ComponentType.UltraPrintPreviewControl,
											/*ComponentName*/"UltraPrintPreviewControl",
											/*ControlType*/	typeof(UltraPrintPreviewControl),
											/*Editor*/		null,						
											/*UseScrollbars*/true,
											/*UseToolTips*/	true,
											/*Properties*/	(SupportedComponentProperties)56,	
                                             /*Role*/		StyleUtils.Role.UltraPrintPreviewControl,

											#endregion UltraPrintPreviewControl

											#region UltraPrintPreviewThumbnail

											/*ComponentType*/ComponentType.UltraPrintPreviewThumbnail,
											/*ComponentName*/"UltraPrintPreviewThumbnail",
											/*ControlType*/	typeof(UltraPrintPreviewThumbnail),
											/*Editor*/		null,						
											/*UseScrollbars*/true,
											/*UseToolTips*/	true,
											/*Properties*/	(SupportedComponentProperties)56,	
                                             /*Role*/		StyleUtils.Role.UltraPrintPreviewThumbnail,

											#endregion UltraPrintPreviewThumbnail
										 };

		#endregion COMPONENTS
        
				#region Utility methods

        /// <summary>
        /// Maps four numeric ViewStyle values to button styles. Every other value, including
        /// (ViewStyle)1, which is listed explicitly, yields UIElementButtonStyle.Default.
        /// </summary>
        internal static UIElementButtonStyle ViewStyleToButtonStyle(ViewStyle viewStyle)
		{
			UIElementButtonStyle buttonStyle = UIElementButtonStyle.Default; 

			switch (viewStyle)
			{
				case (ViewStyle)4:
					buttonStyle = (UIElementButtonStyle)15;  
					break;
				case (ViewStyle)3:
					buttonStyle = (UIElementButtonStyle)12;   
					break;
				case (ViewStyle)1:
                    buttonStyle = UIElementButtonStyle.Default;		
					break;

                case (ViewStyle)5:
                    buttonStyle = (UIElementButtonStyle)16;		
                    break;
			}

			return buttonStyle;
		}

		/// <summary>
		/// True when the control is non-null, enabled, and the mouse lies inside its client
		/// rectangle. It reads the current mouse position rather than any tracked hover state, so
		/// the answer reflects the moment of the call.
		/// </summary>
		internal static bool IsHottracking(Control ctrl)
		{
			if (ctrl == null || !ctrl.Enabled)
			{ return false; }
			// Control.MousePosition is in screen coordinates. PointToClient converts it so it can
			// be compared with ClientRectangle, whose origin is (0,0).
			Point clientPoint = ctrl.PointToClient(Control.MousePosition);
			return ctrl.ClientRectangle.Contains(clientPoint);
		}
				
		/// <summary>
		/// Returns the ViewStyle for the group box.
		/// NOTE: stylableObj shouldn't be null!
		/// </summary>
		internal static object GetGroupBoxViewStyle(ISupportAppStyling stylableObj, CachedProperty viewStyleProp)
		{
			// Debug.Assert only fires in debug builds; in a release build a null stylableObj fails
			// on the next line instead.
			System.Diagnostics.Debug.Assert( null != stylableObj );

            ComponentRole componentRole = stylableObj.ComponentRole;
            object viewStyle = null;

            if (null != componentRole)
            {
                // The property name comes from viewStyleProp, so the caller chooses which custom
                // property is read, while the fallback below always assigns GroupBoxViewStyle
                // members.
                string propertyName = StyleUtils.GetCustomPropertyName(viewStyleProp);

                if (componentRole.HasProperty(propertyName))
                {
                    viewStyle = componentRole.GetProperty(propertyName);
                }

                // A missing or Default style value falls back to the component role's ViewStyle.
                // Three numeric cases map to named GroupBoxViewStyle members, and any other
                // ViewStyle leaves the value null or Default.
                if (null == viewStyle || object.Equals(viewStyle, GroupBoxViewStyle.Default))
                {
                    switch (componentRole.ViewStyle)
                    {
                        case (ViewStyle)2:
                            viewStyle = GroupBoxViewStyle.Office2000;
                            break;

                        case (ViewStyle)4:
                            viewStyle = GroupBoxViewStyle.Office2003;
                            break;

                        case (ViewStyle)5:
                            viewStyle = GroupBoxViewStyle.VisualStudio2005;
                            break;
                    }
                }
            }

			// Returns null when there is no ComponentRole, or when the property is absent and the
			// fallback switch matched nothing. The result is boxed, so callers cast it.
			return viewStyle;
		}

        /// <summary>
        /// Refines only UltraGroupBoxHeader, and only when ctrl is an UltraGroupBox, into one of
        /// four position-specific header roles. Every other role, or a control of another type,
        /// comes back unchanged. For example, HeaderPositionResolved LeftInsideBorder gives
        /// UltraGroupBoxHeaderVerticalLeft.
        /// </summary>
        internal static StyleUtils.Role GetSpecificRole(UltraControlBase ctrl, StyleUtils.Role eRole)
        {
            StyleUtils.Role roleSpecific = eRole;

            switch (eRole)
            {
                case StyleUtils.Role.UltraGroupBoxHeader:
                    {
                        UltraGroupBox ultraGroupBox = ctrl as UltraGroupBox;

                        if (ultraGroupBox != null)
                        {
                            // The on-border, inside-border and outside-border variants of each
                            // side share one role. A position outside these twelve cases keeps the
                            // generic header role.
                            switch (ultraGroupBox.HeaderPositionResolved)
                            {
                                case GroupBoxHeaderPosition.TopOnBorder:
                                case GroupBoxHeaderPosition.TopInsideBorder:
                                case GroupBoxHeaderPosition.TopOutsideBorder:

                                    roleSpecific = StyleUtils.Role.UltraGroupBoxHeaderHorizontalTop;
                                    break;

                                case GroupBoxHeaderPosition.BottomOnBorder:
                                case GroupBoxHeaderPosition.BottomInsideBorder:
                                case GroupBoxHeaderPosition.BottomOutsideBorder:

                                    roleSpecific = StyleUtils.Role.UltraGroupBoxHeaderHorizontalBottom;
                                    break;

                                case GroupBoxHeaderPosition.LeftOnBorder:
                                case GroupBoxHeaderPosition.LeftInsideBorder:
                                case GroupBoxHeaderPosition.LeftOutsideBorder:

                                    roleSpecific = StyleUtils.Role.UltraGroupBoxHeaderVerticalLeft;
                                    break;

                                case GroupBoxHeaderPosition.RightOnBorder:
                                case GroupBoxHeaderPosition.RightInsideBorder:
                                case GroupBoxHeaderPosition.RightOutsideBorder:

                                    roleSpecific = StyleUtils.Role.UltraGroupBoxHeaderVerticalRight;
                                    break;
                            }
                        }
                        break;
                    }
            }

            return roleSpecific;
        }
		#endregion Utility methods        

        #region Enumerators

        /// <summary>
        /// Member order mirrors the ROLES table rows. Values run from 0 to 30; they are passed as
        /// int indexes to ComponentRole.GetRole and used as slots by GetSortedRoleNamesForCaching,
        /// so a new member needs a ROLES row at the same position.
        /// </summary>
        internal enum Role
        {
            UltraButtonBase,
            UltraButton,
            UltraButtonDefault,
            UltraDropDownButton,
            UltraDropDownButtonMainButton,
            UltraDropDownButtonSplitButton,
            UltraExpandableGroupBox,
            UltraFormattedLinkLabel,
            UltraGroupBox,
            UltraGroupBoxHeader,
            UltraGroupBoxHeaderHorizontal,
            UltraGroupBoxHeaderHorizontalTop,
            UltraGroupBoxHeaderHorizontalBottom,
            UltraGroupBoxHeaderVertical,
            UltraGroupBoxHeaderVerticalLeft,
            UltraGroupBoxHeaderVerticalRight,
            UltraGroupBoxContentArea,
            UltraGroupBoxExpansionIndicator,
            UltraLabelBase,
            UltraLabel,
            UltraPrintPreviewControlBase,
            UltraPrintPreviewControl,
            UltraPrintPreviewThumbnail,
            PrintPreviewPageArea,
            PrintPreviewPageNumber,
            PrintPreviewPage,
            PrintPreviewPageShadow,
            PrintPreviewPageViewBox,
            PrintPreviewRulerArea,
            PrintPreviewRulerAreaIntersection,
            PrintPreviewRuler
        }

        /// <summary>
        /// Values 0 to 12 index the custom properties table in row order; note that
        /// GroupBoxBorderStyle maps to the row named "BorderStyle". Each value is also passed as an
        /// int cache slot to the ComponentRole.
        /// </summary>
        internal enum CachedProperty
        {
            ImageTransparentColor,
            BorderStyleInner,
            GroupBoxBorderStyle,
            GroupBoxCaptionAlignment,
            GroupBoxHeaderPosition,
            GroupBoxVerticalTextOrientation,
            GroupBoxViewStyle,
            HeaderBorderStyle,
            GroupBoxExpansionIndicator,
            ExpansionIndicatorCollapsed,
            ExpansionIndicatorExpanded,
            PageNumberDisplayStyle,
            UseHotTracking,
            BorderStyle,
            ButtonStyle,
            PageBorderStyle,
            PageNumberBorderStyle,
            PageViewBoxBorderStyle,

            /// <summary>
            /// LastValue equals PageViewBoxBorderStyle, which is 17.
            /// </summary>
            LastValue = PageViewBoxBorderStyle,
        }		

        /// <summary>
        /// Each control kind has one bit, and that bit's position is its COMPONENTS row through
        /// GetIndex. Table masks combine bits so that one row can serve several controls.
        /// </summary>
        [Flags]
        internal enum ComponentType
        {
            None                        = 0,
            UltraButton                 = 1,
            UltraDropDownButton         = 2,
            UltraExpandableGroupBox     = 4,
            UltraFormattedLinkLabel     = 8,
            UltraGroupBox               = 16,
            UltraLabel                  = 32,
            UltraPrintPreviewControl    = 64,
            UltraPrintPreviewThumbnail  = 128,
            UltraPanel                  = 256,
            Generic                     = 512,

            /// <summary>
            /// LastValue is UltraPrintPreviewThumbnail (128), the highest bit that has a COMPONENTS
            /// row, even though UltraPanel and Generic use higher bits.
            /// </summary>
            LastValue                   = UltraPrintPreviewThumbnail,
            /// <summary>
            /// All sets the low sixteen bits, which covers every member declared above.
            /// </summary>
            All                         = 0xFFFF,
        }
        #endregion

    }

}
