// Stand-in for the vendor's Infragistics.Win FormattedLinkLabel text layout: small working replacement (lays out and draws a parsed formatted-text value with GDI+).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>Returns extra <see cref="FontStyle"/> flags for the text of a link (e.g. Underline).</summary>
	internal delegate FontStyle FontStyleProvider(int linkIndex);

	/// <summary>Returns the fore colour of a piece of text; linkIndex is -1 for plain text.</summary>
	internal delegate Color ColorProvider(int linkIndex);

	/// <summary>
	/// Lays out a <see cref="ParsedFormattedTextValue"/> as lines of words, measured and drawn
	/// with <see cref="TextRenderer"/>. Positions are relative to the layout origin.
	/// </summary>
	internal sealed class FormattedTextLayout : IDisposable
	{
		#region Piece / Line

		private sealed class Piece
		{
			internal string Text;
			internal Font Font;
			internal int LinkIndex;
			internal int Width;          // including trailing spaces
			internal int TrimmedWidth;   // without trailing spaces
			internal int Height;
			internal int Ascent;
			internal bool EndsWithSpace;
			internal bool IsLineBreak;
			internal int Line;
			internal Rectangle Bounds;
		}

		private sealed class Line
		{
			internal int Top;
			internal int Height;
			internal int Baseline;
			internal int Width;
		}

		#endregion // Piece / Line

		private const TextFormatFlags MeasureFlags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix;
		private const TextFormatFlags DrawFlags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;

		#region Member Variables

		private Font baseFont;
		private Dictionary<FontStyle, Font> createdFonts = new Dictionary<FontStyle, Font>();
		private List<Piece> pieces = new List<Piece>();
		private List<Line> lines = new List<Line>();
		private Size size;

		#endregion // Member Variables

		#region Constructor

		/// <summary>Lays out the value.</summary>
		/// <param name="value">The parsed value (null is taken as empty).</param>
		/// <param name="baseFont">The font of plain text; the styles of the runs are added to it. Not disposed by the layout.</param>
		/// <param name="maxWidth">The width available for a line; 0 or less means unlimited.</param>
		/// <param name="wrapText">True to wrap at word boundaries when maxWidth is positive.</param>
		/// <param name="linkStyle">Gives extra font styles for the text of a link, or null for none.</param>
		public FormattedTextLayout(ParsedFormattedTextValue value, Font baseFont, int maxWidth, bool wrapText, FontStyleProvider linkStyle)
		{
			if (baseFont == null)
				throw new ArgumentNullException("baseFont");

			this.baseFont = baseFont;
			this.CreatePieces(value, linkStyle);
			this.PlacePieces(wrapText && maxWidth > 0 ? maxWidth : int.MaxValue);
		}

		#endregion // Constructor

		#region Public Properties

		/// <summary>Returns the width of the widest line and the total height of the lines.</summary>
		public Size Size
		{
			get { return this.size; }
		}

		/// <summary>Returns the baseline of the first line, relative to the layout origin.</summary>
		public int FirstLineBaseline
		{
			get { return this.lines[0].Baseline; }
		}

		/// <summary>Returns the number of lines (at least 1).</summary>
		public int LineCount
		{
			get { return this.lines.Count; }
		}

		#endregion // Public Properties

		#region Public Methods

		/// <summary>Returns the index of the link whose text contains the point (relative to the layout origin), or -1.</summary>
		public int GetLinkAt(Point pt)
		{
			for (int i = 0; i < this.pieces.Count; i++)
			{
				Piece piece = this.pieces[i];
				if (piece.LinkIndex >= 0 && !piece.IsLineBreak && piece.Bounds.Contains(pt))
					return piece.LinkIndex;
			}
			return -1;
		}

		/// <summary>
		/// Returns the rectangles (relative to the layout origin) covered by the text of a link,
		/// one for each line it is on; empty when the link has no text.
		/// </summary>
		public Rectangle[] GetLinkRects(int linkIndex)
		{
			List<Rectangle> rects = new List<Rectangle>();
			int lastLine = -1;
			for (int i = 0; i < this.pieces.Count; i++)
			{
				Piece piece = this.pieces[i];
				if (piece.IsLineBreak || piece.LinkIndex != linkIndex || piece.Bounds.Width <= 0)
				{
					lastLine = -1;
					continue;
				}

				if (lastLine == piece.Line && rects.Count > 0)
					rects[rects.Count - 1] = Rectangle.Union(rects[rects.Count - 1], piece.Bounds);
				else
					rects.Add(piece.Bounds);
				lastLine = piece.Line;
			}
			return rects.ToArray();
		}

		/// <summary>
		/// Returns the underlines of a link (relative to the layout origin), one for each line its text is on:
		/// under its words without trailing spaces, one pixel below the line's baseline, one pixel high.
		/// </summary>
		public Rectangle[] GetLinkUnderlines(int linkIndex)
		{
			List<Rectangle> underlines = new List<Rectangle>();
			int lastLine = -1;
			for (int i = 0; i < this.pieces.Count; i++)
			{
				Piece piece = this.pieces[i];
				if (piece.IsLineBreak || piece.LinkIndex != linkIndex || piece.TrimmedWidth <= 0)
				{
					lastLine = -1;
					continue;
				}

				Rectangle underline = new Rectangle(piece.Bounds.X, this.lines[piece.Line].Baseline + 1, piece.TrimmedWidth, 1);
				if (lastLine == piece.Line && underlines.Count > 0)
					underlines[underlines.Count - 1] = Rectangle.Union(underlines[underlines.Count - 1], underline);
				else
					underlines.Add(underline);
				lastLine = piece.Line;
			}
			return underlines.ToArray();
		}

		/// <summary>Returns the baseline of the given line, relative to the layout origin.</summary>
		public int GetLineBaseline(int line)
		{
			return this.lines[line].Baseline;
		}

		/// <summary>Draws the text with its top left corner at origin.</summary>
		/// <param name="g">The graphics to draw on.</param>
		/// <param name="origin">The position of the layout origin.</param>
		/// <param name="colors">Gives the fore colour of each piece; null draws everything in SystemColors.ControlText.</param>
		public void Draw(Graphics g, Point origin, ColorProvider colors)
		{
			for (int i = 0; i < this.pieces.Count; i++)
			{
				Piece piece = this.pieces[i];
				if (piece.IsLineBreak || piece.Text.Length == 0)
					continue;

				Rectangle rect = piece.Bounds;
				rect.Offset(origin);
				Color color = colors != null ? colors(piece.LinkIndex) : SystemColors.ControlText;
				TextRenderer.DrawText(g, piece.Text, piece.Font, rect, color, DrawFlags);
			}
		}

		/// <summary>Disposes the fonts the layout created.</summary>
		public void Dispose()
		{
			foreach (Font font in this.createdFonts.Values)
				font.Dispose();
			this.createdFonts.Clear();
		}

		#endregion // Public Methods

		#region Private Methods

		private Font GetFont(FontStyle style)
		{
			if (style == this.baseFont.Style)
				return this.baseFont;

			Font font;
			if (this.createdFonts.TryGetValue(style, out font))
				return font;

			try
			{
				font = new Font(this.baseFont, style);
			}
			catch (ArgumentException)
			{
				// the family lacks that style
				return this.baseFont;
			}
			this.createdFonts[style] = font;
			return font;
		}

		private static int GetAscent(Font font)
		{
			FontFamily family = font.FontFamily;
			int lineSpacing = family.GetLineSpacing(font.Style);
			if (lineSpacing <= 0)
				return font.Height;

			// GetHeight() is the line spacing in pixels: scale the ascent by it
			double ascent = (double)family.GetCellAscent(font.Style) * font.GetHeight() / lineSpacing;
			return (int)Math.Ceiling(ascent);
		}

		#region CreatePieces

		private void CreatePieces(ParsedFormattedTextValue value, FontStyleProvider linkStyle)
		{
			int runCount = value == null ? 0 : value.RunCount;
			for (int i = 0; i < runCount; i++)
			{
				FormattedTextRun run = value.GetRun(i);
				if (run.IsLineBreak)
				{
					Piece br = new Piece();
					br.Text = string.Empty;
					br.Font = this.baseFont;
					br.LinkIndex = run.LinkIndex;
					br.IsLineBreak = true;
					this.pieces.Add(br);
					continue;
				}

				FontStyle style = this.baseFont.Style;
				if (run.Bold)
					style |= FontStyle.Bold;
				if (run.Italic)
					style |= FontStyle.Italic;
				if (run.Underline)
					style |= FontStyle.Underline;
				if (run.LinkIndex >= 0 && linkStyle != null)
					style |= linkStyle(run.LinkIndex);
				Font font = this.GetFont(style);

				// split into words, each keeping the spaces that follow it
				string text = run.Text;
				int start = 0;
				while (start < text.Length)
				{
					int end = start;
					while (end < text.Length && !IsBreakingSpace(text[end]))
						end++;
					int wordEnd = end;
					while (end < text.Length && IsBreakingSpace(text[end]))
						end++;

					this.pieces.Add(this.CreatePiece(text.Substring(start, end - start), end - wordEnd, font, run.LinkIndex));
					start = end;
				}
			}
		}

		private static bool IsBreakingSpace(char c)
		{
			return c == ' ' || c == '\t';
		}

		private Piece CreatePiece(string text, int trailingSpaces, Font font, int linkIndex)
		{
			Piece piece = new Piece();
			piece.Text = text;
			piece.Font = font;
			piece.LinkIndex = linkIndex;
			piece.EndsWithSpace = trailingSpaces > 0;
			piece.Ascent = GetAscent(font);

			string word = text.Substring(0, text.Length - trailingSpaces);
			Size wordSize = Measure(word, font);
			piece.TrimmedWidth = wordSize.Width;
			piece.Height = Math.Max(wordSize.Height, font.Height);
			piece.Width = wordSize.Width;

			if (trailingSpaces > 0)
			{
				// measured between two letters so that the spaces are not dropped as trailing blanks
				string spaces = text.Substring(text.Length - trailingSpaces);
				int withSpaces = Measure("x" + spaces + "x", font).Width;
				int without = Measure("xx", font).Width;
				piece.Width += Math.Max(0, withSpaces - without);
			}
			return piece;
		}

		private static Size Measure(string text, Font font)
		{
			if (text.Length == 0)
				return new Size(0, font.Height);
			return TextRenderer.MeasureText(text, font, new Size(int.MaxValue, int.MaxValue), MeasureFlags);
		}

		#endregion // CreatePieces

		#region PlacePieces

		private void PlacePieces(int maxWidth)
		{
			int x = 0;
			int lineStart = 0;
			int i = 0;
			while (i < this.pieces.Count)
			{
				Piece piece = this.pieces[i];
				if (piece.IsLineBreak)
				{
					piece.Bounds = new Rectangle(x, 0, 0, 0);
					this.FinishLine(lineStart, i + 1);
					lineStart = i + 1;
					x = 0;
					i++;
					continue;
				}

				// a word is the pieces up to and including the first that ends with a space
				int wordEnd = i;
				int wordWidth = 0;
				while (true)
				{
					Piece p = this.pieces[wordEnd];
					if (p.EndsWithSpace || wordEnd + 1 >= this.pieces.Count || this.pieces[wordEnd + 1].IsLineBreak)
					{
						wordWidth += p.TrimmedWidth;
						break;
					}
					wordWidth += p.Width;
					wordEnd++;
				}

				if (x > 0 && x + wordWidth > maxWidth)
				{
					this.FinishLine(lineStart, i);
					lineStart = i;
					x = 0;
				}

				for (int j = i; j <= wordEnd; j++)
				{
					Piece p = this.pieces[j];
					p.Bounds = new Rectangle(x, 0, p.Width, p.Height);
					x += p.Width;
				}
				i = wordEnd + 1;
			}

			if (lineStart < this.pieces.Count || this.lines.Count == 0)
				this.FinishLine(lineStart, this.pieces.Count);

			int width = 0;
			for (int j = 0; j < this.lines.Count; j++)
				width = Math.Max(width, this.lines[j].Width);
			Line last = this.lines[this.lines.Count - 1];
			this.size = new Size(width, last.Top + last.Height);
		}

		// Sets the line of pieces [start, end): aligns them on a common baseline.
		private void FinishLine(int start, int end)
		{
			Line line = new Line();
			line.Top = this.lines.Count == 0 ? 0 : this.lines[this.lines.Count - 1].Top + this.lines[this.lines.Count - 1].Height;

			int ascent = 0;
			int descent = 0;
			bool hasText = false;
			for (int i = start; i < end; i++)
			{
				Piece piece = this.pieces[i];
				if (piece.IsLineBreak)
					continue;
				hasText = true;
				ascent = Math.Max(ascent, piece.Ascent);
				descent = Math.Max(descent, piece.Height - piece.Ascent);
			}
			if (!hasText)
			{
				// an empty line is as high as a line of text in the base font
				ascent = GetAscent(this.baseFont);
				descent = Math.Max(this.baseFont.Height, Measure("x", this.baseFont).Height) - ascent;
			}

			line.Baseline = line.Top + ascent;
			line.Height = ascent + descent;

			int lineIndex = this.lines.Count;
			for (int i = start; i < end; i++)
			{
				Piece piece = this.pieces[i];
				piece.Line = lineIndex;
				if (piece.IsLineBreak)
				{
					piece.Bounds = new Rectangle(piece.Bounds.X, line.Top, 0, line.Height);
					continue;
				}
				piece.Bounds = new Rectangle(piece.Bounds.X, line.Baseline - piece.Ascent, piece.Bounds.Width, piece.Height);
				line.Width = Math.Max(line.Width, piece.Bounds.X + piece.TrimmedWidth);
			}

			this.lines.Add(line);
		}

		#endregion // PlacePieces

		#endregion // Private Methods
	}
}
