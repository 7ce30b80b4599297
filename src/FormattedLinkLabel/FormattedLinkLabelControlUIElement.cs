namespace Infragistics.Win.FormattedLinkLabel
{
	using System;
	using System.Drawing;

	using Infragistics.Win;

	/// <summary>
	/// The main element of an <see cref="UltraFormattedLinkLabel"/>: draws the background and border in the
	/// label's appearance and hosts the element of the label's editor inside the border and padding.
	/// </summary>
	public class FormattedLinkLabelControlUIElement : ControlUIElementBase
	{
		#region Private Members

		private UltraFormattedLinkLabel control;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes the main element of a label.
		/// </summary>
		/// <param name="control">The label.</param>
		public FormattedLinkLabelControlUIElement(UltraFormattedLinkLabel control) : base(control)
		{
			this.control = control;
		}

		#endregion Constructor

		#region Base Class Overrides

		/// <summary>
		/// Returns the label's resolved border style.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get { return this.control.BorderStyleResolved; }
		}

		/// <summary>
		/// Resolves the label's appearance.
		/// </summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.control.ResolveAppearance(ref appearance, ref requestedProps);
		}

		/// <summary>
		/// Places the editor's element inside the border and the padding.
		/// </summary>
		protected override void PositionChildElements()
		{
			Rectangle inside = this.RectInsideBorders;
			Size padding = this.control.Padding;

			// Inflating by the negative padding shrinks every side. For example, a 100x20 area
			// with padding 4x3 becomes 92x14 at offset (4,3).
			inside.Inflate(-padding.Width, -padding.Height);
			// Padding wider or taller than the area would leave a negative size, so both sides are
			// clamped to zero.
			inside.Width = Math.Max(0, inside.Width);
			inside.Height = Math.Max(0, inside.Height);

			// The current child is handed back so the editor can reuse it. Only when a different
			// element comes back is the old one removed and disposed.
			UIElement previous = this.ChildElements.Count > 0 ? this.ChildElements[0] : null;
			UIElement element = this.control.LinkEditor.GetEmbeddableElement(
				this, this.control.EditorOwnerInfo, this.control.EditorOwnerContext, previous);

			if (element != previous)
			{
				this.ChildElements.Clear();

				if (null != previous)
					previous.Dispose();

				this.ChildElements.Add(element);
			}

			// The rectangle is set on every pass, including when the element was reused.
			element.Rect = inside;
		}

		#endregion Base Class Overrides
	}
}
