// Stand-in for the vendor's Infragistics.Win.UltraWinEditors.PropertyID: plain stand-in (the id with which EditorButtonControlBase notifies its own properties).
namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// Ids of the properties of <see cref="EditorButtonControlBase"/>.
	/// </summary>
	public enum PropertyID
	{
		/// <summary>The ImageTransparentColor property.</summary>
		ImageTransparentColor
	}
}
