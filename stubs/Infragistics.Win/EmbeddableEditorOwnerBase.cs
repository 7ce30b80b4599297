// Stand-in for the vendor's Infragistics.Win.EmbeddableEditorOwnerBase: small working replacement (what an editor asks of the owner of the value it shows).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// The owner of a value shown by an embeddable editor: gives the editor the value and how to show it.
	/// Each method takes the owner's context, which tells the owner which of its values is meant.
	/// </summary>
	public abstract class EmbeddableEditorOwnerBase
	{
		#region Value

		/// <summary>
		/// Returns the value to show.
		/// </summary>
		/// <param name="ownerContext">The owner's context of the value.</param>
		public abstract object GetValue(object ownerContext);

		/// <summary>
		/// Returns the control the value is shown in, or null.
		/// </summary>
		/// <param name="ownerContext">The owner's context of the value.</param>
		public virtual Control GetControl(object ownerContext)
		{
			return null;
		}

		#endregion Value

		#region Appearance and layout

		/// <summary>
		/// Resolves the appearance of the value, or of a custom area of it (such as "Link").
		/// Returns true if the owner knows the area.
		/// </summary>
		/// <param name="ownerContext">The owner's context of the value.</param>
		/// <param name="appearance">The appearance being resolved.</param>
		/// <param name="requestedProps">The properties still to resolve.</param>
		/// <param name="customArea">The name of the area, or null for the value itself.</param>
		public virtual bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, string customArea)
		{
			return false;
		}

		/// <summary>
		/// Gets the space between the owner's border and the value, on each side. Returns true if the owner has one.
		/// </summary>
		/// <param name="ownerContext">The owner's context of the value.</param>
		/// <param name="padding">The horizontal (Width) and vertical (Height) padding.</param>
		public virtual bool GetPadding(object ownerContext, out Size padding)
		{
			padding = Size.Empty;
			return false;
		}

		/// <summary>
		/// Returns true if text that is too wide wraps onto the next line.
		/// </summary>
		/// <param name="ownerContext">The owner's context of the value.</param>
		public virtual bool WrapText(object ownerContext)
		{
			return true;
		}

		/// <summary>
		/// Returns the border the owner draws around the value.
		/// </summary>
		/// <param name="ownerContext">The owner's context of the value.</param>
		public virtual UIElementBorderStyle GetBorderStyle(object ownerContext)
		{
			return UIElementBorderStyle.None;
		}

		#endregion Appearance and layout

		#region Keys

		/// <summary>
		/// Hands a key press to the editor that is in edit mode. The stand-in editors never are, so nothing listens.
		/// </summary>
		public virtual void RaiseKeyDown(KeyEventArgs e)
		{
		}

		/// <summary>
		/// Hands a key release to the editor that is in edit mode. The stand-in editors never are, so nothing listens.
		/// </summary>
		public virtual void RaiseKeyUp(KeyEventArgs e)
		{
		}

		/// <summary>
		/// Hands a typed character to the editor that is in edit mode. The stand-in editors never are, so nothing listens.
		/// </summary>
		public virtual void RaiseKeyPress(KeyPressEventArgs e)
		{
		}

		#endregion Keys
	}
}
