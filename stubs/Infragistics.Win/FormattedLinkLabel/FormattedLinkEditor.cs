// Stand-in for the vendor's Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor: small working replacement (parses, measures and shows formatted text with links; raises LinkClicked and ParseError; never edits, opens nothing).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// A read-only editor that shows formatted text with links. Clicking a link (or activating it with
	/// <see cref="PerformAction"/>) records it as visited and raises <see cref="LinkClicked"/>; what the link
	/// leads to is up to the handler.
	/// </summary>
	public class FormattedLinkEditor : EmbeddableEditorButtonBase
	{
		#region Private Members

		private static VisitedLinksCollection visitedLinks = new VisitedLinksCollection();

		private TreatValueAs treatValueAs = TreatValueAs.FormattedText;
		private DefaultableBoolean showTitleToolTips = DefaultableBoolean.Default;
		private UnderlineLink underlineLinks = UnderlineLink.Always;
		private IVisitedLinksManager visitedLinksManager = null;
		private KeyActionMappings keyActionMappings = null;
		private FormattedLinkEmbeddableUIElement lastElement = null;

		#endregion Private Members

		#region Events

		/// <summary>Occurs when a link is clicked.</summary>
		public event LinkClickedEventHandler LinkClicked;

		/// <summary>Occurs when a value to show is not valid formatted text; the value is then shown as it is.</summary>
		public event ParseErrorEventHandler ParseError;

		#endregion Events

		#region Constructors

		/// <summary>
		/// Initializes a new editor.
		/// </summary>
		public FormattedLinkEditor()
		{
		}

		/// <summary>
		/// Initializes a new editor for a default owner.
		/// </summary>
		/// <param name="defaultOwner">The owner used when none is given.</param>
		public FormattedLinkEditor(EmbeddableEditorOwnerBase defaultOwner) : base(defaultOwner)
		{
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Returns the links visited in the application domain: the visited-links manager of the editors that are given no other.
		/// </summary>
		public static VisitedLinksCollection VisitedLinks
		{
			get { return visitedLinks; }
		}

		/// <summary>
		/// Gets or sets what decides which links are visited; null for <see cref="VisitedLinks"/>.
		/// </summary>
		public IVisitedLinksManager VisitedLinksManager
		{
			get { return this.visitedLinksManager; }
			set { this.visitedLinksManager = value; }
		}

		/// <summary>
		/// Gets or sets how a value that is not already parsed is shown.
		/// </summary>
		public TreatValueAs TreatValueAs
		{
			get { return this.treatValueAs; }
			set { this.treatValueAs = value; }
		}

		/// <summary>
		/// Gets or sets whether the title of the link under the mouse is shown as a tool tip; Default shows it.
		/// </summary>
		public DefaultableBoolean ShowTitleToolTips
		{
			get { return this.showTitleToolTips; }
			set { this.showTitleToolTips = value; }
		}

		/// <summary>
		/// Gets or sets when links are underlined.
		/// </summary>
		public UnderlineLink UnderlineLinks
		{
			get { return this.underlineLinks; }
			set { this.underlineLinks = value; }
		}

		/// <summary>
		/// Returns the keys of the editor and the actions they map to.
		/// </summary>
		public KeyActionMappings KeyActionMappings
		{
			get
			{
				if (null == this.keyActionMappings)
					this.keyActionMappings = new KeyActionMappings();

				return this.keyActionMappings;
			}
		}

		/// <summary>
		/// Returns the state of the element the editor created last: whether its value has links and which is active.
		/// </summary>
		public FormattedLinkEditorState CurrentState
		{
			get
			{
				FormattedTextUIElement textElement = this.GetTextElement();
				FormattedLinkEditorState state = FormattedLinkEditorState.None;

				if (null == textElement)
					return state;

				int count = textElement.LinkCount;
				int active = textElement.ActiveLinkIndex;

				if (count > 0)
					state |= FormattedLinkEditorState.HasLinks;
				if (active >= 0)
					state |= FormattedLinkEditorState.LinkActive;
				if (active == 0)
					state |= FormattedLinkEditorState.FirstLinkActive;
				if (active >= 0 && active == count - 1)
					state |= FormattedLinkEditorState.LastLinkActive;

				return state;
			}
		}

		#endregion Properties

		#region Public Methods

		/// <summary>
		/// Parses a value: a parsed value is returned as it is; otherwise the value's string is parsed as formatted
		/// text, or with <see cref="TreatValueAs"/> Text taken literally. Markup that does not parse raises
		/// <see cref="ParseError"/> and is taken literally.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="owner">The owner of the value.</param>
		/// <param name="ownerContext">The owner's context of the value.</param>
		public ParsedFormattedTextValue ParseValue(object value, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			ParsedFormattedTextValue parsed = value as ParsedFormattedTextValue;

			if (null != parsed)
				return parsed;

			string text = null == value || value is DBNull ? string.Empty : value.ToString();

			if (this.treatValueAs == TreatValueAs.Text)
				return ParsedFormattedTextValue.FromPlainText(text);

			Exception error = null;

			parsed = ParsedFormattedTextValue.Parse(text, ParsedFormattedTextValue.ValueType.Text, ref error);

			if (null != error)
			{
				ParseErrorEventHandler handler = this.ParseError;

				if (null != handler)
					handler(this, new ParseErrorEventArgs(value, error));
			}

			return parsed;
		}

		/// <summary>
		/// Returns the size of the owner's value laid out with the owner's font, wrapping at maxWidth when the owner wraps text.
		/// </summary>
		public override Size GetSize(EmbeddableEditorOwnerBase owner, object ownerContext, bool valueOnly, bool full, bool borders, int maxWidth)
		{
			Size padding = Size.Empty;

			if (!valueOnly)
				owner.GetPadding(ownerContext, out padding);

			int border = borders ? DrawUtility.GetBorderWidth(owner.GetBorderStyle(ownerContext)) : 0;
			Size extra = new Size(2 * (padding.Width + border), 2 * (padding.Height + border));
			int width = maxWidth > 0 ? Math.Max(1, maxWidth - extra.Width) : 0;

			ParsedFormattedTextValue value = this.GetParsedValue(owner, ownerContext);
			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.FontData;

			owner.ResolveAppearance(ownerContext, ref appearance, ref flags, null);

			bool createdFont;
			Font font = this.GetFont(owner, ownerContext, ref appearance, out createdFont);
			Size size;

			try
			{
				AppearanceData[] linkAppearances = this.ResolveLinkAppearances(owner, ownerContext, value, -1, -1);

				using (FormattedTextLayout layout = this.CreateLayout(value, font, linkAppearances, width, owner.WrapText(ownerContext)))
					size = layout.Size;
			}
			finally
			{
				if (createdFont)
					font.Dispose();
			}

			return new Size(size.Width + extra.Width, size.Height + extra.Height);
		}

		/// <summary>
		/// Returns the element showing the owner's value, reusing the previous one when it is this editor's.
		/// </summary>
		public override UIElement GetEmbeddableElement(UIElement parent, EmbeddableEditorOwnerBase owner, object ownerContext, UIElement previousElement)
		{
			FormattedLinkEmbeddableUIElement element = previousElement as FormattedLinkEmbeddableUIElement;

			if (null == element || element.Disposed || element.Editor != this || element.Parent != parent)
				element = new FormattedLinkEmbeddableUIElement(parent, this, owner, ownerContext);
			else
				element.Initialize(owner, ownerContext);

			this.lastElement = element;

			return element;
		}

		/// <summary>
		/// Returns a new editor with the same settings.
		/// </summary>
		public override EmbeddableEditorBase Clone(EmbeddableEditorOwnerBase defaultOwner)
		{
			FormattedLinkEditor clone = new FormattedLinkEditor(defaultOwner);

			clone.treatValueAs = this.treatValueAs;
			clone.showTitleToolTips = this.showTitleToolTips;
			clone.underlineLinks = this.underlineLinks;
			clone.visitedLinksManager = this.visitedLinksManager;

			return clone;
		}

		/// <summary>
		/// Performs an action on the element the editor created last. Returns true if it was performed:
		/// NextLink needs links and an active link other than the last, PreviousLink links and an active link
		/// other than the first, ActivateLink an active link, which it clicks.
		/// </summary>
		/// <param name="action">The action.</param>
		/// <param name="shift">True if Shift is down (not used).</param>
		/// <param name="control">True if Ctrl is down (not used).</param>
		public bool PerformAction(FormattedLinkEditorAction action, bool shift, bool control)
		{
			FormattedTextUIElement textElement = this.GetTextElement();

			if (null == textElement)
				return false;

			int count = textElement.LinkCount;
			int active = textElement.ActiveLinkIndex;

			switch (action)
			{
				case FormattedLinkEditorAction.NextLink:
					if (count == 0 || active == count - 1)
						return false;
					textElement.ActiveLinkIndex = active + 1;
					return true;

				case FormattedLinkEditorAction.PreviousLink:
					if (count == 0 || active == 0)
						return false;
					textElement.ActiveLinkIndex = active < 0 ? count - 1 : active - 1;
					return true;

				case FormattedLinkEditorAction.ActivateLink:
					if (active < 0)
						return false;
					this.OnLinkClicked(textElement, active);
					return true;
			}

			return false;
		}

		/// <summary>
		/// Returns the baseline of the first line of the element's text in control coordinates, or -1.
		/// </summary>
		/// <param name="element">An element this editor created.</param>
		public int GetTextBaseLine(FormattedLinkEmbeddableUIElement element)
		{
			if (null == element || element.Disposed)
				return -1;

			element.VerifyChildElements();

			FormattedTextUIElement textElement = element.TextElement;

			return null != textElement ? textElement.FirstLineBaseline : -1;
		}

		#endregion Public Methods

		#region Internal Methods

		internal ParsedFormattedTextValue GetParsedValue(EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			return this.ParseValue(owner.GetValue(ownerContext), owner, ownerContext);
		}

		internal bool IsLinkVisited(string linkRef)
		{
			IVisitedLinksManager manager = null != this.visitedLinksManager ? this.visitedLinksManager : visitedLinks;

			return manager.IsLinkVisited(linkRef);
		}

		internal bool IsLinkUnderlined(bool hot)
		{
			return this.underlineLinks == UnderlineLink.Always ||
				(this.underlineLinks == UnderlineLink.WhenHovered && hot);
		}

		// Resolves each link's appearance: ActiveLink while pressed, HotTrackedLink while hot, VisitedLink once visited,
		// then Link; the fore colour defaults to red while pressed, purple once visited, else blue.
		internal AppearanceData[] ResolveLinkAppearances(EmbeddableEditorOwnerBase owner, object ownerContext, ParsedFormattedTextValue value, int pressedLink, int hotLink)
		{
			AppearanceData[] appearances = new AppearanceData[value.LinkCount];

			for (int i = 0; i < appearances.Length; i++)
			{
				AppearanceData appearance = new AppearanceData();
				AppearancePropFlags flags = AppearancePropFlags.ForeColor | AppearancePropFlags.BackColor | AppearancePropFlags.FontBold | AppearancePropFlags.FontItalic;
				bool visited = this.IsLinkVisited(value.GetLinkHref(i));

				if (i == pressedLink)
					owner.ResolveAppearance(ownerContext, ref appearance, ref flags, "ActiveLink");
				if (i == hotLink)
					owner.ResolveAppearance(ownerContext, ref appearance, ref flags, "HotTrackedLink");
				if (visited)
					owner.ResolveAppearance(ownerContext, ref appearance, ref flags, "VisitedLink");

				owner.ResolveAppearance(ownerContext, ref appearance, ref flags, "Link");

				if (0 != (flags & AppearancePropFlags.ForeColor))
					appearance.ForeColor = i == pressedLink ? Color.Red : visited ? Color.Purple : Color.Blue;

				appearances[i] = appearance;
			}

			return appearances;
		}

		// Returns the owner's control font with the appearance's font settings; created tells whether the caller disposes it.
		internal Font GetFont(EmbeddableEditorOwnerBase owner, object ownerContext, ref AppearanceData appearance, out bool created)
		{
			Control control = owner.GetControl(ownerContext);
			Font controlFont = null != control ? control.Font : Control.DefaultFont;

			created = 0 != appearance.FontData.SetFlags;

			return created ? appearance.CreateFont(controlFont) : controlFont;
		}

		internal FormattedTextLayout CreateLayout(ParsedFormattedTextValue value, Font font, AppearanceData[] linkAppearances, int width, bool wrapText)
		{
			return new FormattedTextLayout(value, font, width, wrapText, delegate(int linkIndex)
			{
				FontStyle style = FontStyle.Regular;

				if (linkAppearances[linkIndex].FontData.Bold == DefaultableBoolean.True)
					style |= FontStyle.Bold;
				if (linkAppearances[linkIndex].FontData.Italic == DefaultableBoolean.True)
					style |= FontStyle.Italic;

				return style;
			});
		}

		// Records the link as visited and raises LinkClicked for it.
		internal void OnLinkClicked(FormattedTextUIElement element, int linkIndex)
		{
			ParsedFormattedTextValue value = element.Value;
			string linkRef = value.GetLinkHref(linkIndex);
			IVisitedLinksManager manager = null != this.visitedLinksManager ? this.visitedLinksManager : visitedLinks;

			manager.MarkLinkVisited(linkRef);
			element.DirtyChildElements();

			LinkClickedEventHandler handler = this.LinkClicked;

			if (null != handler)
				handler(this, new LinkClickedEventArgs(linkRef, value.GetLinkText(linkIndex), value.GetLinkTitle(linkIndex)));
		}

		#endregion Internal Methods

		#region Private Methods

		// Returns the text element of the element created last, positioned for the owner's current value.
		private FormattedTextUIElement GetTextElement()
		{
			if (null == this.lastElement || this.lastElement.Disposed)
				return null;

			UIElement root = this.lastElement.ControlElement;

			if (null != root)
				root.VerifyChildElements();
			else
				this.lastElement.VerifyChildElements();

			return this.lastElement.TextElement;
		}

		/// <summary>
		/// Forgets the element created last.
		/// </summary>
		protected override void OnDispose()
		{
			this.lastElement = null;
		}

		#endregion Private Methods
	}
}
