// SKELETON Stand-in for the vendor's Infragistics.Win.UltraWinEditors.EditorButtonControlBase.
using System.Drawing;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>SKELETON.</summary>
	public enum PropertyID
	{
		/// <summary>ImageTransparentColor.</summary>
		ImageTransparentColor
	}

	/// <summary>SKELETON.</summary>
	public abstract class EditorButtonControlBase : UltraControlBase
	{
		private AppearancesCollection appearances;
		private Color imageTransparentColor = Color.Transparent;

		/// <summary>SKELETON.</summary>
		protected abstract EmbeddableEditorOwnerBase EditorOwner { get; }
		/// <summary>SKELETON.</summary>
		protected abstract EmbeddableEditorButtonBase InternalEditor { get; }
		/// <summary>SKELETON.</summary>
		protected abstract bool HasInternalEditor { get; }
		/// <summary>SKELETON.</summary>
		protected abstract EmbeddableEditorButtonBase ExternalEditor { get; }
		/// <summary>SKELETON.</summary>
		protected abstract bool HasExternalEditor { get; }
		/// <summary>SKELETON.</summary>
		protected virtual void OnEditorCreated(EmbeddableEditorButtonBase editor, bool isInternalEditor) { }
		/// <summary>SKELETON.</summary>
		public AppearancesCollection Appearances { get { if (null == this.appearances) this.appearances = new AppearancesCollection(this); return this.appearances; } }
		/// <summary>SKELETON.</summary>
		public Color ImageTransparentColor { get { return this.imageTransparentColor; } set { this.imageTransparentColor = value; this.NotifyPropChange(PropertyID.ImageTransparentColor); } }
		/// <summary>SKELETON.</summary>
		public object About { get { return null; } }
	}
}
