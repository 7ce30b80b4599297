// Stand-in for the vendor's Infragistics.Win.AppearancePropFlags: small working replacement (one flag per appearance property).
using System;

namespace Infragistics.Win
{
	/// <summary>
	/// Flags naming the properties of an appearance; also the property ids of appearance change notifications.
	/// </summary>
	[Flags]
	public enum AppearancePropFlags : long
	{
		/// <summary>BackColor.</summary>
		BackColor = 0x1,
		/// <summary>BackColor2.</summary>
		BackColor2 = 0x2,
		/// <summary>BackColorDisabled.</summary>
		BackColorDisabled = 0x4,
		/// <summary>BackGradientStyle.</summary>
		BackGradientStyle = 0x8,
		/// <summary>BorderColor.</summary>
		BorderColor = 0x10,
		/// <summary>BorderColor3DBase.</summary>
		BorderColor3DBase = 0x20,
		/// <summary>ForeColor.</summary>
		ForeColor = 0x40,
		/// <summary>ForeColorDisabled.</summary>
		ForeColorDisabled = 0x80,
		/// <summary>Image.</summary>
		Image = 0x100,
		/// <summary>ImageHAlign.</summary>
		ImageHAlign = 0x200,
		/// <summary>ImageVAlign.</summary>
		ImageVAlign = 0x400,
		/// <summary>TextHAlign.</summary>
		TextHAlign = 0x800,
		/// <summary>TextVAlign.</summary>
		TextVAlign = 0x1000,
		/// <summary>FontData.Bold.</summary>
		FontBold = 0x2000,
		/// <summary>FontData.Italic.</summary>
		FontItalic = 0x4000,
		/// <summary>FontData.Underline.</summary>
		FontUnderline = 0x8000,
		/// <summary>FontData.Name.</summary>
		FontName = 0x10000,
		/// <summary>FontData.SizeInPoints.</summary>
		FontSize = 0x20000,
		/// <summary>All the font properties.</summary>
		FontData = FontBold | FontItalic | FontUnderline | FontName | FontSize,
		/// <summary>Every property used for rendering.</summary>
		AllRender = 0x3FFFF
	}
}
