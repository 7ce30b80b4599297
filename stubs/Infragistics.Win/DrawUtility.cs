// Part of the stand-in for the vendor's Infragistics.Win drawing: small working replacement (plain GDI+ backgrounds, borders, text and images; no themes).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// Plain GDI+ drawing of backgrounds, borders, text and images from resolved appearances.
	/// </summary>
	public sealed class DrawUtility
	{
		private DrawUtility()
		{
		}

		#region Background

		/// <summary>
		/// Fills the rectangle with the appearance's back colour, or its gradient to BackColor2. Transparent or unset colours draw nothing.
		/// </summary>
		public static void FillBackground(Graphics graphics, Rectangle rect, ref AppearanceData appearance, bool enabled)
		{
			Color backColor = appearance.BackColor;

			if (!enabled && appearance.HasPropertyBeenSet(AppearancePropFlags.BackColorDisabled) && !appearance.BackColorDisabled.IsEmpty)
				backColor = appearance.BackColorDisabled;

			if (backColor.IsEmpty || backColor.A == 0 || rect.Width <= 0 || rect.Height <= 0)
				return;

			Color backColor2 = appearance.BackColor2;
			GradientStyle style = appearance.BackGradientStyle;

			if (!backColor2.IsEmpty && (style == GradientStyle.Vertical || style == GradientStyle.Horizontal || style == GradientStyle.ForwardDiagonal))
			{
				LinearGradientMode mode = style == GradientStyle.Vertical ? LinearGradientMode.Vertical
					: style == GradientStyle.Horizontal ? LinearGradientMode.Horizontal
					: LinearGradientMode.ForwardDiagonal;

				using (LinearGradientBrush brush = new LinearGradientBrush(rect, backColor, backColor2, mode))
					graphics.FillRectangle(brush, rect);
			}
			else
			{
				using (SolidBrush brush = new SolidBrush(backColor))
					graphics.FillRectangle(brush, rect);
			}
		}

		#endregion Background

		#region Borders

		/// <summary>
		/// Returns the width of a border style.
		/// </summary>
		public static int GetBorderWidth(UIElementBorderStyle borderStyle)
		{
			switch (borderStyle)
			{
				case UIElementBorderStyle.Solid:
					return 1;
				case UIElementBorderStyle.Inset:
				case UIElementBorderStyle.Raised:
					return 2;
			}

			return 0;
		}

		/// <summary>
		/// Draws a border of the style inside the rectangle in the appearance's border colours.
		/// </summary>
		public static void DrawBorder(Graphics graphics, Rectangle rect, UIElementBorderStyle borderStyle, ref AppearanceData appearance)
		{
			if (rect.Width <= 0 || rect.Height <= 0)
				return;

			switch (borderStyle)
			{
				case UIElementBorderStyle.Solid:
					DrawRectangle(graphics, rect, GetColor(ref appearance, AppearancePropFlags.BorderColor, SystemColors.WindowFrame), 1);
					break;
				case UIElementBorderStyle.Inset:
				case UIElementBorderStyle.Raised:
					Draw3DRectangle(graphics, rect, GetColor(ref appearance, AppearancePropFlags.BorderColor3DBase, SystemColors.Control), borderStyle == UIElementBorderStyle.Raised);
					break;
			}
		}

		/// <summary>
		/// Draws a rectangle outline of the given width inside the rectangle.
		/// </summary>
		public static void DrawRectangle(Graphics graphics, Rectangle rect, Color color, int width)
		{
			using (Pen pen = new Pen(color))
			{
				for (int i = 0; i < width; i++)
					graphics.DrawRectangle(pen, rect.X + i, rect.Y + i, rect.Width - 1 - 2 * i, rect.Height - 1 - 2 * i);
			}
		}

		/// <summary>
		/// Draws a two pixel 3D outline inside the rectangle, from the base colour's light and dark shades.
		/// </summary>
		public static void Draw3DRectangle(Graphics graphics, Rectangle rect, Color baseColor, bool raised)
		{
			Color light = ControlPaint.LightLight(baseColor);
			Color dark = ControlPaint.Dark(baseColor);
			Color topLeft = raised ? light : dark;
			Color bottomRight = raised ? dark : light;

			for (int i = 0; i < 2; i++)
			{
				Rectangle r = new Rectangle(rect.X + i, rect.Y + i, rect.Width - 1 - 2 * i, rect.Height - 1 - 2 * i);

				if (r.Width < 0 || r.Height < 0)
					break;

				using (Pen pen = new Pen(topLeft))
				{
					graphics.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
					graphics.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
				}

				using (Pen pen = new Pen(bottomRight))
				{
					graphics.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
					graphics.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
				}
			}
		}

		/// <summary>
		/// Returns the appearance's colour for the flag if it is set and not empty, else the default.
		/// </summary>
		public static Color GetColor(ref AppearanceData appearance, AppearancePropFlags flag, Color defaultColor)
		{
			Color color = Color.Empty;

			switch (flag)
			{
				case AppearancePropFlags.BackColor: color = appearance.BackColor; break;
				case AppearancePropFlags.BorderColor: color = appearance.BorderColor; break;
				case AppearancePropFlags.BorderColor3DBase: color = appearance.BorderColor3DBase; break;
				case AppearancePropFlags.ForeColor: color = appearance.ForeColor; break;
				case AppearancePropFlags.ForeColorDisabled: color = appearance.ForeColorDisabled; break;
			}

			return appearance.HasPropertyBeenSet(flag) && !color.IsEmpty ? color : defaultColor;
		}

		#endregion Borders

		#region Text

		/// <summary>
		/// Returns the string format for text of the given alignment, wrapping and mnemonic handling.
		/// </summary>
		public static StringFormat CreateStringFormat(HAlign hAlign, VAlign vAlign, bool wrapText, HotkeyPrefix hotkeyPrefix)
		{
			StringFormat format = new StringFormat();

			format.Alignment = hAlign == HAlign.Center ? StringAlignment.Center : hAlign == HAlign.Right ? StringAlignment.Far : StringAlignment.Near;
			format.LineAlignment = vAlign == VAlign.Middle ? StringAlignment.Center : vAlign == VAlign.Bottom ? StringAlignment.Far : StringAlignment.Near;
			format.HotkeyPrefix = hotkeyPrefix;
			format.Trimming = StringTrimming.EllipsisCharacter;

			if (!wrapText)
				format.FormatFlags |= StringFormatFlags.NoWrap;

			return format;
		}

		/// <summary>
		/// Measures text, wrapped at the width when wrapping and the width is positive.
		/// </summary>
		public static Size MeasureText(string text, Font font, int maxWidth, bool wrapText, HotkeyPrefix hotkeyPrefix)
		{
			if (null == text || text.Length == 0)
				return new Size(0, font.Height);

			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			using (StringFormat format = CreateStringFormat(HAlign.Left, VAlign.Top, wrapText, hotkeyPrefix))
			{
				SizeF size = wrapText && maxWidth > 0
					? graphics.MeasureString(text, font, maxWidth, format)
					: graphics.MeasureString(text, font, new PointF(0, 0), format);

				return new Size((int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));
			}
		}

		/// <summary>
		/// Draws text aligned in the rectangle; rotation 90 turns it to read top to bottom, 270 bottom to top.
		/// </summary>
		public static void DrawText(Graphics graphics, string text, Font font, Color color, Rectangle rect, HAlign hAlign, VAlign vAlign, bool wrapText, HotkeyPrefix hotkeyPrefix, int rotation)
		{
			if (null == text || text.Length == 0 || rect.Width <= 0 || rect.Height <= 0)
				return;

			GraphicsState state = graphics.Save();

			try
			{
				RectangleF layout = rect;

				if (rotation == 90 || rotation == 270)
				{
					graphics.TranslateTransform(rect.X + rect.Width / 2f, rect.Y + rect.Height / 2f);
					graphics.RotateTransform(rotation);
					layout = new RectangleF(-rect.Height / 2f, -rect.Width / 2f, rect.Height, rect.Width);
				}

				using (StringFormat format = CreateStringFormat(hAlign, vAlign, wrapText, hotkeyPrefix))
				using (SolidBrush brush = new SolidBrush(color))
					graphics.DrawString(text, font, brush, layout, format);
			}
			finally
			{
				graphics.Restore(state);
			}
		}

		#endregion Text

		#region Images

		/// <summary>
		/// Returns the image an appearance names: the Image itself, or the image at an index of the image list.
		/// </summary>
		public static Image GetImage(object image, ImageList imageList)
		{
			if (image is Image)
				return (Image)image;

			if (image is int && null != imageList && (int)image >= 0 && (int)image < imageList.Images.Count)
				return imageList.Images[(int)image];

			return null;
		}

		/// <summary>
		/// Returns the rectangle of a size aligned in the bounds.
		/// </summary>
		public static Rectangle AlignRect(Rectangle bounds, Size size, HAlign hAlign, VAlign vAlign)
		{
			int x = hAlign == HAlign.Center ? bounds.X + (bounds.Width - size.Width) / 2
				: hAlign == HAlign.Right ? bounds.Right - size.Width
				: bounds.X;
			int y = vAlign == VAlign.Middle ? bounds.Y + (bounds.Height - size.Height) / 2
				: vAlign == VAlign.Bottom ? bounds.Bottom - size.Height
				: bounds.Y;

			return new Rectangle(x, y, size.Width, size.Height);
		}

		#endregion Images
	}
}
