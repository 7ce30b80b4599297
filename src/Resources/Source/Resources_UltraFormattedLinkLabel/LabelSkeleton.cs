// SKELETON own classes of the label.
using System;
using System.Drawing;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>SKELETON.</summary>
	public enum EventIds { /// <summary>SKELETON.</summary>
		LinkClicked, /// <summary>SKELETON.</summary>
		ParseError }

	/// <summary>SKELETON.</summary>
	public enum PropertyIds { /// <summary>SKELETON.</summary>
		Appearance, /// <summary>SKELETON.</summary>
		ActiveLinkAppearance, /// <summary>SKELETON.</summary>
		HotTrackLinkAppearance, /// <summary>SKELETON.</summary>
		LinkAppearance, /// <summary>SKELETON.</summary>
		VisitedLinkAppearance, /// <summary>SKELETON.</summary>
		AutoSize, /// <summary>SKELETON.</summary>
		BorderStyle, /// <summary>SKELETON.</summary>
		UnderlineLinks, /// <summary>SKELETON.</summary>
		WrapText }

	/// <summary>SKELETON.</summary>
	public class EventManager
	{
		/// <summary>SKELETON.</summary>
		public EventManager(UltraFormattedLinkLabel control) { }
		/// <summary>SKELETON.</summary>
		public bool CanFireEvent(EventIds id) { return true; }
		/// <summary>SKELETON.</summary>
		public void IncrementInProgress(EventIds id) { }
		/// <summary>SKELETON.</summary>
		public void DecrementInProgress(EventIds id) { }
	}

	/// <summary>SKELETON.</summary>
	public class FormattedLinkLabelControlUIElement : ControlUIElementBase
	{
		/// <summary>SKELETON.</summary>
		public FormattedLinkLabelControlUIElement(UltraFormattedLinkLabel control) : base(control) { }
	}

	/// <summary>SKELETON.</summary>
	internal class FormattedLinkLabelOwnerInfo : EmbeddableEditorOwnerBase
	{
		/// <summary>SKELETON.</summary>
		internal FormattedLinkLabelOwnerInfo(UltraFormattedLinkLabel control) { }
	}
}
