// SKELETON
namespace Infragistics.Win.Misc
{
	/// <summary>SKELETON.</summary>
	public class UltraPanel : ControlBase
	{
		/// <summary>SKELETON.</summary>
		protected override ControlUIElementBase ControlUIElement { get { return null; } }
	}
}
