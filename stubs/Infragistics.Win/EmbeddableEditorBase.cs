// SKELETON Stand-in for the vendor's Infragistics.Win.EmbeddableEditorBase.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>SKELETON.</summary>
	public abstract class EmbeddableEditorBase : IDisposable
	{
		/// <summary>SKELETON.</summary>
		public virtual bool IsInEditMode { get { return false; } }
		/// <summary>SKELETON.</summary>
		public virtual bool ExitEditMode(bool forceExit, bool applyChanges) { return true; }
		/// <summary>SKELETON.</summary>
		public virtual bool IsInputKey(Keys keyData) { return false; }
		/// <summary>SKELETON.</summary>
		public abstract Size GetSize(EmbeddableEditorOwnerBase owner, object ownerContext, bool valueOnly, bool full, bool borders, int maxWidth);
		/// <summary>SKELETON.</summary>
		public abstract EmbeddableEditorBase Clone(EmbeddableEditorOwnerBase defaultOwner);
		/// <summary>SKELETON.</summary>
		public void Dispose() { }
	}

	/// <summary>SKELETON.</summary>
	public abstract class EmbeddableEditorButtonBase : EmbeddableEditorBase
	{
	}

	/// <summary>SKELETON.</summary>
	public abstract class EmbeddableEditorOwnerBase
	{
		/// <summary>SKELETON.</summary>
		public virtual void RaiseKeyDown(KeyEventArgs e) { }
		/// <summary>SKELETON.</summary>
		public virtual void RaiseKeyUp(KeyEventArgs e) { }
		/// <summary>SKELETON.</summary>
		public virtual void RaiseKeyPress(KeyPressEventArgs e) { }
	}

	/// <summary>SKELETON.</summary>
	public interface IProvidesEmbeddableEditor
	{
		/// <summary>SKELETON.</summary>
		EmbeddableEditorBase Editor { get; }
	}
}
