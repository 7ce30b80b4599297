// Stand-in for the vendor's Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs and its handler: small working replacement (the link that was clicked).
using System;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// Handles the LinkClicked event.
	/// </summary>
	public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);

	/// <summary>
	/// Tells which link was clicked. Nothing is opened: what the link leads to is up to the handler.
	/// </summary>
	public class LinkClickedEventArgs : EventArgs
	{
		private string linkRef;
		private string linkText;
		private string title;

		/// <summary>
		/// Initializes the arguments for a clicked link.
		/// </summary>
		/// <param name="linkRef">The href of the link.</param>
		/// <param name="linkText">The text of the link.</param>
		/// <param name="title">The title of the link, or null.</param>
		public LinkClickedEventArgs(string linkRef, string linkText, string title)
		{
			this.linkRef = linkRef;
			this.linkText = linkText;
			this.title = title;
		}

		/// <summary>Returns the href of the link.</summary>
		public string LinkRef
		{
			get { return this.linkRef; }
		}

		/// <summary>Returns the text of the link.</summary>
		public string LinkText
		{
			get { return this.linkText; }
		}

		/// <summary>Returns the title of the link, or null.</summary>
		public string Title
		{
			get { return this.title; }
		}
	}
}
