// Stand-in for the vendor's Infragistics.Win.AppearanceData: small working replacement (the resolved appearance with the flags of what is set).
using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// Holds resolved appearance values; each property records that it has been set.
	/// </summary>
	public struct AppearanceData
	{
		#region Private Members

		private AppearancePropFlags setFlags;
		private Color backColor;
		private Color backColor2;
		private Color backColorDisabled;
		private GradientStyle backGradientStyle;
		private Color borderColor;
		private Color borderColor3DBase;
		private Color foreColor;
		private Color foreColorDisabled;
		private object image;
		private HAlign imageHAlign;
		private VAlign imageVAlign;
		private HAlign textHAlign;
		private VAlign textVAlign;
		private FontData fontData;

		#endregion Private Members

		#region Properties

		/// <summary>Gets or sets the background color.</summary>
		public Color BackColor
		{
			get { return this.backColor; }
			set { this.backColor = value; this.setFlags |= AppearancePropFlags.BackColor; }
		}

		/// <summary>Gets or sets the second color of a gradient.</summary>
		public Color BackColor2
		{
			get { return this.backColor2; }
			set { this.backColor2 = value; this.setFlags |= AppearancePropFlags.BackColor2; }
		}

		/// <summary>Gets or sets the background color when disabled.</summary>
		public Color BackColorDisabled
		{
			get { return this.backColorDisabled; }
			set { this.backColorDisabled = value; this.setFlags |= AppearancePropFlags.BackColorDisabled; }
		}

		/// <summary>Gets or sets the gradient style.</summary>
		public GradientStyle BackGradientStyle
		{
			get { return this.backGradientStyle; }
			set { this.backGradientStyle = value; this.setFlags |= AppearancePropFlags.BackGradientStyle; }
		}

		/// <summary>Gets or sets the border color.</summary>
		public Color BorderColor
		{
			get { return this.borderColor; }
			set { this.borderColor = value; this.setFlags |= AppearancePropFlags.BorderColor; }
		}

		/// <summary>Gets or sets the base color of 3D borders.</summary>
		public Color BorderColor3DBase
		{
			get { return this.borderColor3DBase; }
			set { this.borderColor3DBase = value; this.setFlags |= AppearancePropFlags.BorderColor3DBase; }
		}

		/// <summary>Gets or sets the foreground color.</summary>
		public Color ForeColor
		{
			get { return this.foreColor; }
			set { this.foreColor = value; this.setFlags |= AppearancePropFlags.ForeColor; }
		}

		/// <summary>Gets or sets the foreground color when disabled.</summary>
		public Color ForeColorDisabled
		{
			get { return this.foreColorDisabled; }
			set { this.foreColorDisabled = value; this.setFlags |= AppearancePropFlags.ForeColorDisabled; }
		}

		/// <summary>Gets or sets the image: an Image, or an index into the control's ImageList.</summary>
		public object Image
		{
			get { return this.image; }
			set { this.image = value; this.setFlags |= AppearancePropFlags.Image; }
		}

		/// <summary>Gets or sets the horizontal alignment of the image.</summary>
		public HAlign ImageHAlign
		{
			get { return this.imageHAlign; }
			set { this.imageHAlign = value; this.setFlags |= AppearancePropFlags.ImageHAlign; }
		}

		/// <summary>Gets or sets the vertical alignment of the image.</summary>
		public VAlign ImageVAlign
		{
			get { return this.imageVAlign; }
			set { this.imageVAlign = value; this.setFlags |= AppearancePropFlags.ImageVAlign; }
		}

		/// <summary>Gets or sets the horizontal alignment of the text.</summary>
		public HAlign TextHAlign
		{
			get { return this.textHAlign; }
			set { this.textHAlign = value; this.setFlags |= AppearancePropFlags.TextHAlign; }
		}

		/// <summary>Gets or sets the vertical alignment of the text.</summary>
		public VAlign TextVAlign
		{
			get { return this.textVAlign; }
			set { this.textVAlign = value; this.setFlags |= AppearancePropFlags.TextVAlign; }
		}

		/// <summary>Returns the font settings.</summary>
		public FontData FontData
		{
			get
			{
				if (null == this.fontData)
					this.fontData = new FontData(null);

				return this.fontData;
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns true if all the specified properties have been set.
		/// </summary>
		/// <param name="props">The properties to check.</param>
		public bool HasPropertyBeenSet(AppearancePropFlags props)
		{
			AppearancePropFlags set = this.setFlags;

			if (null != this.fontData)
				set |= this.fontData.SetFlags;

			return (set & props) == props;
		}

		/// <summary>
		/// Creates the font to draw with: the base font with the font settings applied. The caller disposes it.
		/// </summary>
		/// <param name="baseFont">The font of the control.</param>
		public Font CreateFont(Font baseFont)
		{
			return this.FontData.CreateFont(baseFont);
		}

		#endregion Methods
	}
}
