// Stand-in for the vendor's Infragistics.Win.FormattedLinkLabel key action mapping: small working replacement (a key, the action it performs and the states it needs).
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// Maps a key to the action it performs when the editor's state has all the required and none of the disallowed states.
	/// </summary>
	public class KeyActionMapping
	{
		private Keys keyData;
		private FormattedLinkEditorAction actionCode;
		private FormattedLinkEditorState stateRequired;
		private FormattedLinkEditorState stateDisallowed;

		/// <summary>
		/// Initializes a mapping.
		/// </summary>
		/// <param name="keyData">The key with its modifiers.</param>
		/// <param name="actionCode">The action.</param>
		/// <param name="stateRequired">The states the editor must have.</param>
		/// <param name="stateDisallowed">The states the editor must not have.</param>
		public KeyActionMapping(Keys keyData, FormattedLinkEditorAction actionCode, FormattedLinkEditorState stateRequired, FormattedLinkEditorState stateDisallowed)
		{
			this.keyData = keyData;
			this.actionCode = actionCode;
			this.stateRequired = stateRequired;
			this.stateDisallowed = stateDisallowed;
		}

		/// <summary>Returns the key with its modifiers.</summary>
		public Keys KeyData
		{
			get { return this.keyData; }
		}

		/// <summary>Returns the action.</summary>
		public FormattedLinkEditorAction ActionCode
		{
			get { return this.actionCode; }
		}

		/// <summary>Returns the states the editor must have.</summary>
		public FormattedLinkEditorState StateRequired
		{
			get { return this.stateRequired; }
		}

		/// <summary>Returns the states the editor must not have.</summary>
		public FormattedLinkEditorState StateDisallowed
		{
			get { return this.stateDisallowed; }
		}
	}
}
