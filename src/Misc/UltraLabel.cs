using System.ComponentModel;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The UltraLabel control of the Misc controls. Only its type is used here: it names the component's row in the style tables.
	/// </summary>
	[ToolboxItem(false)]
	public abstract class UltraLabel : ControlBase
	{
	}
}
