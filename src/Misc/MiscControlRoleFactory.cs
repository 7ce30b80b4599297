using System.Diagnostics;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.AppStyling;
using Infragistics.Shared;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinMarqueeLib;
using Infragistics.Win.Printing;

namespace Infragistics.Win.Misc
{
    #region MiscControlRole

    /// <summary>
    /// Role that represents functionality of some ControlBase-derived controls in this assembly that don't expose their control elements.
    /// </summary>
    public class MiscControlRole : Infragistics.Win.AppStyling.MainUIRole
    {
        #region Private Vars

        /// <summary>
        /// Stays Generic when the constructor receives an unsupported type.
        /// </summary>
        private StyleUtils.ComponentType controlType = StyleUtils.ComponentType.Generic;

        #endregion Private Vars

        #region Constructor
		
		/// <summary>
        /// Initializes a new <see cref="MiscControlRole"/>
		/// </summary>
        /// <param name="baseComponent">The component to which the instance applies</param>
        /// <param name="controlType">Specifies control type for which this instance applies</param>
        internal MiscControlRole(UltraControlBase baseComponent, StyleUtils.ComponentType controlType)
            : base(baseComponent)
        {
            // Only these four types are kept. Any other type leaves the role at Generic and fails
            // the debug assertion below.
            if (controlType == StyleUtils.ComponentType.UltraExpandableGroupBox ||
                controlType == StyleUtils.ComponentType.UltraGroupBox ||
                controlType == StyleUtils.ComponentType.UltraFormattedLinkLabel ||
                controlType == StyleUtils.ComponentType.UltraPanel)
            {
                this.controlType = controlType;
                return;
            }

            Debug.Assert(false, "ControlType is not supported for this role: " + controlType);
        }

        #endregion constructor

        internal StyleUtils.ComponentType ControlType
        {
            get { return this.controlType; }
        }
        
        #region Base class overrides

        /// <summary>
        /// Overridden. Fills in AppearanceData if it has props that are being requested.
		/// </summary>
		/// <param name="appearance">An <see cref="AppearanceData"/> instance that properties will be merged into according to order and existing values</param>
		/// <param name="requestedProps">A set of AppearancePropFlags which specify which appearance properties that need to be resolved for a UIElement.</param>
		/// <param name="state">Used to specify states, if any, that we will take into account when resolving appearances.</param>
		/// <remarks>
		/// <para class="body">The method implementation should resolve the properties in the caller's data buffer according to the resolution logic for the <see cref="UIRole"/> implementation.</para>
		/// <para class="body">This method will resolve only properties whose flags are found <see cref="AppearancePropFlags"/>.</para>
		/// </remarks>
        public override void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, RoleState state)
        {
            // Each cast relies on controlType matching the class of BaseComponent, which holds for
            // roles made by MiscControlRoleFactory. UltraFormattedLinkLabel and Generic have no
            // case here, so the appearance is left as passed in for them.
            switch (this.controlType)
            {
                case StyleUtils.ComponentType.UltraGroupBox:
                    UltraGroupBox groupBox = (UltraGroupBox)this.BaseComponent;

                    groupBox.ResolveAppearance(ref appearance, ref requestedProps);
                    break;

                case StyleUtils.ComponentType.UltraExpandableGroupBox:
                    UltraExpandableGroupBox expandableGroupBox = (UltraExpandableGroupBox)this.BaseComponent;

                    expandableGroupBox.ResolveAppearance(ref appearance, ref requestedProps);
                    break;

                case StyleUtils.ComponentType.UltraPanel:
                    UltraPanel panel = (UltraPanel)this.BaseComponent;

                    panel.ResolveAppearance(ref appearance, ref requestedProps);
                    break;
            }
        }

        #endregion Base class overrides

        #region IComponentRole Members

        /// <summary>
        /// Gets the type of component.
        /// </summary>
        public override ComponentType ComponentType
        {
            get
            {
                // Maps the StyleUtils flag onto the AppStyling ComponentType of the same name;
                // these are two distinct enumerations that share member names.
                switch (this.controlType)
                {
                    case StyleUtils.ComponentType.UltraPanel:
                        return ComponentType.UltraPanel;
                    case StyleUtils.ComponentType.UltraGroupBox:
                        return ComponentType.UltraGroupBox;
                    case StyleUtils.ComponentType.UltraExpandableGroupBox:
                        return ComponentType.UltraExpandableGroupBox;
                }
                // UltraFormattedLinkLabel and Generic fall back to the value of the base class.
                return base.ComponentType;
            }
        }

        #endregion IComponentRole Members
    }

    #endregion MiscControlRole

    #region MiscControlRoleFactory
    /// <summary>
    /// Factory used to create the automations  <see cref="Infragistics.Win.AppStyling.UIRole"/> for Misc controls
    /// </summary>
    public class MiscControlRoleFactory : ControlRoleFactory
    {
        #region CreateMainUIRole

        /// <summary>
        /// Overridden.Creates an instance of the  <see cref="Infragistics.Win.AppStyling.UIRole"/> for <see cref="UltraControlBase"/> based controls.
        /// </summary>
        /// <param name="control">Instance of the control to which the automations will apply. Must implement IUltraControlElement.</param>
        /// <returns>An instance of the  <see cref="Infragistics.Win.AppStyling.UIRole"/> or null if the control's role was not found.</returns>
        /// <remarks>This method gets called whenever an UltraControlBase is created. For example once for every UltraControlBase object that is dragged onto the designer. If custom properties need to be set for the role then they can be when overriding this method.</remarks>
        public override Infragistics.Win.AppStyling.UIRole CreateMainUIRole(Infragistics.Win.AppStyling.IUltraControlElement control)
        {
            // Anything that is not an UltraControlBase gets no role.
            UltraControlBase ultraControlBase = null;
            if (control is UltraControlBase)
                ultraControlBase = (UltraControlBase)control;

            if (ultraControlBase != null)
            {

                // The first matching test wins. Only these three classes get a role here;
                // UltraFormattedLinkLabel is accepted by the MiscControlRole constructor but is
                // never created by this factory.
                if (ultraControlBase is UltraPanel)
                    return new MiscControlRole(ultraControlBase, StyleUtils.ComponentType.UltraPanel);
                else if (ultraControlBase is UltraExpandableGroupBox)
                    return new MiscControlRole(ultraControlBase, StyleUtils.ComponentType.UltraExpandableGroupBox);
                else if (ultraControlBase is UltraGroupBox)
                    return new MiscControlRole(ultraControlBase, StyleUtils.ComponentType.UltraGroupBox);
            }

            // Null tells the caller there is no main role for this control.
            return null;
        }
        #endregion // CreateMainUIRole
    }
    #endregion MiscControlRoleFactory

    
}
