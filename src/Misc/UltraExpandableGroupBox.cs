using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Reflection;
using System.Security.Permissions;
using System.Resources;

using Infragistics.Win.AppStyling;
using Infragistics.Shared;
using Infragistics;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace Infragistics.Win.Misc
{
    #region UltraExpandableGroupBox Class

    /// <summary>
    /// A collapsible <b>GroupBox</b> control.
    /// </summary>
    /// <remarks>
    /// <p class="body">An UltraExpandableGroupBox manipulates the visibility of a container (UltraExpandableGroupBoxPanel) that contains all the 
    /// child controls of the GroupBox.  The GroupBox header may be clicked to toggle the visibility of the child controls.  The GroupBox may also 
    /// present an indication icon to indicate to the user that clicking on the header will result in a toggle of the child controls' visibility.</p>
    /// </remarks>
    [UltraLicense("UltraExpandableGroupBox")]
    [LicenseProvider(typeof(UltraLicenseProvider))]
    [LocalizedDescription("LD_UltraExpandableGroupBox")]
    [Designer(typeof(Infragistics.Win.Misc.Design.UltraExpandableGroupBoxDesigner))]
    [DefaultEvent("ExpandedStateChanging")]
    [ToolboxBitmap(typeof(ControlBase), "ToolboxBitmaps.CLR1.UltraExpandableGroupBox.bmp")]
    public class UltraExpandableGroupBox : UltraGroupBox, Infragistics.Shared.IUltraLicensedComponent
    {
        #region Member Variables

        private bool    expanded                                = true;
        private Size    expandedSize                            = Size.Empty;

        private GroupBoxExpansionIndicator   expansionIndicator                      = GroupBoxExpansionIndicator.Default;
        private Image                   expansionIndicatorCollapsedCustom       = null;
        private Image                   expansionIndicatorCollapsedDefault      = null;
        private Image                   expansionIndicatorExpandedCustom        = null;
        private Image                   expansionIndicatorExpandedDefault       = null;

        private GroupBoxHeaderClickAction    headerClickAction                       = GroupBoxHeaderClickAction.Default;
        private AppearanceHolder    headerCollapsedAppearanceHolder         = null;
        private AppearanceHolder    headerExpandedAppearanceHolder          = null;
        private AppearanceHolder    headerHotTrackingAppearanceHolder       = null;

        private DefaultableBoolean      useHotTracking                          = DefaultableBoolean.Default;

        private UltraExpandableGroupBoxPanel panel                               = null;

        private bool            showFocus                               = true;

        private DefaultableBoolean isExpandedWhileInitializing          = DefaultableBoolean.Default;

        #endregion

        #region Construction / Destruction

        /// <summary>
		/// Constructor for the object.
		/// </summary>
		public UltraExpandableGroupBox()
		{
            // TabStop and Selectable make the group box itself focusable. Keyboard toggling in
            // OnKeyDown and the mnemonic toggle in ProcessMnemonic depend on that. TabStop true
            // matches the DefaultValue on the TabStop property.
            this.TabStop = true;
            this.SetStyle( ControlStyles.Selectable, true );
		}

        #region Dispose

        /// <summary>
        /// Inherited from Control to release the managed (user created) and unmanaged (framework created) <b>default expansion indicator images</b>.
        /// </summary>
        /// <param name="disposing">Determines whether we should release the managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing )
            {
                // Only the built-in default images are owned and disposed here. Custom images
                // assigned through ExpansionIndicatorCollapsed or ExpansionIndicatorExpanded are
                // left to whoever assigned them.
                if( this.expansionIndicatorCollapsedDefault != null )
                {
                    this.expansionIndicatorCollapsedDefault.Dispose();
                    this.expansionIndicatorCollapsedDefault = null;
                }

                if( this.expansionIndicatorExpandedDefault != null )
                {
                    this.expansionIndicatorExpandedDefault.Dispose();
                    this.expansionIndicatorExpandedDefault = null;
                }
            }

            base.Dispose( disposing );
        }

        #endregion // Dispose

        #endregion // Construction / Destruction

        #region Events

        /// <summary>
        /// Occurs after the expanded state has changed.
        /// </summary>
        [LocalizedCategory("LC_Action")]
        [LocalizedDescription("LD_UltraExpandableGroupBox_E_ExpandedStateChanged")]
        public event EventHandler ExpandedStateChanged;

        /// <summary>
        /// Occurs before the expanded state changes; the change may be cancelled.
        /// </summary>
        [LocalizedCategory("LC_Action")]
        [LocalizedDescription("LD_UltraExpandableGroupBox_E_ExpandedStateChanging")]
        public event CancelEventHandler ExpandedStateChanging;

        #endregion Events

        #region Properties

		#region Public

			#region Non-Browsable

				#region Controls

                /// <summary>
                /// Returns the collection of controls that are contained within the panel.
                /// </summary>
                public new System.Windows.Forms.Control.ControlCollection Controls
                {
                    get
                    {
                        return base.Controls;
                    }
                }

				#endregion Controls
            
				#region ExpandedSize
				/// <summary>
				/// Gets and sets the control's expanded size.
				/// </summary>
				/// <remarks>
				/// <p class="body">This property allows you to set an accurate size by which the group box can be expanded.  This normally is not used since there are no layout considerations with group boxes.</p>
				/// </remarks>
				[Browsable( false )]
				[EditorBrowsable(EditorBrowsableState.Advanced)]
				public Size ExpandedSize
				{
					get
					{
						// Size.Empty until the box is first collapsed. It is then filled from Size
						// on collapse and from the free axis on collapsed resizes, and
						// ModifyControlSize restores it on expand.
						return this.expandedSize;
					}

					set
					{
						this.expandedSize = value;
					}
				}
				#endregion ExpandedSize

				#region ExpansionIndicatorCollapsed
				/// <summary>
				/// Gets and set the image to use for the <see cref="ExpansionIndicator"/> when the GroupBox is in a collapsed state.
				/// </summary>
				/// <remarks>
				/// <p class="body">This property allows you to set a custom image to use for the <see cref="ExpansionIndicator"/> when this group box is in a collapsed state.</p>
				/// <p class="note">This property bypasses the standard <see cref="ControlBase.ImageTransparentColor"/> and <see cref="ControlBase.ImageBackgroundStyle"/> properties.</p>
				/// </remarks>
				[LocalizedCategory("LC_Appearance")]
				[LocalizedDescription("LD_UltraExpandableGroupBox_P_ExpansionIndicatorCollapsed")]
				[RefreshProperties(RefreshProperties.Repaint)]
				public Image ExpansionIndicatorCollapsed
				{
					get
					{
						return this.expansionIndicatorCollapsedCustom;
					}
					set
					{
						if ( value != this.ExpansionIndicatorCollapsed )
						{
							this.expansionIndicatorCollapsedCustom = value;

                            // During initialization the elements are not dirtied; the change is
                            // still announced through NotifyPropChange.
                            if ( !this.IsInitializing )
                                this.ControlUIElement.DirtyChildElements(true);

                            this.NotifyPropChange( GroupBoxPropertyIds.ExpansionIndicatorCollapsed );
						}
						
					}
				}
	
				/// <summary>
				/// Indicates if the <see cref="ExpansionIndicatorCollapsed"/> property has been initialized
				/// </summary>
				[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
				[Browsable( false )]
				public bool HasExpansionIndicatorCollapsed
				{
					get 
					{ 
						return this.expansionIndicatorCollapsedCustom != null;
					}
				}

				/// <summary>
				/// Used by the Forms designer to determine whether to persist the ExpansionIndicatorCollapsed property.
				/// </summary>
				/// <returns>True is persisting is required</returns>
				protected bool ShouldSerializeExpansionIndicatorCollapsed( )
				{
					return this.HasExpansionIndicatorCollapsed;
				}

				/// <summary>
				/// Resets the <see cref="ExpansionIndicatorCollapsed" /> property to its default value (<b>null</b>).
				/// </summary>
				[EditorBrowsable(EditorBrowsableState.Advanced)]
				public void ResetExpansionIndicatorCollapsed()
				{
					if ( this.HasExpansionIndicatorCollapsed )
					{
						this.expansionIndicatorCollapsedCustom = null;

                        if ( this.UIElement != null )                        
                            this.UIElement.DirtyChildElements(true);

                        this.NotifyPropChange( GroupBoxPropertyIds.ExpansionIndicatorCollapsed );
					}
				}

			#endregion ExpansionIndicatorCollapsed

				#region ExpansionIndicatorExpanded
				/// <summary>
				/// Gets and sets the image to use for the <see cref="ExpansionIndicator"/> when the GroupBox is in a expanded state.
				/// </summary>
				/// <remarks>
				/// <p class="body">This property allows you to set a custom image to use for the <see cref="ExpansionIndicator"/> when this group box is in a expanded state.</p>
				/// <p class="note">This property bypasses the standard <see cref="ControlBase.ImageTransparentColor"/> and <see cref="ControlBase.ImageBackgroundStyle"/> properties.</p>
				/// </remarks>
				[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
				[LocalizedCategory("LC_Appearance")]
				[LocalizedDescription("LD_UltraExpandableGroupBox_P_ExpansionIndicatorExpanded")]
				[RefreshProperties(RefreshProperties.Repaint)]
				public Image ExpansionIndicatorExpanded
				{
					get
					{
						return this.expansionIndicatorExpandedCustom;
					}

					set
					{
						if ( value != this.ExpansionIndicatorExpanded )
						{
							this.expansionIndicatorExpandedCustom = value;

                            if ( !this.IsInitializing )
                                this.ControlUIElement.DirtyChildElements(true);

                            this.NotifyPropChange( GroupBoxPropertyIds.ExpansionIndicatorExpanded );
						}
						
					}
				}
	
				/// <summary>
				/// Indicates if the <see cref="ExpansionIndicatorExpanded"/> property has been initialized
				/// </summary>
				[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
				[Browsable( false )]
				public bool HasExpansionIndicatorExpanded
				{
					get 
					{ 
						return this.expansionIndicatorExpandedCustom != null;
					}
				}

				/// <summary>
				/// Used by the Forms designer to determine whether to persist the ExpansionIndicatorExpanded property.
				/// </summary>
				/// <returns>True is persisting is required</returns>
				protected bool ShouldSerializeExpansionIndicatorExpanded( )
				{
					return this.HasExpansionIndicatorExpanded;
				}

				/// <summary>
				/// Resets the <see cref="ExpansionIndicatorExpanded" /> property to its default value (<b>null</b>).
				/// </summary>
				[EditorBrowsable(EditorBrowsableState.Advanced)]
				public void ResetExpansionIndicatorExpanded()
				{
					if ( this.HasExpansionIndicatorExpanded )
					{
						this.expansionIndicatorExpandedCustom = null;

                        if ( this.UIElement != null )                        
                            this.UIElement.DirtyChildElements(true);

                        this.NotifyPropChange( GroupBoxPropertyIds.ExpansionIndicatorExpanded );
					}
				}

			#endregion ExpansionIndicatorExpanded

                #region HeaderCollapsedAppearance

                /// <summary>
                /// Gets/sets the appearance when the header is collapsed.
                /// </summary>
                [LocalizedCategory("LC_Appearance")]
                [LocalizedDescription("LD_UltraExpandableGroupBox_P_HeaderCollapsedAppearance")]
                [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
                public AppearanceBase HeaderCollapsedAppearance
                {
                    get
                    {
                        if ( this.headerCollapsedAppearanceHolder == null )
                            this.headerCollapsedAppearanceHolder = GroupBoxUtil.CreateAppearanceHolder( this.SubObjectPropChangeHandler );

                        return this.headerCollapsedAppearanceHolder.Appearance;
                    }

                    set
                    {
                        if ( GroupBoxUtil.ShouldUseNewAppearance( this.headerCollapsedAppearanceHolder, value ) )
                        {
                            if ( this.headerCollapsedAppearanceHolder == null )
                                this.headerCollapsedAppearanceHolder = GroupBoxUtil.CreateAppearanceHolder( this.SubObjectPropChangeHandler );

                            this.headerCollapsedAppearanceHolder.Appearance = value;

                            this.NotifyPropChange( GroupBoxPropertyIds.HeaderCollapsedAppearance );
                        }
                    }
                }

                /// <summary>
                /// Indicates if the <see cref="HeaderCollapsedAppearance"/> property has been initialized
                /// </summary>
                [Browsable(false)]
                [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
                public bool HasHeaderCollapsedAppearance
                {
                    get
                    {
                        return this.headerCollapsedAppearanceHolder != null && this.headerCollapsedAppearanceHolder.HasAppearance;
                    }
                }

                /// <summary>
                /// Used by the Forms designer to determine whether to persist the <see cref="HeaderCollapsedAppearance"/> property.
                /// </summary>
                /// <returns>True is persisting is required</returns>
                protected bool ShouldSerializeHeaderCollapsedAppearance()
                {
                    return this.HasHeaderCollapsedAppearance && this.headerCollapsedAppearanceHolder.ShouldSerialize();
                }

                /// <summary>
                /// Resets the <see cref="HeaderCollapsedAppearance" /> property to its default state.
                /// </summary>
                [EditorBrowsable( EditorBrowsableState.Advanced )]
                public void ResetHeaderCollapsedAppearance()
                {
                    if ( this.HasHeaderCollapsedAppearance )
                    {
                        this.headerCollapsedAppearanceHolder.Reset();

                        if ( this.UIElement != null )                        
                            this.UIElement.DirtyChildElements(true);

                        this.NotifyPropChange( GroupBoxPropertyIds.HeaderCollapsedAppearance );
                    }
                }
                #endregion HeaderCollapsedAppearance

                #region HeaderExpandedAppearance

                /// <summary>
                /// Gets/sets the appearance when the header is expanded.
                /// </summary>
                [LocalizedCategory("LC_Appearance")]
                [LocalizedDescription("LD_UltraExpandableGroupBox_P_HeaderExpandedAppearance")]
                [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
                public AppearanceBase HeaderExpandedAppearance
                {
                    get
                    {
                        if ( this.headerExpandedAppearanceHolder == null )
                            this.headerExpandedAppearanceHolder = GroupBoxUtil.CreateAppearanceHolder( this.SubObjectPropChangeHandler );

                        return this.headerExpandedAppearanceHolder.Appearance;
                    }

                    set
                    {
                        if ( GroupBoxUtil.ShouldUseNewAppearance( this.headerExpandedAppearanceHolder, value ) )
                        {
                            if ( this.headerExpandedAppearanceHolder == null )
                                this.headerExpandedAppearanceHolder = GroupBoxUtil.CreateAppearanceHolder( this.SubObjectPropChangeHandler );

                            this.headerExpandedAppearanceHolder.Appearance = value;

                            this.NotifyPropChange( GroupBoxPropertyIds.HeaderExpandedAppearance );
                        }
                    }
                }

                /// <summary>
                /// Indicates if the <see cref="HeaderExpandedAppearance"/> property has been initialized
                /// </summary>
                [Browsable(false)]
                [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
                public bool HasHeaderExpandedAppearance
                {
                    get
                    {
                        return this.headerExpandedAppearanceHolder != null && this.headerExpandedAppearanceHolder.HasAppearance;
                    }
                }

                /// <summary>
                /// Used by the Forms designer to determine whether to persist the <see cref="HeaderExpandedAppearance"/> property.
                /// </summary>
                /// <returns>True is persisting is required</returns>
                protected bool ShouldSerializeHeaderExpandedAppearance()
                {
                    return this.HasHeaderExpandedAppearance && this.headerExpandedAppearanceHolder.ShouldSerialize();
                }

                /// <summary>
                /// Resets the <see cref="HeaderExpandedAppearance" /> property to its default state.
                /// </summary>
                [EditorBrowsable( EditorBrowsableState.Advanced )]
                public void ResetHeaderExpandedAppearance()
                {
                    if ( this.HasHeaderExpandedAppearance )
                    {
                        this.headerExpandedAppearanceHolder.Reset();

                        if ( this.UIElement != null )                        
                            this.UIElement.DirtyChildElements(true);

                        this.NotifyPropChange( GroupBoxPropertyIds.HeaderExpandedAppearance );
                    }
                }
                #endregion HeaderExpandedAppearance

                #region HeaderHotTrackingAppearance

                /// <summary>
                /// Gets/sets the appearance of the header when the cursor is over it.
                /// </summary>
                [LocalizedCategory("LC_Appearance")]
                [LocalizedDescription("LD_UltraExpandableGroupBox_P_HeaderHotTrackingAppearance")]
                [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
                public AppearanceBase HeaderHotTrackingAppearance
                {
                    get
                    {
                        if ( this.headerHotTrackingAppearanceHolder == null )
                            this.headerHotTrackingAppearanceHolder = GroupBoxUtil.CreateAppearanceHolder( this.SubObjectPropChangeHandler );

                        return this.headerHotTrackingAppearanceHolder.Appearance;
                    }

                    set
                    {
                        if ( GroupBoxUtil.ShouldUseNewAppearance( this.headerHotTrackingAppearanceHolder, value ) )
                        {
                            if ( this.headerHotTrackingAppearanceHolder == null )
                                this.headerHotTrackingAppearanceHolder = GroupBoxUtil.CreateAppearanceHolder( this.SubObjectPropChangeHandler );

                            this.headerHotTrackingAppearanceHolder.Appearance = value;

                            this.NotifyPropChange( GroupBoxPropertyIds.HeaderHotTrackingAppearance );
                        }
                    }
                }

                /// <summary>
                /// Indicates if the <see cref="HeaderHotTrackingAppearance"/> property has been initialized
                /// </summary>
                [Browsable(false)]
                [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
                public bool HasHeaderHotTrackingAppearance
                {
                    get
                    {
                        return this.headerHotTrackingAppearanceHolder != null && this.headerHotTrackingAppearanceHolder.HasAppearance;
                    }
                }

                /// <summary>
                /// Used by the Forms designer to determine whether to persist the <see cref="HeaderHotTrackingAppearance"/> property.
                /// </summary>
                /// <returns>True is persisting is required</returns>
                protected bool ShouldSerializeHeaderHotTrackingAppearance()
                {
                    return this.HasHeaderHotTrackingAppearance && this.headerHotTrackingAppearanceHolder.ShouldSerialize();
                }

                /// <summary>
                /// Resets the <see cref="HeaderHotTrackingAppearance" /> property to its default state.
                /// </summary>
                [EditorBrowsable( EditorBrowsableState.Advanced )]
                public void ResetHeaderHotTrackingAppearance()
                {
                    if ( this.HasHeaderHotTrackingAppearance )
                    {
                        this.headerHotTrackingAppearanceHolder.Reset();

                        if ( this.UIElement != null )                        
                            this.UIElement.DirtyChildElements(true);

                        this.NotifyPropChange( GroupBoxPropertyIds.HeaderHotTrackingAppearance );
                    }
                }
                #endregion HeaderHotTrackingAppearance

                #region HeaderPositionResolved

                /// <summary>
                /// Returns the resolved value of the <see cref="UltraGroupBox.HeaderPosition"/> property.
                /// </summary>
                [Browsable(false)]
                public override GroupBoxHeaderPosition HeaderPositionResolved
                {
                    get
                    {
                        return base.HeaderPositionResolved;
                    }
                }
                #endregion

            #endregion Non-Browsable

            #region Non Performance Related

                #region BorderStyleResolved
                /// <summary>
				/// Gets the window border style.
				/// </summary>
                public override GroupBoxBorderStyle BorderStyleResolved
                {
                    get
                    {
                        // While expanded, the base style is used as is. While collapsed,
                        // header-only styles and None stay unchanged. The Parallel and Rectangular
                        // pairs map to their Rectangular variant when the header sits inside the
                        // border, and to the matching Header variant otherwise.
                        GroupBoxBorderStyle baseBorderStyle = base.BorderStyleResolved;

                        // if the GroupBox is expanded then just return the resolved border style
                        if ( this.Expanded )
                            return baseBorderStyle;

                        // if the border style is already set to any of the border styles that include a header
                        // border or no border then just return the border style
                        if ( baseBorderStyle == GroupBoxBorderStyle.Header3D
                            || baseBorderStyle == GroupBoxBorderStyle.HeaderDoubleSolid
                            || baseBorderStyle == GroupBoxBorderStyle.HeaderSolid
                            || baseBorderStyle == GroupBoxBorderStyle.None )
                            return baseBorderStyle;

                        // get the border style that will be used when a header should be drawn
                        GroupBoxBorderStyle borderStyle;

                        if ( baseBorderStyle == GroupBoxBorderStyle.Parallel3D
                            || baseBorderStyle == GroupBoxBorderStyle.Rectangular3D )
                        {
                            // if the header is drawn inside the border then the Rectangular3D border style
                            // will be used - otherwise the Header3D border style will be used
                            if ( this.HeaderIsInsideBorder )
                                borderStyle = GroupBoxBorderStyle.Rectangular3D;
                            else
                                borderStyle = GroupBoxBorderStyle.Header3D;
                        }
                        else if ( baseBorderStyle == GroupBoxBorderStyle.ParallelDoubleSolid
                            || baseBorderStyle == GroupBoxBorderStyle.RectangularDoubleSolid )
                        {
                            // if the header is drawn inside the border then the RectangularDoubleSolid border style
                            // will be used - otherwise the HeaderDoubleSolid border style will be used
                            if ( this.HeaderIsInsideBorder )
                                borderStyle = GroupBoxBorderStyle.RectangularDoubleSolid;
                            else
                                borderStyle = GroupBoxBorderStyle.HeaderDoubleSolid;
                        }
                        else if ( baseBorderStyle == GroupBoxBorderStyle.ParallelSolid
                            || baseBorderStyle == GroupBoxBorderStyle.RectangularSolid )
                        {
                            // if the header is drawn inside the border then the RectangularSolid border style
                            // will be used - otherwise the HeaderSolid border style will be used
                            if ( this.HeaderIsInsideBorder )
                                borderStyle = GroupBoxBorderStyle.RectangularSolid;
                            else
                                borderStyle = GroupBoxBorderStyle.HeaderSolid;
                        }
                        else if ( baseBorderStyle == GroupBoxBorderStyle.Rounded )
                        {
                            // When collapsed, Rounded survives only with the header inside the
                            // border in Office2000 or XP. Otherwise it becomes RectangularSolid
                            // inside the border or HeaderSolid outside.
                            if ( this.HeaderIsInsideBorder )
                            {
                                // if the header is drawn inside the border and the view style is Office2000
                                // or XP then continue using the Rounded border style - otherwise use the
                                // RectangularSolid border style
                                if ( this.ViewStyleResolved == GroupBoxViewStyle.Office2000
                                    || this.ViewStyleResolved == GroupBoxViewStyle.XP )
                                    borderStyle = GroupBoxBorderStyle.Rounded;
                                else
                                    borderStyle = GroupBoxBorderStyle.RectangularSolid;
                            }
                            else
                            {
                                // if the header is drawn outside the border then the HeaderSolid
                                // border style will be used
                                borderStyle = GroupBoxBorderStyle.HeaderSolid;
                            }
                        }
                        else
                        {
                            // Any other style becomes Header3D while collapsed.
                            borderStyle = GroupBoxBorderStyle.Header3D;
                        }

                        return borderStyle;
                    }
                }
                #endregion

                #region Panel

                /// <summary>
                /// Returns a reference to the panel container that was automatically created when the control was created.
                /// </summary>
                [Browsable(false)]
                [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
                public UltraExpandableGroupBoxPanel Panel
                {
                    get
                    {
                        return this.panel;
                    }
                }
                #endregion Panel
                
            #endregion Non Performance Related

            #region Behavior

                #region Expanded
                /// <summary>
				/// Gets and sets whether the group box is expanded or not expanded.
				/// </summary>
				[LocalizedCategory("LC_Behavior")]
				[LocalizedDescription("LD_UltraExpandableGroupBox_P_Expanded")]
				[DefaultValue(true)]
				[RefreshProperties(RefreshProperties.Repaint)]
				public bool Expanded
				{
					get
					{
						return this.expanded;
					}

					set
					{
                        // when the control is initializing, we should just cache the value of the
                        // expanded state.  We will set the actual value once the control is initialized.
                        //
                        if ( this.IsInitializing )
                        {
                            // Only the last value assigned during initialization is kept. No event
                            // fires and nothing is resized until
                            // SetExpandedStateOnceControlIsCreatedAndInitialized applies it.
                            this.isExpandedWhileInitializing = value ? DefaultableBoolean.True : DefaultableBoolean.False;
                            return;
                        }

                        if ( value != this.expanded )
                        {
                            if ( !this.SuppressExpansionEvents )
                            {
                                // ExpandedStateChanging is raised before anything is touched, so a
                                // cancel leaves the field, the panel and the size exactly as they
                                // were.
                                CancelEventArgs ce = new CancelEventArgs();
                                this.FireEvent( GroupBoxEventId.ExpandedStateChanging, ce );

                                if ( ce.Cancel )
                                    return;
                            }

                            // if it is not an expanded state, then cache the expanded size.  If we do not
                            // cache the cached size, then the Size property is not set correctly.
                            // 
                            if ( !value && this.isExpandedWhileInitializing == DefaultableBoolean.Default )
                                this.ExpandedSize = this.Size;

                            // The field is set before SetPanelVisibility and ModifyControlSize
                            // because ModifyControlSize reads Expanded to choose between the
                            // header-only size and ExpandedSize. When collapsing, the Size was
                            // copied into ExpandedSize just above, while the full size was still
                            // in place.
                            this.expanded = value;


                            this.SetPanelVisibility( value );

                            this.ModifyControlSize();

                            // Dirty and then verify rebuilds the elements now, so the indicator
                            // image and the resolved border style already match the new state when
                            // layout and the events run.
                            this.ControlUIElement.DirtyChildElements(true);
                            this.ControlUIElement.VerifyChildElements(true);

    						// Layout and both events are skipped together under
    						// SuppressExpansionEvents. NotifyPropChange is always sent.
    						if ( !this.SuppressExpansionEvents )
                            {
                                // force the layout manager to take care of the new size
                                // of the child control (the panel that is now being shown or hidden)
                                //
                                this.PerformLayout();
                            }

                           	this.NotifyPropChange( GroupBoxPropertyIds.Expanded );

                            if ( !this.SuppressExpansionEvents )
							    this.FireEvent( GroupBoxEventId.ExpandedStateChanged, EventArgs.Empty );
						}
					}
				}
                #endregion Expanded

			    #region ExpansionIndicator

			    /// <summary>
			    /// Gets or sets an enum that determines if and where the expansion indicator is shown.
			    /// </summary>
			    [LocalizedCategory("LC_Appearance")]
                [LocalizedDescription("LD_UltraExpandableGroupBox_P_ExpansionIndicator")]
                [RefreshProperties( RefreshProperties.Repaint )]
                [DefaultValue( GroupBoxExpansionIndicator.Default )]
			    public GroupBoxExpansionIndicator ExpansionIndicator
			    {
				    get 
				    { 
					    return this.expansionIndicator; 
				    }

				    set
				    {
					    if ( this.expansionIndicator != value )
					    {
						    // Verify that the value passed in is valid
						    //
						    GroupBoxUtil.ValidateEnumValue( typeof( GroupBoxExpansionIndicator ), value );

						    // Set the new value
						    //
						    this.expansionIndicator = value;

						    if ( !this.IsInitializing )
							    this.ControlUIElement.DirtyChildElements(true);

                            this.NotifyPropChange( GroupBoxPropertyIds.ExpansionIndicator );
					    }

				    }
			    }

			    /// <summary>
			    /// Returns the resolved value of the <b>ExpansionIndicator</b> property. 
			    /// </summary>
			    [EditorBrowsable(EditorBrowsableState.Never)]
			    [Browsable(false)]
                [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
                public GroupBoxExpansionIndicator ExpansionIndicatorResolved
			    {
				    get
				    {
                        object resolved;

                        if ( !StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.GroupBoxExpansionIndicator, out resolved) )
                        {
					        // A Default setting resolves to Near unless a style supplies a value.
					        resolved = StyleUtils.CachePropertyValue(this, StyleUtils.CachedProperty.GroupBoxExpansionIndicator, this.ExpansionIndicator, GroupBoxExpansionIndicator.Default, GroupBoxExpansionIndicator.Near);	
				        }

                        return (GroupBoxExpansionIndicator)resolved;
                    }
			    }
			    #endregion ExpansionIndicator
            
                #region HeaderClickAction
                /// <summary>
                /// Gets/sets where clicking on the header should result in when the mouse is over the image.
                /// </summary>
                [LocalizedCategory("LC_Behavior")]
                [LocalizedDescription("LD_UltraExpandableGroupBox_P_HeaderClickAction")]
                [RefreshProperties(RefreshProperties.Repaint)]
                [DefaultValue(GroupBoxHeaderClickAction.Default)]
                public GroupBoxHeaderClickAction HeaderClickAction
                {
                    get
                    {
                        return this.headerClickAction;
                    }

                    set
                    {
                        // Verify that the value passed in is valid
						//
						GroupBoxUtil.ValidateEnumValue( typeof( GroupBoxHeaderClickAction ), value );

                        this.headerClickAction = value;

                        this.NotifyPropChange( GroupBoxPropertyIds.HeaderClickAction );
                    }
                }

                /// <summary>
                /// Returns the resolved value for HeaderClickAction
                /// </summary>
                [Browsable(false)]
                public GroupBoxHeaderClickAction HeaderClickActionResolved
                {
                    get
                    {
                        // An explicit HeaderClickAction wins. Under Default, the header toggles on
                        // click only when the resolved indicator is None; any visible indicator
                        // means a header click does nothing.
                        if ( this.HeaderClickAction != GroupBoxHeaderClickAction.Default )
                            return this.HeaderClickAction;

                        GroupBoxExpansionIndicator indicator = this.ExpansionIndicatorResolved;

                        // We don't have an expansion indicator, so indicate that clicking on the
                        // header should toggle the expanded state
                        //
                        if ( indicator == GroupBoxExpansionIndicator.None )
                            return GroupBoxHeaderClickAction.ToggleExpansion;

                        // We have a top left or bottom right expansion indicator, so do nothing
                        // when the header is clicked
                        //
                        if ( indicator == GroupBoxExpansionIndicator.Far || indicator == GroupBoxExpansionIndicator.Near )
                            return GroupBoxHeaderClickAction.None;

                        return GroupBoxHeaderClickAction.None;
                    }
                }

                #endregion HeaderClickAction
                
                #region UseHotTracking

                /// <summary>
                /// Gets/sets whether the header should apply the <see cref="HeaderHotTrackingAppearance"/> to the header when the cursor is over the header.
                /// </summary>
                [EditorBrowsable(EditorBrowsableState.Never)]
                [Browsable(false)]
                [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
                [LocalizedCategory("LC_Appearance")]
                [LocalizedDescription("LD_UltraExpandableGroupBox_P_HotTracking")]
                [ObsoleteAttribute( "The property has been deprecated. Use the UseHotTracking property instead", false )]
                public bool HotTracking
                {
                    get
                    {
                        // Only an explicit True reads as true here; Default reads as false.
                        return DefaultableBoolean.True == this.UseHotTracking;
                    }
                    set
                    {
                        this.UseHotTracking = value ? DefaultableBoolean.True : DefaultableBoolean.False;
                    }
                }

                /// <summary>
                /// Gets/sets whether the header should apply the <see cref="HeaderHotTrackingAppearance"/> to the header when the cursor is over the header.
                /// </summary>
                [LocalizedCategory("LC_Appearance")]
                [LocalizedDescription("LD_UltraExpandableGroupBox_P_UseHotTracking")]
                [DefaultValue(DefaultableBoolean.Default)]
                [RefreshProperties(RefreshProperties.Repaint)]
                public DefaultableBoolean UseHotTracking
                {
                    get
                    {
                        return this.useHotTracking;
                    }

                    set
                    {
                        if ( this.useHotTracking != value )
                        {
                            Utilities.VerifyIsValidEnum( typeof( DefaultableBoolean ), (int)value );

                            this.useHotTracking = value;

                            // Both ids are raised so that listeners of the obsolete HotTracking
                            // property also refresh.
                            this.NotifyPropChange( GroupBoxPropertyIds.UseHotTracking );
                            this.NotifyPropChange( GroupBoxPropertyIds.HotTracking );
                        }
                    }
                }
                #endregion // UseHotTracking
            
                #region ShowFocus
                /// <summary>
                /// Gets or sets whether to indicate that the GroupBox has the focus by changing the indicator or 
                /// render a focus rectangle around the header.
                /// </summary>
                [LocalizedDescription("LD_UltraExpandableGroupBox_P_ShowFocus")]
                [LocalizedCategory("LC_Appearance")]
                [DefaultValue(true)]
                [RefreshProperties(RefreshProperties.Repaint)]
                public bool ShowFocus
                {
                    get { return this.showFocus; }
                    set 
                    {
                        if ( value != this.showFocus )
                        {
                            this.showFocus = value;

                            if ( !this.IsInitializing )
                            {
                                this.ControlUIElement.DirtyChildElements(true);
                                this.ControlUIElement.VerifyChildElements(true);
                            }

                            this.NotifyPropChange( GroupBoxPropertyIds.ShowFocus );
                        }
                    }
                }
                #endregion ShowFocus
                
                #region TabStop
                /// <summary>
                /// Gets or sets a value indicating whether the user can give the focus to this control using the TAB key.
                /// </summary>
                [EditorBrowsable(EditorBrowsableState.Always)]
                [DefaultValue( true )]
                [Browsable( true )]
                public new bool TabStop
                {
                    get{ return base.TabStop; }
                    set{ base.TabStop = value; }
                }
                #endregion TabStop
            
                #region ViewStyle

                /// <summary>
                /// Gets or sets the way in which the control should look.
                /// </summary>
                public override GroupBoxViewStyle ViewStyle
                {
                    get{ return base.ViewStyle; }
                    set 
                    {
                        // Dispose of any objects that are specifc for a certain
                        // ViewStyle resolved value.
                        //
                        if ( this.expansionIndicatorCollapsedDefault != null )
                        {
                            this.expansionIndicatorCollapsedDefault.Dispose();
                            this.expansionIndicatorCollapsedDefault = null;
                        }

                        if ( this.expansionIndicatorExpandedDefault != null )
                        {
                            this.expansionIndicatorExpandedDefault.Dispose();
                            this.expansionIndicatorExpandedDefault = null;
                        }

                        base.ViewStyle = value;
                    }
                }
                #endregion ViewStyle

            #endregion Behavior

            #region Design Time Only Properties

                #region About

                /// <summary>
                /// Displays the About dialog at design time.
                /// </summary>
                [MergableProperty(false)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                [Editor(typeof(Infragistics.Shared.AboutDialogEditor), typeof(UITypeEditor))]
                [LocalizedDescription("LD_UltraGroupBox_P_About")]
                [LocalizedCategory("LC_Design")]
                [DesignOnly(true)]
                [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
                [ParenthesizePropertyName(true)]
                public object About
                {
                    get
                    {
                        return null;
                    }
                }
                #endregion About

            #endregion Design-TIme Only Properties
        #endregion Public
        #endregion Properties
        #region Methods
		#region Public

        #region FireEvent

        internal void FireEvent( GroupBoxEventId eventId, EventArgs args )
        {
            // Event ids other than these two are ignored.
            switch( eventId )
            {
                case GroupBoxEventId.ExpandedStateChanged:
                    this.OnExpandedStateChanged( args );
                    break;
                case GroupBoxEventId.ExpandedStateChanging:
                    this.OnExpandedStateChanging( args );
                    break;
            }
        }
        #endregion FireEvent

        #region GiveFocus

        /// <summary>
        /// Used internally to advance the focus to this control.
        /// </summary>
        internal bool GiveFocus()
        {
            if ( this.CanFocus )
            {
                // Focus() can fail without throwing, so success is read back from Focused.
                this.Focus();
                // A false result means the control could not or did not take focus.
                return this.Focused;
            }

            return false;
        }

        #endregion // GiveFocus

        #endregion Public

        #region Internal

        #region ResolveHeaderAppearance

        /// <summary>
        /// Resolves the header appearance.
        /// </summary>
        /// <param name="appearance">Target of resolution.</param>
        /// <param name="requestedProps">Properties to resolve.</param>
        internal override void ResolveHeaderAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // requestedProps tracks what is still unresolved, and a layer that sets a property
            // clears its bit (see the ForeColor step below). The layers run in priority order:
            // hot-tracking settings, then the expanded or collapsed settings, then base. Within
            // each layer, roi decides whether the style role goes before or after the control's
            // own appearance.
            ResolutionOrderInfo roi;
            UIRole headerRole = StyleUtils.GetRole(this, StyleUtils.GetSpecificRole(this, StyleUtils.Role.UltraGroupBoxHeader), out roi);

            // Resolve the HotTrackingAppearance
            //
            if ( this.ShouldMergeHotTrackingAppearanceSettings )
            {
                if ( roi.UseStyleBefore && headerRole != null )
                    headerRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.HotTracked );

                if ( this.HasHeaderHotTrackingAppearance && roi.UseControlInfo )
                    this.HeaderHotTrackingAppearance.MergeData( ref appearance, ref requestedProps );

                if ( roi.UseStyleAfter && headerRole != null )
                    headerRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.HotTracked );

                // If no hot-tracked layer set ForeColor, SystemColors.HotTrack is used. Its bit is
                // then cleared so the expanded, collapsed and base layers below cannot replace it.
                if ((AppearancePropFlags.ForeColor & requestedProps) != 0)
                {
                    if (!appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
                    {
                        appearance.ForeColor = System.Drawing.SystemColors.HotTrack;
                        requestedProps &= ~AppearancePropFlags.ForeColor;
                    }
                }
            }

            // Resolve the Expanded or Collapsed appearances
            //
            if ( this.Expanded )
            {
                if ( roi.UseStyleBefore && headerRole != null )
                    headerRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Expanded );

                if ( this.HasHeaderExpandedAppearance && roi.UseControlInfo )
                    this.HeaderExpandedAppearance.MergeData( ref appearance, ref requestedProps );

                if ( roi.UseStyleAfter && headerRole != null )
                    headerRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Expanded );
            }
            else
            {
                if ( roi.UseStyleBefore && headerRole != null )
                    headerRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Collapsed );

                if ( this.HasHeaderCollapsedAppearance && roi.UseControlInfo )
                    this.HeaderCollapsedAppearance.MergeData( ref appearance, ref requestedProps );

                if ( roi.UseStyleAfter && headerRole != null )
                    headerRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Collapsed );
            }
            
            // Base resolution runs last, after the state-specific layers.
            base.ResolveHeaderAppearance( ref appearance, ref requestedProps );
        }
        #endregion ResolveHeaderAppearance

        #endregion Internal

            #region Protected

                #region CreateAccessibilityInstance

                /// <summary>
                /// Creates the accessible object for the control.
                /// </summary>
                /// <returns>A new <see cref="ExpandableGroupBoxAccessibleObject"/> instance.</returns>
                protected override AccessibleObject CreateAccessibilityInstance()
                {
                    return new ExpandableGroupBoxAccessibleObject( this );
                }
                #endregion CreateAccessibilityInstance

                /// <summary>
                /// Accessible object for the expandable group box.
                /// </summary>
                protected class ExpandableGroupBoxAccessibleObject : UltraGroupBox.GroupBoxAccessibleObject
                {
                    UltraExpandableGroupBox expandableGroupBox;

                    /// <summary>
                    /// Creates a new accessible object for the specified group box.
                    /// </summary>
                    /// <param name="expandableGroupBox">The group box the object represents.</param>
                    public ExpandableGroupBoxAccessibleObject(UltraExpandableGroupBox expandableGroupBox) : base(expandableGroupBox)
                    {
                        this.expandableGroupBox = expandableGroupBox;
                    }

                    /// <summary>
                    /// Returns the description of the default action.
                    /// </summary>
                    public override string DefaultAction
                    {
                        get
                        {
                            if (this.expandableGroupBox.Expanded)
                                return Infragistics.Shared.SR.GetString("UltraExpandableGroupBox_DefaultAction_Collapse");
                            else
                                return Infragistics.Shared.SR.GetString("UltraExpandableGroupBox_DefaultAction_Expand");
                        }
                    }

                    /// <summary>
                    /// Toggles the expanded state of the group box.
                    /// </summary>
                    public override void DoDefaultAction()
                    {
                        // The toggle goes through the Expanded property, so it raises the same
                        // events as a click and can be cancelled the same way.
                        this.expandableGroupBox.Expanded = !this.expandableGroupBox.Expanded;
                    }
                }                                

                #region CreateControlsInstance

                /// <summary>
                /// Called to create a control collection instance for the Controls collection.
                /// </summary>
                /// <returns>A new collection instance</returns>
                protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance()
                {
                    return new ExpandableGroupBoxControlCollection( this );
                }
                #endregion CreateControlsInstance

                #region CreateComponentRole

                // Let derived types override this method to create a derived type of component role.
                //
                /// <summary>
                /// Creates an instance of a component role. Can be overridden in derived controls to force a derived type of <see cref="ComponentRole"/> to be created.
                /// </summary>
                /// <returns>The new <see cref="ComponentRole"/> instance.</returns>
                protected override ComponentRole CreateComponentRole()
                {
                    return new MiscControlRole(this, StyleUtils.ComponentType.UltraExpandableGroupBox);
                }
                #endregion //CreateComponentRole

                #region DefaultSize

                /// <summary>
                /// Returns the default size for the GroupBox
                /// </summary>
                protected override Size DefaultSize { get { return new Size( 200, 185 ); } }

                #endregion // DefaultSize

                #region HasExpansionIndicator
                /// <summary>
                /// Returns a flag indicating if the expansion indicator is visible
                /// </summary>
				[EditorBrowsable(EditorBrowsableState.Never)]
				protected internal override bool HasExpansionIndicator
                {
					get
					{
						// This uses the resolved value, so an unset ExpansionIndicator (Default,
						// which resolves to Near) counts as visible.
						return GroupBoxExpansionIndicator.None != this.ExpansionIndicatorResolved;
					}
                }
                #endregion HasExpansionIndicator

                #region IsPointDesignTimeActive

                /// <summary>
                /// Determines if a point is contained in any active designable elements.
                /// </summary>
                /// <param name="pt">The point, in control coordinates.</param>
                /// <returns>True if the point is contained in a designable element.</returns>
                protected override bool IsPointDesignTimeActive(Point pt)
                {
                    // At design time, a point on the expansion indicator or anything inside it
                    // counts as active, so the control handles that mouse input instead of the
                    // designer.
                    if (null != this.UIElement)
                    {
                        UIElement el = this.UIElement.ElementFromPoint(pt);

                        if (null != el)
                        {
                            // Check for the expansion indicator.
                            //
                            if ( el.GetAncestor(typeof(GroupBoxExpansionIndicatorUIElement)) != null )
                                return true;
                        }
                    }

                    return false;
                }
                #endregion IsPointDesignTimeActive

                #region OnCreateControl

                /// <summary>
                /// Inherited from <b>Control</b> to create the control objects and initialize the properties.
                /// </summary>
                protected override void OnCreateControl()
                {
                    // While initializing, panel creation waits for OnEndInit, where a panel added
                    // during initialization can be found and reused.
                    if ( !this.IsInitializing)
                        this.CreateContainerControl();

                    base.OnCreateControl();

                    // This comes after the panel is created because applying the pending state
                    // calls SetPanelVisibility, which does nothing without a panel.
                    this.SetExpandedStateOnceControlIsCreatedAndInitialized();
                }
                #endregion OnCreateControl
 
                #region OnEndInit

                /// <summary>
                /// Called after the control has been completely initialized
                /// </summary>
                protected override void OnEndInit( )
                {
                    this.CreateContainerControl();

                    // The panel is created first for the same reason as in OnCreateControl.
                    this.SetExpandedStateOnceControlIsCreatedAndInitialized();

                    base.OnEndInit();
                }
                #endregion OnEndInit

                #region OnExpandedStateChanged
				/// <summary>
				/// Called when the expanded state has changed.
				/// </summary>
				/// <param name="e">Standard event args</param>
				protected virtual void OnExpandedStateChanged( EventArgs e )
                {
					if ( null != this.ExpandedStateChanged )																    
						this.ExpandedStateChanged(this, e );
                }
                #endregion OnExpandedStateChanged

                #region OnExpandedStateChanging
				/// <summary>
				/// Called when the expanded state is changing.
				/// </summary>
				/// <param name="e">Standard event args</param>
				protected virtual void OnExpandedStateChanging( EventArgs e )
                {
					// Callers must pass a CancelEventArgs. Any other EventArgs reaches the
					// handlers as null because of the 'as' cast.
					if ( null != this.ExpandedStateChanging )																    
						this.ExpandedStateChanging( this, e as CancelEventArgs );
                }
                #endregion OnExpandedStateChanging



                #region OnGotFocus

                /// <summary>
                /// Called when the control receives the focus.
                /// </summary>
                /// <param name="e"></param>
                protected override void OnGotFocus(EventArgs e)
                {
                    // Refresh the header element to update the expansion indicator if the
                    // expansion indicator is showing focus.
                    // 
                    if (this.ShowFocus && this.ExpansionIndicatorResolved != GroupBoxExpansionIndicator.None
                        && this.UIElement != null && this.UIElement.Header != null)
                        this.UIElement.Header.DirtyChildElements(true);

                    base.OnGotFocus (e);
                }
                #endregion // OnGotFocus

                #region OnKeyDown

                /// <summary>
                /// Called when a key has been pressed down
                /// </summary>
                /// <param name="e">Standard key args</param>
                protected override void OnKeyDown(KeyEventArgs e)
                {
                    // Base runs first so a KeyDown handler can set Handled and stop the toggle.
                    // The toggle goes through Expanded, so ExpandedStateChanging can still cancel
                    // it.
                    base.OnKeyDown(e);

                    if ( !e.Handled )
                    {
                        if ( e.KeyCode == Keys.Space || e.KeyCode == Keys.Return )
                        {
                            this.Expanded = !this.Expanded;
                        }
                    }

                }
                #endregion // OnKeyDown

                #region OnLostFocus

                /// <summary>
                /// Called when the control loses the focus.
                /// </summary>
                /// <param name="e"></param>
                protected override void OnLostFocus(EventArgs e)
                {
                    // Refresh the header element to update the expansion indicator if the
                    // expansion indicator is showing focus.
                    // 
                    if (this.ShowFocus && this.ExpansionIndicatorResolved != GroupBoxExpansionIndicator.None
                        && this.UIElement != null && this.UIElement.Header != null)
                        this.UIElement.Header.DirtyChildElements(true);

                    base.OnLostFocus (e);
                }
                #endregion // OnLostFocus


                #region OnResize

				/// <summary>
				/// Allows the UltraExpandableGroupBox to handle the Resize event.
				/// </summary>
				/// <param name="e">An EventArgs that contains the event data.</param>
				protected override void OnResize(EventArgs e)
				{
					base.OnResize (e);
						
                    // Store the new size of the owner in an effort to
                    // let the GroupBox to get smaller or larger
                    //
                    if ( !this.expanded )
                    {
                        // While collapsed, a resize first snaps the header axis back to the header
                        // size. The other axis, the one the user changed, is copied into
                        // ExpandedSize so it survives re-expanding. Example: with a horizontal
                        // header, collapsed at 200x30 and dragged to a width of 250, ExpandedSize
                        // becomes 250 wide with its old height.
                        this.ModifyControlSize();

                        // depending on the horizontal/vertical orientation, cache the proper value for the
                        // expanded size (width or height) based on the new size that was set by the user
                        // (this occurs when resizing the group box during design time)
                        //
                        if ( this.HeaderIsHorizontal )
                            this.ExpandedSize = new Size( this.Size.Width, this.ExpandedSize.Height );
                        else
                            this.ExpandedSize = new Size( this.ExpandedSize.Width, this.Size.Height );
                    }
                }
                #endregion OnResize

			#region OnPropertyChanged
			/// <summary>
			/// Called after a property has been changed on the underlying object.
			/// </summary>
			/// <param name="e">Event args.</param>
        	protected override void OnPropertyChanged(PropertyChangedEventArgs e)
			{
                // clear the cache as appropriate
                if (e.ChangeInfo.PropId is GroupBoxPropertyIds)
                {
                    switch ((GroupBoxPropertyIds)e.ChangeInfo.PropId)
                    {
                        case GroupBoxPropertyIds.ExpansionIndicator:
                        case GroupBoxPropertyIds.ExpansionIndicatorCollapsed:
                        case GroupBoxPropertyIds.ExpansionIndicatorExpanded:
                            // These three properties feed values cached through StyleUtils
                            // (ExpansionIndicatorResolved and the Unresolved image getters). The
                            // cache is dropped here, because otherwise the old position or image
                            // keeps being returned. Any new cached property needs its id added
                            // here too.
                            StyleUtils.DirtyCachedPropertyVals(this);
                            break;
                    }
                }

				base.OnPropertyChanged (e);
			}
			#endregion //OnPropertyChanged

                #region ProcessMnemonic

                /// <summary>
                /// Processes a mnemonic character.
                /// </summary>
                /// <param name="charCode">The character value.</param>
                /// <returns>True if the character was processed as a mnemonic by the control.</returns>
                protected override bool ProcessMnemonic(char charCode)
                {
                    // A matching mnemonic is always reported as processed, even if focus could not
                    // be taken. The toggle only happens when focus actually arrived.
                    if (!this.UseMnemonic || !this.Enabled || !this.Visible)
                        return false;

                    if (Control.IsMnemonic(charCode, this.Text))
                    {
                        if ( this.GiveFocus() )
                        {
                            this.Expanded = !this.Expanded;
                        }

                        return true;
                    }

                    return false;
                }
                #endregion ProcessMnemonic

                #region RefreshPanel
                /// <summary>
                /// Repaints the panel.
                /// </summary>
                protected override void RefreshPanel()
                {
                    // The panel is not invalidated while it is being disposed.
                    if (this.Panel != null && !this.Panel.Disposing)
                        this.Panel.Invalidate();
                }
                #endregion // RefreshPanel

            #endregion Protected

		#region Private

            #region ExpansionIndicatorCollapsedUnresolved

            private Image ExpansionIndicatorCollapsedUnresolved
            {
                get
                {
                    object resolved;

                    // The value is cached through StyleUtils, and OnPropertyChanged dirties that
                    // cache when the custom image changes. A null result means no custom image is
                    // set.
                    if ( !StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.ExpansionIndicatorCollapsed, out resolved) )
                    {
                        resolved = StyleUtils.CachePropertyValue(this, StyleUtils.CachedProperty.ExpansionIndicatorCollapsed, this.expansionIndicatorCollapsedCustom, null, null);
                    }

                    return (Image)resolved;
                }
            }
            #endregion ExpansionIndicatorCollapsedUnresolved
            
            #region ExpansionIndicatorCollapsedResolved
            /// <summary>
            /// Resolves which indicator to use when drawing the expansion indicator
            /// </summary>
            internal Image ExpansionIndicatorCollapsedResolved
            {
                get
                {
                    // Falls back to the built-in image, which is loaded lazily. For view styles
                    // that have no built-in image the default stays null, so this returns null and
                    // the load is tried again on each call.
                    Image indicator = this.ExpansionIndicatorCollapsedUnresolved;

                    if ( null == indicator )
                    {
                        if ( this.expansionIndicatorCollapsedDefault == null )
                            this.LoadDefaultCollapsedExpansionIndicatorImage();

                        indicator = this.expansionIndicatorCollapsedDefault;
                    }

                    return indicator;
                }
            }
            #endregion ExpansionIndicatorCollapsedResolved

            #region ExpansionIndicatorExpandedUnresolved

            private Image ExpansionIndicatorExpandedUnresolved
            {
                get
                {
                    object resolved;

                    if ( !StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.ExpansionIndicatorExpanded, out resolved) )
                    {
                        resolved = StyleUtils.CachePropertyValue(this, StyleUtils.CachedProperty.ExpansionIndicatorExpanded, this.expansionIndicatorExpandedCustom, null, null);
                    }

                    return (Image)resolved;
                }
            }
            #endregion ExpansionIndicatorExpandedUnresolved

            #region ExpansionIndicatorExpandedResolved
            /// <summary>
            /// Resolves which indicator to use when drawing the expansion indicator
            /// </summary>
            internal Image ExpansionIndicatorExpandedResolved
            {
                get
                {
                    Image indicator = this.ExpansionIndicatorExpandedUnresolved;

                    if ( null == indicator )
                    {
                        if ( this.expansionIndicatorExpandedDefault == null )
                            this.LoadDefaultExpandedExpansionIndicatorImage();

                        indicator = this.expansionIndicatorExpandedDefault;
                    }

                    return indicator;
                }
            }
            #endregion ExpansionIndicatorExpandedResolved

			#region ExpansionIndicatorImage
			/// <summary>
			/// Gets the image to use for the expansion indicator.
			/// </summary>
			internal Image ExpansionIndicatorImage
			{
				get
				{
					bool expanded;

					// During initialization the pending Expanded value picks the image, so the
					// indicator shows the state that is about to be applied rather than the
					// field's current value.
					if ( this.isExpandedWhileInitializing != DefaultableBoolean.Default )
						expanded = this.isExpandedWhileInitializing == DefaultableBoolean.True;
					else
						expanded = this.Expanded;

					return expanded ? this.ExpansionIndicatorExpandedResolved : this.ExpansionIndicatorCollapsedResolved;
				}
			}
			#endregion ExpansionIndicatorImage

            #region ExpansionIndicatorImageIsCustom

            internal bool ExpansionIndicatorImageIsCustom
            {
                get
                {
                    return this.Expanded ? null != this.ExpansionIndicatorExpandedUnresolved : null != this.ExpansionIndicatorCollapsedUnresolved;
                }
            }
            #endregion ExpansionIndicatorImageIsCustom

            #region ExpansionIndicatorUsesEmbeddedChevronBitmap
            /// <summary>
            /// Indicates whether the control will use an embedded bitmap for the expansion indicator.
            /// </summary>
            internal bool ExpansionIndicatorUsesEmbeddedChevronBitmap
            {
                get
                {
                    GroupBoxViewStyle viewStyle = this.ViewStyleResolved;

                    // The chevron is used only when no custom image is set for the current state.
                    // It applies always for VisualStudio2005, and for Office2003 only when no XP
                    // theme is active.
                    bool useEmbeddedChevron =
                        !this.ExpansionIndicatorImageIsCustom &&
                            (
                                ( viewStyle == GroupBoxViewStyle.VisualStudio2005 ) ||
                                ( viewStyle == GroupBoxViewStyle.Office2003 && !XPThemes.IsThemeActive )
                            )
                    ;

                    return useEmbeddedChevron;
                }
            }
            #endregion // ExpansionIndicatorUsesEmbeddedChevronBitmap

            #region ShouldMergeHotTrackingAppearanceSettings
            
            private bool ShouldMergeHotTrackingAppearanceSettings
            {
                get
                {
                    // Hot tracking never applies at design time. Whether it applies is decided
                    // from the live cursor position each time the header appearance is resolved,
                    // so a header that is not re-resolved keeps its previous look.
                    return
                            !this.DesignMode
                        &&   this.UseHotTrackingResolved
                        &&   this.UIElement != null
                        &&   this.UIElement.Header != null
                        &&   this.UIElement.Header.Contains( this.PointToClient( Control.MousePosition ), false );
                }
            }
            #endregion ShouldMergeHotTrackingAppearanceSettings

            #region UseHotTrackingResolved
            
            internal bool UseHotTrackingResolved
            {
                get
                {
                    object resolved;

                    if ( !StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.UseHotTracking, out resolved) )
                    {
                        // A Default setting resolves to False unless a style supplies a value, so
                        // hot tracking is off by default.
                        resolved = StyleUtils.CachePropertyValue( this, StyleUtils.CachedProperty.UseHotTracking, this.UseHotTracking, DefaultableBoolean.Default, DefaultableBoolean.False );
                    }

                    return DefaultableBoolean.True == (DefaultableBoolean)resolved;
                }
            }
            #endregion UseHotTrackingResolved

            #region CreateContainerControl

            /// <summary>
            /// Calling this twice adds no second panel: a panel already in Controls, such as one
            /// added by initialization code, is adopted instead of creating another. With a
            /// designer host the panel is created as a component so the designer tracks it;
            /// otherwise it is a plain instance. It is docked Fill to cover the client area.
            /// </summary>
            private void CreateContainerControl()
            {
                // if we already have a containder, the get out of here
                //
                foreach ( Control c in this.Controls )
                {
                    if ( c is UltraExpandableGroupBoxPanel )
                    {
                        this.panel = c as UltraExpandableGroupBoxPanel;
                        return;
                    }
                }

                // we need to actually create an instance of the panel and dock it
                //
                IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;

                if ( host != null )
                    this.panel = host.CreateComponent( typeof( UltraExpandableGroupBoxPanel ) ) as UltraExpandableGroupBoxPanel;
                else
                    this.panel = new UltraExpandableGroupBoxPanel();

                if ( this.panel != null )
                {
                    this.Controls.Add( this.panel );

                    this.panel.Dock = DockStyle.Fill;
                }
            }
            #endregion // CreateContainerControl

            #region LoadDefaultCollapsedExpansionIndicatorImage
            /// <summary>
			/// Loads a collapsed indicator image using the resources of the current assembly
			/// </summary>
			private void LoadDefaultCollapsedExpansionIndicatorImage()
			{
				string resourceName = null;

				// based on theming, determine what image to load
				//
				if ( this.ExpansionIndicatorUsesEmbeddedChevronBitmap )
				{
					// Both states load this same chevron file; the expanded loader turns its copy
					// around.
					resourceName = "GroupBox.ExpansionIndicator_Chevron.bmp";
				}
				else if (    this.ViewStyleResolved == GroupBoxViewStyle.Office2000
							|| this.ViewStyleResolved == GroupBoxViewStyle.XP )
				{
					resourceName = "GroupBox.ExpansionIndicator_Plus.bmp";
				}

				if ( null != resourceName )
				{
					// The stream is left open, because an Image created by Image.FromStream needs
					// its stream for as long as the image lives. A missing resource gives a null
					// stream, and the default image then stays null.
					Stream resourceStream = typeof (UltraExpandableGroupBox).Module.Assembly.GetManifestResourceStream( typeof( UltraExpandableGroupBox ), resourceName );
					
					Image img = null;

					if ( null != resourceStream )
						img = Image.FromStream( resourceStream );

					this.expansionIndicatorCollapsedDefault = img;
				}
				
			}
			#endregion LoadDefaultCollapsedExpansionIndicatorImage

            #region LoadDefaultExpandedExpansionIndicatorImage
			/// <summary>
			/// Loads an expanded indicator image using the resources of the current assembly
			/// </summary>
			private void LoadDefaultExpandedExpansionIndicatorImage()
			{
				string resourceName = null;

				// based on theming, determine what image to load
				//
				if ( this.ExpansionIndicatorUsesEmbeddedChevronBitmap )
				{
					resourceName = "GroupBox.ExpansionIndicator_Chevron.bmp";
				}
				else if (    this.ViewStyleResolved == GroupBoxViewStyle.Office2000
							|| this.ViewStyleResolved == GroupBoxViewStyle.XP )
				{
					resourceName = "GroupBox.ExpansionIndicator_Minus.bmp";
				}

				if ( null != resourceName )
				{
					Stream resourceStream = typeof (UltraExpandableGroupBox).Module.Assembly.GetManifestResourceStream( typeof( UltraExpandableGroupBox ), resourceName );

					Image img = null;

					if ( null != resourceStream )
						img = Image.FromStream( resourceStream );

					// if using the embedded bitmap, then rotate it 180 degrees
					//
					bool rotate180 = null != img && this.ExpansionIndicatorUsesEmbeddedChevronBitmap;

					// The expanded chevron is the collapsed bitmap turned 180 degrees (FlipXY).
					// new Bitmap(img) is an independent copy, so img can be disposed. The Clone
					// outlives the using block, which disposes expandedBmp.
					if ( rotate180 )
					{
						using ( Bitmap expandedBmp = new Bitmap( img ) )
						{
							expandedBmp.RotateFlip( RotateFlipType.RotateNoneFlipXY );
							img.Dispose();
							img = expandedBmp.Clone() as Image;
						}
					}

					this.expansionIndicatorExpandedDefault = img;
				}
			}
			#endregion LoadDefaultExpandedExpansionIndicatorImage

            #region ModifyControlSize

            private void ModifyControlSize()
            {
                Size size = Size.Empty;

				if ( this.Expanded )
					size = this.ExpandedSize;
				else
				{
                    // force the group box header overflow button to recalc its element dimensions before drawing so it doesn't use the wrong label size
                    // during its rect calculation - this can cause the BorderWidth (and various derived values) to not get recalculated correctly
                    this.ControlUIElement.DirtyChildElements(false);

                    this.ControlUIElement.VerifyChildElements(true);

                    // -------------------------------------------------------------------------------
					// Collapsed size is determined by the size of the header
					int height = base.Size.Height;
					int width = base.Size.Width;

					if ( this.HeaderIsHorizontal )
					{
						// This reads the header rect laid out by the verify pass above, so that
						// pass has to stay in front of this line.
						height = this.UIElement.Header.Rect.Height;
						
						if ( this.HeaderIsInsideBorder )
							height += (this.BorderWidth * 2) + ( this.HeaderInsideBorderOffset * 2 );
						else if ( this.HeaderIsOutsideBorder )
							height += this.BorderWidth  + ( this.HeaderOutsideBorderOffset );
						else
							height += this.BorderWidth * 2;
					}
					else
					{
						width = this.UIElement.Header.Rect.Width;

						if ( this.HeaderIsInsideBorder )
							width += (this.BorderWidth * 2) + ( this.HeaderInsideBorderOffset * 2 );
						else if ( this.HeaderIsOutsideBorder )
							width += this.BorderWidth + ( this.HeaderOutsideBorderOffset );
						else
							width += this.BorderWidth * 2;
					}
					// -------------------------------------------------------------------------------

					size = new Size( width, height );
				}

                // Size is set through its PropertyDescriptor, the same way the panel's Visible is
                // set below, so that property change notification happens. When expanded, the size
                // restored is the one cached at collapse and possibly widened or heightened by
                // OnResize.
                TypeDescriptor.GetProperties(this)["Size"].SetValue( this, size );
            }
            #endregion ModifyControlSize

			#region SetExpandedStateOnceControlIsCreatedAndInitialized

            /// <summary>
            /// Applies an Expanded value that arrived while the control was initializing. It is
            /// called from both OnCreateControl and OnEndInit and only acts on the later of the
            /// two, once the handle exists and initialization is over. Setting the pending value
            /// back to Default at the end makes every later call a no-op.
            /// </summary>
            private void SetExpandedStateOnceControlIsCreatedAndInitialized()
            {
                if ( this.Created &&
                     !this.IsInitializing &&
                     this.isExpandedWhileInitializing != DefaultableBoolean.Default )
                {
                    // set it through the property, then force the field, the panel and the size to it
                    // in case a handler of ExpandedStateChanging cancelled the change
                    this.Expanded = this.isExpandedWhileInitializing == DefaultableBoolean.True;
                    this.expanded = this.isExpandedWhileInitializing == DefaultableBoolean.True;
                    this.SetPanelVisibility( this.expanded );
                    this.ModifyControlSize();
                    this.isExpandedWhileInitializing = DefaultableBoolean.Default;
                }
            }
			#endregion SetExpandedStateOnceControlIsCreatedAndInitialized

            #region SetPanelVisibility

            private void SetPanelVisibility(bool makeVisible)
            {
                if ( this.Panel != null )
                {
                    if ( !this.IsDesignMode )
                    {
                        // set the visible property and then restore the dock setting
                        this.Panel.Visible = makeVisible;
                        // Dock is set again after Visible so that a panel left at DockStyle.None
                        // by a design-time collapse fills the box again.
                        this.Panel.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        PropertyDescriptor visibleDescriptor = TypeDescriptor.GetProperties(this.Panel)["Visible"];

                        // It is important to use the PropertyDescriptor to set the values 
                        // so that the property changed events are fired.
                        if ( makeVisible )
                        {
                            // set the visible property and then restore the dock setting
                            visibleDescriptor.SetValue( this.Panel, true );
                            this.Panel.Dock = DockStyle.Fill;
                        }
                        else
                        {
                            // hide the panel by setting the visible property to false and then moving it
                            // off-screen & setting its dock property to none. The reason we need to move 
                            // it off screen before setting its dock property to none is that when a child
                            // control is docked and its parent is trying to layout children and we move it 
                            // off screen to none, the parent will not lay it out again and it will stay one
                            // off screen. If we don't move it off-screen, the parent will not lay out the
                            // child and it will stay visible
                            //
                            visibleDescriptor.SetValue( this.Panel, false );
                            this.Panel.Location = new Point(-10000, -10000);
                            this.Panel.Dock = DockStyle.None;
                        }
                    }
                }
            }
            #endregion SetPanelVisibility

		#endregion Private

		#endregion Methods

		#region IUltraLicensedComponent Implementation

			#region License (Interface)

				Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License
				{
					get
					{
						return this.license;
					}
				}

			#endregion //License (Interface)

		#endregion
	}
    #endregion UltraExpandableGroupBox Class
}
