// Stand-in for the vendor's Infragistics.Win.FormattedLinkLabel.KeyActionMappings: small working replacement (the key mappings of a read-only link editor).
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// The keys of a <see cref="FormattedLinkEditor"/> and the actions they perform: Tab and Shift+Tab move
	/// between the links, Enter and Space click the active link.
	/// </summary>
	public class KeyActionMappings : IEnumerable
	{
		private List<KeyActionMapping> mappings = new List<KeyActionMapping>();

		/// <summary>
		/// Initializes the collection with the default mappings.
		/// </summary>
		public KeyActionMappings()
		{
			this.Add(new KeyActionMapping(Keys.Tab, FormattedLinkEditorAction.NextLink, FormattedLinkEditorState.HasLinks, FormattedLinkEditorState.LastLinkActive));
			this.Add(new KeyActionMapping(Keys.Shift | Keys.Tab, FormattedLinkEditorAction.PreviousLink, FormattedLinkEditorState.HasLinks, FormattedLinkEditorState.FirstLinkActive));
			this.Add(new KeyActionMapping(Keys.Enter, FormattedLinkEditorAction.ActivateLink, FormattedLinkEditorState.LinkActive, FormattedLinkEditorState.None));
			this.Add(new KeyActionMapping(Keys.Space, FormattedLinkEditorAction.ActivateLink, FormattedLinkEditorState.LinkActive, FormattedLinkEditorState.None));
		}

		/// <summary>Returns the number of mappings.</summary>
		public int Count
		{
			get { return this.mappings.Count; }
		}

		/// <summary>Returns the mapping at the index.</summary>
		public KeyActionMapping this[int index]
		{
			get { return this.mappings[index]; }
		}

		/// <summary>Adds a mapping.</summary>
		public void Add(KeyActionMapping mapping)
		{
			this.mappings.Add(mapping);
		}

		/// <summary>Returns an enumerator over the mappings.</summary>
		public IEnumerator GetEnumerator()
		{
			return this.mappings.GetEnumerator();
		}
	}
}
