// Stand-in for the vendor's Infragistics.Win.FormattedLinkLabel.VisitedLinksCollection: small working replacement (the hrefs of the links visited in the application domain).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// The hrefs of the visited links, each once. It is the visited-links manager of the editors that are given no other.
	/// </summary>
	public class VisitedLinksCollection : IVisitedLinksManager, IEnumerable
	{
		private List<string> links = new List<string>();

		/// <summary>Returns the number of visited links.</summary>
		public int Count
		{
			get { return this.links.Count; }
		}

		/// <summary>Returns the href at the index.</summary>
		public string this[int index]
		{
			get { return this.links[index]; }
		}

		/// <summary>Adds the href unless it is null, empty or already in.</summary>
		public void Add(string linkRef)
		{
			if (null != linkRef && linkRef.Length > 0 && !this.links.Contains(linkRef))
				this.links.Add(linkRef);
		}

		/// <summary>Returns true if the href is in.</summary>
		public bool Contains(string linkRef)
		{
			return this.links.Contains(linkRef);
		}

		/// <summary>Removes the href.</summary>
		public void Remove(string linkRef)
		{
			this.links.Remove(linkRef);
		}

		/// <summary>Removes every href.</summary>
		public void Clear()
		{
			this.links.Clear();
		}

		/// <summary>Returns an enumerator over the hrefs.</summary>
		public IEnumerator GetEnumerator()
		{
			return this.links.GetEnumerator();
		}

		bool IVisitedLinksManager.IsLinkVisited(string linkRef)
		{
			return this.Contains(linkRef);
		}

		void IVisitedLinksManager.MarkLinkVisited(string linkRef)
		{
			this.Add(linkRef);
		}
	}
}
