// Stand-in for the vendor's Infragistics.Win.Design.MultiLineTextEditor: plain stand-in (a design-time editor with no dialog).
using System.Drawing.Design;

namespace Infragistics.Win.Design
{
	/// <summary>
	/// Design-time editor of multi-line text.
	/// </summary>
	public class MultiLineTextEditor : UITypeEditor
	{
	}
}
