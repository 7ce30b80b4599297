namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The header of a group box. SKELETON.
	/// </summary>
	public class GroupBoxHeaderUIElement : UIElement
	{
		/// <summary>Initializes the header.</summary>
		public GroupBoxHeaderUIElement(UIElement parent) : base(parent)
		{
		}
	}
}
