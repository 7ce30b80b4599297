using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Misc.Design;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// Windows Forms GroupBox control with the look and feel of the Microsoft Outlook 2003 control.
	/// </summary>
	/// <remarks>
	/// <para class="body">The UltraGroupBox control provides the same functionality as the standard <see cref="System.Windows.Forms.GroupBox"/> Windows Forms control but offers a more modern Microsoft Outlook 2003-like group box.</para>
	/// </remarks>
	[ToolboxBitmap(typeof(ControlBase), "ToolboxBitmaps.CLR1.UltraGroupBox.bmp")]
	[LocalizedDescription("LD_UltraGroupBox")]
	[Designer(typeof(UltraGroupBoxDesigner))]
	[DefaultProperty("ViewStyle")]
	[LicenseProvider(typeof(Infragistics.Shared.UltraLicenseProvider))]
	[UltraLicense("UltraGroupBox")]
	public class UltraGroupBox : UltraControlBase, Infragistics.Shared.IUltraLicensedComponent, ISupportInitialize
	{
		private AppearanceHolder appearanceHolder = null;
        private GroupBoxCaptionAlignment captionAlignment = GroupBoxCaptionAlignment.Default;
        private AppearanceHolder contentAreaAppearanceHolder = null;
        private GroupBoxBorderStyle contentAreaBorderStyle = GroupBoxBorderStyle.Default;
        private Margins contentPadding = null;
        private UltraGroupBoxUIElement controlElement = null;
        private AppearanceHolder headerAppearanceHolder = null;
        private UIElementBorderStyle headerBorderStyle = UIElementBorderStyle.Default;
        private GroupBoxHeaderPosition headerPosition = GroupBoxHeaderPosition.Default;
        private bool isInitializing = false;
		internal Infragistics.Shared.UltraLicense license = null;
        private bool useMnemonic = true;
        private SubObjectPropChangeEventHandler subObjectPropChangeHandler = null;
        private GroupBoxVerticalTextOrientation verticalTextOrientation = GroupBoxVerticalTextOrientation.Default;
		private GroupBoxViewStyle viewStyle = GroupBoxViewStyle.Default;
		private bool wrapText = true;
        private bool suppressExpansionEvents = false;

        private Color backColorInternal = Color.Empty;

        public UltraGroupBox()
        {
            this.license = Utilities.ValidateLicense(this.GetType(), this);

			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
			// A group box does not take focus itself. Mnemonics move focus to its children
			// instead.
			this.TabStop = false;
			this.SetStyle(ControlStyles.Selectable, false);
		}

        #region Appearance

        /// <summary>
        /// Returns or sets the appearance of the element.
        /// </summary>
        [LocalizedDescription("LD_UltraGroupBox_P_Appearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase Appearance
        {
            // Reading this creates the holder with the control's change handler attached.
            // HasAppearance still reports false until the holder really holds an appearance.
            get
            {
                if (null == appearanceHolder)
                {
                    appearanceHolder = GroupBoxUtil.CreateAppearanceHolder(this.SubObjectPropChangeHandler);
                }

                return appearanceHolder.Appearance;
            }
            set
            {
                // GroupBoxUtil.ShouldUseNewAppearance decides whether the value is taken. If it is
                // not, nothing changes and no notification is raised.
                if (GroupBoxUtil.ShouldUseNewAppearance(appearanceHolder, value))
                {
                    if (null == appearanceHolder)
                    {
                        appearanceHolder = GroupBoxUtil.CreateAppearanceHolder(this.SubObjectPropChangeHandler);
                    }

                    appearanceHolder.Appearance = value;

                    NotifyPropChange(GroupBoxPropertyIds.Appearance);
                }
            }
        }

        /// <summary>
        /// Returns whether the GroupBox has a <see cref="Appearance"/> object.
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasAppearance
        {
            get
            {
                return null != appearanceHolder 
						  && appearanceHolder.HasAppearance;
            }
        }

		/// <summary>
        /// Determines whether the <see cref="Appearance"/> property should be persisted.
        /// </summary>
		/// <returns>True if the object should be persisted.</returns>
		protected bool ShouldSerializeAppearance()
        {
            return this.HasAppearance && appearanceHolder.ShouldSerialize();
        }

        /// <summary>
        /// Resets the <see cref="Appearance"/> property to its default state.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppearance()
        {
            // Does nothing when there is no appearance, so an unused holder is never reset.
            if (this.HasAppearance)
            {
                appearanceHolder.Reset();

				if (null != this.UIElement)
					this.UIElement.DirtyChildElements(true);

                this.RefreshPanel();

                NotifyPropChange(GroupBoxPropertyIds.Appearance);
            }
        }

        #endregion // Appearance

        #region BackgroundImage

        /// <summary>
        /// Returns or sets the background image for the element. 
        /// </summary>
        [Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
        public override System.Drawing.Image BackgroundImage
        {
            // Always null, and the setter ignores any value.
            get
            {
                return null;
            }
            set
            {
            }
        }

        #endregion // BackgroundImage

		#region BorderStyle

		/// <summary>
		/// Specifies the border's visual style when in the expanded state. 
		/// </summary>
        /// <remarks><p class="body">When the control is collapsed, the border's visual style is determined by the <see cref="HeaderBorderStyle"/> property.</p></remarks>
		/// <value>One of the <see cref="Infragistics.Win.Misc.GroupBoxBorderStyle"/> values. The default value is <see cref="Infragistics.Win.Misc.GroupBoxBorderStyle.Default"/>.</value>
        [LocalizedDescription("LD_UltraGroupBox_P_BorderStyle")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(GroupBoxBorderStyle.Default)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public GroupBoxBorderStyle BorderStyle
        {
            get
            {
                return this.contentAreaBorderStyle;
            }
            set
            {
                GroupBoxUtil.ValidateEnumValue(typeof(GroupBoxBorderStyle), value);

                if (this.contentAreaBorderStyle != value)
                {
                    // The cache is cleared before any refresh, because the refresh reads
                    // BorderStyleResolved.
                    this.contentAreaBorderStyle = value;
                    StyleUtils.DirtyCachedPropertyVals( this );

                    if (!this.isInitializing)
                    {
                        // A collapsed expandable box gets its size rebuilt. An expanded box, or
                        // any plain group box, only rebuilds its elements.
                        if (!this.IsExpanded)
                        {
                            this.RefreshControlSize();
                        }
                        else
                        {
                            this.ControlUIElement.DirtyChildElements(true);
                            this.ControlUIElement.VerifyChildElements(true);
                        }

                        this.PerformLayout();
                    }

                    NotifyPropChange(GroupBoxPropertyIds.BorderStyle);
                }
            }
        }

		/// <summary>
		/// Returns the <see cref="Infragistics.Win.Misc.GroupBoxBorderStyle"/> value that will be used to style the border.
		/// </summary>
		/// <remarks><p class="body">This property is helpful because it can be used to find out what kind of border is being painted without requiring the code to know how the control resolves this information when this property is clear and other properities have default values.</p></remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual GroupBoxBorderStyle BorderStyleResolved
		{
			// An explicit BorderStyle wins. Left at Default, it comes from the resolved view
			// style: Office2000 gives Rectangular3D, Office2003 and VisualStudio2005 give
			// RectangularSolid, and XP gives Rounded. Any other view style leaves it Default, and
			// BorderWidth then gives 0.
			get
			{
				GroupBoxBorderStyle retVal = this.BorderStyleUnresolved;

				if (retVal != GroupBoxBorderStyle.Default)
				{
					return retVal;
				}

				GroupBoxViewStyle viewStyle = this.ViewStyleResolved;
				switch (viewStyle)
				{
					case GroupBoxViewStyle.Office2000:
						retVal = GroupBoxBorderStyle.Rectangular3D;
						break;
					case GroupBoxViewStyle.Office2003:
					case GroupBoxViewStyle.VisualStudio2005:
						retVal = GroupBoxBorderStyle.RectangularSolid;
						break;
					case GroupBoxViewStyle.XP:
						retVal = GroupBoxBorderStyle.Rounded;
						break;
				}

				return retVal;
			}
		}

        #endregion // BorderStyle

        #region CaptionAlignment

        /// <summary>
        /// Specifies the caption's position within the caption area. 
        /// </summary>
		/// <value>One of the <see cref="Infragistics.Win.Misc.GroupBoxCaptionAlignment"/> values. The default value is <see cref="Infragistics.Win.Misc.GroupBoxCaptionAlignment.Default"/>.</value>
        [LocalizedDescription("LD_UltraGroupBox_P_CaptionAlignment")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(GroupBoxCaptionAlignment.Default)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public GroupBoxCaptionAlignment CaptionAlignment
        {
			get
			{
				return this.captionAlignment;
			}
			set
			{
				GroupBoxUtil.ValidateEnumValue(typeof(GroupBoxCaptionAlignment), value);

				if ( this.captionAlignment != value )
				{
					this.captionAlignment = value;
					
					if( !this.isInitializing )
						this.ControlUIElement.DirtyChildElements(true);

					this.NotifyPropChange( GroupBoxPropertyIds.CaptionAlignment );
				}
			}
        }

        #endregion // CaptionAlignment

        #region ContentAreaAppearance

        /// <summary>
        /// Returns or sets the appearance of the expanded content area. 
        /// </summary>
        [LocalizedDescription("LD_UltraGroupBox_P_ContentAreaAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase ContentAreaAppearance
        {
            get
            {
                if (null == contentAreaAppearanceHolder)
                {
                    contentAreaAppearanceHolder = GroupBoxUtil.CreateAppearanceHolder(this.SubObjectPropChangeHandler);
                }

                return contentAreaAppearanceHolder.Appearance;
            }
            set
            {
                if (GroupBoxUtil.ShouldUseNewAppearance(contentAreaAppearanceHolder, value))
                {
                    if (null == contentAreaAppearanceHolder)
                    {
                        contentAreaAppearanceHolder = GroupBoxUtil.CreateAppearanceHolder(this.SubObjectPropChangeHandler);
                    }

                    contentAreaAppearanceHolder.Appearance = value;

                    NotifyPropChange(GroupBoxPropertyIds.ContentAreaAppearance);
                }
            }
        }

        /// <summary>
        /// Returns whether the GroupBox has a <see cref="ContentAreaAppearance"/> object.
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasContentAreaAppearance
        {
            get
            {
                return null != this.contentAreaAppearanceHolder
						  && this.contentAreaAppearanceHolder.HasAppearance;
            }
        }

		/// <summary>
		/// Determines whether the ContentAreaAppearance property should be persisted.
		/// </summary>
		/// <returns>True if the object should be persisted.</returns>
		protected bool ShouldSerializeContentAreaAppearance()
        {
            return this.HasContentAreaAppearance && this.contentAreaAppearanceHolder.ShouldSerialize();
        }


        /// <summary>
        /// Resets the <see cref="ContentAreaAppearance"/> property to its default state.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetContentAreaAppearance()
        {
            if (this.HasContentAreaAppearance)
            {
                this.contentAreaAppearanceHolder.Reset();

				if (null != this.UIElement)
					this.UIElement.DirtyChildElements(true);

                this.RefreshPanel();

                NotifyPropChange(GroupBoxPropertyIds.ContentAreaAppearance);
            }
        }

        #endregion // ContentAreaAppearance

        #region ContentPadding

        /// <summary>
        /// Specifies the margin to apply to the content inside the border.
        /// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraGroupBox_P_ContentPadding")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Infragistics.Win.Misc.Margins ContentPadding
        {
            // The padding is created with all margins zero the first time it is read, and the
            // change handler is hooked to it so that later edits reach OnSubObjectPropChanged.
            get
            {
                if (null == contentPadding)
                {
                    contentPadding = CreateDefaultContentPadding();
                    contentPadding.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                return contentPadding;
            }
        }

		/// <summary>
		/// Determines whether the ContentPadding property should be persisted.
		/// </summary>
		/// <returns>True if the object should be persisted.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeContentPadding()
        {
            // Reading ContentPadding creates the padding if needed, so this check can allocate it.
            return this.ContentPadding.ShouldSerialize();
        }

        /// <summary>
        /// Resets the <see cref="ContentPadding"/> property to its default state.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual void ResetContentPadding()
        {
            if (null != this.ContentPadding)
            {
				this.ContentPadding.Reset();

				if (null != this.UIElement)
					this.UIElement.DirtyChildElements(true);
            }
        }

        #endregion // ContentPadding

        #region DisplayRectangle

        /// <summary>
        /// Gets a System.Drawing.Rectangle that represents the display area of the group box.
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Rectangle DisplayRectangle
        {
            get
            {
				// Before the UI element exists there are no borders or header to measure, so the
				// whole client area is returned.
				if (null == this.UIElement)
					return this.ClientRectangle;

				// Verifying first makes sure the rectangles of the content area and the header
				// reflect the current properties before they are read.
				this.UIElement.VerifyChildElements();

				// Starts from the content area's background rectangle and removes the borders that
				// the resolved style draws, then the header unless it sits outside the border,
				// then ContentPadding. For example, Rectangular3D gives BorderWidth 2 on all four
				// sides. The bottom becomes 3 below and goes back to 2 in the 3D step further
				// down.
				Rectangle displayRectangle = this.UIElement.ContentArea.BackgroundElem.Rect;

				bool headerIsOnTop = 
					this.HeaderIsOnTop ;
				
				bool headerIsOnBottom = 
					this.HeaderIsOnBottom ;
				
				bool headerIsOnLeft = 
					this.HeaderIsOnLeft;

				// Every position that is not top, bottom or left counts as right here. That
				// includes an unresolved Default position.
				bool headerIsOnRight = !headerIsOnTop       && 
										!headerIsOnBottom	&& 
										!headerIsOnLeft;
				bool headerIsOnBorder = this.HeaderIsOnBorder;
				bool headerIsOutsideBorder = this.HeaderIsOutsideBorder;
				bool headerIsHorizontal  = 
					this.HeaderIsHorizontal;

				int borderWidth = this.BorderWidth;
				
				int left = 0;

				int top = 0;

				int right =	0;

				int bottom = 0;

				// Header-only styles take space only on the side that holds the header. Parallel
				// styles take it on the two sides along the header, and rectangular or rounded
				// styles take it on all four sides.
				if ( this.BordersAreHeaderOnly )
				{
					if ( headerIsOnTop )
					{
						top = borderWidth;
					}
					else if ( headerIsOnRight )
					{
						right = borderWidth;
					}
					else if ( headerIsOnBottom )
					{
						bottom = borderWidth;
					}
					else
					{
						left = borderWidth;
					}
				}
				else if ( this.BordersAreParallel )
				{
					if ( headerIsHorizontal )
					{
						top = borderWidth;
						bottom = borderWidth;
					}
					else
					{
						left = borderWidth;
						right = borderWidth;
					}
				}
				else if (BordersAreRectangular || BorderStyleResolved == GroupBoxBorderStyle.Rounded)
				{
					top = borderWidth;
					bottom = borderWidth;

					// Rectangular3D takes one extra pixel at the bottom. The 3D adjustment below
					// then takes it away again, so the net bottom margin equals BorderWidth.
					if ( BorderStyleResolved == GroupBoxBorderStyle.Rectangular3D )
					{
						bottom++;
					}

					left = borderWidth;
					right = borderWidth;
				}

				Margins borderMargins = new Margins (left, top, right, bottom, false);

				// For the 3D styles the bottom margin is one pixel smaller, but never below zero.
				// For example, Header3D with the header at the bottom gives 2 - 1 = 1.
				if ( BorderStyleResolved == GroupBoxBorderStyle.Header3D
					|| BorderStyleResolved == GroupBoxBorderStyle.Parallel3D
					|| BorderStyleResolved == GroupBoxBorderStyle.Rectangular3D )
				{
					if ( 0 < borderMargins.Bottom )
						borderMargins.Bottom -= 1;
				}

				// Inset and Raised drop the computed margins and keep only one pixel on the right.
				// The other three sides are 0.
				if ( BorderStyleResolved == GroupBoxBorderStyle.RectangularInset
					|| BorderStyleResolved == GroupBoxBorderStyle.RectangularRaised )
				{
					borderMargins = new Margins (0, 0, 1, 0, false);
				}

				displayRectangle = borderMargins.AdjustRect (displayRectangle, false);

				// A header outside the border is already outside the background rectangle, so only
				// a header on or inside the border is cut out here.
				if ( !headerIsOutsideBorder )
				{
					Point displayLocation = displayRectangle.Location;
					Size displaySize = displayRectangle.Size;

					Rectangle headerRectangle = this.UIElement.Header.Rect;
					
					// Adjusted for caption.
					//
					if ( headerIsHorizontal )
					{
						if ( headerIsOnTop )
						{
							// For example, if the display top is 2, the height 100 and the header
							// bottom 20, the result has Y = 20 and height 82. The header's own
							// bottom edge is used directly as the new top.
							displayLocation.Y = headerRectangle.Bottom;
							displaySize.Height -= headerRectangle.Bottom  -  displayRectangle.Top;
						}
						else
						{
							// A header at the bottom keeps the top. It only shortens the height by
							// the overlap, for example bottom 102 - header top 85 = 17.
							displaySize.Height -= displayRectangle.Bottom  -  headerRectangle.Top;
						}
					}
					else if ( headerIsOnLeft )
					{	
						displayLocation.X = headerRectangle.Right;
						displaySize.Width -= headerRectangle.Right  -  displayRectangle.Left;
					}
					else
					{
						displaySize.Width -= displayRectangle.Right  -  headerRectangle.Left;
					}

					displayRectangle = new Rectangle (displayLocation, displaySize);
				}

				displayRectangle = this.ContentPadding.AdjustRect (displayRectangle, false);
                
                return displayRectangle;
            }
        }
        #endregion // DisplayRectangle

        #region FlatMode

        /// <summary>
        /// Determines whether the element appears as regular three-dimensional control or as a flat control.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public bool FlatMode 
		{ 	
			get 
			{ 
                return base.FlatMode; 
			} 	
			set 
			{ 
                base.FlatMode = value; 
			} 
		}

		#endregion // FlatMode

		#region UseFlatMode
		/// <summary>
		/// Controls whether the element appears as regular three-dimensional control or as a flat control.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public DefaultableBoolean UseFlatMode 
		{ 
			get
			{
				return base.UseFlatMode; 
			}
			set
			{
				base.UseFlatMode = value; 
			}
		}
		#endregion //UseFlatMode

        #region HeaderAppearance

        /// <summary>
        /// Returns or sets the appearance of the element while it is in header area. 
        /// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_UltraGroupBox_P_HeaderAppearance")]
		public AppearanceBase HeaderAppearance
        {
            get
            {
                if (null == headerAppearanceHolder)
                {
                    headerAppearanceHolder = GroupBoxUtil.CreateAppearanceHolder(this.SubObjectPropChangeHandler);
                }

                return headerAppearanceHolder.Appearance;
            }
            set
            {
                if (GroupBoxUtil.ShouldUseNewAppearance(headerAppearanceHolder, value))
                {
                    if (null == headerAppearanceHolder)
                    {
                        headerAppearanceHolder = GroupBoxUtil.CreateAppearanceHolder(this.SubObjectPropChangeHandler);
                    }

                    headerAppearanceHolder.Appearance = value;

                    NotifyPropChange(GroupBoxPropertyIds.HeaderAppearance);
                }
            }
        }

        /// <summary>
        /// Returns whether the GroupBox has a <see cref="HeaderAppearance"/> object.
        /// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasHeaderAppearance
        {
            get
            {
                return null != this.headerAppearanceHolder 
						  && this.headerAppearanceHolder.HasAppearance;
            }
        }

		/// <summary>
        /// Determines whether the <see cref="HeaderAppearance"/> property should be persisted.
        /// </summary>
		/// <returns>True if the object should be persisted.</returns>
		protected bool ShouldSerializeHeaderAppearance()
        {
            return this.HasHeaderAppearance && this.headerAppearanceHolder.ShouldSerialize();
        }

        /// <summary>
        /// Resets the <see cref="HeaderAppearance"/> property to its default state.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHeaderAppearance()
        {
            if (this.HasHeaderAppearance)
            {
                this.headerAppearanceHolder.Reset();

				if (null != this.UIElement)
					this.UIElement.DirtyChildElements(true);

                NotifyPropChange(GroupBoxPropertyIds.HeaderAppearance);
            }
        }

        #endregion // HeaderAppearance

        #region HeaderBorderStyle

        /// <summary>
        /// Specifies the border's visual style when in the collapsed state. 
        /// </summary>
		/// <value>One of the <see cref="Infragistics.Win.UIElementBorderStyle"/> values. The default value is <see cref="Infragistics.Win.UIElementBorderStyle.Default"/>.</value>
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(UIElementBorderStyle.Default)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [LocalizedDescription("LD_UltraGroupBox_P_HeaderBorderStyle")]
        public UIElementBorderStyle HeaderBorderStyle
        {
			get
			{
				return this.headerBorderStyle;
			}
			set
			{
				GroupBoxUtil.ValidateEnumValue(typeof(UIElementBorderStyle), value);

				if ( this.headerBorderStyle != value )
				{
					this.headerBorderStyle = value;
					
					if( !this.isInitializing )
						this.ControlUIElement.DirtyChildElements(true);

					this.NotifyPropChange( GroupBoxPropertyIds.HeaderBorderStyle );
				}
			}
        }

		/// <summary>
		/// Returns the <see cref="Infragistics.Win.UIElementBorderStyle"/> value that will be used to style the border.
		/// </summary>
		/// <remarks><p class="body">This property is helpful because it can be used to find out what kind of border is being painted without requiring the code to know how the control resolves this information when this property is clear and other properities have default values.</p></remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public UIElementBorderStyle HeaderBorderStyleResolved
		{
			// For the VisualStudio2005 and Office2003 view styles the explicit HeaderBorderStyle
			// is not consulted. The result is None only when the text is exactly empty and there
			// is no image, otherwise Solid. A null Text gives Solid.
			get
			{
				UIElementBorderStyle retVal = this.HeaderBorderStyleUnresolved;

				GroupBoxViewStyle viewStyle = this.ViewStyleResolved;
				if ( viewStyle == GroupBoxViewStyle.VisualStudio2005 || viewStyle == GroupBoxViewStyle.Office2003 )
				{
					AppearanceData appData = new AppearanceData( );

                    // Without a caption and without an image the header gets no border.
                    //
                    if (this.Text != null && this.Text == string.Empty
                        && this.UIElement.DetermineImageSize( this, ref appData ) == Size.Empty)
						return UIElementBorderStyle.None;
					else
						return UIElementBorderStyle.Solid;
				}

				// For other view styles an explicit value wins. Left at Default, it becomes None
				// for Office2000 and XP and stays Default for any other view style.
				if ( retVal != UIElementBorderStyle.Default )
				{
					return retVal;
				}

				switch ( this.ViewStyleResolved )
				{
					case GroupBoxViewStyle.Office2000:
					case GroupBoxViewStyle.XP:
						retVal = UIElementBorderStyle.None;
						break;
				}

				return retVal;
			}
        }

        #endregion // HeaderBorderStyle

		#region HeaderPosition

		/// <summary>
		/// Specifies where the header (the caption) will be displayed.
		/// </summary>
		/// <value>One of the <see cref="Infragistics.Win.Misc.GroupBoxHeaderPosition"/> values. The default value is <see cref="Infragistics.Win.Misc.GroupBoxHeaderPosition.Default"/>.</value>
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(GroupBoxHeaderPosition.Default)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[LocalizedDescription("LD_UltraGroupBox_P_HeaderPosition")]
		public GroupBoxHeaderPosition HeaderPosition
        {
			get
			{
				return this.headerPosition;
			}
			set
			{
				GroupBoxUtil.ValidateEnumValue(typeof(GroupBoxHeaderPosition), value);

				if ( this.headerPosition != value )
				{
					// The cache is cleared before refreshing, because the resolved position is
					// cached and read during the refresh.
					this.headerPosition = value;
					StyleUtils.DirtyCachedPropertyVals( this );
					
					if( !this.isInitializing )
					{
						if ( !this.IsExpanded )
							this.RefreshControlSize();
						else
						{
							this.ControlUIElement.DirtyChildElements(true);
							this.ControlUIElement.VerifyChildElements(true);
						}
					}
										
					this.NotifyPropChange( GroupBoxPropertyIds.HeaderPosition );

					// Layout runs after the notification, so handlers already see the new position
					// when the children are arranged again.
					if (this.isInitializing == false)
					{
						this.PerformLayout();
					}
				}
			}
        }

		/// <summary>
		/// Returns the <see cref="Infragistics.Win.Misc.GroupBoxHeaderPosition"/> where the header will be placed within the border.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual GroupBoxHeaderPosition HeaderPositionResolved
		{
			// An explicit position wins. Left at Default, all four known view styles give
			// TopOnBorder; any other view style leaves it Default. The header tests then treat it
			// as neither top nor bottom, so it counts as vertical and on the right.
			get
			{
				GroupBoxHeaderPosition retVal = this.HeaderPositionUnresolved;

				if (retVal != GroupBoxHeaderPosition.Default)
				{
					return retVal;
				}

				switch (this.ViewStyleResolved)
				{
					case GroupBoxViewStyle.Office2000:
					case GroupBoxViewStyle.Office2003:
					case GroupBoxViewStyle.VisualStudio2005:
					case GroupBoxViewStyle.XP:
						retVal = GroupBoxHeaderPosition.TopOnBorder;
						break;
				}

				return retVal;
			}
		}
		#endregion // HeaderPosition

		#region SupportThemes

        /// <summary>
        /// Returns or sets a value that determines whether the element appreances are affected by the Operating System Themes. 
		/// Note that for the UltraGroupBox control SupportThemes is always false.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool SupportThemes
		{
			// Always false, and the setter ignores any value.
			get
			{
                return false;
			}
			set
			{
			}
		}
		#endregion SupportThemes

        #region TabStop

        /// <summary>
        /// Gets or sets a value indicating whether the user can give the focus to this control using the Tab key.
        /// </summary>
        [Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(false)]
        public bool TabStop
        {
            get
            {
                return base.TabStop;
            }
            set
            {
                base.TabStop = value;
            }
        }

        #endregion // TabStop

        #region Text

        /// <summary>
        /// Gets or sets the caption or text associated with the control.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Setting the same text again does nothing. PerformLayout is called only for
                // UltraExpandableGroupBox, whose size can depend on the caption.
                if (value != this.Text)
                {
                    // Set the text before doing anything else so that the elements are
                    // verified with the new text.
                    // 
                    base.Text = value;

                    if (!this.isInitializing && null != this.UIElement)
                    {
						this.UIElement.DirtyChildElements(true);
                        this.UIElement.VerifyChildElements(true);

                        if (this is UltraExpandableGroupBox)
                            this.PerformLayout();
                    }

                    NotifyPropChange(GroupBoxPropertyIds.Text);
                }
            }
        }
		#endregion //Text

		#region UIElement
		
		/// <summary>
		/// Returns the main UI element that provides the functionality of the control. The UIElement provides the actual rendering of the UltraGroupBox.
		/// </summary>
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public UltraGroupBoxUIElement UIElement
		{
			get 
			{ 
				// This class's own ControlUIElement always returns an UltraGroupBoxUIElement.
				return this.ControlUIElement as UltraGroupBoxUIElement; 
			}
		}

		#endregion //UIElement

		#region UseMnemonic

		/// <summary>
		/// Determines if the ampersand (&amp;;) should be processed as a mnemonic.
		/// </summary>
		[LocalizedDescription("LD_UltraGroupBox_P_UseMnemonic")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		public bool UseMnemonic
		{
			get
			{
				return this.useMnemonic;
			}
			set
			{
				if ( this.useMnemonic != value )
				{
					this.useMnemonic = value;

					if( !this.isInitializing )
					{
						this.ControlUIElement.DirtyChildElements(true);
					}

					this.NotifyPropChange( GroupBoxPropertyIds.UseMnemonic );
				}
			}
		}
		#endregion //UseMnemonic

		#region UseOsThemes

        /// <summary>
        /// Returns or sets a value that determines whether the element makes use the operating system's visual themes. 
		/// Note that for the UltraGroupBox control UseOsThemes always returns Default.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DefaultableBoolean UseOsThemes
		{
			// Always Default, and the setter ignores any value.
			get
			{
				return DefaultableBoolean.Default;
			}
			set
			{
			}
		}

		#endregion // UseOsThemes

		#region VerticalTextOrinetation

		/// <summary>
		/// Specifies the direction that the text will be read when the header (the caption) is vertical.
		/// </summary>
		/// <value>One of the <see cref="Infragistics.Win.Misc.GroupBoxVerticalTextOrientation"/> values. The default value is <see cref="Infragistics.Win.Misc.GroupBoxVerticalTextOrientation.Default"/>.</value>
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(GroupBoxVerticalTextOrientation.Default)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[LocalizedDescription("LD_UltraGroupBox_P_VerticalTextOrientation")]
		public GroupBoxVerticalTextOrientation VerticalTextOrientation
		{
			get
			{
				return this.verticalTextOrientation;
			}
			set
			{
				GroupBoxUtil.ValidateEnumValue(typeof(GroupBoxVerticalTextOrientation), value);

				if ( this.verticalTextOrientation != value )
				{
					this.verticalTextOrientation = value;
					
					if( !this.isInitializing )
						this.ControlUIElement.DirtyChildElements(true);
					
					this.NotifyPropChange( GroupBoxPropertyIds.VerticalTextOrientation );
				}
			}
		}
		#endregion // VerticalTextOrinetation

		#region ViewStyle

		/// <summary>
		/// Returns or sets a value determines the overall visual style of the control.
		/// </summary>
		/// <value>One of the <see cref="Infragistics.Win.Misc.GroupBoxViewStyle"/> values. The default value is <see cref="Infragistics.Win.Misc.GroupBoxViewStyle.Default"/>.</value>
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(GroupBoxViewStyle.Default)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[LocalizedDescription("LD_UltraGroupBox_P_ViewStyle")]
		public virtual GroupBoxViewStyle ViewStyle
		{
			get
			{
				return this.viewStyle;
			}
			set
			{
				GroupBoxUtil.ValidateEnumValue (typeof(GroupBoxViewStyle), value);

				if ( this.viewStyle != value )
				{
					this.viewStyle = value;
					StyleUtils.DirtyCachedPropertyVals( this );
					
					if( !this.isInitializing )
					{
						// An expandable box is resized through RefreshControlSize instead of the
						// dirty, verify and layout steps below.
						if ( this is UltraExpandableGroupBox )
						{
							this.RefreshControlSize();
						}
						else
						{
							this.ControlUIElement.DirtyChildElements(true);

							// The child elements have to be verified here because the layout
							// may still be suspended while child controls are being reparented.
							this.ControlUIElement.VerifyChildElements(true);

							// Makes the OnLayout method get called so that the control is resized.
							this.PerformLayout();
						}
					}
					
					this.NotifyPropChange( GroupBoxPropertyIds.ViewStyle );
				}
			}
		}
		#endregion //ViewStyle

		#region WrapText

		/// <summary>
		/// Determines if the caption can wrap onto more than one line.
		/// </summary>
		[LocalizedDescription("LD_UltraGroupBox_P_WrapText")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		public bool WrapText
		{
			get
			{
				return this.wrapText;
			}
			set
			{
				if ( this.wrapText != value )
				{
					this.wrapText = value;

					if( !this.isInitializing )
					{
						this.ControlUIElement.DirtyChildElements(true);
					}

					this.NotifyPropChange( GroupBoxPropertyIds.WrapText );
				}
			}
		}
		#endregion //WrapText

        #region ViewStyleResolved

        /// <summary>
		/// Returns the <see cref="GroupBoxViewStyle"/> setting that will be used to style groupbox
		/// </summary>
		/// <remarks><p class="body">This property is helpful because it can be used to find out what appearance will be used without requiring the code to know how the control resolves this information when this property is clear and other properities have default values.</p></remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public GroupBoxViewStyle ViewStyleResolved
        {
			// The value is cached per control. Setters that affect it call
			// StyleUtils.DirtyCachedPropertyVals before anything reads it again, otherwise a stale
			// style would be used.
			get
			{
				// This method will do caching and change notification hookup.
				object styleAsObject;
				if ( !StyleUtils.GetCachedPropertyVal( this, StyleUtils.CachedProperty.GroupBoxViewStyle,  out styleAsObject ) )
				{
					styleAsObject = StyleUtils.CachePropertyValue( this, 
						StyleUtils.CachedProperty.GroupBoxViewStyle,
						StyleUtils.GetGroupBoxViewStyle( this, StyleUtils.CachedProperty.GroupBoxViewStyle ),
						this.ViewStyle,
						GroupBoxViewStyle.Default,
						GroupBoxViewStyle.XP );
				}

				return (GroupBoxViewStyle)styleAsObject;
            }
        }

        #endregion // ViewStyleResolved

        #region CaptionAlignmentResolved

        /// <summary>
        /// Returns the GroupBoxCaptionAlignment setting that will be used
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public GroupBoxCaptionAlignment CaptionAlignmentResolved
        {
            get
            {
                // This method will do caching and change notification hookup.
                object retVal;
                if ( !StyleUtils.GetCachedPropertyVal( this, StyleUtils.CachedProperty.GroupBoxCaptionAlignment,  out retVal ) )
                {
                    retVal = StyleUtils.CachePropertyValue( this, 
                                StyleUtils.CachedProperty.GroupBoxCaptionAlignment,
                                this.CaptionAlignment,
                                GroupBoxCaptionAlignment.Default,
                                GroupBoxCaptionAlignment.Near );
                }

                return (GroupBoxCaptionAlignment)retVal;
            }
        }

        #endregion // CaptionAlignmentResolved

        #region BackColor

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                // BackColor is hidden from serialization. BackColorInternal keeps the explicit
                // value and is what gets persisted. The value that ends up in base.BackColor is
                // the resolved one from SyncBackColor.
                base.BackColor = value;
                this.BackColorInternal = value;
            }
        }

        #endregion // BackColor

        #region BackColorInternal

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(typeof(Color), "")]
        [Browsable(false)]
        public Color BackColorInternal
        {
            get
            {
                return this.backColorInternal;
            }
            set
            {
                // Setting the same color again does nothing. A new color, including Color.Empty,
                // is resolved again through SyncBackColor.
                if (value != this.backColorInternal)
                {
                    this.backColorInternal = value;
                    this.SyncBackColor();
                }
            }
        }

        #endregion // BackColorInternal

        #region Dispose

        /// <summary>
        /// Unhooks the change handler from every holder and the padding, so that they no longer
        /// call back into this control. The UI element and the license are disposed and the fields
        /// set to null.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
            if ( disposing )
			{
                if (null != this.appearanceHolder)
                {
                    appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    appearanceHolder = null;
                }

                if (null != this.contentAreaAppearanceHolder)
                {
                    contentAreaAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    contentAreaAppearanceHolder = null;
                }

                // A padding that is already disposed is left as it is and keeps its field.
                if (null != this.contentPadding && !this.contentPadding.Disposed)
                {
                    contentPadding.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    contentPadding = null;
                }
                
                if (null != this.controlElement && !this.controlElement.Disposed)
                {
                    this.controlElement.Dispose();
                    this.controlElement = null;
                }

                if (null != this.headerAppearanceHolder)
                {
                    headerAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    headerAppearanceHolder = null;
                }

                if ( null != this.license )
				{
					this.license.Dispose();
					this.license = null;
				}
			}

			base.Dispose( disposing );
		}
        #endregion Dispose

        #region OnEnabledChanged

		/// <summary>
		/// Called when the <see cref="System.Windows.Forms.Control.Enabled"/> property changes
		/// </summary>
		/// <param name="e">Event arguments</param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // The control is skipped if disposed or not yet created, because there is no painted
            // element to refresh.
            if (this.IsDisposed == false)
            {
                if (this.Created)
                {
					if (null != this.UIElement)
					{
						this.UIElement.DirtyChildElements(true);
						this.UIElement.VerifyChildElements(true);
					}
                }
            }


        }

		#endregion //OnEnabledChanged
		
		#region OnFontChanged

		/// <summary>
		/// Called when the <see cref="System.Windows.Forms.Control.Font"/> property changes.
		/// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnFontChanged(System.EventArgs e)
		{
			if ( null != this.UIElement )
				this.ControlUIElement.DirtyChildElements(false);

			// Call PerformLayout because OnLayout doesn't always get called until
			// the UIElement.Rect is verified (as in a person typing in the designer).
			this.PerformLayout();

			// Base class FontChanged should be called at the end of the method.
			base.OnFontChanged( e );
		}
		#endregion // OnFontChanged

		#region OnLayout

		/// <summary>
		/// Raises the Layout event.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			// Child elements are dirtied with true only at design time.
			if ( null != this.UIElement )
				this.ControlUIElement.DirtyChildElements(this.IsDesignMode);

			base.OnLayout(levent);
		}
		#endregion // OnLayout

        #region OnSubObjectPropChanged
        /// <summary>
        /// While initializing, UI refreshes are skipped, but the back color is still synced and the
        /// change is still forwarded, so the owners' notifications are not lost.
        /// </summary>
        protected virtual void OnSubObjectPropChanged(PropChangeInfo propChangeInfo)
        {
            if (!this.IsInitializing)
            {
                this.UIElement.DirtyChildElements(true);

                // Resize the control when the content padding changes.
                if ( propChangeInfo.Source == this.ContentPadding )
                {
                    // Reset the cache of the caption padding and border widths which are needed for the content area's display rect.
                    StyleUtils.DirtyCachedPropertyVals( this );

                    this.PerformLayout();
                }

                if (propChangeInfo.Source is AppearanceBase)
                {
                    this.RefreshPanel();
                }
            }
            
            if (propChangeInfo.Source is AppearanceBase)
                SyncBackColor();

            NotifyPropChange(propChangeInfo.PropId, propChangeInfo.Trigger);
        }
        #endregion //OnSubObjectPropChanged

        #region OnPropertyChanged

		/// <summary>
		/// Called when a specific property has changed.
		/// </summary>
		/// <param name="e">Property changed event arguments.</param>
		/// <remarks><para class="body">This method is called to notify the control of a specific property change. The control does not default to refreshing itself when a property changes in the event that a developer sets a few properties and wants to refresh the control after all changes have been made. OnPropertyChanged allows the control to do additional processing once it knows that a specific property has changed.</para></remarks>
        protected override void OnPropertyChanged(Infragistics.Win.PropertyChangedEventArgs e)
        {
            // Clears the cached resolved values for the ids that feed resolved values or
            // display-rectangle sizes. An Appearance change only needs the back color synced
            // again.
            if ( e.ChangeInfo.PropId is GroupBoxPropertyIds )
            {
                GroupBoxPropertyIds propId = (GroupBoxPropertyIds)e.ChangeInfo.PropId;

                switch ( propId )
                {
                    case GroupBoxPropertyIds.ExpansionIndicatorCollapsed:
                    case GroupBoxPropertyIds.ExpansionIndicator:
                    case GroupBoxPropertyIds.ExpansionIndicatorExpanded:
                    case GroupBoxPropertyIds.ShowFocus:
                        // Reset the cache of the caption padding and border widths which are needed for the content area's display rect.
                        StyleUtils.DirtyCachedPropertyVals( this );
                        break;

                    case GroupBoxPropertyIds.ViewStyle:
                    case GroupBoxPropertyIds.BorderStyle:
                    case GroupBoxPropertyIds.CaptionAlignment:
                    case GroupBoxPropertyIds.HotTracking:
                    case GroupBoxPropertyIds.HeaderBorderStyle:
                    case GroupBoxPropertyIds.HeaderPosition:
                    case GroupBoxPropertyIds.VerticalTextOrientation:
                        StyleUtils.DirtyCachedPropertyVals( this );
                        break;
                    
                    case GroupBoxPropertyIds.Appearance:
                        this.SyncBackColor();
                        break;
                    default:
                        break;
                }
            }

            base.OnPropertyChanged (e);
            return;
        }
        #endregion //OnPropertyChanged

        #region ProcessMnemonic

		/// <summary>
		/// Processes a mnemonic character.
		/// </summary>
		/// <param name="charCode">The character to process.</param>
        protected override bool ProcessMnemonic(char charCode)
        {
			// When mnemonics are off or the control is disabled or hidden, the key is left for
			// other controls.
			if (!this.UseMnemonic || !this.Enabled || !this.Visible)
			{
				return false;
			}
			if (System.Windows.Forms.Control.IsMnemonic(charCode, this.Text))
			{
				System.Security.Permissions.UIPermission permit =
					new System.Security.Permissions.UIPermission( System.Security.Permissions.UIPermissionWindow.AllWindows );
				try
				{
					// SelectNextControl with this group box as the start and nested set to true
					// moves focus to the first child control that can take focus, without
					// wrapping.
					permit.Assert();
					this.SelectNextControl( this, true, false, true, false );
				}
				catch (System.Security.SecurityException)
				{
				}
				// The mnemonic is reported as handled even when the permission assert fails and
				// focus did not move.
				return true;
			}
			return false;
		}
		#endregion //ProcessMnemonic

        #region RefreshControlSize

        /// <summary>
        /// Refreshes the size of the control.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        protected void RefreshControlSize( )
        {
            if ( this.isInitializing )
                return;

			UltraExpandableGroupBox expandableGroupBox = this as UltraExpandableGroupBox;

			// Toggle the expanded state twice with the expansion events suppressed.
			//
			if (null != expandableGroupBox)
			{
				// Expansion handlers can read SuppressExpansionEvents and ignore the two toggles,
				// which are not user actions.
				this.suppressExpansionEvents = true;

				expandableGroupBox.Expanded = !expandableGroupBox.Expanded;
				expandableGroupBox.Expanded = !expandableGroupBox.Expanded;

				this.suppressExpansionEvents = false;
			}
        }

        #endregion RefreshControlSize

        #region RefreshPanel

        /// <summary>
        /// Repaints the expanded panel window.
        /// </summary>
        protected virtual void RefreshPanel( )
        {
        }

        #endregion RefreshPanel

        #region CreateComponentRole

        /// <summary>
        /// Creates an instance of the <see cref="StyleUtils.ComponentRole"/> object used to style this instance.
        /// </summary>
        /// <returns>The new component role.</returns>
        protected override ComponentRole CreateComponentRole()
        {
            // The role names this control's row in the style tables.
            return new MiscControlRole(this, StyleUtils.ComponentType.UltraGroupBox);
        }
        #endregion CreateComponentRole

        #region Protected/Internal Methods, Properties

        #region Internal Methods/Properties


        #region ControlUIElement

        /// <summary>
		/// Returns the control's main UIElement .
		/// </summary>
		protected override ControlUIElementBase ControlUIElement 
		{ 
			get 
			{ 
				// A missing or disposed element is created again on demand. Because of this,
				// setters that call ControlUIElement directly always get an element.
				if (  null == this.controlElement || this.controlElement.Disposed )
				{			
					this.controlElement = new UltraGroupBoxUIElement (this);
				}
			
				return this.controlElement; 
			}
		}
		#endregion //ControlUIElement

		#region DefaultSize

		/// <summary>
		/// Returns the default size of the control 
		/// </summary>
		protected override System.Drawing.Size DefaultSize
		{
			get
			{
				// The default size of the control is 200 by 110 pixels.
				return new System.Drawing.Size(200,110);
			}
		}	
		#endregion //DefaultSize

		#region HasExpansionIndicator

		/// <summary>
		/// Indicates whether the control will support the showing of an expansion indicator 
		/// provided the <see cref="Infragistics.Win.Misc.UltraGroupBoxExpansionIndicator" /> and related
		/// expansion indicator properties are not set to None.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected internal virtual bool HasExpansionIndicator { get { return false; } }
		#endregion //HasExpansionIndicator

		#region SubObjectPropChangeHandler
		/// <summary>
		/// Returns a ref to the SubObjectPropChangeEventHandler for this control.
		/// </summary>
		protected Infragistics.Shared.SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			// One delegate instance is created and kept. The same instance has to be used for +=
			// and -=, or Dispose could not unhook it.
			get
			{
				if ( null == this.subObjectPropChangeHandler )
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );

				return this.subObjectPropChangeHandler; 
			}
		}
		#endregion //SubObjectPropChangeHandler

        #region SuppressExpansionEvents

        /// <summary>
        /// Indicates whether expansion events are raised.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        protected bool SuppressExpansionEvents
        {
            // True only while RefreshControlSize toggles the expanded state.
            get
            {
                return this.suppressExpansionEvents;
            }
        }

        #endregion SuppressExpansionEvents

        #region OnAppStyleChanged

		
		/// <summary>
        /// Invoked when the UltraControlBase is associated with a <see cref="IUltraControlElement"/> and it's AppStyle property has changed.
		/// </summary>
		protected internal virtual void OnAppStyleChanged()
		{
            SyncBackColor();

			this.DirtyControl();
		}

		#endregion OnAppStyleChanged
		#region ResolveAppearance

		internal void ResolveAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// The appearance is resolved in this order: style before, the control's Appearance,
			// then style after. StyleUtils decides which of the three stages apply for this
			// control.
			ResolutionOrderInfo order = StyleUtils.GetResolutionOrder( this );

			UIRole role = StyleUtils.GetMainRole( this );

			if ( order.UseStyleBefore && role != null )
				role.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

			if ( this.HasAppearance && order.UseControlInfo )
				this.Appearance.MergeData( ref appearance, ref requestedProps );

			if ( order.UseStyleAfter && role != null )
				role.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );
		}

		/// <summary>
		/// Same order as ResolveAppearance, using the content-area role. The defaults for the
		/// resolved view style come last, so they only fill what is still unset.
		/// </summary>
		internal void ResolveContentAreaAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			ResolutionOrderInfo order;
			
			UIRole role = StyleUtils.GetRole( this, StyleUtils.Role.UltraGroupBoxContentArea, out order );

			if ( order.UseStyleBefore && role != null )
				role.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

			if ( this.HasContentAreaAppearance && order.UseControlInfo )
				this.ContentAreaAppearance.MergeData( ref appearance, ref requestedProps );

			if ( order.UseStyleAfter && role != null )
				role.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

			// An unresolved view style gets no defaults here.
			GroupBoxViewStyle viewStyle = this.ViewStyleResolved;
			switch (viewStyle)
			{
				case GroupBoxViewStyle.Office2003:
					this.ResolveOffice2003ContentAreaAppearance(ref appearance, ref requestedProps);
					break;
				case GroupBoxViewStyle.Office2000:
					this.ResolveOffice2000ContentAreaAppearance(ref appearance, ref requestedProps);
					break;
				case GroupBoxViewStyle.VisualStudio2005:
					this.ResolveVisualStudio2005ContentAreaAppearance(ref appearance, ref requestedProps);
					break;
				case GroupBoxViewStyle.XP:
					this.ResolveXPContentAreaAppearance(ref appearance, ref requestedProps);
					break;
			}
		}

		/// <summary>
		/// The header appearance is resolved in this order: style before, HeaderAppearance, style
		/// after, view-style defaults, transparent back color, and finally alignments. Each stage
		/// sets only what is still requested and not yet set, so earlier stages win.
		/// </summary>
		internal virtual void ResolveHeaderAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			ResolutionOrderInfo order;
			
			UIRole role = StyleUtils.GetRole( this, StyleUtils.GetSpecificRole( this, StyleUtils.Role.UltraGroupBoxHeader ), out order );

			if ( order.UseStyleBefore && role != null )
				role.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

			if ( this.HasHeaderAppearance && order.UseControlInfo )
				this.HeaderAppearance.MergeData( ref appearance, ref requestedProps );

			if ( order.UseStyleAfter && role != null )
				role.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

			switch ( this.ViewStyleResolved )
			{
				case GroupBoxViewStyle.Office2003:
					this.ResolveOffice2003HeaderAppearance( ref appearance, ref requestedProps );
					break;
				case GroupBoxViewStyle.Office2000:
					this.ResolveOffice2000HeaderAppearance( ref appearance, ref requestedProps );
					break;
				case GroupBoxViewStyle.VisualStudio2005:
					this.ResolveVisualStudio2005HeaderAppearance( ref appearance, ref requestedProps );
					break;
				case GroupBoxViewStyle.XP:
					this.ResolveXPHeaderAppearance( ref appearance, ref requestedProps );
					break;
			}

			// Make the BackColor Transparent so that the border is still drawn
			// but the background won't be affected.
			//
			if(  (requestedProps & AppearancePropFlags.BackColor) != 0			&& 
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor )	)
			{
				appearance.BackColor = Color.Transparent;

				// Make sure we don't continue to check for this property when we
				// move on to the group box
				requestedProps = requestedProps & ~AppearancePropFlags.BackColor;
			}

            // Resolve the image and text alignments from the caption alignment
            // and the header placement.
            // 
            {
                if ( ( requestedProps & AppearancePropFlags.ImageHAlign ) != 0 &&
                    !appearance.HasPropertyBeenSet( AppearancePropFlags.ImageHAlign ) )
                {
                    // A vertical header always centers the image across its width. A horizontal
                    // header follows CaptionAlignmentResolved: Near gives Left, Center gives
                    // Center, and anything else gives Right.
                    appearance.ImageHAlign = this.HeaderIsHorizontal ? 
                        this.CaptionAlignmentResolved == GroupBoxCaptionAlignment.Near
                        ? HAlign.Left
                        : this.CaptionAlignmentResolved == GroupBoxCaptionAlignment.Center
                          ? HAlign.Center
                          : HAlign.Right
                        : HAlign.Center;
                                        
                    requestedProps = requestedProps & ~AppearancePropFlags.ImageHAlign;
                }

                if ( ( requestedProps & AppearancePropFlags.ImageVAlign ) != 0 &&
                    !appearance.HasPropertyBeenSet( AppearancePropFlags.ImageVAlign ) )
                {
                    appearance.ImageVAlign = this.HeaderImageVAlignResolved;
                    requestedProps = requestedProps & ~AppearancePropFlags.ImageVAlign;
                }

                if ((requestedProps & AppearancePropFlags.TextHAlign) != 0 &&
                    !appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign))
                {
                    // A horizontal header uses the caption alignment only when
                    // ShouldHonorHeaderTextHAlign allows it, otherwise it centers the text. A
                    // vertical header centers the text horizontally.
                    appearance.TextHAlign = this.HeaderIsHorizontal && ShouldHonorHeaderTextHAlign(ref appearance)
                        ? this.CaptionAlignmentResolved == GroupBoxCaptionAlignment.Near
                          ? HAlign.Left
                          : this.CaptionAlignmentResolved == GroupBoxCaptionAlignment.Center
                            ? HAlign.Center
                            : HAlign.Right
                        : HAlign.Center;

                    requestedProps = requestedProps & ~AppearancePropFlags.TextHAlign;
                }

                if ( ( requestedProps & AppearancePropFlags.TextVAlign ) != 0 &&
                    !appearance.HasPropertyBeenSet( AppearancePropFlags.TextVAlign ) )
                {
                    // Along a vertical header, Near maps to the end where reading starts. On the
                    // left, text runs bottom to top unless TopToBottom is set, so Near gives
                    // Bottom. On the right, text runs top to bottom unless BottomToTop is set, so
                    // Near gives Top. Far is the mirror of this, and a horizontal header gives
                    // Middle.
                    appearance.TextVAlign = this.HeaderIsVertical
                        ? this.CaptionAlignmentResolved == GroupBoxCaptionAlignment.Near
                          ? ( this.HeaderIsOnLeft
                              ? ( this.VerticalTextOrientationUnresolved == GroupBoxVerticalTextOrientation.TopToBottom
                                ? VAlign.Top
                                : VAlign.Bottom )
                              : ( this.VerticalTextOrientationUnresolved == GroupBoxVerticalTextOrientation.BottomToTop
                                ? VAlign.Bottom
                                : VAlign.Top ) )
                          : this.CaptionAlignmentResolved == GroupBoxCaptionAlignment.Center
                            ? VAlign.Middle
                            : ( this.HeaderIsOnLeft
                                ? ( this.VerticalTextOrientationUnresolved == GroupBoxVerticalTextOrientation.TopToBottom
                                  ? VAlign.Bottom
                                  : VAlign.Top )
                                : ( this.VerticalTextOrientationUnresolved == GroupBoxVerticalTextOrientation.BottomToTop
                                  ? VAlign.Top
                                  : VAlign.Bottom ) )
                        : VAlign.Middle;

                    requestedProps = requestedProps & ~AppearancePropFlags.TextVAlign;
                }
            }
        }
		
		/// <summary>
		/// Returns true when the text alignment from the caption should be used. A bold caption is
		/// only honored at 12 points or more. For example, bold 10pt text is centered whatever the
		/// CaptionAlignment is, while regular 10pt text is aligned.
		/// </summary>
		internal bool ShouldHonorHeaderTextHAlign( ref AppearanceData appData )
		{
			// Always honor text halign as Center if the header is vertical.
			//
			if ( this.HeaderIsVertical )
				return true;

			// If the text is bold and big then honor the text halign. Or if 
			// either one is not met then don't honor it.
			//
			bool isBold = appData.FontData.Bold == DefaultableBoolean.True || this.Font.Bold ;
			bool largeFont = appData.FontData.SizeInPoints >= 12 || this.Font.Size >= 12;
			if ( isBold )
				return largeFont;

			return true;
		}

		#endregion

        #region DirtyControl

        /// <summary>
        /// Marks the control dirty and resizes it and does layout.
        /// </summary>
        internal void DirtyControl( )
        {
            DirtyControl( true, true, true );
        }

        /// <summary>
        /// Marks the control dirty and resizes it and does layout.
        /// </summary>
        /// <param name="refreshPanel">Indicates whether to refresh the panel.</param>
        /// <param name="refreshControlSize">Indicates whether to refresh the control size.</param>
        /// <param name="performLayout">Indicates whether to perform layout.</param>
        internal void DirtyControl( bool refreshPanel, bool refreshControlSize, bool performLayout )
        {
            // Does nothing while initializing or when the element is disposed. The panel, size and
            // layout steps run only after the elements have been dirtied and verified.
            if ( !this.IsInitializing )
            {
                UIElement element = this.ControlUIElement;

                if ( null == element || element.Disposed )
                    return;

                element.DirtyChildElements( true );
                element.VerifyChildElements( true );

                if ( refreshPanel )
                    this.RefreshPanel( );

                if ( refreshControlSize )
                    this.RefreshControlSize( );

                if ( performLayout )
                    this.PerformLayout( );
            }
        }

        #endregion DirtyControl

		#region BordersAreHeaderOnly

        /// <summary>
        /// Returns true if the resolved BorderStyle is one of the styles where only the border around the header is drawn.
        /// </summary>
        internal bool BordersAreHeaderOnly
        {
			get
			{
				GroupBoxBorderStyle resolvedBorderStyle = this.BorderStyleResolved;
				return resolvedBorderStyle == GroupBoxBorderStyle.Header3D ||
					resolvedBorderStyle == GroupBoxBorderStyle.HeaderDoubleSolid ||
					resolvedBorderStyle == GroupBoxBorderStyle.HeaderSolid;
			}
        }

		#endregion //BordersAreHeaderOnly

		#region BordersAreParallel

        /// <summary>
        /// Returns true if the resolved BorderStyle is one of the styles where only borders parallel to the text are drawn.
        /// </summary>
        internal bool BordersAreParallel
        {
			get
			{
				GroupBoxBorderStyle resolvedBorderStyle = this.BorderStyleResolved;
				return resolvedBorderStyle == GroupBoxBorderStyle.Parallel3D ||
					resolvedBorderStyle == GroupBoxBorderStyle.ParallelDoubleSolid ||
					resolvedBorderStyle == GroupBoxBorderStyle.ParallelSolid;
			}
        }

		#endregion //BordersAreParallel

		#region BordersAreRectangular

        /// <summary>
        /// Returns true if the resolved BorderStyle style is an style where a border is drawn around the entire control.
        /// </summary>
        internal bool BordersAreRectangular
        {
			get
			{
				GroupBoxBorderStyle resolvedBorderStyle = this.BorderStyleResolved;
				return resolvedBorderStyle == GroupBoxBorderStyle.Rectangular3D ||
					resolvedBorderStyle == GroupBoxBorderStyle.RectangularDoubleSolid ||
					resolvedBorderStyle == GroupBoxBorderStyle.RectangularInset ||
					resolvedBorderStyle == GroupBoxBorderStyle.RectangularRaised ||
					resolvedBorderStyle == GroupBoxBorderStyle.RectangularSolid;
			}
        }

		#endregion //BordersAreRectangular

		#region BordersAreRoundedWhenExpanded

		internal bool BordersAreRoundedWhenExpanded
		{
			get
			{
				return GroupBoxBorderStyle.Rounded == this.BorderStyleResolved;
			}
		}

		#endregion BordersAreRoundedWhenExpanded

        #region BorderWidth

        /// <summary>
        /// Returns the border width
        /// </summary>
        internal int BorderWidth
        {
            // Width in pixels: Solid styles are 1, 3D, Inset, Raised and Rounded are 2, and
            // DoubleSolid styles are 3. None and an unresolved Default are 0.
            get
            {
                int retVal = 0;

                switch (this.BorderStyleResolved)
                {
					case GroupBoxBorderStyle.None:
						break;
					case GroupBoxBorderStyle.HeaderSolid:
						retVal = 1;
						break;
					case GroupBoxBorderStyle.Header3D:
						retVal = 2;
						break;
					case GroupBoxBorderStyle.HeaderDoubleSolid:
						retVal = 3;
						break;
					case GroupBoxBorderStyle.ParallelSolid:
						retVal = 1;
						break;
					case GroupBoxBorderStyle.Parallel3D:
						retVal = 2;
						break;
					case GroupBoxBorderStyle.ParallelDoubleSolid:
						retVal = 3;
						break;
					case GroupBoxBorderStyle.RectangularSolid:
						retVal = 1;
						break;
					case GroupBoxBorderStyle.Rectangular3D:
						retVal = 2;
						break;
					case GroupBoxBorderStyle.RectangularDoubleSolid:
						retVal = 3;
						break;
					case GroupBoxBorderStyle.RectangularInset:
					case GroupBoxBorderStyle.RectangularRaised:
						retVal = 2;
						break;
					case GroupBoxBorderStyle.Rounded:
						retVal = 2;
						break;
                }

                return retVal;
            }
        }

        internal int ExpansionIndicatorOffsetFromBorder
        {
            get
            {
                // A rounded border already leaves room at its corner, so the indicator is not
                // offset. Every other border offsets it by 2 pixels.
                if (this.BordersAreRoundedWhenExpanded)
                {
                    return 0;
                }

                return 2;
            }
        }

        #endregion BorderWidth

		#region ExpansionIndicatorOffsetFromCaption
		internal int ExpansionIndicatorOffsetFromCaption
		{
			get
			{
                return 2;
			}
		}

		#endregion //ExpansionIndicatorOffsetFromCaption

		#region ExpansionIndicatorSize
		/// <summary>
		/// Office2000 and XP give 17x17 and Office2003 gives 18x18. VisualStudio2005 and an
		/// unresolved view style fall through to 13x16.
		/// </summary>
		internal Size ExpansionIndicatorSize
		{
			get
			{
				switch ( ViewStyleResolved )
				{
					case GroupBoxViewStyle.Office2000:
					case GroupBoxViewStyle.XP:
						return new Size( 17, 17 );
					case GroupBoxViewStyle.Office2003:
						return new Size( 18, 18 );
				}

				return new Size( 13, 16 );
			}
		}
		#endregion //ExpansionIndicatorSize

		#region HasCaptionText

		/// <summary>
		/// Text made only of whitespace counts as no caption.
		/// </summary>
		internal bool HasCaptionText
		{
			get
			{
				if ( this.Text == null )
					return false;

				return this.Text.Trim().Length > 0;
			}
		}
		#endregion // HasCaptionText

        #region HeaderImageVAlignResolved

        /// <summary>
        /// A horizontal header centers the image vertically. A vertical header puts it at the end
        /// where the text starts: Bottom on the left unless the orientation is TopToBottom, Bottom
        /// on the right only for BottomToTop, and Top otherwise.
        /// </summary>
        internal VAlign HeaderImageVAlignResolved
        {
           get
           {
               // If the header position is horizontal then we'll 
               // center it vertically
               //
               if ( this.HeaderIsHorizontal )
                   return VAlign.Middle;

               // otherwise we'll position the image at the top.
               VAlign retVal = VAlign.Top;
                    
               if (this.HeaderIsOnLeft
                    && this.VerticalTextOrientationUnresolved != GroupBoxVerticalTextOrientation.TopToBottom)
               {
                   retVal = VAlign.Bottom;
               }

               if(this.HeaderIsOnRight  &&
                  this.VerticalTextOrientationUnresolved == GroupBoxVerticalTextOrientation.BottomToTop)
               {
                   retVal = VAlign.Bottom;
               }

               return retVal;
           }
        }

        #endregion  // HeaderImageVAlignResolved

		#region HeaderInsideBorderOffset
		/// <summary>
		/// Gives the gap in pixels between the header and an inside border. No border gives 0, and
		/// Rounded gives 3, but 0 for VisualStudio2005 and Office2003. Those two view styles with
		/// RectangularSolid give 1. Anything else gives 2, or 3 for a vertical header.
		/// </summary>
		internal int HeaderInsideBorderOffset
		{
			get
			{
				GroupBoxViewStyle viewStyle = this.ViewStyleResolved;
				bool vs05OrO03 = viewStyle == GroupBoxViewStyle.Office2003
					|| viewStyle == GroupBoxViewStyle.VisualStudio2005;

				// No border so no room needed.
				//
				if (GroupBoxBorderStyle.None == this.BorderStyleResolved)
				{
					return 0;
				}
				// Rounded border so room is needed.
				//
				else if (GroupBoxBorderStyle.Rounded == this.BorderStyleResolved)
				{
                    // For VS2005 & Office2003 the actual height of the header is
                    // fixed regardless of the rounded style so no room is needed.
                    //
                    if (vs05OrO03)
                        return 0;

					return 3;
				}
				// Office2003 or VS2005 with a RectangularSolid border
				// indents by an extra pixel.
				//
				else if (vs05OrO03
					&& GroupBoxBorderStyle.RectangularSolid == this.BorderStyleResolved)
				{
					return 1;
				}
				else
				{
					// If the header is vertical we need more room
					// to accomodate the text.
					//
					return this.HeaderIsVertical ? 3 : 2;
				}
			}
		}
		#endregion // HeaderInsideBorderOffset

		#region HeaderIsHorizontal

        /// <summary>
        /// Indicates whether the header is placed above or below the content.
        /// </summary>
		internal bool HeaderIsHorizontal
		{
			get
			{
				return this.HeaderIsOnBottom || this.HeaderIsOnTop;
			}
		}
		#endregion //HeaderIsHorizontal

		#region HeaderIsInsideBorder

		internal bool HeaderIsInsideBorder
		{
			get
			{
				GroupBoxHeaderPosition resolvedHeaderPosition = this.HeaderPositionResolved;

				return resolvedHeaderPosition == GroupBoxHeaderPosition.BottomInsideBorder ||
					resolvedHeaderPosition == GroupBoxHeaderPosition.LeftInsideBorder ||
					resolvedHeaderPosition == GroupBoxHeaderPosition.RightInsideBorder ||
					resolvedHeaderPosition == GroupBoxHeaderPosition.TopInsideBorder;
			}
		}

		#endregion // HeaderIsInsideBorder

		#region HeaderIsOnBorder

		internal bool HeaderIsOnBorder
		{
			get
			{
				GroupBoxHeaderPosition resolvedHeaderPosition = this.HeaderPositionResolved;

				return resolvedHeaderPosition == GroupBoxHeaderPosition.BottomOnBorder ||
					resolvedHeaderPosition == GroupBoxHeaderPosition.LeftOnBorder ||
					resolvedHeaderPosition == GroupBoxHeaderPosition.RightOnBorder ||
					resolvedHeaderPosition == GroupBoxHeaderPosition.TopOnBorder;
			}
		}

		#endregion // HeaderIsOnBorder

		#region HeaderIsOnBottom

		internal bool HeaderIsOnBottom
		{
			get
			{
				GroupBoxHeaderPosition resolvedHeaderPosition = this.HeaderPositionResolved;

				return resolvedHeaderPosition == GroupBoxHeaderPosition.BottomInsideBorder ||
					resolvedHeaderPosition == GroupBoxHeaderPosition.BottomOnBorder ||
					resolvedHeaderPosition == GroupBoxHeaderPosition.BottomOutsideBorder;
			}
		}

		#endregion // HeaderIsOnBottom

        #region HeaderIsOnLeft

        internal bool HeaderIsOnLeft
        {
            get
            {
                GroupBoxHeaderPosition resolvedHeaderPosition = this.HeaderPositionResolved;

                return resolvedHeaderPosition == GroupBoxHeaderPosition.LeftInsideBorder ||
                    resolvedHeaderPosition == GroupBoxHeaderPosition.LeftOnBorder ||
                    resolvedHeaderPosition == GroupBoxHeaderPosition.LeftOutsideBorder;
            }
        }

        #endregion // HeaderIsOnLeft

        #region HeaderIsOnRight

        internal bool HeaderIsOnRight
        {
            get
            {
                GroupBoxHeaderPosition resolvedHeaderPosition = this.HeaderPositionResolved;

                return resolvedHeaderPosition == GroupBoxHeaderPosition.RightInsideBorder ||
                    resolvedHeaderPosition == GroupBoxHeaderPosition.RightOnBorder ||
                    resolvedHeaderPosition == GroupBoxHeaderPosition.RightOutsideBorder;
            }
        }

        #endregion // HeaderIsOnRight

        #region HeaderIsOnTop

        internal bool HeaderIsOnTop
		{
			get
			{
				GroupBoxHeaderPosition resolvedHeaderPosition = this.HeaderPositionResolved;

				return resolvedHeaderPosition == GroupBoxHeaderPosition.TopInsideBorder ||
					resolvedHeaderPosition == GroupBoxHeaderPosition.TopOnBorder ||
					resolvedHeaderPosition == GroupBoxHeaderPosition.TopOutsideBorder;
			}
		}

		#endregion // HeaderIsOnTop

		#region HeaderIsOutsideBorder

		internal bool HeaderIsOutsideBorder
		{
			get
			{
				GroupBoxHeaderPosition resolvedHeaderPosition = this.HeaderPositionResolved;

				return resolvedHeaderPosition == GroupBoxHeaderPosition.BottomOutsideBorder ||
					resolvedHeaderPosition == GroupBoxHeaderPosition.LeftOutsideBorder ||
					resolvedHeaderPosition == GroupBoxHeaderPosition.RightOutsideBorder ||
					resolvedHeaderPosition == GroupBoxHeaderPosition.TopOutsideBorder;
			}
		}

		#endregion // HeaderIsOutsideBorder

        #region HeaderIsVertical

        /// <summary>
        /// Indicates whether the header is placed to the left or the right of the content.
        /// </summary>
        internal bool HeaderIsVertical
        {
            // Anything that is not on top or bottom counts as vertical, including an unresolved
            // Default position.
            get
            {
                return !this.HeaderIsHorizontal;
            }
        }

        #endregion // HeaderIsVertical

		#region HeaderOutsideBorderOffset
		internal int HeaderOutsideBorderOffset
		{
			get
			{
				// Allow a couple of pixels space as the header doesn't draw its own border.
				//
				return 2;
			}
		}
		#endregion // HeaderOutsideBorderOffset

		#region HeaderSpansEntireContentArea
		/// <summary>
		/// False only for a rounded border outside the VisualStudio2005 and Office2003 view styles.
		/// In that case the caption sits inside the rounding, with CaptionOffset spacing around it.
		/// </summary>
		internal bool HeaderSpansEntireContentArea
		{
			get
			{
				if( this.BordersAreRoundedWhenExpanded &&
					ViewStyleResolved != GroupBoxViewStyle.VisualStudio2005 &&
					ViewStyleResolved != GroupBoxViewStyle.Office2003 )
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		}
		#endregion // HeaderSpansEntireContentArea

		#region InsideHeaderCaptionPadding
		/// <summary>
		/// Rounded borders give 2. A spanning header in VisualStudio2005 or Office2003 gives 0, and
		/// so does a header inside the border. Every other case gives GroupBoxUtil.CaptionOffset.
		/// </summary>
		internal int InsideHeaderCaptionPadding
		{
			get
			{
				if( this.BordersAreRoundedWhenExpanded ) 
					return 2;

				if ( this.HeaderSpansEntireContentArea )
				{
                    GroupBoxViewStyle viewStyle = this.ViewStyleResolved;

                    if (viewStyle == GroupBoxViewStyle.VisualStudio2005
                        || viewStyle == GroupBoxViewStyle.Office2003)
					return 0;
				}

				if ( this.HeaderIsInsideBorder )
					return 0;

				return GroupBoxUtil.CaptionOffset;
			}
		}
		#endregion // InsideHeaderCaptionPadding

		#region IsExpanded

        /// <summary>
        /// Determines whether the control is currently showing the expanded appearance.
        /// </summary>
		internal bool IsExpanded
		{
			get
			{
				// A non-expandable group box is always treated as expanded.
				if ( !(this is UltraExpandableGroupBox ) )
					return true;

				return ( this as UltraExpandableGroupBox ).Expanded;
			}
		}
		#endregion //IsExpanded

        #region IsDesignMode

        /// <summary>
        /// Determines whether the control is currently in design mode.
        /// </summary>
        internal bool IsDesignMode
        {
            get
            {
                return this.DesignMode;
            }
        }

        #endregion IsDesignMode

        #region IsInitializing

        /// <summary>
        /// Identifies where the control is currently being initialized.
        /// </summary>
        internal bool IsInitializing
		{
			get
			{
				return this.isInitializing;
			}
			set
			{
				this.isInitializing = value;
			}
		}
		#endregion //IsInitializing

        #region OutsideHeaderSpacing
		internal int OutsideHeaderSpacing
		{
			get
			{
				// Gives CaptionOffset only when the header does not span the content area,
				// otherwise 0.
				if( false == this.HeaderSpansEntireContentArea )
					return GroupBoxUtil.CaptionOffset;
				else
					return 0;
			}
		}
		#endregion // OutsideHeaderSpacing
		#region ResolveOffice2003ContentAreaAppearance

		internal void ResolveOffice2003ContentAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
			{
				appearance.BackColor = Color.White;
				requestedProps = requestedProps & ~AppearancePropFlags.BackColor;
			}

			// Setting an empty BorderColor and clearing the flag means no later stage can fill the
			// border color.
			if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
			{
				appearance.BorderColor = Color.Empty;
				requestedProps = requestedProps & ~AppearancePropFlags.BorderColor;
			}

			if ( ( requestedProps & AppearancePropFlags.BorderColor3DBase ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor3DBase ) )
			{
				appearance.BorderColor3DBase = SystemColors.Control;
				requestedProps = requestedProps & ~AppearancePropFlags.BorderColor3DBase;
			}
		}

		/// <summary>
		/// Returns a new instance with all margins zero on every call, so each control owns its own
		/// padding.
		/// </summary>
		internal static Margins CreateDefaultContentPadding()
		{
			return new Margins(0, 0, 0, 0, false);
		}
		#endregion //ResolveOffice203ContentAreaAppearance

		#region ResolveOffice2000ContentAreaAppearance

		internal void ResolveOffice2000ContentAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
			{
				appearance.BorderColor = SystemColors.ControlDark;
				requestedProps = requestedProps & ~AppearancePropFlags.BorderColor;
			}

			if ( ( requestedProps & AppearancePropFlags.BorderColor3DBase ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor3DBase ) )
			{
				appearance.BorderColor3DBase = SystemColors.Control;
				requestedProps = requestedProps & ~AppearancePropFlags.BorderColor3DBase;
			}
		}
		#endregion //ResolveOffice2000ContentAreaAppearance

		#region ResolveVisualStudio2005ContentAreaAppearance

		internal void ResolveVisualStudio2005ContentAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			MicrosoftColorTable colorTable = VisualStudio2005ColorTable.Colors;

			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
			{
				appearance.BackColor = colorTable.ToolbarGradientDark;
				requestedProps = requestedProps & ~AppearancePropFlags.BackColor;
			}

			if ( ( requestedProps & AppearancePropFlags.BackColor2 ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor2 ) )
			{
				appearance.BackColor2 = colorTable.ToolbarGradientLight;
				requestedProps = requestedProps & ~AppearancePropFlags.BackColor2;
			}

			if ( ( requestedProps & AppearancePropFlags.BackGradientStyle ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BackGradientStyle ) )
			{
				appearance.BackGradientStyle = GradientStyle.ForwardDiagonal;
				requestedProps = requestedProps & ~AppearancePropFlags.BackGradientStyle;
			}

			if ( ( requestedProps & AppearancePropFlags.BorderColor3DBase ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor3DBase ) )
			{
				appearance.BorderColor3DBase = SystemColors.Control;
				requestedProps = requestedProps & ~AppearancePropFlags.BorderColor3DBase;
			}
		}
		#endregion //ResolveVisualStudio2005ContentAreaAppearance

		#region ResolveXPContentAreaAppearance

		internal void ResolveXPContentAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if( (requestedProps & AppearancePropFlags.BorderColor) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
			{
				// If the theme gives no color, ControlDark is used.
				Color color = XPThemes.Button.GroupBoxBorderColor;
				if ( color.IsEmpty )
					color = SystemColors.ControlDark;

				appearance.BorderColor = color;
				requestedProps = requestedProps & ~AppearancePropFlags.BorderColor;
			}

			if( (requestedProps & AppearancePropFlags.BorderColor3DBase) != 0  && 
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor3DBase ) )
			{
				appearance.BorderColor3DBase = SystemColors.Control;
				requestedProps = requestedProps & ~AppearancePropFlags.BorderColor3DBase;
			}
		}
		#endregion //ResolveXPContentAreaAppearance


		#region ResolveOffice2003HeaderAppearance
		private void ResolveOffice2003HeaderAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			MicrosoftColorTable colorTable = Office2003ColorTable.Colors;

			// For VS2005 and Office2003 the header is not transparent by default.
			//
			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
			{
				appearance.BackColor = colorTable.OutlookNavPaneLabelItemGradientLight;
				requestedProps = requestedProps & ~AppearancePropFlags.BackColor;
			}

			if( (requestedProps & AppearancePropFlags.BackColor2 ) != 0 &&
				 !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor2 ) )
			{
				appearance.BackColor2 = colorTable.OutlookNavPaneLabelItemGradientDark;
				requestedProps = requestedProps & ~AppearancePropFlags.BackColor2;
			}

			if( (requestedProps & AppearancePropFlags.BackGradientStyle ) != 0 &&
				 !appearance.HasPropertyBeenSet( AppearancePropFlags.BackGradientStyle ) )
			{
				// The gradient runs across the header's short side: Vertical for a horizontal
				// header, Horizontal for a vertical one.
				appearance.BackGradientStyle = 
					( this.HeaderIsHorizontal ? GradientStyle.Vertical : GradientStyle.Horizontal );
				
				requestedProps = requestedProps & ~AppearancePropFlags.BackGradientStyle;
			}

            if( (requestedProps & AppearancePropFlags.ForeColor ) != 0 &&
                !appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )
            {
                appearance.ForeColor = SystemColors.ControlText;
                requestedProps = requestedProps & ~AppearancePropFlags.ForeColor;
            }
		}
		#endregion // ResolveOffice2003HeaderAppearance

		#region ResolveOffice2000HeaderAppearance
		private void ResolveOffice2000HeaderAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// The header should not have a back color applied.
			//
			if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
			{
				appearance.BorderColor = SystemColors.ControlDark;
				requestedProps = requestedProps & ~AppearancePropFlags.BorderColor;
			}

			if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )
			{
				appearance.ForeColor = SystemColors.ControlText;
				requestedProps = requestedProps & ~AppearancePropFlags.ForeColor;
			}
		}
		#endregion //ResolveOffice2000HeaderAppearance
			#region ResolveVisualStudio2005HeaderAppearance
		private void ResolveVisualStudio2005HeaderAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			MicrosoftColorTable colorTable = VisualStudio2005ColorTable.Colors;

			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
			{
				appearance.BackColor = colorTable.ToolbarGradientLight;
				requestedProps = requestedProps & ~AppearancePropFlags.BackColor;
			}

			if ( ( requestedProps & AppearancePropFlags.BackColor2 ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor2 ) )
			{
				appearance.BackColor2 = colorTable.ToolbarGradientDark;
				requestedProps = requestedProps & ~AppearancePropFlags.BackColor2;
			}

			if ( ( requestedProps & AppearancePropFlags.BackGradientStyle ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BackGradientStyle ) )
			{
				// Runs across the short side in the same way as the Office2003 header.
				appearance.BackGradientStyle = this.HeaderIsHorizontal ? 
					GradientStyle.Vertical : GradientStyle.Horizontal;
				
				requestedProps = requestedProps & ~AppearancePropFlags.BackGradientStyle;
			}

			if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )
			{
				appearance.ForeColor = SystemColors.ControlText;
				requestedProps = requestedProps & ~AppearancePropFlags.ForeColor;
			}

			if ( ( requestedProps & AppearancePropFlags.ForeColorDisabled ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColorDisabled ) )
			{
				appearance.ForeColorDisabled = SystemColors.GrayText;
				requestedProps = requestedProps & ~AppearancePropFlags.ForeColorDisabled;
			}
		}
		#endregion //ResolveVisualStudio2005HeaderAppearance

		#region ResolveXPHeaderAppearance

		private void ResolveXPHeaderAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// The header should not have a back color applied.
			//
			// Note that we don't check to see if the theme supports the particular visual style - assume
			// a Win2003 theme until proven otherwise
			//
			if( (requestedProps & AppearancePropFlags.BorderColor ) != 0 &&
				 !appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
			{
				// If the theme gives no color, ControlDark is used for the border.
				Color color = XPThemes.Button.GroupBoxBorderColor;
				if ( color.IsEmpty )
					color = SystemColors.ControlDark;

				appearance.BorderColor = color;
				requestedProps = requestedProps & ~AppearancePropFlags.BorderColor;
			}

			if( (requestedProps & AppearancePropFlags.ForeColor ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )
			{
				// If the theme gives no text color, ControlText is used.
				Color color = XPThemes.Button.GroupBoxTextColor;
				if ( color.IsEmpty )
					color = SystemColors.ControlText;

				appearance.ForeColor = color;
				requestedProps = requestedProps & ~AppearancePropFlags.ForeColor;
			}
		}
		#endregion //ResolveXPHeaderAppearance
		#region ContentAreaBorderStyleUnResolved

		#region ContentAreaBorderStyleResolved
		/// <summary>
		/// The explicit BorderStyle is cached through StyleUtils. Default stays Default, and
		/// BorderStyleResolved fills it in from the view style.
		/// </summary>
		internal GroupBoxBorderStyle BorderStyleUnresolved
		{
			get
			{
				object retVal;
				if (!StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.GroupBoxBorderStyle, out retVal))
				{
					retVal = StyleUtils.CachePropertyValue(this, 
						StyleUtils.CachedProperty.GroupBoxBorderStyle,
						this.BorderStyle,
						GroupBoxBorderStyle.Default,
						GroupBoxBorderStyle.Default);
				}
				return (GroupBoxBorderStyle)retVal;
			}
		}
		#endregion //ContentAreaBorderStyleResolved
		#endregion //ContentAreaBorderStyleUnResolved

		#region HeaderPositionUnresolved

		/// <summary>
		/// The cached explicit HeaderPosition. Default is resolved in HeaderPositionResolved.
		/// </summary>
		internal GroupBoxHeaderPosition HeaderPositionUnresolved
		{
			get
			{
				object retVal;
				if (!StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.GroupBoxHeaderPosition, out retVal))
				{
					retVal = StyleUtils.CachePropertyValue(this, 
						StyleUtils.CachedProperty.GroupBoxHeaderPosition,
						this.HeaderPosition,
						GroupBoxHeaderPosition.Default,
						GroupBoxHeaderPosition.Default);
				}
				return (GroupBoxHeaderPosition)retVal;

			}
		}
		#endregion //HeaderPositionUnresolved

		#region HeaderBorderStyleUnResolved

		#region HeaderBorderStyleUnresolved
		internal UIElementBorderStyle HeaderBorderStyleUnresolved
		{
			get
			{
				object retVal;
				if (!StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.HeaderBorderStyle, out retVal))
				{
					retVal = StyleUtils.CachePropertyValue(this, 
						StyleUtils.CachedProperty.HeaderBorderStyle,
						this.HeaderBorderStyle,
						UIElementBorderStyle.Default,
						UIElementBorderStyle.Default);
				}
				return (UIElementBorderStyle)retVal;
			}
		}
		#endregion //HeaderBorderStylUnresolved
		#endregion //HeaderBorderStyleUnResolved

		#region VerticalTextOrientationUnresolved
		/// <summary>
		/// The cached explicit orientation. Default is kept, and the alignment rules above treat it
		/// as bottom to top on the left and top to bottom on the right.
		/// </summary>
		internal GroupBoxVerticalTextOrientation VerticalTextOrientationUnresolved
		{
			get
			{
				object retVal;
				if (!StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.GroupBoxVerticalTextOrientation, out retVal))
				{
					retVal = StyleUtils.CachePropertyValue(this,
					   StyleUtils.CachedProperty.GroupBoxVerticalTextOrientation,
					   this.VerticalTextOrientation,
					   GroupBoxVerticalTextOrientation.Default,
					   GroupBoxVerticalTextOrientation.Default);
				}
				return (GroupBoxVerticalTextOrientation)retVal;
			}
		}
		#endregion VerticalTextOrientationUnresolved
		#endregion // Protected/Internal Methods, Properties
        #endregion // Internal Methods/Properties

        #region Private/Internal Methods

        /// <summary>
        /// Works out the back color the control really shows and writes it to base.BackColor. The
        /// order matches ResolveAppearance: the style first, then the control's Appearance, then
        /// the explicit BackColorInternal, then the style again. A stage that fills BackColor
        /// clears the flag, so any later stage is skipped for it.
        /// </summary>
        private void SyncBackColor()
        {
            ResolutionOrderInfo resolutionOrder = StyleUtils.GetResolutionOrder( this );
            UIRole role = StyleUtils.GetMainRole( this );

            AppearanceData appData = new AppearanceData();
            AppearancePropFlags requestedProps = AppearancePropFlags.BackColor;

            if ( resolutionOrder.UseStyleBefore && null != role )
                role.ResolveAppearance( ref appData, ref requestedProps, RoleState.Normal );

            if ( this.HasAppearance && resolutionOrder.UseControlInfo )
                this.Appearance.MergeData( ref appData, ref requestedProps );

            if ( ( 0 != (AppearancePropFlags.BackColor & requestedProps )
                && !this.backColorInternal.IsEmpty ) )
            {
                appData.BackColor = this.backColorInternal;
                // XOR clears the flag here only because the condition above has just checked that
                // the flag is set. The stage after the style then leaves BackColor alone.
                requestedProps ^= AppearancePropFlags.BackColor;
            }

            if ( resolutionOrder.UseStyleAfter && null != role )
                role.ResolveAppearance( ref appData, ref requestedProps, RoleState.Normal );

            // This writes to base.BackColor and not to this.BackColor. The override would also set
            // BackColorInternal, which would replace the explicitly set color with the resolved
            // one and start another sync.
            base.BackColor = appData.BackColor;

        }

        #endregion Private/Internal Methods

        #region Private/Protected Methods

        #region About
        /// <summary>
		/// Provides convenient access to the about dialog box.
		/// </summary>
		[LocalizedCategory("LC_Design")]
		[LocalizedDescription("LD_UltraGroupBox_P_About")]
		[MergableProperty(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ParenthesizePropertyName(true)]
		[Editor(typeof(Infragistics.Shared.AboutDialogEditor), typeof(UITypeEditor))]
		[DesignOnly(true)]
		public object About
		{
			get
			{
				return null;
			}
		}
        #endregion About

        #region License

        Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License
		{
			get { return license; }
		}

		#endregion //License

		#region CreateAccessibilityInstance

		/// <summary>
		/// Method that creates AccessbilityObject for this control.
		/// </summary>
		/// <returns>AccessibleObject to be associated with this control.</returns>
		protected override AccessibleObject CreateAccessibilityInstance( )
		{
			return new GroupBoxAccessibleObject( this );
		}

		/// <summary>
		/// Extends the base-class <see cref="UltraControlBase.UltraControlAccessibleObject"/> by adding support for mnemonic keys.		
		/// </summary>
		protected class GroupBoxAccessibleObject : UltraControlBase.UltraControlAccessibleObject
		{
			private UltraGroupBox groupBox;

			/// <summary>
			/// Constructs a new <see cref="GroupBoxAccessibleObject"/>.
			/// </summary>
			/// <param name="groupBox">The <see cref="UltraGroupBox"/> for which the <see cref="GroupBoxAccessibleObject"/> is being constructed.</param>
			public GroupBoxAccessibleObject( UltraGroupBox groupBox ) : base( groupBox )
			{
				this.groupBox = groupBox;
			}

			/// <summary>
			/// Returns a string representing the name of this control.
			/// </summary>
			/// <remarks>
			/// The name of this control is determined by
			/// the <see cref="Control.AccessibleName"/> property which is inherited from the
			/// the <see cref="Control"/> base class.
			/// </remarks>
			public override string Name
			{
				get
				{		
					// Includes the '&' mnemonics (UseMnemonic) set on the control.
					//
					return null != this.groupBox.AccessibleName ? this.groupBox.AccessibleName : this.groupBox.Text;
				}
			}

			/// <summary>
			/// Returns the <see cref="AccessibleRole"/> of this control.
			/// </summary>
			public override AccessibleRole Role
			{
				get
				{
					// Return Grouping if the control hasn't specifically overridden the role.
					//
					return AccessibleRole.Default != this.groupBox.AccessibleRole 
						? base.Role : AccessibleRole.Grouping;
				}
			}


		};

		#endregion // CreateAccessibilityInstance

        #region ISupportInitialize implementation

        void ISupportInitialize.BeginInit()
        {
            // Setters check this flag and skip UI refreshes until EndInit.
            this.IsInitializing = true;
            this.OnBeginInit();
        }

        void ISupportInitialize.EndInit()
        {
            // The flag has to be cleared before RefreshControlSize is called. That method returns
            // at once while isInitializing is true, so in the other order the size would not be
            // refreshed after loading.
            this.IsInitializing = false;

            if (null != this.UIElement)
            {
                this.UIElement.DirtyChildElements();
                this.RefreshControlSize();
            }

            // Property setters skip visual updates while initializing. The resolved back color is
            // therefore worked out once here, after every property has been loaded.
            this.SyncBackColor();

            this.OnEndInit();
        }

        /// <summary>
        /// Method that is called at the beginning of component intialization.
        /// </summary>
        protected virtual void OnBeginInit()
        {
        }

        /// <summary>
        /// Method that is called at the end of component intialization.
        /// </summary>
        protected virtual void OnEndInit()
        {
        }

        #endregion // ISupportInitialize implementation

        #endregion //Private/Protected Methods
	}
}
