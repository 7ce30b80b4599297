namespace Infragistics.Win.FormattedLinkLabel
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.IO;

    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.AppStyling;
    using Infragistics.Win.Layout;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;

    /// <summary>
    /// Label control that displays formatted text containing hyperlinks.
    /// </summary>
    [ LicenseProvider(typeof( UltraLicenseProvider )) ]
    [ DefaultEvent("LinkClicked") ]
	[ DefaultProperty("Value") ]
    [ System.Drawing.ToolboxBitmap(typeof( Infragistics.Win.Misc.ControlBase ), "ToolboxBitmaps.CLR1.UltraFormattedLinkLabel.bmp") ]
    [ LocalizedDescription("LD_UltraFormattedLinkLabel") ]
    [Infragistics.Shared.UltraLicense("UltraFormattedLinkLabel")]
    [DesignerAttribute("Infragistics.Win.FormattedLinkLabel.Design.UltraFormattedLinkLabelDesigner, Infragistics.Win.v6.2.Design, Version=6.2.20062.34, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
    public class UltraFormattedLinkLabel : EditorButtonControlBase, IUltraLicensedComponent,
        IProvidesEmbeddableEditor, IFormattedLinkLabelDesignInfo
    {
        /// <summary>
        /// Appearance index for the appearance properties of the control.
        /// </summary>
        private enum AppearanceIndex : int
        {
            /// <summary>
            /// These values index both the appearance holders and AppearancePropIds, so the two
            /// must keep the same order.
            /// </summary>
            Appearance = 0,
            ActiveLinkAppearance = 1,
            HotTrackLinkAppearance = 2,
            LinkAppearance = 3,
            VisitedLinkAppearance = 4,
            /// <summary>
            /// LastItem must name the highest member. AppearanceManager sizes the holder array as
            /// LastItem + 1, which is 5 here, so a new appearance placed after it would index past
            /// the end.
            /// </summary>
            LastItem = VisitedLinkAppearance
        }

        #region AppearancesManager class

        /// <summary>
        /// SubObjectBase implementation for handling appearance properties
        /// </summary>
        internal class AppearancesManager : SubObjectBase
        {
            /// <summary>
            /// Holders are allocated lazily. The array is sized to maxAppearanceCount, and each
            /// slot stays null until its appearance is first read or set.
            /// </summary>
            private AppearanceHolder[] appearanceHolders = null;
            private PropertyIds[] appearancePropIds = null;
            private int maxAppearanceCount = -1;
            private System.Collections.ArrayList deserializedAppearances = null;
            private AppearancesCollection appearanceColl = null;

            internal AppearancesManager(
                AppearancesCollection appearanceColl,
                int maxAppearanceCount,
                PropertyIds[] appearancePropIds)
            {
                this.Initialize(appearanceColl, maxAppearanceCount, appearancePropIds);
            }

            private void Initialize(
                AppearancesCollection appearanceColl,
                int maxAppearanceCount,
                PropertyIds[] appearancePropIds)
            {
                this.appearanceColl = appearanceColl;
                this.maxAppearanceCount = maxAppearanceCount;
                this.appearancePropIds = appearancePropIds;

                // When a holder array already exists with another length, the first min(old, new)
                // holders are carried over. Growing from 3 to 5 keeps slots 0..2 and leaves 3 and
                // 4 null.
                if (this.appearanceHolders != null &&
                    this.maxAppearanceCount != this.appearanceHolders.Length)
                {
                    AppearanceHolder[] oldAppearanceHolders = this.appearanceHolders;

                    this.appearanceHolders =
                        new AppearanceHolder[this.maxAppearanceCount];

                    int minLength = System.Math.Min(
                        oldAppearanceHolders.Length, this.appearanceHolders.Length);

                    for (int i = 0; i < minLength; i++)
                        this.appearanceHolders[i] = oldAppearanceHolders[i];
                }
            }

            private AppearanceHolder[] AppearanceHolders
            {
                get
                {
                    if (this.appearanceHolders == null)
                        this.appearanceHolders = new AppearanceHolder[this.maxAppearanceCount];

                    return this.appearanceHolders;
                }
            }


            private AppearancesCollection Appearances
            {
                get { return this.appearanceColl; }
            }



            internal AppearanceBase GetAppearance(int index)
            {
                // Even a read creates the holder and hooks its change event. Code that must not
                // allocate uses HasAppearance or GetAppearanceIfAllocated instead.
                if (this.AppearanceHolders[index] == null)
                {
                    this.AppearanceHolders[index] = new AppearanceHolder();

                    this.AppearanceHolders[index].SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                this.AppearanceHolders[index].Collection = this.Appearances;

                return this.AppearanceHolders[index].Appearance;
            }

            internal void SetAppearance(int index, AppearanceBase appearance)
            {
                if (this.AppearanceHolders[index] == null)
                {
                    this.AppearanceHolders[index] = new AppearanceHolder();

                    this.AppearanceHolders[index].SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                // && binds tighter than ||, so this reads: (a non-null value and no appearance
                // yet) or a value that differs from the current one. Assigning the same instance
                // again raises no change notice.
                if (appearance != null && !this.AppearanceHolders[index].HasAppearance ||
                    appearance != this.AppearanceHolders[index].Appearance)
                {
                    this.AppearanceHolders[index].Collection = this.Appearances;
                    this.AppearanceHolders[index].Appearance = appearance;
                    // The notice uses the property id at this index, so AppearancePropIds must
                    // line up with AppearanceIndex.
                    this.NotifyPropChange(this.appearancePropIds[index], null);
                }
            }

            internal bool ShouldSerializeAppearance(int index)
            {
                // HasAppearance is tested first, so asking whether to serialize never allocates an
                // appearance through GetAppearance.
                return this.HasAppearance(index) && this.GetAppearance(index).ShouldSerialize();
            }

            internal void ResetAppearance(int index)
            {
                // A slot that never received an appearance is neither reset nor reported as
                // changed.
                if (this.HasAppearance(index) && this.appearanceHolders[index] != null)
                {
                    this.appearanceHolders[index].Reset();
                    this.NotifyPropChange(this.appearancePropIds[index]);
                }
            }

            internal bool HasAppearance(int index)
            {
                if (this.appearanceHolders != null &&
                    this.appearanceHolders[index] != null &&
                    this.appearanceHolders[index].HasAppearance)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Unlike GetAppearance, this never creates a holder. It returns null for a slot that
            /// is unallocated or empty.
            /// </summary>
            internal AppearanceBase GetAppearanceIfAllocated(int index)
            {
                if (this.appearanceHolders != null)
                {
                    AppearanceHolder holder = this.appearanceHolders[index];
                    if (holder != null && holder.HasAppearance)
                        return holder.Appearance;
                }
                return null;
            }

            internal bool ShouldSerializeAppearances()
            {
                // Stops at the first slot that needs serializing. A manager with no appearances
                // returns false without allocating anything.
                for (int i = 0; i < this.maxAppearanceCount; i++)
                {
                    if (this.ShouldSerializeAppearance(i))
                        return true;
                }

                return false;
            }

            internal void ResetAppearances()
            {
                for (int i = 0; i < this.maxAppearanceCount; i++)
                {
                    this.ResetAppearance(i);
                }
            }

            /// <summary>
            /// Resets this instance.
            /// </summary>
            public void Reset()
            {
                this.ResetAppearances();
            }

            /// <summary>
            /// Called by the app serializer, returns true if properties should be serialized.
            /// </summary>
            /// <returns>Returns true if properties should be serialized; otherwise, returns false.</returns>
            protected internal bool ShouldSerialize()
            {
                return this.ShouldSerializeAppearances();
            }

            internal void ResolveAppearance(
                int index,
                ref AppearanceData appData,
                ref AppearancePropFlags flags)
            {
                // Only an allocated appearance is merged. An unset slot leaves appData and flags
                // untouched, so the later levels of resolution still see every requested flag.
                AppearanceBase appearance = this.GetAppearanceIfAllocated(index);

                if (appearance != null)
                    appearance.MergeData(ref appData, ref flags);

                return;
            }

            protected override void OnDispose()
            {
                // Each holder is unhooked before it is reset, so the reset's change notices do not
                // come back through this manager. The slot is then cleared.
                if (this.appearanceHolders != null)
                {
                    for (int i = 0; i < this.appearanceHolders.Length; i++)
                    {
                        if (this.appearanceHolders[i] != null)
                        {
                            this.appearanceHolders[i].SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                            this.appearanceHolders[i].Reset();
                            this.appearanceHolders[i] = null;
                        }
                    }
                }

                base.OnDispose();
            }

            // override the OnSubObjectPropChanged method so that we
            // can get a specific prop id for the position enumeration
            //
            protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
            {
                int howMany = this.AppearanceHolders.Length;
                int sourceIndex = -1;

                // get the holder associated with the source
                //
                for (int i = 0; i < howMany; i++)
                {
                    // HasAppearance guards GetAppearance, so scanning for the source never
                    // allocates holders for empty slots.
                    if (this.HasAppearance(i))
                    {
                        if (this.GetAppearance(i).Equals(propChange.Source))
                        {
                            sourceIndex = i;
                            break;
                        }
                    }
                }

                // if we have a source and we have a propids collection
                // then send off a specific notification; otherwise,
                // notify with general information
                //
                if (sourceIndex >= 0 && this.appearancePropIds != null)
                {
                    this.NotifyPropChange(this.appearancePropIds[sourceIndex], propChange);
                    return;
                }

                this.NotifyPropChange(propChange);
                return;
            }
        }
        #endregion // AppearancesManager

        private LinkClickedEventHandler linkClicked;
        private ParseErrorEventHandler parseError;

        private UltraLicense license = null;
        private FormattedLinkEditor internalEditor = null;
        private FormattedLinkEditor externalEditor = null;
        private FormattedLinkLabelControlUIElement element = null;
        private bool autoSize = false;
        
        private EventManager eventManager = null;
        
        private FormattedLinkLabelOwnerInfo editorOwnerInfo = null;

        /// <summary>
        /// Ordered by AppearanceIndex: entry i is the property id reported when appearance i
        /// changes.
        /// </summary>
        private readonly static PropertyIds[] AppearancePropIds = new PropertyIds[] { 
            PropertyIds.Appearance,
            PropertyIds.ActiveLinkAppearance,
            PropertyIds.HotTrackLinkAppearance,
            PropertyIds.LinkAppearance,
            PropertyIds.VisitedLinkAppearance };

        AppearancesManager appearanceManager = null;
        private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;
        private SubObjectPropChangeEventHandler subObjectPropChangeHandler = null;

        /// <summary>
        /// Empty means zero padding on both sides, the default that ShouldSerializePadding compares
        /// against.
        /// </summary>
        private Size padding = Size.Empty;
        private bool wrapText = true;
        /// <summary>
        /// dataValue is what was assigned. cachedDataValue is the object last parsed into
        /// cachedParsedDataValue, and the cache is valid only while both refer to the same object.
        /// </summary>
        private object dataValue = null;
        private object cachedDataValue = null;
        private ParsedFormattedTextValue cachedParsedDataValue = null;

        /// <summary>
        /// The size held before AutoSize was turned on, restored when it is turned off. Empty means
        /// nothing is waiting to be restored.
        /// </summary>
        private Size lastNonAutoSize_Size = Size.Empty;

		/// <summary>
		/// Constructor
		/// </summary>
		public UltraFormattedLinkLabel() : base()
		{
            // Ensure that the license is valid
            try 
            {
                // A missing license file leaves license null instead of failing construction. Any
                // other exception from validation still propagates out of the constructor.
                this.license = LicenseManager.Validate(typeof( UltraFormattedLinkLabel ), this) as UltraLicense;
            }
            catch (System.IO.FileNotFoundException)
            {}

			this.Initialize();
		}

        [LocalizedDescription("LD_UltraFormattedLinkLabel_P_About")]
        [LocalizedCategory("LC_Design")]
		[ ParenthesizePropertyName( true )]
		[ Editor( typeof( Infragistics.Shared.AboutDialogEditor ), typeof( UITypeEditor ) ) ]
        [ DesignOnly(true) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        [ EditorBrowsable( EditorBrowsableState.Never ) ]
		public new object About
		{
			get
			{
				return null;
			}
		}

        #region IUltraControl Members

        UltraLicense IUltraLicensedComponent.License
        {
            get
            {
                return this.license;
            }
        }

        #endregion	

        #region Events

        /// <summary>
        /// Occurs whenever the link in the control is clicked by the user.
        /// </summary>        
        [LocalizedDescription("LD_UltraFormattedLinkLabel_E_LinkClicked")]        
        public event LinkClickedEventHandler LinkClicked
        {
            add
            {
                lock (this)
                {
                    this.linkClicked += value;
                }
            }
            remove
            {
                lock (this)
                {
                    this.linkClicked -= value;
                }
            }
        }

        /// <summary>
        /// Occurs when unable to parse a value when the control is assigned a new value. This can happen
        /// during deseralization of a form containing FormattedLinkLabel control or when setting
        /// the Value or Text properties of the control.
        /// </summary>
        [LocalizedDescription("LD_FormattedLinkEditor_E_ParseError")]
        public event ParseErrorEventHandler ParseError
        {
            add
            {
                lock (this)
                {
                    this.parseError += value;
                }
            }
            remove
            {
                lock (this)
                {
                    this.parseError -= value;
                }
            }
        }

        #endregion // Events
        #region Base class overrides

        /// <summary>
        /// Gets or sets the back color of the control.
        /// </summary>
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable(false), EditorBrowsable( EditorBrowsableState.Never ) ]
        public override Color BackColor 
        {
            get { return base.BackColor; }
            set 
            { 
                base.BackColor = value; 
            }
        }

        /// <summary>
        /// Gets or sets the foreground color of the control
        /// </summary>
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable(false), EditorBrowsable( EditorBrowsableState.Never ) ]
        public override Color ForeColor 
        { 
            get { return base.ForeColor; } 
            set { base.ForeColor = value; } 
        }

        /// <summary>
        /// Gets or sets the background image appearance
        /// </summary>
        [ Browsable(false) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        [ EditorBrowsable( EditorBrowsableState.Never ) ]
        public override System.Drawing.Image BackgroundImage 
        {
            get { return base.BackgroundImage; }
            set { base.BackgroundImage = value; }
        }

        /// <summary>
        /// Gets or sets the cursor appearance.
        /// </summary>
        [ Browsable(false) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        [ EditorBrowsable( EditorBrowsableState.Never ) ]
        public override System.Windows.Forms.Cursor Cursor 
        {
            get { return base.Cursor; }
            set { base.Cursor = value; }
        }

        /// <summary>
        /// Gets or sets the font of the control.
        /// </summary>	
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        [ Browsable(false), EditorBrowsable( EditorBrowsableState.Never ) ]
        public override Font Font 
        {
            get { return base.Font; }
            set { base.Font = value;  }
        }

        /// <summary>
		/// Returns the editor context
		/// </summary>
		protected override EmbeddableEditorOwnerBase EditorOwner 
        {
			get { return this.EditorOwnerInfo; }
		}

        internal object EditorOwnerContext
        {
            get { return this; }
        }

		/// <summary>
		/// Returns the internal editor.
		/// </summary>
        internal FormattedLinkEditor LinkEditor
		{
			get 
			{
				// Created on first use. The label's LinkClicked and ParseError handlers are
				// attached here and detached in Dispose.
				if ( null == this.internalEditor )
				{
					this.internalEditor = new FormattedLinkEditor( );

                    this.internalEditor.LinkClicked += this.Editor_LinkClicked;
                    this.internalEditor.ParseError += this.Editor_ParseError;

					this.OnEditorCreated( this.internalEditor, true );
				}

				return this.internalEditor;
			}
		}

        internal FormattedLinkEditor ExternalLinkEditor
        {
			get 
			{
				if ( null == this.externalEditor )
				{
					// A clone of the internal editor made with this label's owner. Once it exists,
					// setters such as TreatValueAs, UnderlineLinks, ShowTitleToolTips and
					// VisitedLinksManager write each change to both editors, so a new editor
					// setting must do the same.
					this.externalEditor = this.InternalEditor.Clone( this.EditorOwnerInfo ) as FormattedLinkEditor;

                    this.externalEditor.LinkClicked += this.Editor_LinkClicked;
                    this.externalEditor.ParseError += this.Editor_ParseError;

					this.OnEditorCreated(this.externalEditor, false );
				}

				return this.externalEditor;
			}
        }

		/// <summary>
		/// Returns the internal editor.
		/// </summary>
		protected override EmbeddableEditorButtonBase InternalEditor
		{
			get { return this.LinkEditor; }
		}

        /// <summary>
		/// Returns true if the internal editor has already been created.
		/// </summary>
		protected override bool HasInternalEditor
		{
			get { return null != this.internalEditor; }
		}

		/// <summary>
		/// Returns the external editor (get is virtual - can be overridden in the control derived classes).
		/// </summary>
		protected override EmbeddableEditorButtonBase ExternalEditor
		{
			get { return this.ExternalLinkEditor; }
		}

        /// <summary>
        /// Returns true if the external editor has already been instantiated.
        /// </summary>
        protected override bool HasExternalEditor
        {
            get { return null != this.externalEditor; }
        }

        /// <summary>
		/// Returns the element associated with the control
		/// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FormattedLinkLabelControlUIElement UIElement
		{
			get 
			{
				if ( null == this.element )
				{
					this.element = new FormattedLinkLabelControlUIElement( this );

					this.element.Rect = this.Bounds;
				}

				return this.element;
			}
		}

        /// <summary>
        /// Overridden. Called when the control is disposed.
        /// </summary>
        /// <param name="disposing">True if disposing; othwerwise false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.internalEditor != null)
                {
                    // Edit mode is left before the handlers are removed, so any event raised while
                    // leaving it still reaches the label's handlers.
                    if (this.internalEditor.IsInEditMode)
						this.internalEditor.ExitEditMode(true, true);

                    this.internalEditor.LinkClicked -= this.Editor_LinkClicked;
                    this.internalEditor.ParseError -= this.Editor_ParseError;
                    this.internalEditor.Dispose();

                    this.internalEditor = null;
                }

                if (this.appearanceManager != null)
                    this.appearanceManager.Dispose();
                this.appearanceManager = null;

                if (this.element != null)
                    this.element.Dispose();
                this.element = null;


				if (this.externalEditor != null)
				{
					this.externalEditor.LinkClicked -= this.Editor_LinkClicked;
					this.externalEditor.ParseError -= this.Editor_ParseError;
					this.externalEditor.Dispose();
					this.externalEditor = null;
				}

                if (this.license != null)
                {
                    this.license.Dispose();
                    this.license = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Overridden. Called when a key was pressed down while the control has focus.
        /// </summary>
        /// <param name="e">KeyDown event parameter.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // A key already handled by a KeyDown subscriber is not passed on to the editor.
            if (e.Handled)
                return;

            // Pass the key on to the editor while it is in edit mode.
            //
            if (this.LinkEditor.IsInEditMode && this.LinkEditor.IsInputKey(e.KeyData))
                this.EditorOwnerInfo.RaiseKeyDown(e);
		}

        /// <summary>
        /// Overridden. Called when a key was released while the control has focus.
        /// </summary>
        /// <param name="e">KeyUp event parameter.</param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            if (e.Handled)
                return;

            // Pass the key on to the editor while it is in edit mode.
            //
            if (this.LinkEditor.IsInEditMode && this.LinkEditor.IsInputKey(e.KeyData))
                this.EditorOwnerInfo.RaiseKeyUp(e);
        }

        /// <summary>
        /// Overridden. Called when a key press changed.
        /// </summary>
        /// <param name="e">KeyPress event parameter.</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            if (e.Handled)
                return;

            // Pass the key on to the editor while it is in edit mode.
            //
            if (this.LinkEditor.IsInEditMode)
                this.EditorOwnerInfo.RaiseKeyPress(e);
        }


		// Overrode IsInputChar to return true if the editor is in
		// edit mode
		//
		#region IsInputChar
		/// <summary>
		/// Gets a value that determines whether a character that 
		/// represents the specified key is an input character that the 
		/// control recognizes.
        /// </summary>
		/// <param name="charCode">A character that represents a key.</param>
		/// <returns>true if the character should be sent directly to the control and not preprocessed; otherwise, false.</returns>
		protected override bool IsInputChar( char charCode )
		{
            // Return false if the alt key is down.
            if ( ( ModifierKeys & Keys.Alt ) == Keys.Alt )
				return false;

            return this.LinkEditor.IsInEditMode;
		}

		/// <summary>
		/// Gets a value indicating whether the specified key
		/// should raise an input event. This is a virtual method
        /// </summary>
		/// <param name="keyData"></param>
		/// <returns>true if the key input is recognized as a valid input key; otherwise, false.</returns>
		protected override bool IsInputKey( Keys keyData )
		{
            // Outside edit mode every key gets normal preprocessing, such as Tab navigation.
            return this.LinkEditor.IsInEditMode && this.LinkEditor.IsInputKey(keyData);
		}

        ///<summary>
        /// Overridden. Called when the value of a property in the <see cref="Infragistics.Win.PropertyChangedEventArgs.PropertyId"/> has changed.
        /// </summary>
        /// <param name="e">Property change arguments.</param>
        protected override void OnPropertyChanged(Infragistics.Win.PropertyChangedEventArgs e)
        {
			// Reset the cached property values on certain property ids
			//
			if ( e.ChangeInfo.PropId is PropertyID )
			{
				// Only ImageTransparentColor clears the style cache here. BorderStyle and Padding
				// clear it in their own setters.
				switch ( (PropertyID)e.ChangeInfo.PropId )
				{
					case PropertyID.ImageTransparentColor:
						StyleUtils.DirtyCachedPropertyVals( this );
						break;
				}
			}

            // The cache is cleared before the base call, so anything the base call triggers reads
            // the new color through ImageTransparentColorResolved.
            base.OnPropertyChanged(e);
        }
		#endregion // IsInputChar


        #endregion //Base Override

        #region Private/Internal Properties

        internal bool HasUIElement
        {
            get { return null != this.element; }
        }

        internal EmbeddableEditorOwnerBase EditorOwnerInfo
        {
            get 
            {
                if (null == this.editorOwnerInfo)
                    this.editorOwnerInfo = new FormattedLinkLabelOwnerInfo(this);

                return this.editorOwnerInfo; 
            }
        }


        #region AppearanceManager Information

        internal AppearancesManager AppearanceManager
        {
            get
            {
                // Sized LastItem + 1 = 5 slots. The label subscribes to the manager, so every
                // appearance edit reaches OnSubObjectPropChanged.
                if (this.appearanceManager == null)
                {
                    this.appearanceManager = new AppearancesManager(
                        this.Appearances,
                        (int)AppearanceIndex.LastItem + 1,
                        AppearancePropIds);

                    this.appearanceManager.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                return this.appearanceManager;
            }
        }
        #endregion // AppearanceManager Information

        /// <summary>
        /// Returns the handler used to listen to property changes of sub objects.
        /// </summary>
        protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
        {
            get
            {
                if (null == this.subObjectPropChangeHandler)
                {
                    this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
                }

                return this.subObjectPropChangeHandler;
            }
        }

        #region ImageTransparentColorResolved
        internal Color ImageTransparentColorResolved
        {
            get
            {
                object cachedPropertyVal;

                // Computed once and cached until StyleUtils.DirtyCachedPropertyVals clears the
                // cache.
                if (!StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.ImageTransparentColor, out cachedPropertyVal))
                {					
					cachedPropertyVal = StyleUtils.CachePropertyValue( this,
						StyleUtils.CachedProperty.ImageTransparentColor, this.ImageTransparentColor, 
                        Color.Transparent, Color.Transparent );
                }

                return (Color)cachedPropertyVal;
            }
        }
        #endregion ImageTransparentColorResolved

        #region BorderStyle
        internal UIElementBorderStyle BorderStyleResolved
        {
            get
            {
                object cachedPropertyVal;

                // Cached as well. The BorderStyle and Padding setters clear the cache, and so does
                // an ImageTransparentColor change.
                if (!StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.BorderStyle, out cachedPropertyVal))
                {					
					cachedPropertyVal = StyleUtils.CacheBorderStylePropertyValue( this,
						StyleUtils.CachedProperty.BorderStyle, StyleUtils.GetMainRole(this),
						this.BorderStyle, UIElementBorderStyle.None );
                }

                return (UIElementBorderStyle)cachedPropertyVal;
            }
        }
        #endregion BorderStyle

        #endregion //Private/Internal Properties

        #region Private/Internal Methods

        private void Initialize()
        {
            this.SetStyle( ControlStyles.DoubleBuffer, false );

            // The label can take focus only when the formatted text element supports editing.
            if ( FormattedTextUIElement.EDITING_SUPPORTED )
                this.SetStyle( ControlStyles.Selectable, true );
            else
                this.SetStyle( ControlStyles.Selectable, false );

            // allow a transparent back color
            //
            this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );
        }

        private void SyncBackColor()
        {
            AppearanceData appData = new AppearanceData();
            AppearancePropFlags flags = AppearancePropFlags.BackColor;

            // Defaults are skipped because resolving them would read this.BackColor back into
            // itself. When neither style nor appearance sets a color, appData.BackColor stays
            // Color.Empty, which WinForms treats as the ambient color.
            this.ResolveAppearance( ref appData, ref flags, false );

		    // set the base class property via this classe's property
		    // so the notfications are the same
            this.BackColor = appData.BackColor;
        }

        internal void OnSubObjectPropChanged(PropChangeInfo info)
        {
            // An appearance change can change both the text size and the back color, so both are
            // refreshed before the element is dirtied.
            if( info.FindSource(typeof(AppearanceBase)) != null ||
                info.FindSource(typeof(AppearanceHolder)) != null ||
                info.Source == this.appearanceManager )
            {
                this.SetIdealSizeHelper();
                this.SyncBackColor();
            }

            this.DirtyElement();

            // The id is captured before info is replaced. The notice therefore keeps the manager's
            // specific property id while passing on the change beneath it.
            Enum propId = info.PropId;

            if ( info.Source == this.appearanceManager )
                info = info.Trigger;

            this.NotifyPropChange(propId, info);
        }

        // For editors, we can't rely on dirty bit in there because they have no parent elements.
        //
        internal void DirtyElement( )
        {
            this.DirtyElement( false );
        }

        /// <summary>
        /// Pass true when the value or the way it is read has changed, so the next
        /// GetCachedParsedValue parses again. False only marks the child elements dirty. No element
        /// is created if none exists yet.
        /// </summary>
        internal void DirtyElement( bool dirtyCachedParsedVal )
        {
            if ( dirtyCachedParsedVal )
                this.cachedParsedDataValue = null;

            if ( this.HasUIElement )
                this.UIElement.DirtyChildElements();
        }

        private void Editor_ParseError(object sender, ParseErrorEventArgs e)
        {
            this.FireEvent(EventIds.ParseError, e);
        }

        private void Editor_LinkClicked(object sender, LinkClickedEventArgs e)
        {
           this.FireEvent( EventIds.LinkClicked, e );
        }
        #endregion // Private/Internal Methods

        #region Internal Methods
        #region FireEvent
        /// <summary>
        /// Disabled events return before any On method runs. The finally keeps the in-progress
        /// count balanced when a handler throws.
        /// </summary>
        internal void FireEvent( EventIds eventId, EventArgs e )
        {
		    // check to see which events are disabled
		    // as we go
		    //
            if ( !this.EventManager.CanFireEvent( eventId ) )
                return;

            this.EventManager.IncrementInProgress( eventId );

            try
            {
                // e must be of the args type that matches its id, or the cast throws
                // InvalidCastException. An id with no case here is counted and then dropped.
                switch ( eventId )
                {
                    case EventIds.LinkClicked:
                        this.OnLinkClicked((LinkClickedEventArgs)e);
                        break;
                    case EventIds.ParseError:
                        this.OnParseError((ParseErrorEventArgs)e);
                        break;
                }
            }
            finally
            {
                this.EventManager.DecrementInProgress( eventId );
            }
        }
        #endregion // FireEvent

        internal ParsedFormattedTextValue GetCachedParsedValue()
        {
            // Reference equality is used, so a new string with the same characters forces a new
            // parse, while an object changed in place does not. A null value is cached like any
            // other.
            if ( null != this.cachedParsedDataValue && object.ReferenceEquals( this.cachedDataValue, this.dataValue ) )
                return this.cachedParsedDataValue;

            this.cachedParsedDataValue = this.LinkEditor.ParseValue( this.dataValue, this.EditorOwnerInfo, this.EditorOwnerContext );

            // The value is recorded only after parsing succeeds. If ParseValue throws, the old
            // value stays recorded, so the next call parses again.
            this.cachedDataValue = this.dataValue;
            return this.cachedParsedDataValue;
        }
        #endregion Internal Methods
        #region Public/Protected Properties

        /// <summary>
        /// Returns or sets the AppearanceBase object for the control.
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraFormattedLinkLabel_P_Appearance")]
        public AppearanceBase Appearance 
        {
            get { return AppearanceManager.GetAppearance((int)AppearanceIndex.Appearance); }
            set { AppearanceManager.SetAppearance((int)AppearanceIndex.Appearance, value); }
        } 

	
		/// <summary>
		/// Returns or sets the AppearanceBase object for the active link.
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraFormattedLinkLabel_P_ActiveLinkAppearance")]
        public AppearanceBase ActiveLinkAppearance 
        {
            get { return AppearanceManager.GetAppearance((int)AppearanceIndex.ActiveLinkAppearance); }
            set { AppearanceManager.SetAppearance((int)AppearanceIndex.ActiveLinkAppearance, value); }
        } 

        /// <summary>
        /// Returns or sets the AppearanceBase object for the hot track links.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraFormattedLinkLabel_P_HotTrackLinkAppearance")]
        public AppearanceBase HotTrackLinkAppearance 
        {
            get { return AppearanceManager.GetAppearance((int)AppearanceIndex.HotTrackLinkAppearance); }
            set { AppearanceManager.SetAppearance((int)AppearanceIndex.HotTrackLinkAppearance, value); }
        } 

        /// <summary>
        /// Returns or sets the AppearanceBase object for the visited links.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraFormattedLinkLabel_P_VisitedLinkAppearance")]
        public AppearanceBase VisitedLinkAppearance 
        {
            get { return AppearanceManager.GetAppearance((int)AppearanceIndex.VisitedLinkAppearance); }
            set { AppearanceManager.SetAppearance((int)AppearanceIndex.VisitedLinkAppearance, value); }
        } 
	
        /// <summary>
        /// Returns or sets the AppearanceBase object for the links.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraFormattedLinkLabel_P_LinkAppearance")]
        public AppearanceBase LinkAppearance 
        {
            get { return AppearanceManager.GetAppearance((int)AppearanceIndex.LinkAppearance); }
            set { AppearanceManager.SetAppearance((int)AppearanceIndex.LinkAppearance, value); }
        } 
        /// <summary>
        /// Returns or sets a value that determines whether the UltraFormattedLinkLabel control autosizes.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// When AutoSize is set to true, the UltraFormattedLinkLabel automatically sets its size to show all its contents.
        /// If AutoSize is set to false, the text control can be any size, regardless of its contents.
        /// </p>
        /// </remarks>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraFormattedLinkLabel_P_AutoSize")]
        public bool AutoSize
        {
            get
            {
                return this.autoSize;
            }

            set
            {
                if ( value != this.autoSize )
                {
                    if ( value == true )
                    {
                        // The manual size is saved before autosizing overwrites it. For example, a
                        // 200x40 label takes its ideal size when AutoSize is turned on and returns
                        // to 200x40 when it is turned off.
                        this.lastNonAutoSize_Size = this.Size;
                    }

                    this.autoSize = value;

                    if ( this.autoSize )
                    {
                        this.SetIdealSizeHelper( );
                    }
                    else if ( this.lastNonAutoSize_Size.IsEmpty == false )
                    {
                        this.Size = this.lastNonAutoSize_Size;
                        this.lastNonAutoSize_Size = Size.Empty;
                    }

                    this.NotifyPropChange( PropertyIds.AutoSize );
                }
            }
        }

        /// <summary>
        /// Returns true if the value is different than default value and should be serialized.
        /// </summary>
        protected bool ShouldSerializeAutoSize()
        {
            return this.autoSize;
        }

        /// <summary>
        /// Resets to default value.
        /// </summary>
        public bool ResetAutoSize()
        {
            return this.AutoSize = false;
        }

        /// <summary>
        /// Check to see if the property has been set to something other than its
        /// default value.
        /// </summary>
        protected bool ShouldSerializeWrapText()
        {
            // if this property is not the default value then
            // we should serialize
            //
            return ( this.wrapText != true );
        }

        /// <summary>
        /// Resets the property to its default value (true)
        /// </summary>
        public bool ResetWrapText()
        {
            return this.WrapText = true;
        }

        /// <summary>
        /// Returns or sets the bordering for the UltraFormattedLinkLabel.
        /// </summary>
        /// <remarks>
        /// <p class="body">The <b>BorderStyle</b> property determines the bordering for the UltraFormattedLinkLabel control.</p>
        /// </remarks>
        [LocalizedDescription("LD_UltraFormattedLinkLabel_P_BorderStyle")]
        [LocalizedCategory("LC_Appearance")]
        public UIElementBorderStyle BorderStyle
        {
            get { return this.borderStyle; }
            set
            {
                if (value != this.borderStyle)
                {
                    // This check runs after the equality test, so setting the current value never
                    // throws. An undefined value, such as a cast integer, throws
                    // InvalidEnumArgumentException before anything changes.
                    if (!Enum.IsDefined(typeof(UIElementBorderStyle), value))
                        throw new InvalidEnumArgumentException("BorderStyle", (int)value, typeof(UIElementBorderStyle));

                    this.borderStyle = value;

                    // The resolved border style is cached and the ideal size depends on it through
                    // the owner's GetBorderStyle. The cache must therefore be cleared before the
                    // size is computed again.
                    StyleUtils.DirtyCachedPropertyVals(this);

                    this.SetIdealSizeHelper();

                    this.DirtyElement();

                    this.NotifyPropChange(PropertyIds.BorderStyle);
                }
            }
        }


        /// <summary>
        /// Returns or sets the padding of the control.
        /// </summary>
        /// <remarks>
        /// <p class="body">Accessing this property returns a System.Drawing.Size value.</p>
        /// </remarks>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraFormattedLinkLabel_P_Padding")]
        public Size Padding
        {
			get
			{
				return this.padding;
			}

			set
			{
				if ( value != this.padding )
				{
					// Negative sides throw, while zero is allowed and is the default. Padding
					// applies to both sides, so 4x3 takes 8 from the width and 6 from the height.
					if ( 0 > value.Width || 0 > value.Height )
					{
						throw new ArgumentOutOfRangeException(
							"Padding", value,
							"Padding can not be less than zero." );
					}

                    this.padding = value;

                    StyleUtils.DirtyCachedPropertyVals(this);

                    this.DirtyElement();

                    this.SetIdealSizeHelper();

                    this.NotifyPropChange(PropertyIds.Padding);
				}
			}
        }
        #endregion // Public/Protected Properties
	
	
        #region PublicProperties

		#region EventManager
		/// <summary>
		/// Component holding the event enabled/disabled settings for the component.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Event can be fired only if its id is marked enabled. Events are enabled by default and
		/// can be disabled or enabled by making calls into the EventManager instance.
		/// </p>
		/// </remarks>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public EventManager EventManager
		{
			get
			{
				if ( null == this.eventManager )
					this.eventManager = new EventManager(this);

				return this.eventManager;
			}
		}
		#endregion //EventManager	

        #region VisitedLinks
        /// <summary>
        /// Returns the static <see cref="VisitedLinksCollection"/> which contains all the links that have been initialized / clicked on
        /// in an app domain.
        /// </summary>
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public static VisitedLinksCollection VisitedLinks
        {
            get { return FormattedLinkEditor.VisitedLinks; }
        }

        /// <summary>
        /// Returns or sets the <see cref="IVisitedLinksManager"/> to be used when determining if a given link is considered visited.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IVisitedLinksManager VisitedLinksManager
        {
            get { return this.LinkEditor.VisitedLinksManager; }
            set 
            { 
                this.LinkEditor.VisitedLinksManager = value; 

                if ( this.HasExternalEditor )
                    this.externalEditor.VisitedLinksManager = value; 
            }
        }
        #endregion //VisitedLinks
        #region Text
        /// <summary>
        /// Returns or sets the text associated with this control.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// Setting the text parses it into the <see cref="Value"/> of the control. Getting the text returns
        /// the parsed value without its formatting.
        /// </p>
        /// </remarks>
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [Localizable(false)]
        public override string Text
        {
            get
            {
                ParsedFormattedTextValue formattedValue = this.GetCachedParsedValue();
                return formattedValue.GetText(true);
            }

            set
            {               
                Exception parseError = null;
                // Value is assigned before any parse error is thrown, so the label keeps whatever
                // Parse returned even when this setter throws.
                this.Value = ParsedFormattedTextValue.Parse(value, ParsedFormattedTextValue.ValueType.Text, ref parseError);

                if (parseError != null)
                    throw parseError;
            }
        }
        #endregion //Text

        #region Value

        /// <summary>
        /// Returns or sets the value displayed by the UltraFormattedLinkLabel control.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The value may contain formatted text describing text and hyperlinks. How the value is
        /// interpreted is determined by the <see cref="TreatValueAs"/> property.
        /// </p>
        /// </remarks>
        [Localizable(true)]
        [LocalizedDescription("LD_UltraFormattedLinkLabel_P_Value")]       	
        [LocalizedCategory("LC_Data")]
        [Bindable( true )]
        [Editor( "Infragistics.Win.FormattedLinkLabel.Design.FormattedTextUITypeEditor, Infragistics.Win.v6.2.Design, Version=6.2.20062.34, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof( UITypeEditor ) )]
        [TypeConverterAttribute(typeof(Infragistics.Shared.PrimitiveTypeConverter))]
        public object Value
        {
            get { return this.dataValue; }

            set
            {
                // This is a reference comparison on object. An equal but different object, such as
                // a new string with the same text, still counts as a change, and two boxes of the
                // same number always differ.
                if ( this.dataValue != value )
                {
                    this.dataValue = value;
                    this.DirtyElement( true );
                    this.SetIdealSizeHelper( );
                }
            }
        }
        #endregion

        #region TreatValueAs
        /// <summary>
        /// Returns or sets how the value of the control is interpreted.
        /// </summary>
        [LocalizedDescription("LD_UltraFormattedLinkLabel_P_TreatValueAs")]
        [LocalizedCategory("LC_Behavior")]
        public TreatValueAs TreatValueAs
        {
            get
            {
                return this.LinkEditor.TreatValueAs;
            }

            set
            {
                if ( value != this.TreatValueAs )
                {
                    this.LinkEditor.TreatValueAs = value;

                    // The value object has not changed, so the reference check in
                    // GetCachedParsedValue would keep the old parse. The cache must be cleared
                    // here explicitly.
                    this.DirtyElement( true );

                    if ( this.HasExternalEditor )
                        this.externalEditor.TreatValueAs = value;

                    this.SetIdealSizeHelper( );
                }
            }
        }
        #endregion //TreatValueAs

        #region ShowTitleToolTips
        /// <summary>
        /// Returns or sets whether tooltips are shown for the titles of links.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraFormattedLinkLabel_P_ShowTitleToolTips")]
        public bool ShowTitleToolTips
        {
            get
            {
                // Default on the editor counts as true, so only an explicit False turns tooltips
                // off. ShouldSerializeShowTitleToolTips relies on the same rule.
                return DefaultableBoolean.False != this.LinkEditor.ShowTitleToolTips;
            }

            set
            {
                if ( value != this.ShowTitleToolTips )
                {
                    // The editor is always given an explicit True or False, never Default.
                    DefaultableBoolean showToolTips = value ? DefaultableBoolean.True : DefaultableBoolean.False;

                    this.LinkEditor.ShowTitleToolTips = showToolTips;

                    if ( this.HasExternalEditor )
                        this.ExternalLinkEditor.ShowTitleToolTips = showToolTips;

                    this.NotifyPropChange(PropertyIds.ShowTitleToolTips);
                }
            }
        }
        #endregion //ShowTitleToolTips

        #region UnderlineLinks

        /// <summary>
        /// Returns/set when links will be underlined
        /// </summary>
        /// <remarks>
        /// <p class="body">Specifies when links will be underlined. By default links are always underlined.</p>
        /// <seealso cref="UnderlineLink"/>
        /// </remarks>
        [LocalizedDescription("LD_UltraFormattedLinkLabel_P_UnderlineLinks")]
        [LocalizedCategory("LC_Behavior")]
        public UnderlineLink UnderlineLinks
        {
            get
            {
                return this.LinkEditor.UnderlineLinks;
            }

            set
            {
                if ( value != this.UnderlineLinks )
                {
                    this.LinkEditor.UnderlineLinks = value;

                    if ( this.HasExternalEditor )
                        this.externalEditor.UnderlineLinks = value;
                    
                    this.DirtyElement();

                    this.NotifyPropChange(PropertyIds.UnderlineLinks);
                }
            }
        }
        #endregion

        #region WrapText
        /// <summary>
        /// Returns or sets whether the clipped formatted text is wrapped to the next line or visually truncated.
        /// </summary>
        [LocalizedDescription("LD_UltraFormattedLinkLabel_P_WrapText")]
        [LocalizedCategory("LC_Behavior")]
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
                    this.DirtyElement();
                    this.NotifyPropChange(PropertyIds.WrapText);
                }
            }
        }
        #endregion WrapText

        #region TabStop

        /// <summary>
        /// Gets or sets whether the user can give the focus to this control using the TAB key.
        /// </summary>
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new bool TabStop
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
        #region ImeMode

        /// <summary>
        /// Overriden. Returns the default ime mode (ImeMode.Disable)
        /// </summary>
        protected override ImeMode DefaultImeMode
        {
            get { return ImeMode.Disable; }
        }


        /// <summary>
        /// Gets or sets the IME editing mode.
        /// </summary>
        [ Browsable(false) ]
        [ EditorBrowsable( EditorBrowsableState.Never ) ]
        public new ImeMode ImeMode
        {
			get
			{
				return base.ImeMode;
			}

			set
			{
				base.ImeMode = value;
			}
        }
        #endregion // ImeMode

        #region DefaultSize
        /// <summary>
        /// Returns the default size of the control. 
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return new Size(130, 23);
            }
        }
        #endregion //DefaultSize		
        #region KeyActionMappings
        /// <summary>
        /// Gets the key mappings collection.
        /// </summary>
        [ Browsable(false) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        public KeyActionMappings KeyActionMappings
        {
            get { return this.LinkEditor.KeyActionMappings; }
        }
        #endregion // KeyActionMappings

        #region CurrentState
        /// <summary>
        /// Returns the current state of the link editor.
        /// </summary>
        [ Browsable(false) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        public FormattedLinkEditorState CurrentState
        {
            get { return this.LinkEditor.CurrentState; }
        }
        #endregion // CurrentState

        // We need to be able to calculate the ideal size of the control.
        #region CalcIdealSize
        /// <summary>
        /// Calculates the IdealSize for the control using its current location size.
        /// </summary>
        /// <returns></returns>
        public Size CalcIdealSize()
        {
            return this.CalcIdealSize( Size.Empty );
        }

        /// <summary>
        /// Calculates the IdealSize of the control using the specified location and size.
        /// </summary>
        /// <param name="proposedSize">Specifies the width that should be used when determining the ideal size.
        /// </param>
        /// <returns>A size object representing the ideal width and height based on the
        /// specified original size.</returns>
        public Size CalcIdealSize( Size proposedSize )
        {
            // Only the width of proposedSize is passed on; its height is ignored. CalcIdealSize()
            // passes a width of 0.
            return this.LinkEditor.GetSize( this.EditorOwnerInfo, this.EditorOwnerContext, false, true, true, proposedSize.Width );
        }
        #endregion // CalcIdealSize

        #region SetIdealSizeHelper
        private void SetIdealSizeHelper()
        {
            // Called from many setters. With AutoSize off it leaves the size alone.
            if (this.AutoSize)
                this.Size = this.CalcIdealSize();
        }
        #endregion // SetIdealSizeHelper


        #endregion //PublicProperties
	
        #region Methods

        #region ResolveCustomAreaAppearance
        /// <summary>
        /// Called by a child element associated with the control when it needs
        /// its appearance resolved
        /// </summary>
        public bool ResolveCustomAreaAppearance( 
            ref AppearanceData appData,
            ref AppearancePropFlags flags,
            string customArea )
        {
            AppearancesManager manager = this.AppearanceManager;

            // Area names must match exactly, because a switch on a string is case-sensitive. Any
            // other name, including null, returns false and leaves appData untouched. Each area
            // merges only its own link appearance, not the main Appearance or the style.
            switch( customArea )
            {
                case "Link":
                    manager.ResolveAppearance(
                        (int)AppearanceIndex.LinkAppearance,
                        ref appData,
                        ref flags );
                    return true;
                case "ActiveLink":
                    manager.ResolveAppearance(
                        (int)AppearanceIndex.ActiveLinkAppearance,
                        ref appData,
                        ref flags );
                    return true;
                case "HotTrackedLink":
                    manager.ResolveAppearance(
                        (int)AppearanceIndex.HotTrackLinkAppearance,
                        ref appData,
                        ref flags );
                    return true;
                case "VisitedLink":
                    manager.ResolveAppearance(
                        (int)AppearanceIndex.VisitedLinkAppearance,
                        ref appData,
                        ref flags );
                    return true;
            }

            return false;
        }
        #endregion ResolveCustomAreaAppearance

        #region ResolveAppearance
        /// <summary>
        /// Resolves the appearance of the control.
        /// </summary>
        /// <param name="appData">Structure to store resolved properties.</param>
        /// <param name="requestedProps">Flags indicating which properties to resolve.</param>
        /// <remarks>
        /// <p class="body">This method is provided for access to a control's resolved appearance. By using this method with a given a bitmask of the properties that the user is interested in, the control will resolve all appearances from all levels (such as from role states, control appearances, etc.) to return the resolved appearance.</p>
        /// <p class="body">The <see cref="AppearancePropFlags"/> identify all of the possible appearance settings, and you can 'or' together any number of these constants to retrieve a bitmask of the desired properties.</p>
        /// </remarks>
        public void ResolveAppearance( 
            ref AppearanceData appData, 
            ref AppearancePropFlags requestedProps )
        {
            this.ResolveAppearance( ref appData, ref requestedProps, true );
        }

        // Internal overload of ResolveAppearance which takes in resolveDefaults parameter.
        // If resolveDefaults is false, then the default values are not resolved.
        // 
        internal void ResolveAppearance( 
            ref AppearanceData appData, 
            ref AppearancePropFlags requestedProps, bool resolveDefaults )
        {
            // Each level clears the flags it resolves, so the level that runs first wins. With
            // UseStyleBefore the style role overrides the control's Appearance; with only
            // UseStyleAfter the Appearance wins.
            AppStyling.ResolutionOrderInfo resInfo =
                StyleUtils.GetResolutionOrder( this );

            AppStyling.UIRole mainRole = StyleUtils.GetMainRole( this );

            // see if the main UIRole should be resolved first
            //
            if ( resInfo.UseStyleBefore && mainRole != null )
            {
                mainRole.ResolveAppearance( ref appData, ref requestedProps, RoleState.Normal );
            }


            // resolve appearance based on control's appearance properties
            //
            if ( resInfo.UseControlInfo )
                this.AppearanceManager.ResolveAppearance((int)AppearanceIndex.Appearance, ref appData, ref requestedProps);

            // see if the main UIRole should be resolved last
            //
            if (resInfo.UseStyleAfter && mainRole != null)
            {
                mainRole.ResolveAppearance( ref appData, ref requestedProps, RoleState.Normal );
            }


            // Every requested property has been resolved, so the defaults below have nothing to
            // add.
            if (requestedProps == (AppearancePropFlags)0)
                return;

            if ( !resolveDefaults )
                return;


            // resolve from defaults.
            // --------------------------------------------------------------------------
            if ( (requestedProps & AppearancePropFlags.BackColor) != 0)
            {
                appData.BackColor =  this.BackColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
            }

            if ( (requestedProps & AppearancePropFlags.ForeColor) != 0)
            {
                appData.ForeColor = this.ForeColor;
				requestedProps &= ~AppearancePropFlags.ForeColor;
            }

            if ( (requestedProps & AppearancePropFlags.BackColorDisabled) != 0)
            {
                appData.BackColorDisabled= SystemColors.Control;
				requestedProps &= ~AppearancePropFlags.BackColorDisabled;
            }

            if ( (requestedProps & AppearancePropFlags.BorderColor ) !=0)
            {
                appData.BorderColor = SystemColors.WindowFrame;
                requestedProps &= ~AppearancePropFlags.BorderColor; 
            }

            if ( (requestedProps & AppearancePropFlags.BorderColor3DBase ) !=0)
            {
                appData.BorderColor3DBase = SystemColors.Control;
                requestedProps &= ~AppearancePropFlags.BorderColor3DBase; 
            }
		}


        #endregion // ResolveAppearance
	
        #region ResetXXX

        /// <summary>
        /// Resets the <see cref="BorderStyle"/> property to its default value.
        /// </summary>
        public void ResetBorderStyle()
        {
            this.BorderStyle = UIElementBorderStyle.Default;
        }

	

        /// <summary>
        /// Resets the <see cref="Padding"/> property to its default value (empty).
        /// </summary>
        public void ResetPadding()
        {
            this.Padding = Size.Empty;
        }

        /// <summary>
        /// Resets the Appearance property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAppearance()
        {
            // A null manager means no appearance was ever set. Testing the field rather than
            // AppearanceManager avoids creating the manager just to reset it.
            if (this.appearanceManager != null)
                this.appearanceManager.ResetAppearance((int)AppearanceIndex.Appearance);
        }

        /// <summary>
		/// Resets the ShowTitleToolTips to its default value.
		/// </summary>
		public void ResetShowTitleToolTips()
		{
			this.ShowTitleToolTips = true;
        }	

		#region ResetUnderlineLinks
		/// <summary>
		/// Resets the UnderlineLinks to its default.
		/// </summary>
		public void ResetUnderlineLinks()
		{
			this.UnderlineLinks = UnderlineLink.Always;
		}
		#endregion //ResetUnderlineLinks

		#region ResetTreatValueAs
		/// <summary>
		/// Resets the TreatValueAs to its default.
		/// </summary>
		public void ResetTreatValueAs()
		{
			this.TreatValueAs = TreatValueAs.FormattedText;
		}
		#endregion //ResetTreatValueAs
			

        /// <summary>
        /// Resets the ActiveLinkAppearance property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetActiveLinkAppearance()
        {
            if (this.appearanceManager != null)
                this.appearanceManager.ResetAppearance((int)AppearanceIndex.ActiveLinkAppearance);
        } 
	 
        /// <summary>
        /// Resets the HotTrackLinkAppearance property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetHotTrackLinkAppearance()
        {
            if (this.appearanceManager != null)
                this.appearanceManager.ResetAppearance((int)AppearanceIndex.HotTrackLinkAppearance);
        } 

        /// <summary>
        /// Resets the LinkAppearance property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetLinkAppearance()
        {
            if (this.appearanceManager != null)
                this.appearanceManager.ResetAppearance((int)AppearanceIndex.LinkAppearance);
        } 

        /// <summary>
        /// Resets the VisitedLinkAppearance property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetVisitedLinkAppearance()
        {
            if (this.appearanceManager != null)
                this.appearanceManager.ResetAppearance((int)AppearanceIndex.VisitedLinkAppearance);
        } 
        #endregion // Reset Methods

        #region PerformAction
		/// <summary>
		/// Causes the UltraFormattedLinkLabel control to perform the action specific to an action code.
		/// </summary>
		/// <param name="actionCode">An actiion code to execute.</param>
		/// <param name="shift">Indicates whether the Shift key is down.</param>
		/// <param name="control">Indicates whether the Ctrl key is down.</param>
		/// <returns>Returns true if the action was executed, false otherwise.</returns>
		public virtual bool PerformAction(FormattedLinkEditorAction actionCode, bool shift, bool control)
		{
			return this.LinkEditor.PerformAction(actionCode, shift, control);
		}
        #endregion // PerformAction
        #endregion // Methods
        #region Protected Events
        /// <summary>
        /// Raises the <see cref="ParseError"/> event.
        /// </summary>
        /// <param name="e">A ParseErrorEventArgs that contains the event data.</param>
        /// <seealso cref="ParseError"/>		
        /// <seealso cref="ParseErrorEventArgs"/>
        protected virtual void OnParseError( ParseErrorEventArgs e )
        {
            // The enabled check is repeated here, so a derived class that calls this directly is
            // gated the same way as FireEvent. With no subscribers it returns first.
            if (this.parseError == null)
                return;

            if (!this.EventManager.CanFireEvent(EventIds.ParseError))
                return;

            this.EventManager.IncrementInProgress(EventIds.ParseError);

            try
            {
                this.parseError(this, e);
            }
            finally
            {
                this.EventManager.DecrementInProgress(EventIds.ParseError);
            }
        }

        /// <summary>
        /// Raises the LinkClicked event of an UltraFormattedLinkLabel.
        /// </summary>
        /// <param name="e">A LinkClickedEventArgs that contains the event data.</param>
        /// <seealso cref="LinkClicked"/>		
        /// <seealso cref="LinkClickedEventArgs"/>
        protected virtual void OnLinkClicked(LinkClickedEventArgs e)
        {
            // Same gating as OnParseError: no subscribers, or a disabled event, means nothing is
            // raised.
            if (this.linkClicked == null) return;

            if ( !this.EventManager.CanFireEvent( EventIds.LinkClicked ) )
                return;

            this.EventManager.IncrementInProgress( EventIds.LinkClicked );

            try
            {
                this.linkClicked(this, e);
            }
            finally 
            {
                this.EventManager.DecrementInProgress( EventIds.LinkClicked );
            }
        }
        #endregion Protected Events
		#region ControlUIElement

        /// <summary>
        /// Gets the control's user interface element for display and user interaction.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected override ControlUIElementBase ControlUIElement
        {
            get
            {
                return this.UIElement;
            }
        }

		#endregion // ControlUIElement
        #region Friend/Private Methods

            #region ShouldSerialize
        /// <summary>
        /// Returns true if BorderStyle property is not the default value.
        /// </summary>
        protected bool ShouldSerializeBorderStyle()
        {
            return this.borderStyle != UIElementBorderStyle.Default;
        }
		    

        /// <summary>
        /// Returns true if Padding property is not the default value.
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializePadding()
        {
            return 0 != this.padding.Width ||
                 0 != this.padding.Height;
        }

        /// <summary>
        /// Called by the property grids to determine whether the property should be serialized.
        /// </summary>
        /// <returns>
        /// Returns true if the Appearance has a value set on it.
        /// </returns>
        protected bool ShouldSerializeAppearance()
        {
            // Tests the field rather than AppearanceManager, so asking about serialization never
            // creates the manager.
            return null != this.appearanceManager && this.appearanceManager.ShouldSerializeAppearance((int)AppearanceIndex.Appearance);
        }

        /// <summary>
        /// Returns true if ShowTitleToolTips property is not the default value.
        /// </summary>
        protected bool ShouldSerializeShowTitleToolTips()
        {
            return !this.ShowTitleToolTips;
        }

        /// <summary>
        /// Returns true if UnderlineLinks property is not the default value.
        /// </summary>
        protected bool ShouldSerializeUnderlineLinks()
        {
            return UnderlineLink.Always != this.UnderlineLinks;
        }

        /// <summary>
        /// Returns true if TreatValueAs property is not the default value.
        /// </summary>
        protected bool ShouldSerializeTreatValueAs()
        {
            return TreatValueAs.FormattedText != this.TreatValueAs;
        }

        /// <summary>
        /// Called by the property grids to determine whether the property should be serialized.
        /// </summary>
        /// <returns>
        /// Returns true if the ActiveLinkAppearance has a value set on it.
        /// </returns>
        protected bool ShouldSerializeActiveLinkAppearance()
        {
            return null != this.appearanceManager && this.appearanceManager.ShouldSerializeAppearance((int)AppearanceIndex.ActiveLinkAppearance);
        }
 
        
        /// <summary>
        /// Called by the property grids to determine whether the property should be serialized.
        /// </summary>
        /// <returns>
        /// Returns true if the HotTrackLinkAppearance has a value set on it.
        /// </returns>
        protected bool ShouldSerializeHotTrackLinkAppearance()
        {
            return null != this.appearanceManager && this.appearanceManager.ShouldSerializeAppearance((int)AppearanceIndex.HotTrackLinkAppearance);
        }

        /// <summary>
        /// Called by the property grids to determine whether the property should be serialized.
        /// </summary>
        /// <returns>
        /// Returns true if the LinkAppearance has a value set on it.
        /// </returns>
        protected bool ShouldSerializeLinkAppearance()
        {
            return null != this.appearanceManager && this.appearanceManager.ShouldSerializeAppearance((int)AppearanceIndex.LinkAppearance);
        }
        
        /// <summary>
        /// Called by the property grids to determine whether the property should be serialized.
        /// </summary>
        /// <returns>
        /// Returns true if the VisitedLinkAppearance has a value set on it.
        /// </returns>
        protected bool ShouldSerializeVisitedLinkAppearance()
        {
            return null != this.appearanceManager && this.appearanceManager.ShouldSerializeAppearance((int)AppearanceIndex.VisitedLinkAppearance);
        }
        #endregion // ShouldSerialize

	#endregion // Friend/Private Methods

        #region CreateComponentRole

        /// <summary>
        /// For internal use only -- creates the AppStyle role for this control.
        /// </summary>
        /// <returns></returns>
        protected override Infragistics.Win.AppStyling.ComponentRole  CreateComponentRole( )
        {
            return new Infragistics.Win.Misc.MiscControlRole( this, StyleUtils.ComponentType.UltraFormattedLinkLabel );            
        }

        #endregion // CreateComponentRole

        #region OnAppStyleChanged
        internal void OnAppStyleChanged()
        {            
            // Skipped during and after disposal, when the element and the editors may already be
            // released.
            if ( !this.Disposing && !this.IsDisposed )
            {
                this.SyncBackColor();

                this.DirtyElement();
                this.SetIdealSizeHelper();
            }
        }
        #endregion //OnAppStyleChanged

        #region Base Class Overrides
        /// <summary>
        /// Overridden. Called when the control is created.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Back color is resolved from appearance and style at creation, and again whenever the
            // style or an appearance changes.
            this.SyncBackColor();
        }
        #endregion // Base Class Overrides

        // Since the editor isnt always the same instance as 
        // the control, we need to hook this up to the external editor
        #region IProvidesEmbeddableEditor Members

        EmbeddableEditorBase IProvidesEmbeddableEditor.Editor
        {
            // Callers get the clone. The internal editor that draws this label stays with the
            // label alone.
            get { return this.ExternalLinkEditor; }
        }

        #endregion

        #region IFormattedLinkLabelDesignInfo Members

        DefaultableInteger IFormattedLinkLabelDesignInfo.GetTextBaseLine()
        {
            FormattedLinkEmbeddableUIElement formattedElem = 
                this.UIElement.GetDescendant( typeof( FormattedLinkEmbeddableUIElement ) ) as FormattedLinkEmbeddableUIElement;

            // Falls back to the control height when no formatted element exists yet or the
            // baseline is 0 or less. For example, a label 23 high with no element reports 23.
            int baseLine = formattedElem != null
                ? this.LinkEditor.GetTextBaseLine( formattedElem )
                : -1;

            return new DefaultableInteger( baseLine > 0 ? baseLine : this.Height );
        }

        #endregion
    }
}
