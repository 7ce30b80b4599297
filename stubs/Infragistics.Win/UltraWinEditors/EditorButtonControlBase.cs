// Stand-in for the vendor's Infragistics.Win.UltraWinEditors.EditorButtonControlBase: small working replacement (a control shown by an embeddable editor: its editors, Appearances, ImageTransparentColor).
using System;
using System.ComponentModel;
using System.Drawing;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// The base of the controls that show their value through an embeddable editor.
	/// </summary>
	public abstract class EditorButtonControlBase : UltraControlBase
	{
		#region Private Members

		private AppearancesCollection appearances = null;
		private Color imageTransparentColor = Color.Transparent;

		#endregion Private Members

		#region Editors

		/// <summary>Returns the owner through which the editors get the control's value.</summary>
		protected abstract EmbeddableEditorOwnerBase EditorOwner { get; }

		/// <summary>Returns the editor the control shows its value with.</summary>
		protected abstract EmbeddableEditorButtonBase InternalEditor { get; }

		/// <summary>Returns true once the internal editor exists.</summary>
		protected abstract bool HasInternalEditor { get; }

		/// <summary>Returns the editor handed to others that ask for the control's editor.</summary>
		protected abstract EmbeddableEditorButtonBase ExternalEditor { get; }

		/// <summary>Returns true once the external editor exists.</summary>
		protected abstract bool HasExternalEditor { get; }

		/// <summary>
		/// Called by the derived control right after it created one of its editors.
		/// </summary>
		/// <param name="editor">The new editor.</param>
		/// <param name="isInternalEditor">True for the internal editor, false for the external one.</param>
		protected virtual void OnEditorCreated(EmbeddableEditorButtonBase editor, bool isInternalEditor)
		{
		}

		#endregion Editors

		#region Properties

		/// <summary>
		/// Returns the collection of appearances the control's appearance properties may share.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearancesCollection Appearances
		{
			get
			{
				if (null == this.appearances)
					this.appearances = new AppearancesCollection(this);

				return this.appearances;
			}
		}

		/// <summary>
		/// Gets or sets the colour drawn transparent in the control's images.
		/// </summary>
		public Color ImageTransparentColor
		{
			get { return this.imageTransparentColor; }
			set
			{
				if (value != this.imageTransparentColor)
				{
					this.imageTransparentColor = value;
					this.NotifyPropChange(PropertyID.ImageTransparentColor);
				}
			}
		}

		/// <summary>Shows the About dialog at design time.</summary>
		[Browsable(false)]
		public object About
		{
			get { return null; }
		}

		#endregion Properties

		#region Base Class Overrides

		/// <summary>
		/// Lays the elements out again for the new font.
		/// </summary>
		protected override void OnFontChanged(EventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;

			if (null != element && !element.Disposed)
				element.DirtyChildElements();

			base.OnFontChanged(e);
		}

		#endregion Base Class Overrides

		#region Dispose

		/// <summary>
		/// Releases the appearances collection.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && null != this.appearances)
			{
				this.appearances.Dispose();
				this.appearances = null;
			}

			base.Dispose(disposing);
		}

		#endregion Dispose
	}
}
