namespace Infragistics.Win.FormattedLinkLabel
{
	using System.Drawing;
	using System.Windows.Forms;

	using Infragistics.Win;

	/// <summary>
	/// The owner through which the label's editor gets the label's value and how to show it.
	/// </summary>
	internal class FormattedLinkLabelOwnerInfo : EmbeddableEditorOwnerBase
	{
		#region Private Members

		private UltraFormattedLinkLabel control;

		#endregion Private Members

		#region Constructor

		internal FormattedLinkLabelOwnerInfo(UltraFormattedLinkLabel control)
		{
			this.control = control;
		}

		#endregion Constructor

		#region EmbeddableEditorOwnerBase Overrides

		/// <summary>
		/// Returns the label's value, parsed (and cached) by the label.
		/// </summary>
		public override object GetValue(object ownerContext)
		{
			// ownerContext is ignored because this owner serves one label. The value always comes
			// from the label's parse cache, which parses again only when the value reference
			// changes or the cache is cleared.
			return this.control.GetCachedParsedValue();
		}

		/// <summary>
		/// Returns the label.
		/// </summary>
		public override Control GetControl(object ownerContext)
		{
			return this.control;
		}

		/// <summary>
		/// Resolves the label's appearance, or one of its link appearances ("Link", "ActiveLink", "HotTrackedLink", "VisitedLink").
		/// </summary>
		public override bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, string customArea)
		{
			// A null area means the label itself. Any other name is looked up among the link
			// appearances, and an unknown name returns false with the appearance left untouched.
			if (null == customArea)
			{
				this.control.ResolveAppearance(ref appearance, ref requestedProps);
				return true;
			}

			return this.control.ResolveCustomAreaAppearance(ref appearance, ref requestedProps, customArea);
		}

		/// <summary>
		/// Gets the label's padding.
		/// </summary>
		public override bool GetPadding(object ownerContext, out Size padding)
		{
			padding = this.control.Padding;
			// Always reports a padding, including the empty default, which is zero on both sides.
			return true;
		}

		/// <summary>
		/// Returns the label's WrapText.
		/// </summary>
		public override bool WrapText(object ownerContext)
		{
			return this.control.WrapText;
		}

		/// <summary>
		/// Returns the label's resolved border style.
		/// </summary>
		public override UIElementBorderStyle GetBorderStyle(object ownerContext)
		{
			return this.control.BorderStyleResolved;
		}

		#endregion EmbeddableEditorOwnerBase Overrides
	}
}
