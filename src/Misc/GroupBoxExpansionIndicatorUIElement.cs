namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The expansion indicator in the header of an expandable group box. SKELETON.
	/// </summary>
	public class GroupBoxExpansionIndicatorUIElement : ButtonUIElementBase
	{
		/// <summary>Initializes the indicator.</summary>
		public GroupBoxExpansionIndicatorUIElement(UIElement parent) : base(parent)
		{
		}
	}
}
