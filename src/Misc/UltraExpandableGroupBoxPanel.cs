using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The container of an <see cref="UltraExpandableGroupBox"/>'s controls; it is hidden while the group box is collapsed.
	/// </summary>
	[ToolboxItem(false)]
	public class UltraExpandableGroupBoxPanel : Panel
	{
		/// <summary>
		/// Initializes a new <b>UltraExpandableGroupBoxPanel</b> through which the group box's content area shows.
		/// </summary>
		public UltraExpandableGroupBoxPanel()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.Transparent;
		}
	}
}
