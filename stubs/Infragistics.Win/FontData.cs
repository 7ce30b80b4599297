// Stand-in for the vendor's Infragistics.Win.FontData: small working replacement (font settings of an appearance).
using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// The font settings of an appearance; unset settings take the control's font.
	/// </summary>
	public class FontData
	{
		#region Private Members

		private DefaultableBoolean bold = DefaultableBoolean.Default;
		private DefaultableBoolean italic = DefaultableBoolean.Default;
		private DefaultableBoolean underline = DefaultableBoolean.Default;
		private string name = null;
		private float sizeInPoints = 0f;
		private AppearanceBase owner;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new <b>FontData</b> owned by an appearance, which is notified of changes.
		/// </summary>
		/// <param name="owner">The appearance or null.</param>
		public FontData(AppearanceBase owner)
		{
			this.owner = owner;
		}

		#endregion Constructor

		#region Properties

		/// <summary>Gets or sets whether the font is bold.</summary>
		public DefaultableBoolean Bold
		{
			get { return this.bold; }
			set { this.bold = value; this.Notify(AppearancePropFlags.FontBold); }
		}

		/// <summary>Gets or sets whether the font is italic.</summary>
		public DefaultableBoolean Italic
		{
			get { return this.italic; }
			set { this.italic = value; this.Notify(AppearancePropFlags.FontItalic); }
		}

		/// <summary>Gets or sets whether the font is underlined.</summary>
		public DefaultableBoolean Underline
		{
			get { return this.underline; }
			set { this.underline = value; this.Notify(AppearancePropFlags.FontUnderline); }
		}

		/// <summary>Gets or sets the font name; null for the default.</summary>
		public string Name
		{
			get { return this.name; }
			set { this.name = value; this.Notify(AppearancePropFlags.FontName); }
		}

		/// <summary>Gets or sets the size in points; 0 for the default.</summary>
		public float SizeInPoints
		{
			get { return this.sizeInPoints; }
			set { this.sizeInPoints = value; this.Notify(AppearancePropFlags.FontSize); }
		}

		/// <summary>Returns the flags of the settings that are set.</summary>
		public AppearancePropFlags SetFlags
		{
			get
			{
				AppearancePropFlags flags = 0;

				if (this.bold != DefaultableBoolean.Default)
					flags |= AppearancePropFlags.FontBold;
				if (this.italic != DefaultableBoolean.Default)
					flags |= AppearancePropFlags.FontItalic;
				if (this.underline != DefaultableBoolean.Default)
					flags |= AppearancePropFlags.FontUnderline;
				if (null != this.name && this.name.Length > 0)
					flags |= AppearancePropFlags.FontName;
				if (this.sizeInPoints > 0f)
					flags |= AppearancePropFlags.FontSize;

				return flags;
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Copies the requested settings that are set here and not set in the target, and clears their flags.
		/// </summary>
		internal void MergeInto(FontData target, ref AppearancePropFlags requestedProps)
		{
			AppearancePropFlags merge = this.SetFlags & ~target.SetFlags & requestedProps;

			if (0 != (merge & AppearancePropFlags.FontBold))
				target.bold = this.bold;
			if (0 != (merge & AppearancePropFlags.FontItalic))
				target.italic = this.italic;
			if (0 != (merge & AppearancePropFlags.FontUnderline))
				target.underline = this.underline;
			if (0 != (merge & AppearancePropFlags.FontName))
				target.name = this.name;
			if (0 != (merge & AppearancePropFlags.FontSize))
				target.sizeInPoints = this.sizeInPoints;

			requestedProps &= ~merge;
		}

		/// <summary>
		/// Creates a font from the base font with these settings applied. The caller disposes it.
		/// </summary>
		/// <param name="baseFont">The font of the control.</param>
		public Font CreateFont(Font baseFont)
		{
			FontStyle style = baseFont.Style;

			style = Apply(style, FontStyle.Bold, this.bold);
			style = Apply(style, FontStyle.Italic, this.italic);
			style = Apply(style, FontStyle.Underline, this.underline);

			string family = null != this.name && this.name.Length > 0 ? this.name : baseFont.FontFamily.Name;
			float size = this.sizeInPoints > 0f ? this.sizeInPoints : baseFont.SizeInPoints;

			return new Font(family, size, style, GraphicsUnit.Point);
		}

		/// <summary>
		/// Clears every setting.
		/// </summary>
		internal void Reset()
		{
			this.bold = this.italic = this.underline = DefaultableBoolean.Default;
			this.name = null;
			this.sizeInPoints = 0f;
		}

		private static FontStyle Apply(FontStyle style, FontStyle flag, DefaultableBoolean value)
		{
			if (value == DefaultableBoolean.True)
				return style | flag;
			if (value == DefaultableBoolean.False)
				return style & ~flag;
			return style;
		}

		private void Notify(AppearancePropFlags propId)
		{
			if (null != this.owner)
				this.owner.OnFontDataChanged(propId);
		}

		#endregion Methods
	}
}
