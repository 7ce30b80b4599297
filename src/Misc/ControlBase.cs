using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Infragistics.Shared;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.Misc
{
    /// <summary>
	/// UltraControlBase derivative class that provides common properties and behaviors for Infragistics
	/// Control objects.
	/// </summary>
	public abstract class ControlBase : UltraControlBase, IImageListProvider
	{
		#region Private Variables

		// local variables for constant values so they can be used in deserialization logic in attribute tags
		private const bool WrapTextDefault				= true;
		/// <summary>
		/// These are consts so they can appear in DefaultValue attributes. Changing one changes
		/// both the initial field value and what the designer treats as the default.
		/// </summary>
		private const bool UseMnemonicDefault			= true;
        /// <summary>
        /// Size cannot be a const, so ImageSize and Padding have no DefaultValue attribute. They
        /// rely on the ShouldSerialize and Reset methods below, which compare against these fields.
        /// </summary>
        private static readonly Size ImageSizeDefault	= new Size(16,16);
        private static readonly Size PaddingDefault		= new Size(8,8);

        private SubObjectPropChangeEventHandler     subObjectPropChangeHandler		= null;

        private AppearancesCollection               appearances						= null;
        private AppearanceHolder					appearanceHolder				= null;
		private AppearanceHolder					hotTrackAppearanceHolder		= null;

        private DefaultableBoolean                  useHotTracking					= DefaultableBoolean.Default;
        private bool                                wrapText						= WrapTextDefault;
        private System.Drawing.Size						imageSize						= ImageSizeDefault;
		private ImageList                           imageList						= null;
		private Color								imageTransparentColor			= Color.Transparent;
		private bool								useMnemonic						= UseMnemonicDefault;
		private System.Drawing.Size						padding							= PaddingDefault;

        /// <summary>
        /// Set in OnMouseEnter and cleared in OnMouseLeave. It gates the cursor test in
        /// IsOverHotTrackArea.
        /// </summary>
        private bool                                isMouseOverControl              = false;

		/// <summary>
		/// Color.Empty means no BackColor was set directly. Only a non-empty value takes part in
		/// SyncBackColor.
		/// </summary>
		private Color								backColorInternal				= Color.Empty;
		#endregion // Private Variables

		#region Constructor

        /// <summary>
		/// Initializes a new <b>ControlBase</b> instance.
		/// </summary>
		protected ControlBase () : base () 
		{
			// repaint the whole control when it is resized and do all painting in WM_PAINT
			this.SetStyle( ControlStyles.ResizeRedraw, true );
			// Together with UserPaint, this skips the separate background erase so that all
			// drawing happens in one paint pass.
			this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			this.SetStyle( ControlStyles.UserPaint, true );
			// Without SupportsTransparentBackColor, WinForms rejects a BackColor whose alpha is
			// below 255. SyncBackColor may assign such a color from an appearance or style.
			this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );
		}

		#endregion Constructor

		#region Base Class Overrides

		#region BackColor
        /// <summary>
        /// Gets or sets the background color of the control
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// <b>BackColor</b> returns the color from the resolved <see cref="Appearance.BackColor"/>
        /// of the control. To set the BackColor of the control, change the <see cref="Appearance.BackColor"/>
        /// property for this control instead.
        /// </p>
        /// </remarks>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
                // The raw value goes to the base first. Storing it in BackColorInternal then
                // triggers SyncBackColor when it changed, which replaces the base color with the
                // resolved one. A BackColor from the Appearance or a style-before role therefore
                // takes precedence over the value set here.
                base.BackColor = value;

				// save off the value so we can tell if the user has set it 
				// so we don't set it during the syncronization
				this.BackColorInternal = value;
			}
		}
        #endregion // BackColor

		#region BackgroundImage
        /// <summary>
        /// Gets or sets the background image displayed in the control
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// <b>BackgroundImage</b> returns the image from the resolved <see cref="Appearance.Image"/>
        /// of the control. To set the BackgroundImage of the control, change the <see cref="Appearance.Image"/>
        /// property for this control instead.
        /// </p>
        /// </remarks>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				base.BackgroundImage = value;
			}
		}
        #endregion // BackgroundImage

		#region ForeColor

		/// <summary>
		/// Not supported. Use the <see cref="Appearance.ForeColor"/> calculated Appearance property to set the ForeColor of the Control.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}

		#endregion ForeColor

		#endregion Base Class Overrides

        #region SubObjectPropChangeHandler

        /// <summary>
        /// SubObjectPropChange notification callback.
        /// </summary>
        protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
        {
            get
            {
                // The delegate is created once and reused, so every subscription and the
                // unsubscriptions in Dispose use the same instance.
                if (null == this.subObjectPropChangeHandler)
                    this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler(this.OnSubObjectPropChange);

                return this.subObjectPropChangeHandler;
            }
        }

        #endregion //SubObjectPropChangeHandler

        #region ImageList

        /// <summary>
        /// Gets or sets the ImageList to be used by the control
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The images in the <see cref="ImageList"/> will be displayed basd on the logic contained in <see cref="Appearance.Image"/>
        /// </p>
        /// <seealso cref="ImageSize"/>
        /// <seealso cref="Appearance.Image"/>
        /// <seealso cref="ImageTransparentColor"/>
        /// </remarks>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_ControlBase_P_ImageList")]
        [DefaultValue(null)]
        public ImageList ImageList
        {
            get
            {
                return this.imageList;
            }
            set
            {
                if (this.imageList == value)
                    return;

                this.imageList = value;

				// Child elements are dirtied so they re-layout against the images of the new list.
				this.ControlUIElement.DirtyChildElements();

                this.NotifyPropChange(ControlBasePropertyIds.ImageList);
            }
        }

        #endregion //ImageList

        #region Appearances

        /// <summary>
        /// Provides access to the <see cref="AppearancesCollection"/> object whose members are referenced by index from appearance definitions elsewhere in the control.
        /// </summary>
        /// <remarks>
        /// <p class="body">The <b>Appearances</b> collection allows you to provide multiple AppearanceSettings objects you can reference from elsewhere in your control's appearance definitions. For a list of properties you can use to refer to objects in the <b>Appearances</b> collection from other appearance definitions, see the AppearanceSettings page.</p>
        /// <p class="body">For example:</p>
        /// <p class="code">
        /// myControl.<b>Appearances</b>.Add( new Infragistics.Win.Appearance() );<br />
        /// myControl.<b>Appearances</b>[0].BackColor = System.Drawing.Color.Red; <br /> 
        /// myControl.<b>Appearance</b>.BackColor = <b>ColorScheme</b>.Appearance(0);<br />
        /// </p>
        /// <p class="body">This sets the background color for the control's <see cref="Appearance"/> object to red by using the <b>AppearanceSettings.Color</b> property referenced in the first <b>AppearanceSettings</b> object added to the <b>Appearances</b> collection. In this example, the result is the same as setting the <b>Appearance.BackColor</b> property to red directly, but it illustrates how you could reference an <b>AppearanceSettings</b> object added to the <b>Appearances</b> collection from any appearance definition in the control.</p>
        /// </remarks>
        /// <seealso cref="AppearancesCollection"/>
        /// <seealso cref="AppearanceSettings"/>
        [LocalizedDescription("LD_ControlBase_P_Appearances")]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearancesCollection Appearances
        {
            get
            {
                // The collection is created on first access and immediately hooked, so changes to
                // its members reach OnSubObjectPropChange.
                if (null == this.appearances)
                {
                    this.appearances = new AppearancesCollection(this);
                    this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                return this.appearances;
            }
        }

        /// <summary>
        /// Used by the property browser to determine if it should serialize the Appearances collection.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        protected bool ShouldSerializeAppearances()
        {
            // Nothing is serialized when the collection was never created or is empty.
            return null != this.appearances && this.appearances.Count > 0;
        }

        /// <summary>
        /// Resets the Appearances property contents to the default values.
        /// </summary>
        /// <seealso cref="Appearances"/>
        /// <seealso cref="ShouldSerializeAppearances"/>
        [ EditorBrowsable( EditorBrowsableState.Never) ]
        public virtual void ResetAppearances ()
        {
            if ( this.appearances != null )
            {
                this.appearances.Clear();
                this.NotifyPropChange(ControlBasePropertyIds.Appearances);
            }
        }

        #endregion //Appearances

        #region Appearance

        /// <summary>
        /// Provides access to the collection of property settings associated with the default appearance of the control.
        /// </summary>
        /// <remarks>
        /// <p class="body">Use the <b>Appearance</b> Object to customize the look of controls, column headers and summary areas. For a full list of the properties of the <b>Appearance</b> object, see the <a href="UltraWinGrid~Infragistics.Win.Appearance.html">Appearance</a> topic.</p>
        /// </remarks>
        [LocalizedDescription("LD_ControlBase_P_Appearance")]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase Appearance
        {
            get
            {
                if (null == this.appearanceHolder)
                {
					this.appearanceHolder = new AppearanceHolder();
					this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

				// The holder's collection is refreshed on every access because the Appearances
				// collection is created lazily. Reading the field directly never forces the
				// collection to be created.
				this.appearanceHolder.Collection = this.appearances;

                return this.appearanceHolder.Appearance;
			}
			// The set is skipped only when a holder exists, already has an appearance, and the
			// value is the same one. Any other case goes through so the first assignment always
			// creates the holder.
			set
			{
                // check if anything changed - attempt to avoid instantiating until needed
                if (null == this.appearanceHolder || !this.appearanceHolder.HasAppearance || value != this.appearanceHolder.Appearance)
                {
					if (null == this.appearanceHolder)
					{
						this.appearanceHolder = new AppearanceHolder();
						this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// set the collection and the appearance
					this.appearanceHolder.Collection = this.appearances;
					// The holder is given the collection before the appearance so an index-based
					// appearance can be looked up in it.
					this.appearanceHolder.Appearance = value;

					// sync the colors
					this.SyncBackColor();

					// SyncBackColor runs before the notification so listeners already see the
					// BackColor derived from the new appearance.
					this.NotifyPropChange(ControlBasePropertyIds.Appearance);
				}
            }
        }

        /// <summary>
        /// Returns whether the object has a default appearance set
        /// </summary>
        [ Browsable(false) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
        public bool HasAppearance
        {
            get
            {
                return this.appearanceHolder != null && this.appearanceHolder.HasAppearance;
            }
        }

        /// <summary>
        /// Used to determine at design time if the <see cref="Appearance"/> object should be serialized
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        public bool ShouldSerializeAppearance()
        {
            return this.HasAppearance && this.appearanceHolder.ShouldSerialize();
        }

        /// <summary>
        /// Resets the <see cref="Appearance"/> property of the control to its default settings.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAppearance()
        {
            if (this.HasAppearance)
            {
                this.appearanceHolder.Reset();
                this.SyncBackColor();
                this.NotifyPropChange(ControlBasePropertyIds.Appearance);
            }
        }

        #endregion //Appearance

		#region HotTrackAppearance

        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_ControlBase_P_HotTrackAppearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase HotTrackAppearance
        {
			
			get
			{
                if (this.hotTrackAppearanceHolder == null)
                {
					this.hotTrackAppearanceHolder = new AppearanceHolder();
					this.hotTrackAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				this.hotTrackAppearanceHolder.Collection = this.appearances;

                return this.hotTrackAppearanceHolder.Appearance;
			}
			// Unlike Appearance, this setter does not call SyncBackColor, because the native
			// BackColor is resolved only from the normal-state sources.
			set
			{
                // check if anything changed - attempt to avoid instantiating until neededd
                if (null == this.hotTrackAppearanceHolder || !this.hotTrackAppearanceHolder.HasAppearance || value != this.hotTrackAppearanceHolder.Appearance)
                {
					if (null == this.hotTrackAppearanceHolder)
					{
						this.hotTrackAppearanceHolder = new AppearanceHolder();
						this.hotTrackAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// set the collection and the appearance
					this.hotTrackAppearanceHolder.Collection = this.appearances;
					this.hotTrackAppearanceHolder.Appearance = value;

					this.NotifyPropChange(ControlBasePropertyIds.HotTrackAppearance);
				}
            }
        }

        /// <summary>
        /// Returns whether the object has a HotTrack appearance set
        /// </summary>
        [ Browsable(false) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
        public bool HasHotTrackAppearance
        {
            get
            {
                return this.hotTrackAppearanceHolder != null && this.hotTrackAppearanceHolder.HasAppearance;
            }
        }

        /// <summary>
        /// Used to determine at design time if the <see cref="HotTrackAppearance"/> object should be serialized
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        public bool ShouldSerializeHotTrackAppearance()
        {
            return this.HasHotTrackAppearance && this.hotTrackAppearanceHolder.ShouldSerialize();
        }

        /// <summary>
        /// Resets the <see cref="HotTrackAppearance"/> property of the control to its default settings.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetHotTrackAppearance()
        {
            if (this.HasHotTrackAppearance)
            {
                this.hotTrackAppearanceHolder.Reset();
                this.NotifyPropChange(ControlBasePropertyIds.HotTrackAppearance);
            }
        }

		#endregion //HotTrackAppearance

        #region HotTracking

        /// <summary>
        /// Obsolete -- Property has been replaced by <see cref="UseHotTracking"/>
        /// <remarks hidden="true">
        /// <seealso cref="UseHotTracking"/>
        /// </remarks>
        /// </summary>
        [Obsolete( "The property has been deprecated. Use the UseHotTracking property instead" )]
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
        [ Browsable(false) ]        
        [LocalizedCategory( "LC_Behavior" )]
        [ LocalizedDescription("LD_ControlBase_P_HotTracking") ]
        public bool HotTracking
        {
            get
            {
                // Default and False both read as false here, even if a style would resolve Default
                // to True.
                return DefaultableBoolean.True == this.UseHotTracking;
            }
            set
            {
                this.UseHotTracking = value ? DefaultableBoolean.True : DefaultableBoolean.False;
            }
        }

        /// <summary>
        /// Indicates whether the text changes their color when the mouse passes over the text.
        /// </summary>
        [LocalizedCategory( "LC_Behavior" )]
        [ LocalizedDescription("LD_ControlBase_P_UseHotTracking") ]
        [ DefaultValue( DefaultableBoolean.Default ) ]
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
                    // Validation happens only when the value actually changes, and before the
                    // field is written, so an invalid value leaves the old one in place.
                    Utilities.VerifyIsValidEnum( typeof(DefaultableBoolean), (int)value );

                    this.useHotTracking = value;
                    // Both ids are raised so listeners of the obsolete HotTracking property also
                    // observe the change.
                    this.NotifyPropChange( ControlBasePropertyIds.UseHotTracking );
                    this.NotifyPropChange( ControlBasePropertyIds.HotTracking );
                }
            }
        }

        #endregion //HotTracking

        #region WrapText

        /// <summary>
        /// Indicates whether text can wrap or whether it is truncated
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// If wrapping of text is allowed, then the text will wrap instead of truncating the text when
        /// the <see cref="UltraControlBase.Text"/> is longer than the width of the control.
        /// </p>
        /// </remarks>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_ControlBase_P_WrapText")]
        [DefaultValue(WrapTextDefault)]
        public bool WrapText
        {
            get
            {
                return this.wrapText;
            }
            set
            {
                if (this.wrapText == value)
                    return;

                this.wrapText = value;
                this.NotifyPropChange(ControlBasePropertyIds.WrapText);
            }
        }
        #endregion //WrapText

        #region ImageSize

        /// <summary>
        /// Gets or sets the size of the images stored in the <see cref="ImageList"/> object
        /// </summary>
        /// <remarks>
        /// <p class="note">
        /// <b>Note:</b> The <b>ImageSize</b> property should be set to the size of the images in the ImageList control so that the images will be properly aligned and sized. This is only required if the images that you are using are not 16x16 pixels in size.
        /// </p>
        /// <p class="body">
        /// All images must be the same size in the image list so this property applies to all images that are used in this control.
        /// </p>
        /// </remarks>
        /// <seealso cref="ImageList"/>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_ControlBase_P_ImageSize")]
        public System.Drawing.Size ImageSize
        {
            get
            {
                return this.imageSize;
            }
            set
            {
                if (value == this.imageSize)
                    return;

                // Either dimension below zero throws, while zero is accepted. The equality check
                // above returns first, so reassigning the current size never throws.
                if (value.Width < 0 || value.Height < 0)
                    throw new ArgumentOutOfRangeException(SR.GetString("LE__Exception_0"), SR.GetString("LE__Exception_1"));

                this.imageSize = value;
                this.NotifyPropChange(ControlBasePropertyIds.ImageSize);
            }
        }
        /// <summary>
        /// Determines whether the <see cref="ImageSize"/> property should be serialized.
        /// </summary>
        protected bool ShouldSerializeImageSize()
        {
            return this.imageSize != ImageSizeDefault;
        }
        /// <summary>
        /// Resets the <see cref="ImageSize"/> property of the control to its default settings.
        /// </summary>
        public void ResetImageSize()
        {
            this.ImageSize = ImageSizeDefault;
        }
        #endregion //ImageSize

        #region HotkeyStyle
        /// <summary>
        /// Returns/Sets the hotkey style
        /// </summary>
        protected internal virtual HotkeyPrefix HotkeyStyle
        {
            get
            {
                // With mnemonics off, ampersands are never treated as hotkeys, whatever
                // ShowKeyboardCues says.
                if (!UseMnemonic)
                    return HotkeyPrefix.None;

                if (ShowKeyboardCues)
                    return HotkeyPrefix.Show;

                return HotkeyPrefix.Hide;
            }
        }
        #endregion //HotkeyStyle

        #region Text

        /// <summary>
        /// Returns/Sets the text string
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// Allows text to appear for the control.
        /// </p>
        /// The <see cref="Text"/> may also contain multi-line text if desired. Multi-line 
        /// text is accomplished through the use of the '\r\n' control codes embedded
        /// within the <see cref="Text"/> itself. A common means to accomplish this is to create
        /// a constant such as this:
        /// 
        /// <code>
        /// string LINE_BREAK = "\r\n";
        /// </code>
        /// 
        /// If the WrapText is false, then this will appear as if the 
        /// 2 lines of text are formatted side by side in a larger cell. It will not be shown
        /// as 2 lines of text in 2 different rows within the same cell in the element.
        /// </remarks>
		[Editor(typeof(Infragistics.Win.Design.MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

        #endregion //Text

        #region ImageTransparentColor

        /// <summary>
        /// Gets or sets the transparent color for the image
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_ControlBase_P_ImageTransparentColor")]
        public Color ImageTransparentColor
        {
            get
            {
                return this.imageTransparentColor;
            }
            set
            {
                if (this.imageTransparentColor == value)
                    return;

                this.imageTransparentColor = value;
                // The cache is dirtied before invalidating so the repaint resolves the new color
                // rather than the cached one.
                StyleUtils.DirtyCachedPropertyVals(this);
                this.Invalidate();
                this.NotifyPropChange(ControlBasePropertyIds.ImageTransparentColor);
            }
        }

        /// <summary>
        /// Determines whether the <see cref="ImageTransparentColor"/> property should be serialized.
        /// </summary>
        protected bool ShouldSerializeImageTransparentColor()
        {
            // Only Color.Transparent counts as the default, so Color.Empty is serialized.
            return this.ImageTransparentColor != Color.Transparent;
        }

        /// <summary>
        /// Resets the <see cref="ImageTransparentColor"/> property of the control to its default settings.
        /// </summary>
        public void ResetImageTransparentColor()
        {
            this.ImageTransparentColor = Color.Transparent;
        }

        #endregion //ImageTransparentColor

        #region UseMnemonic

        /// <summary>
        /// Gets or sets whether ampersand processing should take place
		/// so that the '&amp;' character can be used to denote an underlined hotkey
		/// character in the text.
        /// </summary>
		/// <remarks>
		/// <p class="note">
        ///     <b>Note:</b> When <b>UseMnemonic</b> is True, <see cref="HotkeyStyle"/>
		///     is set to Show when the form is active and focus has not yet been set to a control
		///     indicating that ShowKeyboardCues property is set to True; otherwise <see cref="HotkeyStyle"/>
		///     is set to Hide.
        /// </p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(UseMnemonicDefault)]
        [LocalizedDescription("LD_ControlBase_P_UseMnemonic")]
        public bool UseMnemonic
        {
            get
            {
                return this.useMnemonic;
            }
            set
            {
                if (this.useMnemonic == value)
                    return;

                this.useMnemonic = value;
                this.NotifyPropChange(ControlBasePropertyIds.UseMnemonic);
            }
        }

        #endregion //UseMnemonic

		#region Padding

        /// <summary>
        /// Gets or sets the width and height in pixels of the padding around the outside edges of the content
        /// </summary>
		[LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_ControlBase_P_Padding")]
        public System.Drawing.Size Padding
        {
            get
            {
                return this.padding;
            }
            set
            {
                if (this.padding == value)
                    return;

                // Either dimension below zero throws, while zero is accepted. Equal values return
                // before validation.
                if (value.Width < 0 || value.Height < 0)
                    throw new ArgumentOutOfRangeException(SR.GetString("LE__Exception_2"), value, SR.GetString("LE__Exception_3"));

                this.padding = value;
                StyleUtils.DirtyCachedPropertyVals(this);
                this.NotifyPropChange(ControlBasePropertyIds.Padding);
            }
        }

        /// <summary>
        /// Determines whether the <see cref="Padding"/> property should be serialized.
        /// </summary>
        protected bool ShouldSerializePadding()
        {
            return this.Padding != PaddingDefault;
        }

        /// <summary>
        /// Resets the <see cref="Padding"/> property to its default settings.
        /// </summary>
        public void ResetPadding()
        {
			this.Padding = PaddingDefault;
        }

		#endregion //Padding

		#region IsOverHotTrackArea
        /// <summary>
        /// Returns true if the control and the main UI element are hot tracking
        /// </summary>
        protected virtual bool IsOverHotTrackArea
        {
            get
            {
                if (this.IsDisposed || this.Disposing)
                    return false;

                // cheap check first - if the control isn't marked as being over it, skip the rest
                if (!this.isMouseOverControl)
                    return false;

                // The flag only reflects the last enter or leave event. The current cursor
                // position is therefore converted to client coordinates and tested against the
                // client rectangle.
                Point hotTrackLocation = Control.MousePosition;
                hotTrackLocation = this.PointToClient(hotTrackLocation);

                // return true if the mouse is still in the client rectangle
                return this.ClientRectangle.Contains(hotTrackLocation);
            }
        }
        #endregion //IsOverHotTrackArea
		
		#region ImageTransparentColorResolved
		/// <summary>
		/// Resolves the cached ImageTransparentColor logic
		/// </summary>
		internal Color ImageTransparentColorResolved
		{
			get
			{
                // The resolved value is cached through StyleUtils. A change to
                // ImageTransparentColor must dirty that cache, which the setter and
                // OnPropertyChanged both do.
                object cachedVal = null;

				// check for the presence of the cached value in the
				// collection of cached values on the control
				if ( false == 
					StyleUtils.GetCachedPropertyVal( this, 
					StyleUtils.CachedProperty.ImageTransparentColor, out cachedVal ) ) 
				{
					// cache the resolved value
					cachedVal = StyleUtils.CachePropertyValue(
						this,
						StyleUtils.CachedProperty.ImageTransparentColor,
						this.ImageTransparentColor,
						Color.Transparent,
						Color.Transparent
						);
				}

				return (Color)cachedVal;
			}
		}
		#endregion //ImageTransparentColorResolved
		
		#region UseHotTrackingResolved
        /// <summary>
        /// Resolves the cached UseHotTracking logic
        /// </summary>
        internal bool UseHotTrackingResolved
        {
            get
            {
                object cachedVal = null;

                // check for the presence of the cached value in the
                // collection of cached values on the control
                if (false ==
                    StyleUtils.GetCachedPropertyVal(this,
                    StyleUtils.CachedProperty.UseHotTracking, out cachedVal))
                {
                    // cache the resolved value
                    cachedVal = StyleUtils.CachePropertyValue(
                        this,
                        StyleUtils.CachedProperty.UseHotTracking,
                        this.UseHotTracking,
                        DefaultableBoolean.Default,
                        DefaultableBoolean.False
                        );
                }

                // Default resolves to False, so hot tracking is on only for an explicit or
                // style-supplied True. The result stays cached until
                // StyleUtils.DirtyCachedPropertyVals runs for this control.
                return DefaultableBoolean.True == (DefaultableBoolean)cachedVal;
            }
        }
		#endregion //UseHotTrackingResolved

		#region BackColorInternal
		/// <summary>
		/// Indicates the background color of the control
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(typeof(Color), "")]
		public Color BackColorInternal
		{
			get
			{
				return this.backColorInternal;
			}
			set
			{
				if (value != this.backColorInternal)
				{
					this.backColorInternal = value;
					
					// synchronize the color
					this.SyncBackColor();
				}
			}
		}
		#endregion // BackColorInternal
		
		#region Protected Virtual Methods

        /// <summary>
        /// Called when something on an object I'm interested in has been changed.
        /// </summary>
        /// <param name="propChangeInfo">The information describing the specific change that occurred</param>
        protected virtual void OnSubObjectPropChange( PropChangeInfo propChangeInfo )
        {
			// The change is routed by source. Changes from the collection are forwarded as an
			// Appearances change with the original info. Changes from the main appearance also
			// resync BackColor. Changes from the hot-track appearance only redraw.
			if (this.appearances == propChangeInfo.Source)
			{
				// notify the control collection has changed
				this.NotifyPropChange(ControlBasePropertyIds.Appearances, propChangeInfo);
			}
            else if ( this.HasAppearance && this.appearanceHolder.RootAppearance == propChangeInfo.Source )
            {
                // sync the back color
                this.SyncBackColor();

				// Child elements are dirtied so they re-layout and repaint with the changed
				// appearance.
				this.ControlUIElement.DirtyChildElements();

				this.NotifyPropChange(ControlBasePropertyIds.Appearance);
            }
            else if ( this.HasHotTrackAppearance && this.hotTrackAppearanceHolder.RootAppearance == propChangeInfo.Source )
            {
				this.ControlUIElement.DirtyChildElements();

				this.NotifyPropChange(ControlBasePropertyIds.HotTrackAppearance);
            }
        }

		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected override void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			// We need to dirty cached property values whenever these properties change because
			// their appearance properties resolution depends on them.
			// 
			if ( e.ChangeInfo.PropId is ControlBasePropertyIds )
			{
				// Only these ids dirty the cached resolved values; any other property change
				// leaves the cache intact.
				switch ( (ControlBasePropertyIds)e.ChangeInfo.PropId )
				{
					case ControlBasePropertyIds.ImageTransparentColor:
					case ControlBasePropertyIds.Padding:
					case ControlBasePropertyIds.UseHotTracking:
						StyleUtils.DirtyCachedPropertyVals( this );
						break;
				}
			}

			// The cache is dirtied before the base call, so handlers of the event read freshly
			// resolved values.
			base.OnPropertyChanged(e);
		}
	
        /// <summary>
        /// Sets properties of an <see cref="AppearanceData"/> structure to values of the appearance.
        /// Note that this method merges all the appearance properties (not just
        /// the requested ones as indicated by the AppearancePropFlags) into the
        /// AppearanceData structure and if the structure already has certain
        /// properties set, they might be overwritten. Therefore, its recommended
        /// to first call the MergeData method of one or more appearance objects
        /// to merge multiple appearance together and then call ResolveAppearance
        /// on the merged appearance to get the effective appearance.
        /// </summary>
        /// <param name="appearance">
        /// AppearanceData structure whose properties to set.
        /// </param>
        /// <param name="requestedProps">
        /// Flags that indicate which properties to set. <see cref="Infragistics.Win.AppearancePropFlags"/>
        /// </param>
        /// <seealso cref="AppearanceData"/>
        /// <seealso cref="AppearancePropFlags"/>
        /// <seealso cref="AppearanceBase.MergeData"/>
        public virtual void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
			// Resolution runs from highest to lowest precedence, and each source fills only the
			// properties still flagged in requestedProps. The hot-tracked sources run first so
			// they win over the normal ones, and the control defaults run last.
			ResolutionOrderInfo roi = StyleUtils.GetResolutionOrder(this);

			UIRole mainRole = StyleUtils.GetMainRole(this);

            // over hottrack and enabled
            if (!base.DesignMode && 
				base.Enabled &&
				base.Visible &&
                this.UseHotTrackingResolved &&
                this.IsOverHotTrackArea)
            {
                // UseStyleBefore puts the app style role ahead of the control's own
                // HotTrackAppearance. UseStyleAfter lets the style fill only what the
                // HotTrackAppearance left unset.
                if (roi.UseStyleBefore && null != mainRole)
                    mainRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.HotTracked);

                if (this.HasHotTrackAppearance)
                    this.HotTrackAppearance.MergeData(ref appearance, ref requestedProps);

                if (roi.UseStyleAfter && null != mainRole)
                    mainRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.HotTracked);

                // While hot tracking, an unset ForeColor becomes SystemColors.HotTrack. Clearing
                // the flag stops the normal-state role, the Appearance and the defaults below from
                // replacing it.
                if (!appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor) &&
                    0 != (requestedProps & AppearancePropFlags.ForeColor))
                {
                    appearance.ForeColor = SystemColors.HotTrack;
                    requestedProps = requestedProps & ~AppearancePropFlags.ForeColor;
                }
            }

			// Check to see if we are supposed to use the style from the control info
			//
            if ( roi.UseStyleBefore && null != mainRole )
                mainRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

			// The control's own Appearance is consulted only when the resolution order allows
			// control info. Otherwise only the app style and the defaults apply.
			if ( this.HasAppearance && roi.UseControlInfo)
                this.Appearance.MergeData(ref appearance, ref requestedProps);

			// Check to see if we are supposed to use the style from the App Style
			//
			if ( roi.UseStyleAfter && null != mainRole)
                mainRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

            // Apply the control defaults
            this.ResolveDefaultAppearance( ref appearance, ref requestedProps );
        }

        /// <summary>
        /// Resolves the text appearance data.
        /// </summary>
        /// <param name="appearance">The appearance data to fill in.</param>
        /// <param name="requestedProps"> The properties to resolve.</param>
        protected virtual void ResolveDefaultAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // Defaults apply only to properties that are still requested and unset. For example,
            // text is centered horizontally and vertically, images are left aligned and vertically
            // centered, and the border uses SystemColors.WindowFrame.
            if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign) && 0 != ( requestedProps & AppearancePropFlags.TextHAlign ))
            {
                appearance.TextHAlign = HAlign.Center;
                requestedProps = requestedProps & ~AppearancePropFlags.TextHAlign;
            }

            if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign) && 0 != ( requestedProps & AppearancePropFlags.TextVAlign ))
            {
                appearance.TextVAlign = VAlign.Middle;
                requestedProps = requestedProps & ~AppearancePropFlags.TextVAlign;
            }

            if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.ImageHAlign) && 0 != ( requestedProps & AppearancePropFlags.ImageHAlign ))
            {
                appearance.ImageHAlign = HAlign.Left;
                requestedProps = requestedProps & ~AppearancePropFlags.ImageHAlign;
            }

            if (!appearance.HasPropertyBeenSet(AppearancePropFlags.ImageVAlign) && 0 != ( requestedProps & AppearancePropFlags.ImageVAlign ))
            {
                appearance.ImageVAlign = VAlign.Middle;
                requestedProps = requestedProps & ~AppearancePropFlags.ImageVAlign;
            }

            if (false == appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor) && 0 != ( requestedProps & AppearancePropFlags.BorderColor ))
            {
                appearance.BorderColor = SystemColors.WindowFrame;
                requestedProps &= ~AppearancePropFlags.BorderColor;
            }

        }

        #endregion //Protected Virtual Methods

		#region OnTextChanged

		/// <summary>
		/// Invoked when the text for the control is changed. 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnTextChanged(EventArgs e)
		{
			this.ControlUIElement.DirtyChildElements();

			base.OnTextChanged(e);
		}


		#endregion OnTextChanged

		#region GetImageColorMapTable
		/// <summary>
		/// Returns a color map appropriate for drawing an image with a transparent background by applying the resultant
		/// <see cref="ImageTransparentColor"/> so that image drawing will consider some portion of the image drawn as transparent.
		/// </summary>
		/// <remarks>
		/// <p class="body">Note that the appearanceImage parameter may be null</p>
		/// <p class="body">If no resulatnt ImageTransparentColor has been set, or the resultant ImageTransparentColor is Color.Empty, this method
		/// will return null.</p>
		/// </remarks>
		/// <param name="appearanceImage">The image object returned by the AppearanceData.Image property</param>
		/// <returns>Returns null or an appropriate color map table for drawing images.</returns>
		protected internal virtual ColorMap[] GetImageColorMapTable(object appearanceImage)
		{
			// Starts from the resolved ImageTransparentColor. It is replaced by the ImageList's
			// color only when the appearance image is present, is not an Image instance, and the
			// ImageList has a non-Transparent TransparentColor.
			Color transparentColor = this.ImageTransparentColorResolved;

			if (this.ImageList != null &&
				this.ImageList.TransparentColor != Color.Transparent &&
				appearanceImage != null &&
				appearanceImage is Image == false)
			{
				transparentColor = this.ImageList.TransparentColor;
			}

			// Transparent or Empty means nothing should be remapped. Null is returned so callers
			// can skip color mapping.
			if (transparentColor == Color.Transparent ||
				transparentColor == Color.Empty)
			{
				return null;
			}

			// The table has a single entry mapping the chosen color to Transparent. For example, a
			// transparent color of Magenta yields one map from Magenta to Color.Transparent.
			ColorMap colorMap =
				new ColorMap();

			colorMap.NewColor = Color.Transparent;
			colorMap.OldColor = transparentColor;

			return new ColorMap[] { colorMap };
		}
		#endregion //GetImageColorMapTable

		#region OnMouseEnter
		/// <summary>
		/// Invoked when the mouse has entered the associated control
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseEnter(EventArgs e)
		{
			// let the base know
			base.OnMouseEnter(e);

			// indicate that we are really over the control 
			this.isMouseOverControl = true;

            // The flag is set before redrawing so IsOverHotTrackArea sees the mouse as over the
            // control. Without hot tracking, no redraw is needed.
            if (this.UseHotTrackingResolved)
            {
				this.ControlUIElement.DirtyChildElements();
            }
		}
		#endregion //OnMouseEnter

		#region OnMouseLeave
		/// <summary>
		/// Invoked when the mouse leaves the associated control
		/// </summary>
        /// <param name="e"></param>
		protected override void OnMouseLeave(EventArgs e)
		{
			// let the base know
			base.OnMouseLeave(e);

			// indicate that we are no longer over the control 
			this.isMouseOverControl = false;

			// Clear the ButtonState.Hot flag.
			// 
			ButtonUIElementBase buttonElem = this.ControlUIElement.GetDescendant( typeof( ButtonUIElementBase ) ) as ButtonUIElementBase;
			// The Hot state of a button descendant is cleared regardless of the hot-tracking
			// setting.
			if ( null != buttonElem )
				buttonElem.ButtonState &= ~UIElementButtonState.Hot;

			// only do during hot track operations
			if (this.UseHotTrackingResolved)
			{
				this.ControlUIElement.DirtyChildElements();
			}
		}

		#endregion //OnMouseLeave
		
		#region Dispose

		/// <summary>
		/// Disposes the object
		/// </summary>
		/// <param name="disposing">True if Disposing</param>
		protected override void Dispose(bool disposing)
		{
			// The shared handler is detached from each holder and from the collection before they
			// are dropped. Without this, later changes to an appearance assigned elsewhere would
			// still call into this control.
			if ( disposing )
			{
				if (null != this.appearanceHolder)
				{
					this.appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					this.appearanceHolder = null;
				}

				if (null != this.hotTrackAppearanceHolder)
				{
					this.hotTrackAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					this.hotTrackAppearanceHolder = null;
				}

                if ( null != this.appearances )
                {
                    this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.appearances = null;
                }
			}

			base.Dispose( disposing );
		}

		#endregion //Dispose

		#region OnChangeUICues
        /// <summary>
        /// Fired when the state of the UI cues changes.
        /// </summary>
        /// <param name="e">A <b>UICuesEventArgs</b> that contains the event data.</param>
        protected override void OnChangeUICues(UICuesEventArgs e)
        {
            // Keyboard cue changes alter how mnemonics are drawn, so child elements must be
            // recalculated and redrawn.
            base.OnChangeUICues(e);

			// The keyboard cues affect the displayed text so the child elements
			// must be recalculated and redrawn.
			//
			if (e.ChangeKeyboard && this.ControlUIElement != null)
				this.ControlUIElement.DirtyChildElements(true);
        }

		#endregion //OnChangeUICues
		
		#region OnCreateControl
		/// <summary>
		/// Overridden. Invoked when then control is created.
		/// </summary>
		protected override void OnCreateControl()
		{
			// Call the base class implementation
			//
			base.OnCreateControl();

			// BackColor is resynced once the control exists, so style-derived colors apply to the
			// created control.
			this.SyncBackColor();
		}
		#endregion //OnCreateControl

		#region OnAppStyleChanged
		/// <summary>
		/// Invoked when the AppStyle changes
		/// </summary>
		protected internal virtual void OnAppStyleChanged()
		{
			// The UI element is read only while the control is not disposing or disposed. Nothing
			// is done if that element is already disposed.
			UIElement element = !this.Disposing && !this.IsDisposed ? this.ControlUIElement : null;

			if (element != null && !element.Disposed)
			{
				this.SyncBackColor();

				element.DirtyChildElements();
			}
		}
		#endregion //OnAppStyleChanged

		#region SyncBackColor

        /// <summary>
        /// Recomputes the native BackColor from the same sources ResolveAppearance uses, asking
        /// only for BackColor. The order is app style (before), the control's Appearance, the
        /// directly set BackColorInternal, then app style (after). Each step fills the color only
        /// while the BackColor flag is still requested, so the first source that supplies it wins.
        /// </summary>
        private void SyncBackColor()
        {
			ResolutionOrderInfo roi = StyleUtils.GetResolutionOrder(this);

			UIRole mainRole = StyleUtils.GetMainRole(this);

			// Resolve the appearance.
            AppearanceData appData = new AppearanceData();
			AppearancePropFlags propFlag = AppearancePropFlags.BackColor;

            if (roi.UseStyleBefore && null != mainRole)
				mainRole.ResolveAppearance(ref appData, ref propFlag, RoleState.Normal);

            if (this.HasAppearance && roi.UseControlInfo)
                this.Appearance.MergeData( ref appData, ref propFlag );
			
			// See if the property that we need hasn't been set and if we are syncing.
            // If so set the propflag and the backcolor we determined.
            if (0 != (propFlag & AppearancePropFlags.BackColor) && !this.backColorInternal.IsEmpty)
            {
                // BackColorInternal is used only when neither the style-before role nor the
                // control's Appearance supplied a BackColor. An empty BackColorInternal means it
                // was never set, and it contributes nothing.
                appData.BackColor = this.backColorInternal;
                // The check above guarantees the BackColor bit is set, so this XOR always clears
                // it. Clearing it keeps the later style-after role from replacing the directly set
                // color.
                propFlag ^= AppearancePropFlags.BackColor;
            }

            // When the resolution order puts the app style after the control info, the style fills
            // BackColor only if nothing earlier did.
            if (roi.UseStyleAfter && null != mainRole)
				mainRole.ResolveAppearance(ref appData, ref propFlag, RoleState.Normal);

			// Reset the base backcolor.
            base.BackColor = appData.BackColor;
        }

		#endregion //SyncBackColor	

        #region Old ImageListProvider code
        /// <summary>
        /// An explicit implementation that returns the same ImageList as the public property.
        /// </summary>
        System.Windows.Forms.ImageList IImageListProvider.ImageList
        {
            get { return this.ImageList; }
        }
        #endregion //Old ImageListProvider code

    }
}
