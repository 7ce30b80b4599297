// Stand-ins for the vendor's Infragistics.Win.FormattedLinkLabel enumerations: small working replacement (the settings, states and actions of FormattedLinkEditor).
using System;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// How the editor interprets a value that is not already parsed.
	/// </summary>
	public enum TreatValueAs
	{
		/// <summary>The value is formatted-text markup: it is parsed and shown formatted, with its links.</summary>
		FormattedText,
		/// <summary>The value is shown as it is: markup is not parsed.</summary>
		Text
	}

	/// <summary>
	/// When the text of links is underlined.
	/// </summary>
	public enum UnderlineLink
	{
		/// <summary>Links are always underlined.</summary>
		Always,
		/// <summary>A link is underlined while the mouse is over it.</summary>
		WhenHovered,
		/// <summary>Links are never underlined.</summary>
		Never
	}

	/// <summary>
	/// The state of a <see cref="FormattedLinkEditor"/>, as its key action mappings test it.
	/// </summary>
	[Flags]
	public enum FormattedLinkEditorState
	{
		/// <summary>No state.</summary>
		None = 0,
		/// <summary>The value shown has at least one link.</summary>
		HasLinks = 1,
		/// <summary>A link is the active link (the one <see cref="FormattedLinkEditorAction.ActivateLink"/> clicks).</summary>
		LinkActive = 2,
		/// <summary>The active link is the first link.</summary>
		FirstLinkActive = 4,
		/// <summary>The active link is the last link.</summary>
		LastLinkActive = 8
	}

	/// <summary>
	/// The actions of a read-only <see cref="FormattedLinkEditor"/>.
	/// </summary>
	public enum FormattedLinkEditorAction
	{
		/// <summary>Makes the next link the active link (the first when none is active).</summary>
		NextLink,
		/// <summary>Makes the previous link the active link (the last when none is active).</summary>
		PreviousLink,
		/// <summary>Clicks the active link.</summary>
		ActivateLink
	}
}
