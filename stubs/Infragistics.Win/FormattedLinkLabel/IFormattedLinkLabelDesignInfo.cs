// Stand-in for the vendor's Infragistics.Win.FormattedLinkLabel.IFormattedLinkLabelDesignInfo: small working replacement (what the label's designer asks of the label).
namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// Information the designer of a formatted link label uses, such as for its baseline snap line.
	/// </summary>
	public interface IFormattedLinkLabelDesignInfo
	{
		/// <summary>Returns the baseline of the first line of text, in control coordinates.</summary>
		DefaultableInteger GetTextBaseLine();
	}
}
