// Stand-in for the vendor's Infragistics.Win.AppearanceBase: small working replacement (appearance settings that merge into AppearanceData and notify).
using System;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// A set of appearance settings. Unset settings are Color.Empty, Default or null.
	/// </summary>
	public abstract class AppearanceBase : SubObjectBase
	{
		#region Private Members

		/// <summary>
		/// This stub holds only these settings; the Infragistics Appearance has more, such as
		/// AlphaLevel and Cursor, which nothing here can set or merge.
		/// </summary>
		private string key = null;
		private Color backColor = Color.Empty;
		private Color backColor2 = Color.Empty;
		private Color backColorDisabled = Color.Empty;
		private GradientStyle backGradientStyle = GradientStyle.Default;
		private Color borderColor = Color.Empty;
		private Color borderColor3DBase = Color.Empty;
		private Color foreColor = Color.Empty;
		private Color foreColorDisabled = Color.Empty;
		private object image = null;
		private HAlign imageHAlign = HAlign.Default;
		private VAlign imageVAlign = VAlign.Default;
		private HAlign textHAlign = HAlign.Default;
		private VAlign textVAlign = VAlign.Default;
		private FontData fontData = null;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new appearance with the specified key.
		/// </summary>
		/// <param name="key">The key of the appearance in an appearances collection, or null.</param>
		protected AppearanceBase(string key)
		{
			this.key = key;
		}

		#endregion Constructor

		#region Properties

		/// <summary>Gets or sets the key of the appearance.</summary>
		public string Key
		{
			get { return this.key; }
			set { this.key = value; }
		}

		/// <summary>Gets or sets the background color.</summary>
		public Color BackColor
		{
			get { return this.backColor; }
			set { if (value != this.backColor) { this.backColor = value; this.NotifyPropChange(AppearancePropFlags.BackColor); } }
		}

		/// <summary>Gets or sets the second color of a gradient.</summary>
		public Color BackColor2
		{
			get { return this.backColor2; }
			set { if (value != this.backColor2) { this.backColor2 = value; this.NotifyPropChange(AppearancePropFlags.BackColor2); } }
		}

		/// <summary>Gets or sets the background color when disabled.</summary>
		public Color BackColorDisabled
		{
			get { return this.backColorDisabled; }
			set { if (value != this.backColorDisabled) { this.backColorDisabled = value; this.NotifyPropChange(AppearancePropFlags.BackColorDisabled); } }
		}

		/// <summary>Gets or sets the gradient style.</summary>
		public GradientStyle BackGradientStyle
		{
			get { return this.backGradientStyle; }
			set { if (value != this.backGradientStyle) { this.backGradientStyle = value; this.NotifyPropChange(AppearancePropFlags.BackGradientStyle); } }
		}

		/// <summary>Gets or sets the border color.</summary>
		public Color BorderColor
		{
			get { return this.borderColor; }
			set { if (value != this.borderColor) { this.borderColor = value; this.NotifyPropChange(AppearancePropFlags.BorderColor); } }
		}

		/// <summary>Gets or sets the base color of 3D borders.</summary>
		public Color BorderColor3DBase
		{
			get { return this.borderColor3DBase; }
			set { if (value != this.borderColor3DBase) { this.borderColor3DBase = value; this.NotifyPropChange(AppearancePropFlags.BorderColor3DBase); } }
		}

		/// <summary>Gets or sets the foreground color.</summary>
		public Color ForeColor
		{
			get { return this.foreColor; }
			set { if (value != this.foreColor) { this.foreColor = value; this.NotifyPropChange(AppearancePropFlags.ForeColor); } }
		}

		/// <summary>Gets or sets the foreground color when disabled.</summary>
		public Color ForeColorDisabled
		{
			get { return this.foreColorDisabled; }
			set { if (value != this.foreColorDisabled) { this.foreColorDisabled = value; this.NotifyPropChange(AppearancePropFlags.ForeColorDisabled); } }
		}

		/// <summary>Gets or sets the image: an Image, or an index into the control's ImageList.</summary>
		[DefaultValue(null)]
		public object Image
		{
			get { return this.image; }
			set { if (value != this.image) { this.image = value; this.NotifyPropChange(AppearancePropFlags.Image); } }
		}

		/// <summary>Gets or sets the horizontal alignment of the image.</summary>
		public HAlign ImageHAlign
		{
			get { return this.imageHAlign; }
			set { if (value != this.imageHAlign) { this.imageHAlign = value; this.NotifyPropChange(AppearancePropFlags.ImageHAlign); } }
		}

		/// <summary>Gets or sets the vertical alignment of the image.</summary>
		public VAlign ImageVAlign
		{
			get { return this.imageVAlign; }
			set { if (value != this.imageVAlign) { this.imageVAlign = value; this.NotifyPropChange(AppearancePropFlags.ImageVAlign); } }
		}

		/// <summary>Gets or sets the horizontal alignment of the text.</summary>
		public HAlign TextHAlign
		{
			get { return this.textHAlign; }
			set { if (value != this.textHAlign) { this.textHAlign = value; this.NotifyPropChange(AppearancePropFlags.TextHAlign); } }
		}

		/// <summary>Gets or sets the vertical alignment of the text.</summary>
		public VAlign TextVAlign
		{
			get { return this.textVAlign; }
			set { if (value != this.textVAlign) { this.textVAlign = value; this.NotifyPropChange(AppearancePropFlags.TextVAlign); } }
		}

		/// <summary>Returns the font settings.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FontData FontData
		{
			get
			{
				if (null == this.fontData)
					this.fontData = new FontData(this);

				return this.fontData;
			}
		}

		/// <summary>Returns the flags of the settings that are set.</summary>
		[Browsable(false)]
		public AppearancePropFlags SetFlags
		{
			get
			{
				AppearancePropFlags flags = 0;

				if (!this.backColor.IsEmpty) flags |= AppearancePropFlags.BackColor;
				if (!this.backColor2.IsEmpty) flags |= AppearancePropFlags.BackColor2;
				if (!this.backColorDisabled.IsEmpty) flags |= AppearancePropFlags.BackColorDisabled;
				if (this.backGradientStyle != GradientStyle.Default) flags |= AppearancePropFlags.BackGradientStyle;
				if (!this.borderColor.IsEmpty) flags |= AppearancePropFlags.BorderColor;
				if (!this.borderColor3DBase.IsEmpty) flags |= AppearancePropFlags.BorderColor3DBase;
				if (!this.foreColor.IsEmpty) flags |= AppearancePropFlags.ForeColor;
				if (!this.foreColorDisabled.IsEmpty) flags |= AppearancePropFlags.ForeColorDisabled;
				if (null != this.image) flags |= AppearancePropFlags.Image;
				if (this.imageHAlign != HAlign.Default) flags |= AppearancePropFlags.ImageHAlign;
				if (this.imageVAlign != VAlign.Default) flags |= AppearancePropFlags.ImageVAlign;
				if (this.textHAlign != HAlign.Default) flags |= AppearancePropFlags.TextHAlign;
				if (this.textVAlign != VAlign.Default) flags |= AppearancePropFlags.TextVAlign;
				if (null != this.fontData) flags |= this.fontData.SetFlags;

				return flags;
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Copies into the data each requested property that is set here and not yet set there, and clears its flag from the request.
		/// </summary>
		/// <param name="data">The appearance being resolved.</param>
		/// <param name="requestedProps">The properties still to resolve.</param>
		public virtual void MergeData(ref AppearanceData data, ref AppearancePropFlags requestedProps)
		{
			AppearancePropFlags merge = this.SetFlags & requestedProps;
			AppearancePropFlags merged = 0;

			if (this.Merges(ref data, merge, AppearancePropFlags.BackColor, ref merged)) data.BackColor = this.backColor;
			if (this.Merges(ref data, merge, AppearancePropFlags.BackColor2, ref merged)) data.BackColor2 = this.backColor2;
			if (this.Merges(ref data, merge, AppearancePropFlags.BackColorDisabled, ref merged)) data.BackColorDisabled = this.backColorDisabled;
			if (this.Merges(ref data, merge, AppearancePropFlags.BackGradientStyle, ref merged)) data.BackGradientStyle = this.backGradientStyle;
			if (this.Merges(ref data, merge, AppearancePropFlags.BorderColor, ref merged)) data.BorderColor = this.borderColor;
			if (this.Merges(ref data, merge, AppearancePropFlags.BorderColor3DBase, ref merged)) data.BorderColor3DBase = this.borderColor3DBase;
			if (this.Merges(ref data, merge, AppearancePropFlags.ForeColor, ref merged)) data.ForeColor = this.foreColor;
			if (this.Merges(ref data, merge, AppearancePropFlags.ForeColorDisabled, ref merged)) data.ForeColorDisabled = this.foreColorDisabled;
			if (this.Merges(ref data, merge, AppearancePropFlags.Image, ref merged)) data.Image = this.image;
			if (this.Merges(ref data, merge, AppearancePropFlags.ImageHAlign, ref merged)) data.ImageHAlign = this.imageHAlign;
			if (this.Merges(ref data, merge, AppearancePropFlags.ImageVAlign, ref merged)) data.ImageVAlign = this.imageVAlign;
			if (this.Merges(ref data, merge, AppearancePropFlags.TextHAlign, ref merged)) data.TextHAlign = this.textHAlign;
			if (this.Merges(ref data, merge, AppearancePropFlags.TextVAlign, ref merged)) data.TextVAlign = this.textVAlign;

			requestedProps &= ~merged;

			if (null != this.fontData && 0 != (merge & AppearancePropFlags.FontData))
				this.fontData.MergeInto(data.FontData, ref requestedProps);
		}

		private bool Merges(ref AppearanceData data, AppearancePropFlags merge, AppearancePropFlags flag, ref AppearancePropFlags merged)
		{
			if (0 == (merge & flag) || data.HasPropertyBeenSet(flag))
				return false;

			merged |= flag;
			return true;
		}

		/// <summary>
		/// Returns true if any setting is set.
		/// </summary>
		public bool ShouldSerialize()
		{
			return 0 != this.SetFlags;
		}

		/// <summary>
		/// Clears every setting.
		/// </summary>
		public void Reset()
		{
			this.backColor = this.backColor2 = this.backColorDisabled = Color.Empty;
			this.borderColor = this.borderColor3DBase = Color.Empty;
			this.foreColor = this.foreColorDisabled = Color.Empty;
			this.backGradientStyle = GradientStyle.Default;
			this.image = null;
			this.imageHAlign = this.textHAlign = HAlign.Default;
			this.imageVAlign = this.textVAlign = VAlign.Default;

			if (null != this.fontData)
				this.fontData.Reset();

			this.NotifyPropChange(AppearancePropFlags.AllRender);
		}

		internal void OnFontDataChanged(AppearancePropFlags propId)
		{
			this.NotifyPropChange(propId);
		}

		/// <summary>
		/// Returns the key, or the type name.
		/// </summary>
		public override string ToString()
		{
			return null != this.key ? this.key : this.GetType().Name;
		}

		#endregion Methods
	}
}
