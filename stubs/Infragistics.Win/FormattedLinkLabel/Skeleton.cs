// SKELETON Stand-ins for the vendor's FormattedLinkEditor family.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>SKELETON.</summary>
	public class LinkClickedEventArgs : EventArgs { }
	/// <summary>SKELETON.</summary>
	public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);
	/// <summary>SKELETON.</summary>
	public class ParseErrorEventArgs : EventArgs { }
	/// <summary>SKELETON.</summary>
	public delegate void ParseErrorEventHandler(object sender, ParseErrorEventArgs e);
	/// <summary>SKELETON.</summary>
	public class FormattedTextUIElement { /// <summary>SKELETON.</summary>
		public const bool EDITING_SUPPORTED = false; }
	/// <summary>SKELETON.</summary>
	public class FormattedLinkEmbeddableUIElement : UIElement { /// <summary>SKELETON.</summary>
		public FormattedLinkEmbeddableUIElement(UIElement parent) : base(parent) { } }
	/// <summary>SKELETON.</summary>
	public class VisitedLinksCollection { }
	/// <summary>SKELETON.</summary>
	public interface IVisitedLinksManager { }
	/// <summary>SKELETON.</summary>
	public enum TreatValueAs { /// <summary>SKELETON.</summary>
		FormattedText, /// <summary>SKELETON.</summary>
		Text }
	/// <summary>SKELETON.</summary>
	public enum UnderlineLink { /// <summary>SKELETON.</summary>
		Always, /// <summary>SKELETON.</summary>
		WhenHovered, /// <summary>SKELETON.</summary>
		Never }
	/// <summary>SKELETON.</summary>
	[Flags] public enum FormattedLinkEditorState { /// <summary>SKELETON.</summary>
		None = 0 }
	/// <summary>SKELETON.</summary>
	public enum FormattedLinkEditorAction { /// <summary>SKELETON.</summary>
		NextLink }
	/// <summary>SKELETON.</summary>
	public class KeyActionMappings { }
	/// <summary>SKELETON.</summary>
	public interface IFormattedLinkLabelDesignInfo { /// <summary>SKELETON.</summary>
		DefaultableInteger GetTextBaseLine(); }

	/// <summary>SKELETON.</summary>
	public class FormattedLinkEditor : EmbeddableEditorButtonBase
	{
		/// <summary>SKELETON.</summary>
		public event LinkClickedEventHandler LinkClicked;
		/// <summary>SKELETON.</summary>
		public event ParseErrorEventHandler ParseError;
		/// <summary>SKELETON.</summary>
		public static VisitedLinksCollection VisitedLinks { get { return null; } }
		/// <summary>SKELETON.</summary>
		public IVisitedLinksManager VisitedLinksManager { get { return null; } set { } }
		/// <summary>SKELETON.</summary>
		public TreatValueAs TreatValueAs { get { return TreatValueAs.FormattedText; } set { } }
		/// <summary>SKELETON.</summary>
		public DefaultableBoolean ShowTitleToolTips { get { return DefaultableBoolean.Default; } set { } }
		/// <summary>SKELETON.</summary>
		public UnderlineLink UnderlineLinks { get { return UnderlineLink.Always; } set { } }
		/// <summary>SKELETON.</summary>
		public KeyActionMappings KeyActionMappings { get { return null; } }
		/// <summary>SKELETON.</summary>
		public FormattedLinkEditorState CurrentState { get { return FormattedLinkEditorState.None; } }
		/// <summary>SKELETON.</summary>
		public ParsedFormattedTextValue ParseValue(object value, EmbeddableEditorOwnerBase owner, object ownerContext) { return null; }
		/// <summary>SKELETON.</summary>
		public bool PerformAction(FormattedLinkEditorAction action, bool shift, bool control) { return false; }
		/// <summary>SKELETON.</summary>
		public int GetTextBaseLine(FormattedLinkEmbeddableUIElement element) { return 0; }
		/// <summary>SKELETON.</summary>
		public override Size GetSize(EmbeddableEditorOwnerBase owner, object ownerContext, bool valueOnly, bool full, bool borders, int maxWidth) { return Size.Empty; }
		/// <summary>SKELETON.</summary>
		public override EmbeddableEditorBase Clone(EmbeddableEditorOwnerBase defaultOwner) { return new FormattedLinkEditor(); }
	}
}
