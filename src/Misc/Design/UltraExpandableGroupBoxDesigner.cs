using System.Windows.Forms.Design;

namespace Infragistics.Win.Misc.Design
{
	/// <summary>
	/// The designer of the <see cref="UltraExpandableGroupBox"/>: a container of the controls dropped on it.
	/// </summary>
	public class UltraExpandableGroupBoxDesigner : ParentControlDesigner
	{
	}
}
