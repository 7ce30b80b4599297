using System;
using System.ComponentModel;

using Infragistics.Shared;

using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;

using Infragistics.Win.Misc;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Represents preview settings of a <see cref="UltraPrintPreviewControlBase"/>.
	/// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
 
	public class PreviewSettings : SubObjectBase
	{
		#region Private Members

		/// <summary>
		/// These constants feed the DefaultValue attributes, ShouldSerialize and Reset alike, so
		/// changing one keeps all three in step.
		/// </summary>
		private const int ColumnCountDefault = 0;
		private const int RowCountDefault = 0;
		private const MousePanning MousePanningDefault = MousePanning.None;
		
		private AppearanceHolder appearanceHolder;
		private AppearanceHolder pageAppearanceHolder;
		private AppearanceHolder pageNumberAppearanceHolder;
		private AppearanceHolder currentPageAppearanceHolder;
		private AppearanceHolder currentPageNumberAppearanceHolder;
        private PageNumberDisplayStyle pageNumberDisplayStyle;
        private ScrollBarLook scrollBarLook;

		private UIElementBorderStyle	borderStyle = UIElementBorderStyle.Default;
        private ZoomMode zoomMode;
        private double zoom;
        private int columns = ColumnCountDefault;
        private int rows = RowCountDefault;
        private MousePanning mousePanning = MousePanningDefault;
        private bool acceptsFocus;
        private ScrollBarDisplayStyle showVerticalScrollBar = ScrollBarDisplayStyle.Default;
        private ScrollBarDisplayStyle showHorizontalScrollBar = ScrollBarDisplayStyle.Default;
        private ScrollMode scrollMode = ScrollMode.Default;
        private ScrollTipStyle scrollTipStyle = ScrollTipStyle.Default;

        /// <summary>
        /// The owning control supplies the defaults and the zoom range. It is also repainted and
        /// has its back color synced on appearance changes.
        /// </summary>
        private UltraPrintPreviewControlBase control;

		#endregion Private Members

		#region constructors
		/// <summary>
		/// previewControl must not be null, because its defaults are read right away. Zoom,
		/// ZoomMode, AcceptsFocus and PageNumberDisplayStyle start at the control's defaults. Their
		/// ShouldSerialize and Reset methods compare against and restore those same defaults.
		/// </summary>
		internal PreviewSettings(UltraPrintPreviewControlBase previewControl)
		{	
			this.control = previewControl;
            this.zoom = previewControl.DefaultZoom;
            this.zoomMode = previewControl.DefaultZoomMode;
            this.acceptsFocus = previewControl.DefaultAcceptsFocus;
            this.pageNumberDisplayStyle = previewControl.DefaultPageNumberDisplayStyle;
		}
		#endregion constructors

		#region Public Properties

		#region ZoomMode
		/// <summary>
		/// The ZoomMode of the print preview control.
		/// </summary>
		[LocalizedDescription("LD_PreviewSettings_P_ZoomMode")]
        [LocalizedCategory("LC_Behavior")]
		public ZoomMode ZoomMode
		{
			get { return this.zoomMode; }
			set
			{
				if (this.zoomMode != value)
				{
					// Validation runs only for a changed value and before the field is written.
					// Assigning the current value skips both the check and the notification; the
					// other enum setters follow the same order.
					Utilities.VerifyIsValidEnum(typeof(ZoomMode), (int)value);

                    this.zoomMode = value;

					this.NotifyPropChange( Printing.UltraPrintPreviewControlPropertyIds.ZoomMode);
				}
			}
		}

        /// <summary>
        /// Indicates whether the <see cref="ZoomMode"/> property should be persisted.
        /// </summary>
        /// <returns>True if <see cref="ZoomMode"/> property is not the same as the default <see cref="UltraPrintPreviewControlBase.DefaultZoomMode"/> value.</returns>
        protected virtual bool ShouldSerializeZoomMode()
        {
            // The default comes from the control rather than a constant, so this property cannot
            // use a DefaultValue attribute and needs this method.
            return this.zoomMode != this.control.DefaultZoomMode;
        }

        /// <summary>
        /// Resets <see cref="ZoomMode"/> to its default value of <see cref="UltraPrintPreviewControlBase.DefaultZoomMode"/>
        /// </summary>
        public virtual void ResetZoomMode()
        {
            this.ZoomMode = this.control.DefaultZoomMode;
        }
		#endregion ZoomMode

		#region Zoom
		/// <summary>
		/// The zoom value of the print preview control when Zoom mode is Custom.
		/// </summary>
		[LocalizedDescription("LD_PreviewSettings_P_Zoom")]
        [LocalizedCategory("LC_Appearance")]
        public double Zoom
		{
			get 
            { 
                // Every read goes through the control's range check, so callers see an in-range
                // value even when the stored field holds something else.
                return this.control.EnsureZoomIsInRange(this.zoom);
            }
			set
			{
				// The comparison uses the raw incoming value, before any range check. A value
				// equal to the stored field returns at once, with no range check and no
				// notification.
				if (this.zoom != value)
				{
					this.zoom = value;
                    // When a control is present, the stored value is clamped to its range before
                    // listeners are notified. The notification then reports the in-range value,
                    // not the one passed in.
                    if (this.control != null)
                        this.zoom = this.control.EnsureZoomIsInRange(this.zoom);
                
					this.NotifyPropChange( Printing.UltraPrintPreviewControlPropertyIds.Zoom);
				}
			}
		}

        /// <summary>
        /// Indicates whether the <see cref="Zoom"/> property should be persisted.
        /// </summary>
        /// <returns>True if <see cref="Zoom"/> property is not the same as the default <see cref="UltraPrintPreviewControlBase.DefaultZoom"/> property.</returns>
        protected virtual bool ShouldSerializeZoom()
        {
            // This compares the Zoom property rather than the field, so it works on the in-range
            // value. A stored value that clamps to the default is not persisted.
            return this.Zoom != this.control.DefaultZoom;
        }

        /// <summary>
        /// Resets <see cref="Zoom"/> to its default value of <see cref="UltraPrintPreviewControlBase.DefaultZoom"/>
        /// </summary>
        public virtual void ResetZoom()
        {
            this.Zoom = this.control.DefaultZoom;
        }
        #endregion Zoom

        #region Columns
        /// <summary>
        /// Returns or sets a value that determines the maximum number of columns to display in the preview.
        /// </summary>
        [DefaultValue(ColumnCountDefault)]
        [LocalizedCategory("LC_Layout")]
        [LocalizedDescription("LD_PreviewSettings_P_Columns")]
        public int Columns
        {
            get { return this.columns; }
            set
            {
                if (this.columns != value)
                {
                    // Zero is the default and is allowed, while any negative value throws before
                    // the field changes. For example, -1 throws and 0 is stored. No upper bound is
                    // applied here.
                    if (value < 0)
                        throw new ArgumentOutOfRangeException("value", value,
                            string.Format("The '{0}' property must be at least '{1}'.", "Columns", 0));

                    this.columns = value;

                    this.NotifyPropChange(UltraPrintPreviewControlPropertyIds.Columns);
                }
            }
        }
        #endregion Columns

        #region Rows
        /// <summary>
        /// Returns or sets a value that determines the maximum number of rows to display in the preview.
        /// </summary>
        [LocalizedCategory("LC_Layout")]
        [DefaultValue(RowCountDefault)]
        [LocalizedDescription("LD_PreviewSettings_P_Rows")]
        public int Rows
        {
            get { return this.rows; }
            set
            {
                if (this.rows != value)
                {
                    // The same rule as Columns applies: zero and above are accepted, and negative
                    // values throw before the field is written.
                    if (value < 0)
                        throw new ArgumentOutOfRangeException("value", value,
                            string.Format("The '{0}' property must be at least '{1}'.", "Rows", 0));

                    this.rows = value;

                    this.NotifyPropChange(UltraPrintPreviewControlPropertyIds.Rows);
                }
            }
        }
        #endregion Rows

        #region PageNumberDisplayStyle

        /// <summary>
        /// Returns or sets a value that determines the different display options of the preview page numbers.
        /// </summary>
        [LocalizedDescription("LD_PreviewSettings_P_PageNumberDisplayStyle")]
        [LocalizedCategory("LC_Appearance")]
        public PageNumberDisplayStyle PageNumberDisplayStyle
        {
            get
            {
                return this.pageNumberDisplayStyle;
            }

            set
            {
                if (this.pageNumberDisplayStyle != value)
                {
                    Utilities.VerifyIsValidEnum(typeof(PageNumberDisplayStyle), (int)value);

                    this.pageNumberDisplayStyle = value;

                    this.NotifyPropChange(UltraPrintPreviewControlPropertyIds.PageNumberDisplayStyle);
                }
            }
        }
        /// <summary>
        /// Indicates whether the <see cref="PageNumberDisplayStyle"/> property should be persisted.
        /// </summary>
        /// <returns>True if <see cref="PageNumberDisplayStyle"/> property is not the same as the default <see cref="UltraPrintPreviewControlBase.DefaultPageNumberDisplayStyle"/> property.</returns>
        protected virtual bool ShouldSerializePageNumberDisplayStyle()
        {
            return this.PageNumberDisplayStyle != this.control.DefaultPageNumberDisplayStyle;
        }

        /// <summary>
        /// Resets <see cref="PageNumberDisplayStyle"/> to its default value of <see cref="UltraPrintPreviewControlBase.DefaultPageNumberDisplayStyle"/>
        /// </summary>
        public virtual void ResetPageNumberDisplayStyle()
        {
            this.PageNumberDisplayStyle = this.control.DefaultPageNumberDisplayStyle;
        }
        #endregion PageNumberDisplayStyle

        #region BorderStyle
        /// <summary>
        /// Determines the border style for the print page
        /// </summary>
        [ DefaultValue(UIElementBorderStyle.Default) ]
		[LocalizedDescription("LD_PreviewSettings_P_BorderStyle")]
		[ LocalizedCategory("LC_Appearance") ]
		public UIElementBorderStyle BorderStyle
		{
			get { return borderStyle; }

			set
			{
				if (value != this.borderStyle)
				{
					// validate the enum
					//
					Utilities.VerifyIsValidEnum(typeof(UIElementBorderStyle), (int) value);

					this.borderStyle = value;

					this.NotifyPropChange( Printing.UltraPrintPreviewControlPropertyIds.BorderStyle);
				}
			}
		}
		#endregion BorderStyle
		
		#region ScrollbarLook

		/// <summary>
		/// Returns the ScrollbarLook for the control for when the ScrollBars are shown as a 3d scroll bar
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
		[LocalizedDescription("LD_PreviewSettings_P_ScrollBarLook")]
		public ScrollBarLook ScrollBarLook
		{
			get
			{
                // A disposed look is replaced as well as a missing one, so this getter never
                // returns a disposed instance.
                if (this.scrollBarLook == null || this.scrollBarLook.Disposed)
				{
					this.scrollBarLook = new PreviewScrollBarLook();
                    // Subscribing makes changes inside the look arrive in OnSubObjectPropChanged,
                    // where they are reported as ScrollBarLook changes.
                    this.scrollBarLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.scrollBarLook;
			}
		}
        
		/// <summary>
		/// Returns a boolean indicating if the ScrollBarLook property should be serialized
		/// </summary>
		protected bool ShouldSerializeScrollBarLook()
		{
            // This reads the field, not the property, so asking whether to serialize never creates
            // a look.
            return (this.scrollBarLook != null) && this.scrollBarLook.ShouldSerialize();
		}

		/// <summary>
		/// Resets the ScrollBarLook property to its default state
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetScrollBarLook() 
		{
            // Like ShouldSerializeScrollBarLook, this reads the field, so resetting never creates
            // a look that did not exist.
            if (this.scrollBarLook != null)
				this.scrollBarLook.Reset();
		}

		#endregion ScrollbarLook

		#region ShowHorizontalScrollBar
		/// <summary>
		///  Determines if/when the horizontal scrollbar is displayed
		/// </summary>
		[ DefaultValue(ScrollBarDisplayStyle.Default) ]
		[LocalizedDescription("LD_PreviewSettings_P_ShowHorizontalScrollBar")]
		[ LocalizedCategory("LC_Appearance") ]
		public ScrollBarDisplayStyle ShowHorizontalScrollBar
		{
			get { return showHorizontalScrollBar; }

			set
			{
				if (value != this.showHorizontalScrollBar)
				{
					// validate the enum
					//
					Utilities.VerifyIsValidEnum(typeof(ScrollBarDisplayStyle), (int) value);

					this.showHorizontalScrollBar = value;

					this.NotifyPropChange( Printing.UltraPrintPreviewControlPropertyIds.ShowHorizontalScrollBar);
				}
			}
		}
		#endregion ShowHorizontalScrollBar

		#region ShowVerticalScrollBar
		/// <summary>
		///  Determines if/when the vertical scrollbar is displayed
		/// </summary>
		[ DefaultValue(ScrollBarDisplayStyle.Default) ]
		[LocalizedDescription("LD_PreviewSettings_P_ShowVerticalScrollBar")]
		[ LocalizedCategory("LC_Appearance") ]
		public ScrollBarDisplayStyle ShowVerticalScrollBar
		{
			get { return this.showVerticalScrollBar; }

			set
			{
				if (value != this.showVerticalScrollBar)
				{
					// validate the enum
					//
					Utilities.VerifyIsValidEnum(typeof(ScrollBarDisplayStyle), (int) value);

					this.showVerticalScrollBar = value;

					this.NotifyPropChange( Printing.UltraPrintPreviewControlPropertyIds.ShowVerticalScrollBar);
				}
			}
		}
		#endregion ShowVerticalScrollBar

		#region Appearance

		/// <summary>
		/// Returns or sets the appearance for the print preview control
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_PreviewSettings_P_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase Appearance
		{
			get
			{
				// The holder is created and subscribed on first read, so the getter always has a
				// holder to return from.
				if (this.appearanceHolder == null)
					CreateAppearanceHolder(ref this.appearanceHolder);

				return appearanceHolder.Appearance;
			}
			set
			{
				this.SetAppearanceHolder(ref this.appearanceHolder, value);

                // The control's back color is taken from this appearance, so it is resynced
                // whenever the appearance object is replaced.
                if (this.control != null)
                    this.control.SyncBackColor();

				this.NotifyPropChange(UltraPrintPreviewControlPropertyIds.Appearance);
			}
		}

		/// <summary>
		/// Returns true if the appearance object has properties that are set.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasAppearance
		{
			get 
			{				
				// This reads the field, so testing it never creates a holder the way the
				// Appearance getter would.
				return this.appearanceHolder != null && this.appearanceHolder.HasAppearance; 
			}
		}

		/// <summary>
		/// Returns a boolean indicating if the appearance property should be serialized
		/// </summary>
		protected bool ShouldSerializeAppearance()
		{
			return this.appearanceHolder != null && this.appearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets the appearance property to its default state
		/// </summary>
		public void ResetAppearance() 
		{
			if (this.HasAppearance)
			{
                // This runs only when an appearance is set: the elements are invalidated, the
                // holder is reset, and one change is reported. The control is dereferenced without
                // a check here.
                this.control.InvalidateElements();
                
				this.appearanceHolder.Reset();

                this.NotifyPropChange(UltraPrintPreviewControlPropertyIds.Appearance);
			}		
		}
		#endregion Appearance

		#region PageAppearance

		/// <summary>
		/// Returns or sets the page appearance for the print preview control
		/// </summary>
		[LocalizedDescription("LD_PreviewSettings_P_PageAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase PageAppearance
		{
			get
			{
				if (this.pageAppearanceHolder == null)
					CreateAppearanceHolder(ref this.pageAppearanceHolder);

				return this.pageAppearanceHolder.Appearance;
			}
			set
			{
				this.SetAppearanceHolder(ref this.pageAppearanceHolder, value);

				this.NotifyPropChange(UltraPrintPreviewControlPropertyIds.PageAppearance);
			}
		}

		/// <summary>
		/// Indicates whether the page appearance has been set.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasPageAppearance
		{
			get 
			{				
				return this.pageAppearanceHolder != null && this.pageAppearanceHolder.HasAppearance; 
			}
		}

		/// <summary>
		/// Returns a boolean indicating if the appearance property should be serialized
		/// </summary>
		protected bool ShouldSerializePageAppearance()
		{
			return this.pageAppearanceHolder != null && this.pageAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets the appearance property to its default state
		/// </summary>
		public void ResetPageAppearance() 
		{
			if (this.HasPageAppearance)
			{
                this.control.InvalidateElements();
                
				this.pageAppearanceHolder.Reset();

                this.NotifyPropChange(UltraPrintPreviewControlPropertyIds.PageAppearance);
			}		
		}
		#endregion PageAppearance

		#region PageNumberAppearance

		/// <summary>
		/// Returns or sets the page number appearance for the print preview control
		/// </summary>
		[LocalizedDescription("LD_PreviewSettings_P_PageNumberAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase PageNumberAppearance
		{
			get
			{
				if (this.pageNumberAppearanceHolder == null)
					CreateAppearanceHolder(ref this.pageNumberAppearanceHolder);

				return this.pageNumberAppearanceHolder.Appearance;
			}
			set
			{
				this.SetAppearanceHolder(ref this.pageNumberAppearanceHolder, value);

				this.NotifyPropChange(UltraPrintPreviewControlPropertyIds.PageNumberAppearance);
			}
		}

		/// <summary>
		/// Indicates whether the page number appearance has been set.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasPageNumberAppearance
		{
			get 
			{				
				return this.pageNumberAppearanceHolder != null && this.pageNumberAppearanceHolder.HasAppearance; 
			}
		}

		/// <summary>
		/// Returns a boolean indicating if the appearance property should be serialized
		/// </summary>
		protected bool ShouldSerializePageNumberAppearance()
		{
			return this.pageNumberAppearanceHolder != null && this.pageNumberAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets the appearance property to its default state
		/// </summary>
		public void ResetPageNumberAppearance() 
		{
			if (this.HasPageNumberAppearance)
			{
                this.control.InvalidateElements();
                
				this.pageNumberAppearanceHolder.Reset();

                this.NotifyPropChange(UltraPrintPreviewControlPropertyIds.PageNumberAppearance);
			}		
		}
		#endregion PageNumberAppearance

		#region CurrentPageAppearance

		/// <summary>
		/// Returns or sets the current page appearance for the print preview control
		/// </summary>
		[LocalizedDescription("LD_PreviewSettings_P_CurrentPageAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase CurrentPageAppearance
		{
			get
			{
				if (this.currentPageAppearanceHolder == null)
					CreateAppearanceHolder(ref this.currentPageAppearanceHolder);

				return this.currentPageAppearanceHolder.Appearance;
			}
			set
			{
				this.SetAppearanceHolder(ref this.currentPageAppearanceHolder, value);

				this.NotifyPropChange(UltraPrintPreviewControlPropertyIds.CurrentPageAppearance);
			}
		}

		/// <summary>
		/// Indicates whether the current page appearance has been set.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasCurrentPageAppearance
		{
			get 
			{				
				return this.currentPageAppearanceHolder != null && this.currentPageAppearanceHolder.HasAppearance; 
			}
		}

		/// <summary>
		/// Returns a boolean indicating if the appearance property should be serialized
		/// </summary>
		protected bool ShouldSerializeCurrentPageAppearance()
		{
			return this.currentPageAppearanceHolder != null && this.currentPageAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets the appearance property to its default state
		/// </summary>
		public void ResetCurrentPageAppearance() 
		{
			if (this.HasCurrentPageAppearance)
			{
                this.control.InvalidateElements();
                
				this.currentPageAppearanceHolder.Reset();

                this.NotifyPropChange(UltraPrintPreviewControlPropertyIds.CurrentPageAppearance);
			}		
		}
		#endregion CurrentPageAppearance

		#region CurrentPageNumberAppearance

		/// <summary>
		/// Returns or sets the current page number appearance for the print preview control
		/// </summary>
		[LocalizedDescription("LD_PreviewSettings_P_CurrentPageNumberAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase CurrentPageNumberAppearance
		{
			get
			{
				if (this.currentPageNumberAppearanceHolder == null)
					CreateAppearanceHolder(ref this.currentPageNumberAppearanceHolder);

				return this.currentPageNumberAppearanceHolder.Appearance;
			}
			set
			{
				this.SetAppearanceHolder(ref this.currentPageNumberAppearanceHolder, value);

				this.NotifyPropChange(UltraPrintPreviewControlPropertyIds.CurrentPageNumberAppearance);
			}
		}

		/// <summary>
		/// Indicates whether the current page number appearance has been set.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasCurrentPageNumberAppearance
		{
			get 
			{				
				return this.currentPageNumberAppearanceHolder != null && this.currentPageNumberAppearanceHolder.HasAppearance; 
			}
		}

		/// <summary>
		/// Returns a boolean indicating if the appearance property should be serialized
		/// </summary>
		protected bool ShouldSerializeCurrentPageNumberAppearance()
		{
			return this.currentPageNumberAppearanceHolder != null && this.currentPageNumberAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets the appearance property to its default state
		/// </summary>
		public void ResetCurrentPageNumberAppearance() 
		{
			if (this.HasCurrentPageNumberAppearance)
			{
                this.control.InvalidateElements();
                
				this.currentPageNumberAppearanceHolder.Reset();

                this.NotifyPropChange(UltraPrintPreviewControlPropertyIds.CurrentPageNumberAppearance);
			}		
		}
		#endregion CurrentPageNumberAppearance

        #region AcceptsFocus
        /// <summary>
        /// Determines whether the control can accept input focus.
        /// </summary>
        [LocalizedDescription("LD_PreviewSettings_P_AcceptsFocus")]
        [LocalizedCategory("LC_Behavior")]
        public bool AcceptsFocus
        {
            get
            {
                return this.acceptsFocus;
            }
            set
            {
                if (this.acceptsFocus != value)
                {
                    this.acceptsFocus = value;

                    this.NotifyPropChange(Printing.UltraPrintPreviewControlPropertyIds.AcceptsFocus);
                }
            }
        }
        /// <summary>
        /// Returns whether the <see cref="AcceptsFocus"/> property has been set to something other than the default value <see cref="UltraPrintPreviewControlBase.DefaultAcceptsFocus"/>
        /// </summary>
        protected virtual bool ShouldSerializeAcceptsFocus()
        {
            return this.AcceptsFocus != control.DefaultAcceptsFocus;
        }

        /// <summary>
        /// Resets the <see cref="AcceptsFocus"/> property to its default value <see cref="UltraPrintPreviewControlBase.DefaultAcceptsFocus"/>.
        /// </summary>
        public virtual void ResetAcceptsFocus()
        {
            this.AcceptsFocus = this.control.DefaultAcceptsFocus;
        }
        #endregion AcceptsFocus

        #region ScrollMode
        /// <summary>
        /// Determines how the print preview control can scroll.
        /// </summary>
        [DefaultValue(ScrollMode.Default)]
        [LocalizedDescription("LD_PreviewSettings_P_ScrollMode")]
        [LocalizedCategory("LC_Behavior")]
        public ScrollMode ScrollMode
        {
            get
            {
                return this.scrollMode;
            }
            set
            {
                if (this.scrollMode != value)
                {
                    Utilities.VerifyIsValidEnum(typeof(ScrollMode), (int)value);

                    this.scrollMode = value;

                    this.NotifyPropChange(UltraPrintPreviewControlPropertyIds.ScrollMode);
                }
            }
        }
        #endregion ScrollMode

        #region ScrollTipStyle
        /// <summary>
        /// Determines how and when scrolling tips are shown
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_PreviewSettings_P_ScrollTipStyle")]
		[ DefaultValue( ScrollTipStyle.Default ) ]
		public ScrollTipStyle ScrollTipStyle
		{
			get { return this.scrollTipStyle; }

			set
			{
				if (value != this.scrollTipStyle)
				{
					// validate the enum
					//
					Utilities.VerifyIsValidEnum(typeof(ScrollTipStyle), (int) value);

					this.scrollTipStyle = value;

					this.NotifyPropChange( Printing.UltraPrintPreviewControlPropertyIds.ScrollTipStyle);
				}
			}
		}
		#endregion ScrollTipStyle

        #region MousePanning
        /// <summary>
        /// Determines whether mouse panning is enabled.
        /// </summary>
        [DefaultValue(MousePanningDefault)]
        [LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_PreviewSettings_P_MousePanning")]
		public MousePanning MousePanning
		{
			get { return this.mousePanning; }
			set	
			{
				if (value != this.mousePanning)
				{
					// validate the enum
					//
					Utilities.VerifyIsValidEnum(typeof(MousePanning), (int) value);

					this.mousePanning = value;

					this.NotifyPropChange( Printing.UltraPrintPreviewControlPropertyIds.MousePanning);
				}
			}
		}
		#endregion MousePanning

		#endregion Public Properties

		#region Private Properties

        /// <summary>
        /// Unlike PageNumberDisplayStyle, which may still be Default, this returns the value after
        /// Default has been resolved against the control.
        /// </summary>
        internal PageNumberDisplayStyle PageNumberDisplayStyleResolved
        {
            get
            {
                object val = null;
                // The resolved value is cached per control. On a miss it is computed from this
                // property, with PageNumberDisplayStyle.Default passed as the unset value and the
                // control's default as the fallback, then stored in the cache.
                if (!StyleUtils.GetCachedPropertyVal(control, StyleUtils.CachedProperty.PageNumberDisplayStyle, out val))
                {
                    val = StyleUtils.CachePropertyValue(control, StyleUtils.CachedProperty.PageNumberDisplayStyle,
                        this.PageNumberDisplayStyle, PageNumberDisplayStyle.Default,
                        control.DefaultPageNumberDisplayStyle);
                }

                return (PageNumberDisplayStyle)val;
            }
        }
		#endregion Private Properties

		#region Methods

		/// <summary>
		/// The null check means a field that already holds a holder is left as it is. Each new
		/// holder is subscribed, so changes inside it reach OnSubObjectPropChanged.
		/// </summary>
		private void CreateAppearanceHolder(ref AppearanceHolder appearanceHolder)
		{
			if (appearanceHolder == null)
			{	
				appearanceHolder = new AppearanceHolder();

				appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
		}

		private void SetAppearanceHolder(ref AppearanceHolder appearanceHolder, AppearanceBase value)
		{
			// The assignment is skipped only when a holder already exists, has an appearance, and
			// the same object is assigned again. The calling setters notify either way.
			if (appearanceHolder == null ||
				!appearanceHolder.HasAppearance ||
				value != appearanceHolder.Appearance)
			{
				if (appearanceHolder == null)
					CreateAppearanceHolder(ref appearanceHolder);

				appearanceHolder.Appearance = value;
			}
		}

		private void DisposeAppearanceHolder(ref AppearanceHolder appearanceHolder)
		{
			if (appearanceHolder != null)
			{
				// The holder is unhooked before the reset, so any change the reset raises is not
				// forwarded through this object during disposal.
				appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				appearanceHolder.Reset();
				// With the field cleared, a later getter call would build a fresh, subscribed
				// holder.
				appearanceHolder = null;
			}
		}

		/// <summary>
		/// Called when the object is being disposed
		/// </summary>
		protected override void OnDispose()
		{
			this.DisposeAppearanceHolder(ref this.appearanceHolder);
			this.DisposeAppearanceHolder(ref this.pageAppearanceHolder);
			this.DisposeAppearanceHolder(ref this.pageNumberAppearanceHolder);
			this.DisposeAppearanceHolder(ref this.currentPageAppearanceHolder);
			this.DisposeAppearanceHolder(ref this.currentPageNumberAppearanceHolder);

            // The look is unhooked before it is disposed, and the field is cleared so the getter
            // would create a new one.
            if (this.scrollBarLook != null)
			{	
				this.scrollBarLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.scrollBarLook.Dispose();
				this.scrollBarLook = null;
			}
			// The base dispose runs last, after every sub-object owned here has been released.
			base.OnDispose();
		}

        /// <summary>
        /// Handles when a subobject property is changed
        /// </summary>
        /// <param name="propChangeInfo">Object with property change notification information.</param>
        /// <remarks>
        /// <para class="body">Override this method to inspect and modify the propChangeInfo before it is passed along the chain.</para>
        /// </remarks>
        protected override void OnSubObjectPropChanged(PropChangeInfo propChangeInfo)
		{
			// verify the vidual element
			//
			if (this.HasAppearance &&
				( this.appearanceHolder.RootAppearance == propChangeInfo.Source ) )
			{
				// Each branch first tests the matching Has... property, which also guards the
				// holder field against null. It then compares the source with that holder's
				// RootAppearance. Only the main appearance resyncs the control's back color, as
				// its setter does; the other appearances only repaint.
				this.control.SyncBackColor();

                this.control.InvalidateElements();

				NotifyPropChange(UltraPrintPreviewControlPropertyIds.Appearance, propChangeInfo);
				// Returning here keeps a handled change from also reaching the base handler. Only
				// sources that match none of the branches are passed to
				// base.OnSubObjectPropChanged.
				return;
			}

			// verify the vidual element
			//
			if (this.HasPageAppearance &&
				( this.pageAppearanceHolder.RootAppearance == propChangeInfo.Source ) )
			{
                this.control.InvalidateElements();

                NotifyPropChange(UltraPrintPreviewControlPropertyIds.PageAppearance, propChangeInfo);
                return;
            }

			// verify the vidual element
			//
			if (this.HasPageNumberAppearance &&
				( this.pageNumberAppearanceHolder.RootAppearance == propChangeInfo.Source ) )
			{
                this.control.InvalidateElements();
                
                NotifyPropChange(UltraPrintPreviewControlPropertyIds.PageNumberAppearance, propChangeInfo);
                return;
            }

			// verify the vidual element
			//
			if (this.HasCurrentPageAppearance &&
				( this.currentPageAppearanceHolder.RootAppearance == propChangeInfo.Source ) )
			{
                this.control.InvalidateElements();
                
                NotifyPropChange(UltraPrintPreviewControlPropertyIds.CurrentPageAppearance, propChangeInfo);
                return;
            }

			// verify the vidual element
			//
			if (this.HasCurrentPageNumberAppearance &&
				( this.currentPageNumberAppearanceHolder.RootAppearance == propChangeInfo.Source ) )
			{
                this.control.InvalidateElements();
                
                NotifyPropChange(UltraPrintPreviewControlPropertyIds.CurrentPageNumberAppearance, propChangeInfo);
                return;
            }

			// verify the ScrollBar look
			//
			if (this.scrollBarLook == propChangeInfo.Source)
			{
                // Changes inside the scroll bar look are forwarded without invalidating the
                // control's elements.
                NotifyPropChange(UltraPrintPreviewControlPropertyIds.ScrollBarLook, propChangeInfo);
				return;
			}

			// let the base notify the listeners of the prop change
			//
			base.OnSubObjectPropChanged( propChangeInfo );
		}

		internal bool ShouldSerialize()
		{
			// The whole settings object is persisted when any member differs from its default.
			// Members with fixed defaults are compared field by field. Those whose defaults come
			// from the control, along with Tag and the sub-objects, go through their own
			// ShouldSerialize methods. A new property must be added here and in Reset.
			return
                   this.borderStyle != UIElementBorderStyle.Default
                || this.columns != ColumnCountDefault 
                || this.rows != RowCountDefault 
                || this.mousePanning != MousePanningDefault 
                || this.showVerticalScrollBar != ScrollBarDisplayStyle.Default
                || this.showHorizontalScrollBar != ScrollBarDisplayStyle.Default
                || this.scrollMode != ScrollMode.Default
                || this.scrollTipStyle != ScrollTipStyle.Default
                || this.ShouldSerializePageNumberDisplayStyle()
                || this.ShouldSerializeZoomMode()
                || this.ShouldSerializeAcceptsFocus()
                || this.ShouldSerializeTag()
                || this.ShouldSerializeZoom()
                || this.ShouldSerializeAppearance()
                || this.ShouldSerializePageAppearance()
                || this.ShouldSerializePageNumberAppearance()
                || this.ShouldSerializeCurrentPageAppearance()
                || this.ShouldSerializeCurrentPageNumberAppearance()
                || this.ShouldSerializeScrollBarLook();
		}

		internal void Reset()
		{
			// Members with control-supplied defaults or sub-objects are reset through their Reset
			// methods. These go through the setters or holders and may raise change notifications.
			this.ResetAppearance();
			this.ResetPageAppearance();
			this.ResetPageNumberAppearance();
			this.ResetScrollBarLook();
			this.ResetTag();
			this.ResetZoom();
            this.ResetZoomMode();
            this.ResetAcceptsFocus();
            this.ResetPageNumberDisplayStyle();
            this.ResetCurrentPageAppearance();
            this.ResetCurrentPageNumberAppearance();

            // The remaining fields are written directly, so no change notification is raised for
            // them.
            this.borderStyle = UIElementBorderStyle.Default;
            this.columns = ColumnCountDefault;
            this.rows = RowCountDefault;
            this.mousePanning = MousePanningDefault;
            this.showVerticalScrollBar = ScrollBarDisplayStyle.Default;
            this.showHorizontalScrollBar = ScrollBarDisplayStyle.Default;
            this.scrollMode = ScrollMode.Default;
            this.scrollTipStyle = ScrollTipStyle.Default;

        }

		/// <summary>
		/// returns a string representation of this object
		/// </summary>
		public override string ToString()
		{
            // Returning an empty string keeps the property grid from showing the type name beside
            // the expandable entry.
            return String.Empty;
		}
		#endregion Methods 

        #region PreviewScrollBarLook

        /// <summary>
        /// ExpandableObjectConverter lets the property grid expand the look's members. ToString is
        /// overridden for the same blank caption as the outer settings object.
        /// </summary>
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        private class PreviewScrollBarLook : ScrollBarLook
        {
            /// <summary>
            /// returns a string representation of this object
            /// </summary>
            public override string ToString()
            {
                return String.Empty;
            }
        }
        #endregion //PreviewScrollBarLook
    }
}
