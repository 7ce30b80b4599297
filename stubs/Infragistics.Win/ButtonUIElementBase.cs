// Stand-in for the vendor's Infragistics.Win.ButtonUIElementBase: small working replacement (a button element that tracks its hot and pressed states).
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// Base of elements that act as buttons: the mouse makes them hot and pressed.
	/// </summary>
	public abstract class ButtonUIElementBase : UIElement
	{
		private UIElementButtonState buttonState = UIElementButtonState.None;

		/// <summary>
		/// Initializes a new button element.
		/// </summary>
		/// <param name="parent">The parent element.</param>
		protected ButtonUIElementBase(UIElement parent) : base(parent)
		{
		}

		/// <summary>Gets or sets the state of the button.</summary>
		public UIElementButtonState ButtonState
		{
			get { return this.buttonState; }
			set
			{
				if (value != this.buttonState)
				{
					this.buttonState = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>Makes the button hot.</summary>
		protected internal override void OnMouseEnter()
		{
			this.ButtonState |= UIElementButtonState.Hot;
		}

		/// <summary>Clears the hot state.</summary>
		protected internal override void OnMouseLeave()
		{
			this.ButtonState &= ~UIElementButtonState.Hot;
		}

		/// <summary>Presses the button.</summary>
		protected internal override bool OnMouseDown(MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return false;

			this.ButtonState |= UIElementButtonState.Pressed;
			return true;
		}

		/// <summary>Releases the button.</summary>
		protected internal override bool OnMouseUp(MouseEventArgs e)
		{
			this.ButtonState &= ~UIElementButtonState.Pressed;
			return false;
		}
	}
}
