// Stand-in for the vendor's Infragistics.Win.FormattedLinkLabel.FormattedLinkEmbeddableUIElement: small working replacement (the element a FormattedLinkEditor puts into its owner's element; holds the text element).
using System;
using System.Drawing;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// The element with which a <see cref="FormattedLinkEditor"/> shows an owner's value: it takes the owner's
	/// appearance and holds the <see cref="FormattedTextUIElement"/> that lays out, draws and clicks the text.
	/// </summary>
	public class FormattedLinkEmbeddableUIElement : UIElement
	{
		#region Private Members

		private FormattedLinkEditor editor;
		private EmbeddableEditorOwnerBase owner;
		private object ownerContext;

		#endregion Private Members

		#region Constructor

		internal FormattedLinkEmbeddableUIElement(UIElement parent, FormattedLinkEditor editor, EmbeddableEditorOwnerBase owner, object ownerContext)
			: base(parent)
		{
			this.editor = editor;
			this.Initialize(owner, ownerContext);
		}

		#endregion Constructor

		#region Properties

		/// <summary>Returns the editor that created the element.</summary>
		public FormattedLinkEditor Editor
		{
			get { return this.editor; }
		}

		/// <summary>Returns the owner of the value shown.</summary>
		public EmbeddableEditorOwnerBase Owner
		{
			get { return this.owner; }
		}

		/// <summary>Returns the owner's context of the value shown.</summary>
		public object OwnerContext
		{
			get { return this.ownerContext; }
		}

		internal FormattedTextUIElement TextElement
		{
			get { return this.ChildElements.Count > 0 ? this.ChildElements[0] as FormattedTextUIElement : null; }
		}

		#endregion Properties

		#region Methods

		internal void Initialize(EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			this.owner = owner;
			this.ownerContext = ownerContext;
		}

		/// <summary>
		/// Makes the text element cover the element.
		/// </summary>
		protected override void PositionChildElements()
		{
			FormattedTextUIElement textElement = this.TextElement;

			if (null == textElement)
			{
				textElement = new FormattedTextUIElement(this);
				this.ChildElements.Add(textElement);
			}

			textElement.Rect = this.Rect;
		}

		/// <summary>
		/// Resolves the owner's appearance of the value, then the parent's for what is left.
		/// </summary>
		protected internal override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.owner.ResolveAppearance(this.ownerContext, ref appearance, ref requestedProps, null);

			base.InitAppearance(ref appearance, ref requestedProps);
		}

		/// <summary>
		/// Draws nothing: the owner's element draws the background.
		/// </summary>
		protected override void DrawBackColor(Graphics graphics, ref AppearanceData appearance)
		{
		}

		#endregion Methods
	}
}
