// Stand-in for the vendor's Infragistics.Win.FormattedLinkLabel.ParseErrorEventArgs and its handler: small working replacement (the value that did not parse and why).
using System;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// Handles the ParseError event.
	/// </summary>
	public delegate void ParseErrorEventHandler(object sender, ParseErrorEventArgs e);

	/// <summary>
	/// Tells which value could not be parsed as formatted text, and the error.
	/// </summary>
	public class ParseErrorEventArgs : EventArgs
	{
		private object value;
		private Exception error;

		/// <summary>
		/// Initializes the arguments for a value that did not parse.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="error">The parse error.</param>
		public ParseErrorEventArgs(object value, Exception error)
		{
			this.value = value;
			this.error = error;
		}

		/// <summary>Returns the value that did not parse.</summary>
		public object Value
		{
			get { return this.value; }
		}

		/// <summary>Returns the parse error.</summary>
		public Exception Error
		{
			get { return this.error; }
		}
	}
}
