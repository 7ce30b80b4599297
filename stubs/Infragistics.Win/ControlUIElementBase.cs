// Stand-in for the vendor's Infragistics.Win.ControlUIElementBase: small working replacement (the control's main element: fits the client area, routes the mouse, shows cursors and tool tips).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// The main element of a control: it covers the client area and hands the control's mouse input to the elements.
	/// </summary>
	public abstract class ControlUIElementBase : UIElement
	{
		#region Private Members

		private Control control;
		private UIElement elementWithMouse = null;
		private UIElement elementMouseDown = null;
		private ToolTip toolTip = null;
		private string activeToolTipText = null;
		private Cursor controlCursor = null;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes the main element of a control.
		/// </summary>
		/// <param name="control">The control.</param>
		protected ControlUIElementBase(Control control) : base(null)
		{
			this.control = control;
		}

		#endregion Constructor

		#region Properties

		/// <summary>Returns this element.</summary>
		public override ControlUIElementBase ControlElement
		{
			get { return this; }
		}

		internal Control OwnerControl
		{
			get { return this.control; }
		}

		/// <summary>Returns the deepest element under the mouse, or null.</summary>
		public UIElement ElementWithMouse
		{
			get { return this.elementWithMouse; }
		}

		/// <summary>Returns the element the pressed mouse button went down on, or null.</summary>
		public UIElement ElementMouseDown
		{
			get { return this.elementMouseDown; }
		}

		/// <summary>Returns the tool tip shown for the element under the mouse, or null.</summary>
		public string ActiveToolTipText
		{
			get { return this.activeToolTipText; }
		}

		#endregion Properties

		#region Layout

		/// <summary>
		/// Fits the element to the control's client area, then positions the dirty child elements.
		/// </summary>
		public override void VerifyChildElements(bool recursive)
		{
			if (null != this.control && !this.control.IsDisposed && this.Rect != this.control.ClientRectangle)
				this.Rect = this.control.ClientRectangle;

			base.VerifyChildElements(recursive);
		}

		/// <summary>
		/// Resolves the control's back and fore colours for what is still unset.
		/// </summary>
		protected internal override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (null == this.control)
				return;

			if (0 != (requestedProps & AppearancePropFlags.BackColor) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
			{
				appearance.BackColor = this.control.BackColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			if (0 != (requestedProps & AppearancePropFlags.ForeColor) && !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
			{
				appearance.ForeColor = this.control.ForeColor;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
		}

		/// <summary>
		/// Paints the control: fits the element to the client area, positions the elements and draws them.
		/// </summary>
		/// <param name="e">The paint arguments of the control.</param>
		public void PaintControl(PaintEventArgs e)
		{
			this.VerifyChildElements(true);
			this.Draw(e.Graphics, e.ClipRectangle);
		}

		#endregion Layout

		#region Mouse routing

		/// <summary>Hands a mouse move to the element under the mouse.</summary>
		public void ProcessMouseMove(MouseEventArgs e)
		{
			UIElement hit = this.ElementFromPoint(new Point(e.X, e.Y));

			this.SetElementWithMouse(hit);

			if (null != hit)
				hit.OnMouseMove(e);

			// the element may show another cursor or tool tip for another part of itself
			this.UpdateCursorAndToolTip(hit);
		}

		/// <summary>Hands a mouse button press to the element under the mouse and its ancestors until one handles it.</summary>
		public void ProcessMouseDown(MouseEventArgs e)
		{
			UIElement hit = this.ElementFromPoint(new Point(e.X, e.Y));

			this.SetElementWithMouse(hit);
			this.elementMouseDown = hit;

			for (UIElement element = hit; null != element; element = element.Parent)
			{
				if (element.OnMouseDown(e))
					break;
			}
		}

		/// <summary>Hands a mouse button release to the element it went down on; a left button released over it clicks it.</summary>
		public void ProcessMouseUp(MouseEventArgs e)
		{
			Point point = new Point(e.X, e.Y);
			UIElement down = this.elementMouseDown;

			this.elementMouseDown = null;

			if (null == down)
				return;

			for (UIElement element = down; null != element; element = element.Parent)
			{
				if (element.OnMouseUp(e))
					break;
			}

			if (e.Button != MouseButtons.Left || down.Disposed)
				return;

			UIElement clicked = down;

			while (null != clicked && !clicked.Contains(point))
				clicked = clicked.Parent;

			for (; null != clicked; clicked = clicked.Parent)
			{
				if (clicked.OnClick())
					break;
			}
		}

		/// <summary>Tells the elements under the mouse that it left the control.</summary>
		public void ProcessMouseLeave()
		{
			this.SetElementWithMouse(null);
		}

		private void SetElementWithMouse(UIElement hit)
		{
			UIElement old = this.elementWithMouse;

			if (hit == old)
				return;

			this.elementWithMouse = hit;

			for (UIElement element = old; null != element; element = element.Parent)
			{
				if (!IsInChain(element, hit))
					element.OnMouseLeave();
			}

			for (UIElement element = hit; null != element; element = element.Parent)
			{
				if (!IsInChain(element, old))
					element.OnMouseEnter();
			}

			this.UpdateCursorAndToolTip(hit);
		}

		private static bool IsInChain(UIElement element, UIElement leaf)
		{
			for (UIElement chain = leaf; null != chain; chain = chain.Parent)
			{
				if (chain == element)
					return true;
			}

			return false;
		}

		private void UpdateCursorAndToolTip(UIElement hit)
		{
			if (null == this.control || this.control.IsDisposed)
				return;

			Cursor cursor = null;
			string toolTipText = null;

			for (UIElement element = hit; null != element; element = element.Parent)
			{
				if (null == cursor)
					cursor = element.Cursor;

				if (null == toolTipText)
					toolTipText = element.ToolTipText;
			}

			if (null != cursor)
			{
				if (null == this.controlCursor)
					this.controlCursor = this.control.Cursor;

				this.control.Cursor = cursor;
			}
			else if (null != this.controlCursor)
			{
				this.control.Cursor = this.controlCursor;
				this.controlCursor = null;
			}

			if (toolTipText != this.activeToolTipText)
			{
				this.activeToolTipText = toolTipText;

				if (null == this.toolTip && null != toolTipText)
					this.toolTip = new ToolTip();

				if (null != this.toolTip)
					this.toolTip.SetToolTip(this.control, toolTipText);
			}
		}

		#endregion Mouse routing

		#region Dispose

		/// <summary>
		/// Releases the tool tip.
		/// </summary>
		protected override void OnDispose()
		{
			if (null != this.toolTip)
			{
				this.toolTip.Dispose();
				this.toolTip = null;
			}
		}

		#endregion Dispose
	}
}
