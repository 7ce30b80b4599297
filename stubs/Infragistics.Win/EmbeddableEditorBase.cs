// Stand-in for the vendor's Infragistics.Win.EmbeddableEditorBase: small working replacement (the editor an owner hosts: measures its value and creates the element that shows it; never edits).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// An editor that shows the value of an owner (a control, a cell) in an element the editor creates.
	/// </summary>
	public abstract class EmbeddableEditorBase : IDisposable
	{
		#region Private Members

		private EmbeddableEditorOwnerBase defaultOwner = null;
		private bool disposed = false;

		#endregion Private Members

		#region Constructors

		/// <summary>
		/// Initializes an editor without a default owner.
		/// </summary>
		protected EmbeddableEditorBase()
		{
		}

		/// <summary>
		/// Initializes an editor for a default owner.
		/// </summary>
		/// <param name="defaultOwner">The owner used when none is given.</param>
		protected EmbeddableEditorBase(EmbeddableEditorOwnerBase defaultOwner)
		{
			this.defaultOwner = defaultOwner;
		}

		#endregion Constructors

		#region Properties

		/// <summary>Returns the owner the editor was made for, or null.</summary>
		public EmbeddableEditorOwnerBase DefaultOwner
		{
			get { return this.defaultOwner; }
		}

		/// <summary>Returns true while the editor edits a value. The stand-in editors never do.</summary>
		public virtual bool IsInEditMode
		{
			get { return false; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Leaves edit mode. Returns true if the editor is out of edit mode afterwards.
		/// </summary>
		/// <param name="forceExit">True to leave even if the value is not valid.</param>
		/// <param name="applyChanges">True to give the edited value to the owner.</param>
		public virtual bool ExitEditMode(bool forceExit, bool applyChanges)
		{
			return true;
		}

		/// <summary>
		/// Returns true if the editor in edit mode wants the key.
		/// </summary>
		/// <param name="keyData">The key with its modifiers.</param>
		public virtual bool IsInputKey(Keys keyData)
		{
			return false;
		}

		/// <summary>
		/// Returns the size needed to show the owner's value.
		/// </summary>
		/// <param name="owner">The owner of the value.</param>
		/// <param name="ownerContext">The owner's context of the value.</param>
		/// <param name="valueOnly">True for the size of the value alone, without the owner's padding.</param>
		/// <param name="full">True for the size of the whole value.</param>
		/// <param name="borders">True to include the owner's borders.</param>
		/// <param name="maxWidth">The widest the result may be; 0 or less for no limit.</param>
		public abstract Size GetSize(EmbeddableEditorOwnerBase owner, object ownerContext, bool valueOnly, bool full, bool borders, int maxWidth);

		/// <summary>
		/// Returns the element that shows the owner's value, reusing the previous one when it fits.
		/// </summary>
		/// <param name="parent">The element the new one goes into.</param>
		/// <param name="owner">The owner of the value.</param>
		/// <param name="ownerContext">The owner's context of the value.</param>
		/// <param name="previousElement">The element returned last time, or null.</param>
		public abstract UIElement GetEmbeddableElement(UIElement parent, EmbeddableEditorOwnerBase owner, object ownerContext, UIElement previousElement);

		/// <summary>
		/// Returns a new editor with the same settings.
		/// </summary>
		/// <param name="defaultOwner">The default owner of the new editor.</param>
		public abstract EmbeddableEditorBase Clone(EmbeddableEditorOwnerBase defaultOwner);

		/// <summary>
		/// Releases the editor.
		/// </summary>
		public void Dispose()
		{
			if (this.disposed)
				return;

			this.disposed = true;
			this.OnDispose();
		}

		/// <summary>
		/// Called once when the editor is disposed.
		/// </summary>
		protected virtual void OnDispose()
		{
		}

		#endregion Methods
	}
}
