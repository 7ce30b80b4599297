namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The content area of a group box. SKELETON.
	/// </summary>
	public class GroupBoxContentAreaUIElement : UIElement
	{
		private GroupBoxContentBackgroundUIElement backgroundElem;

		/// <summary>Initializes the content area.</summary>
		public GroupBoxContentAreaUIElement(UIElement parent) : base(parent)
		{
			this.backgroundElem = new GroupBoxContentBackgroundUIElement(this);
		}

		/// <summary>Returns the background element.</summary>
		public GroupBoxContentBackgroundUIElement BackgroundElem
		{
			get { return this.backgroundElem; }
		}
	}

	/// <summary>
	/// The background of the content area. SKELETON.
	/// </summary>
	public class GroupBoxContentBackgroundUIElement : UIElement
	{
		/// <summary>Initializes the background.</summary>
		public GroupBoxContentBackgroundUIElement(UIElement parent) : base(parent)
		{
		}
	}
}
