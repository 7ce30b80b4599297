// Stand-in for the vendor's Infragistics.Win FormattedLinkLabel value parser: small working replacement (parses the formatted-text markup).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Infragistics.Win.FormattedLinkLabel
{
	#region FormattedTextRun

	/// <summary>
	/// One run of a parsed formatted-text value: text sharing one formatting, or a line break.
	/// </summary>
	internal sealed class FormattedTextRun
	{
		private string text;
		private bool bold;
		private bool italic;
		private bool underline;
		private int linkIndex;
		private bool isLineBreak;

		internal FormattedTextRun(string text, bool bold, bool italic, bool underline, int linkIndex, bool isLineBreak)
		{
			this.text = text == null ? string.Empty : text;
			this.bold = bold;
			this.italic = italic;
			this.underline = underline;
			this.linkIndex = linkIndex;
			this.isLineBreak = isLineBreak;
		}

		/// <summary>The text of the run (empty for a line break).</summary>
		public string Text
		{
			get { return this.text; }
			set { this.text = value == null ? string.Empty : value; }
		}

		/// <summary>True when the run is bold.</summary>
		public bool Bold { get { return this.bold; } }
		/// <summary>True when the run is italic.</summary>
		public bool Italic { get { return this.italic; } }
		/// <summary>True when the run is underlined.</summary>
		public bool Underline { get { return this.underline; } }
		/// <summary>The index of the link the run belongs to, or -1.</summary>
		public int LinkIndex { get { return this.linkIndex; } }
		/// <summary>True when the run is a line break.</summary>
		public bool IsLineBreak { get { return this.isLineBreak; } }

		internal bool HasSameFormat(bool bold, bool italic, bool underline, int linkIndex)
		{
			return !this.isLineBreak && this.bold == bold && this.italic == italic &&
				this.underline == underline && this.linkIndex == linkIndex;
		}
	}

	#endregion // FormattedTextRun

	/// <summary>
	/// A formatted-text value parsed from its markup: a flat list of formatted runs and the
	/// links they belong to.
	/// </summary>
	public class ParsedFormattedTextValue
	{
		/// <summary>
		/// The kind of value given to <see cref="Parse"/>.
		/// </summary>
		public enum ValueType
		{
			/// <summary>A string of formatted-text markup.</summary>
			Text
		}

		private sealed class LinkInfo
		{
			internal string Href;
			internal string Title;
			internal string Text;
		}

		#region Member Variables

		private const string RootElementName = "root";

		private string originalValue;
		private List<FormattedTextRun> runs = new List<FormattedTextRun>();
		private List<LinkInfo> links = new List<LinkInfo>();

		// parse state
		private int boldDepth;
		private int italicDepth;
		private int underlineDepth;
		private Stack<int> linkStack = new Stack<int>();
		private bool lastWasSpace = true;

		private ParsedFormattedTextValue(string originalValue)
		{
			this.originalValue = originalValue == null ? string.Empty : originalValue;
		}

		#endregion // Member Variables

		#region Public Methods

		/// <summary>
		/// Parses a string of formatted-text markup.
		/// </summary>
		/// <param name="value">The markup. Null or empty gives an empty value.</param>
		/// <param name="type">The kind of value; only <see cref="ValueType.Text"/> exists.</param>
		/// <param name="parseError">Set to a <see cref="FormatException"/> when the markup is malformed;
		/// the value returned then shows the original string literally.</param>
		/// <returns>The parsed value; never null.</returns>
		public static ParsedFormattedTextValue Parse(string value, ValueType type, ref Exception parseError)
		{
			ParsedFormattedTextValue result = new ParsedFormattedTextValue(value);
			if (value == null || value.Length == 0)
				return result;

			try
			{
				result.ParseMarkup(value);
			}
			catch (XmlException ex)
			{
				parseError = new FormatException("The formatted text is not valid markup: " + ex.Message, ex);
				return FromPlainText(value);
			}

			return result;
		}

		/// <summary>
		/// Returns a value that shows the given string literally (no markup is parsed, whitespace is kept);
		/// CR/LF and LF become line breaks.
		/// </summary>
		/// <param name="text">The text to show.</param>
		/// <returns>The value; never null.</returns>
		public static ParsedFormattedTextValue FromPlainText(string text)
		{
			ParsedFormattedTextValue result = new ParsedFormattedTextValue(text);
			if (text == null || text.Length == 0)
				return result;

			string[] lines = text.Replace("\r\n", "\n").Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				if (i > 0)
					result.runs.Add(new FormattedTextRun(string.Empty, false, false, false, -1, true));
				if (lines[i].Length > 0)
					result.runs.Add(new FormattedTextRun(lines[i], false, false, false, -1, false));
			}

			return result;
		}

		/// <summary>
		/// Returns the text of the value without its formatting.
		/// </summary>
		/// <param name="includeLineBreaks">True to give line breaks as <see cref="Environment.NewLine"/>,
		/// false to give them as a space.</param>
		/// <returns>The plain text.</returns>
		public string GetText(bool includeLineBreaks)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < this.runs.Count; i++)
			{
				FormattedTextRun run = this.runs[i];
				if (run.IsLineBreak)
					sb.Append(includeLineBreaks ? Environment.NewLine : " ");
				else
					sb.Append(run.Text);
			}
			return sb.ToString();
		}

		/// <summary>Returns the href of the link at the given index (document order); empty when it has none.</summary>
		public string GetLinkHref(int index)
		{
			return this.GetLink(index).Href;
		}

		/// <summary>Returns the title of the link at the given index (document order), or null when it has none.</summary>
		public string GetLinkTitle(int index)
		{
			return this.GetLink(index).Title;
		}

		/// <summary>Returns the displayed text of the link at the given index (document order).</summary>
		public string GetLinkText(int index)
		{
			return this.GetLink(index).Text;
		}

		/// <summary>Returns the string the value was parsed from.</summary>
		public override string ToString()
		{
			return this.originalValue;
		}

		#endregion // Public Methods

		#region Public Properties

		/// <summary>Returns the string the value was parsed from (empty for null).</summary>
		public string OriginalValue
		{
			get { return this.originalValue; }
		}

		/// <summary>Returns the number of links in the value.</summary>
		public int LinkCount
		{
			get { return this.links.Count; }
		}

		#endregion // Public Properties

		#region Internal Members

		/// <summary>Returns the number of runs.</summary>
		internal int RunCount
		{
			get { return this.runs.Count; }
		}

		/// <summary>Returns the run at the given index.</summary>
		internal FormattedTextRun GetRun(int index)
		{
			return this.runs[index];
		}

		#endregion // Internal Members

		#region Private Methods

		private LinkInfo GetLink(int index)
		{
			if (index < 0 || index >= this.links.Count)
				throw new ArgumentOutOfRangeException("index");
			return this.links[index];
		}

		private void ParseMarkup(string value)
		{
			// &nbsp; is not an XML entity: give it as a character reference
			string xml = "<" + RootElementName + ">" + value.Replace("&nbsp;", "&#160;") + "</" + RootElementName + ">";

			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			settings.IgnoreComments = true;
			settings.IgnoreProcessingInstructions = true;
			settings.IgnoreWhitespace = false;

			Stack<string> open = new Stack<string>();

			using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
			{
				while (reader.Read())
				{
					switch (reader.NodeType)
					{
						case XmlNodeType.Element:
							if (reader.Depth == 0)
								break;
							string name = reader.LocalName.ToLowerInvariant();
							bool isEmpty = reader.IsEmptyElement;
							this.ApplyElement(name, reader, 1);
							if (isEmpty)
								this.ApplyElement(name, reader, -1);
							else
								open.Push(name);
							break;

						case XmlNodeType.EndElement:
							if (reader.Depth == 0)
								break;
							this.ApplyElement(open.Pop(), reader, -1);
							break;

						case XmlNodeType.Text:
						case XmlNodeType.CDATA:
						case XmlNodeType.Whitespace:
						case XmlNodeType.SignificantWhitespace:
							this.AppendText(reader.Value);
							break;
					}
				}
			}

			this.TrimTrailingSpace();
			this.FinishLinks();
		}

		// Applies the start (delta 1) or the end (delta -1) of an element; unknown elements change nothing.
		private void ApplyElement(string name, XmlReader reader, int delta)
		{
			if (name == "b")
				this.boldDepth += delta;
			else if (name == "i")
				this.italicDepth += delta;
			else if (name == "u")
				this.underlineDepth += delta;
			else if (name == "br" && delta > 0)
				this.AppendLineBreak();
			else if (name == "a" && delta < 0)
				this.linkStack.Pop();
			else if (name == "a")
			{
				LinkInfo link = new LinkInfo();
				string href = reader.GetAttribute("href");
				link.Href = href == null ? string.Empty : href;
				link.Title = reader.GetAttribute("title");
				this.links.Add(link);
				this.linkStack.Push(this.links.Count - 1);
			}
		}

		private static bool IsCollapsibleSpace(char c)
		{
			return c == ' ' || c == '\t' || c == '\r' || c == '\n';
		}

		// Collapses whitespace across runs as HTML does: no leading space at the start of a line.
		private void AppendText(string text)
		{
			StringBuilder sb = new StringBuilder(text.Length);
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (IsCollapsibleSpace(c))
				{
					if (!this.lastWasSpace)
						sb.Append(' ');
					this.lastWasSpace = true;
				}
				else
				{
					sb.Append(c);
					this.lastWasSpace = false;
				}
			}

			if (sb.Length == 0)
				return;

			bool bold = this.boldDepth > 0;
			bool italic = this.italicDepth > 0;
			bool underline = this.underlineDepth > 0;
			int linkIndex = this.linkStack.Count > 0 ? this.linkStack.Peek() : -1;

			FormattedTextRun last = this.runs.Count > 0 ? this.runs[this.runs.Count - 1] : null;
			if (last != null && last.HasSameFormat(bold, italic, underline, linkIndex))
				last.Text = last.Text + sb.ToString();
			else
				this.runs.Add(new FormattedTextRun(sb.ToString(), bold, italic, underline, linkIndex, false));
		}

		private void AppendLineBreak()
		{
			this.TrimTrailingSpace();
			int linkIndex = this.linkStack.Count > 0 ? this.linkStack.Peek() : -1;
			this.runs.Add(new FormattedTextRun(string.Empty, false, false, false, linkIndex, true));
			this.lastWasSpace = true;
		}

		// Drops the collapsed space at the end of a line.
		private void TrimTrailingSpace()
		{
			if (this.runs.Count == 0)
				return;

			FormattedTextRun last = this.runs[this.runs.Count - 1];
			if (last.IsLineBreak || last.Text.Length == 0 || last.Text[last.Text.Length - 1] != ' ')
				return;

			last.Text = last.Text.Substring(0, last.Text.Length - 1);
			if (last.Text.Length == 0)
				this.runs.RemoveAt(this.runs.Count - 1);
		}

		private void FinishLinks()
		{
			StringBuilder[] texts = new StringBuilder[this.links.Count];
			for (int i = 0; i < texts.Length; i++)
				texts[i] = new StringBuilder();

			for (int i = 0; i < this.runs.Count; i++)
			{
				FormattedTextRun run = this.runs[i];
				if (run.LinkIndex < 0)
					continue;
				texts[run.LinkIndex].Append(run.IsLineBreak ? " " : run.Text);
			}

			for (int i = 0; i < texts.Length; i++)
				this.links[i].Text = texts[i].ToString().Trim(' ');
		}

		#endregion // Private Methods
	}
}
