// Stand-in for the vendor's Infragistics.Shared.AboutDialogEditor: plain stand-in (a design-time editor with no dialog).
using System.Drawing.Design;

namespace Infragistics.Shared
{
	/// <summary>
	/// Design-time editor of the About property.
	/// </summary>
	public class AboutDialogEditor : UITypeEditor
	{
	}
}
