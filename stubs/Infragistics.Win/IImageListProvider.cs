// Stand-in for the vendor's Infragistics.Win.IImageListProvider: plain stand-in (the interface).
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// Implemented by controls whose appearances may give images as indexes into an ImageList.
	/// </summary>
	public interface IImageListProvider
	{
		/// <summary>Returns the image list, or null.</summary>
		ImageList ImageList { get; }
	}
}
