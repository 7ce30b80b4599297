// Stand-in for the vendor's Infragistics.Win.FormattedLinkLabel.IVisitedLinksManager: small working replacement (decides and records which links count as visited).
namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// Decides which links are drawn as visited, and records the links that are clicked.
	/// </summary>
	public interface IVisitedLinksManager
	{
		/// <summary>Returns true if the link counts as visited.</summary>
		/// <param name="linkRef">The href of the link.</param>
		bool IsLinkVisited(string linkRef);

		/// <summary>Records that the link was visited.</summary>
		/// <param name="linkRef">The href of the link.</param>
		void MarkLinkVisited(string linkRef);
	}
}
