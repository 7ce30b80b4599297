// Stand-in for the vendor's Infragistics.Win.UIElement: small working replacement (element tree, layout on demand, hit-testing, mouse callbacks, plain GDI+ drawing).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// A rectangular part of a control that positions its child elements, draws itself and answers the mouse.
	/// </summary>
	public abstract class UIElement : IDisposable
	{
		#region Private Members

		private UIElement parent;
		private UIElementsCollection childElements = null;
		private Rectangle rect = Rectangle.Empty;
		private bool childElementsDirty = true;
		private bool disposed = false;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new element.
		/// </summary>
		/// <param name="parent">The parent element, or null for the control's element.</param>
		protected UIElement(UIElement parent)
		{
			this.parent = parent;
		}

		#endregion Constructor

		#region Properties

		/// <summary>Returns the parent element.</summary>
		public UIElement Parent
		{
			get { return this.parent; }
		}

		/// <summary>Returns the child elements.</summary>
		public UIElementsCollection ChildElements
		{
			get
			{
				if (null == this.childElements)
					this.childElements = new UIElementsCollection();

				return this.childElements;
			}
		}

		/// <summary>
		/// Gets or sets the rectangle of the element in control coordinates. A new rectangle makes the children be positioned again.
		/// </summary>
		public virtual Rectangle Rect
		{
			get { return this.rect; }
			set
			{
				if (value != this.rect)
				{
					this.rect = value;
					this.childElementsDirty = true;
				}
			}
		}

		/// <summary>Returns the rectangle inside the element's borders.</summary>
		public Rectangle RectInsideBorders
		{
			get
			{
				int width = DrawUtility.GetBorderWidth(this.BorderStyle);
				Rectangle inside = this.Rect;

				inside.Inflate(-width, -width);

				return inside;
			}
		}

		/// <summary>Returns the border the element draws around itself.</summary>
		public virtual UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.None; }
		}

		/// <summary>Returns the control's element this element belongs to.</summary>
		public virtual ControlUIElementBase ControlElement
		{
			get { return null != this.parent ? this.parent.ControlElement : null; }
		}

		/// <summary>Returns the control this element belongs to.</summary>
		public Control Control
		{
			get
			{
				ControlUIElementBase controlElement = this.ControlElement;

				return null != controlElement ? controlElement.OwnerControl : null;
			}
		}

		/// <summary>Returns true if the element's control is enabled.</summary>
		public virtual bool Enabled
		{
			get
			{
				Control control = this.Control;

				return null == control || control.Enabled;
			}
		}

		/// <summary>Returns true if the mouse is over this element or one of its descendants.</summary>
		public bool IsMouseOver
		{
			get
			{
				ControlUIElementBase controlElement = this.ControlElement;

				for (UIElement element = null != controlElement ? controlElement.ElementWithMouse : null; null != element; element = element.parent)
				{
					if (element == this)
						return true;
				}

				return false;
			}
		}

		/// <summary>Returns the cursor to show over the element, or null for the control's own.</summary>
		public virtual Cursor Cursor
		{
			get { return null; }
		}

		/// <summary>Returns the tool tip to show over the element, or null.</summary>
		public virtual string ToolTipText
		{
			get { return null; }
		}

		/// <summary>Returns true once the element has been disposed.</summary>
		public bool Disposed
		{
			get { return this.disposed; }
		}

		#endregion Properties

		#region Layout

		/// <summary>
		/// Marks this element's and its descendants' child elements to be positioned again, and invalidates the element.
		/// </summary>
		public void DirtyChildElements()
		{
			this.DirtyChildElements(true);
		}

		/// <summary>
		/// Marks this element's and its descendants' child elements to be positioned again.
		/// </summary>
		/// <param name="invalidate">True to invalidate the element too.</param>
		public virtual void DirtyChildElements(bool invalidate)
		{
			this.MarkDirty();

			if (invalidate)
				this.Invalidate();
		}

		private void MarkDirty()
		{
			this.childElementsDirty = true;

			if (null != this.childElements)
			{
				foreach (UIElement child in this.childElements)
					child.MarkDirty();
			}
		}

		/// <summary>
		/// Positions the child elements of this element and of all its descendants if they are dirty.
		/// </summary>
		public void VerifyChildElements()
		{
			this.VerifyChildElements(true);
		}

		/// <summary>
		/// Positions the child elements if they are dirty.
		/// </summary>
		/// <param name="recursive">True to verify the descendants too.</param>
		public virtual void VerifyChildElements(bool recursive)
		{
			if (this.childElementsDirty)
			{
				this.childElementsDirty = false;
				this.PositionChildElements();
			}

			if (recursive && null != this.childElements)
			{
				foreach (UIElement child in this.childElements.ToArray())
					child.VerifyChildElements(true);
			}
		}

		/// <summary>
		/// Creates or reuses the child elements and sets their rectangles.
		/// </summary>
		protected virtual void PositionChildElements()
		{
		}

		/// <summary>
		/// Invalidates the element's area of the control.
		/// </summary>
		public virtual void Invalidate()
		{
			Control control = this.Control;

			if (null != control && !control.IsDisposed)
				control.Invalidate(this.rect);
		}

		#endregion Layout

		#region Hit testing

		/// <summary>
		/// Returns true if the point is in the element.
		/// </summary>
		public bool Contains(Point point)
		{
			return this.Contains(point, false);
		}

		/// <summary>
		/// Returns true if the point is in the element.
		/// </summary>
		/// <param name="point">The point in control coordinates.</param>
		/// <param name="ignoreClipping">True to ignore the clipping of the parent.</param>
		public virtual bool Contains(Point point, bool ignoreClipping)
		{
			return this.Rect.Contains(point);
		}

		/// <summary>
		/// Returns the deepest element that contains the point: a child drawn later wins over one drawn earlier.
		/// </summary>
		/// <param name="point">The point in control coordinates.</param>
		/// <returns>The element or null.</returns>
		public UIElement ElementFromPoint(Point point)
		{
			this.VerifyChildElements(false);

			if (!this.Contains(point))
				return null;

			if (null != this.childElements)
			{
				for (int i = this.childElements.Count - 1; i >= 0; i--)
				{
					UIElement hit = this.childElements[i].ElementFromPoint(point);

					if (null != hit)
						return hit;
				}
			}

			return this;
		}

		/// <summary>
		/// Returns this element or its nearest ancestor of the specified type.
		/// </summary>
		public UIElement GetAncestor(Type type)
		{
			for (UIElement element = this; null != element; element = element.parent)
			{
				if (type.IsInstanceOfType(element))
					return element;
			}

			return null;
		}

		/// <summary>
		/// Returns this element or the first descendant of the specified type.
		/// </summary>
		public UIElement GetDescendant(Type type)
		{
			if (type.IsInstanceOfType(this))
				return this;

			this.VerifyChildElements(false);

			if (null != this.childElements)
			{
				foreach (UIElement child in this.childElements)
				{
					UIElement found = child.GetDescendant(type);

					if (null != found)
						return found;
				}
			}

			return null;
		}

		#endregion Hit testing

		#region Appearance and drawing

		/// <summary>
		/// Resolves the appearance of the element. By default the element takes its parent's.
		/// </summary>
		/// <param name="appearance">The appearance being resolved.</param>
		/// <param name="requestedProps">The properties still to resolve.</param>
		protected internal virtual void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (null != this.parent)
				this.parent.InitAppearance(ref appearance, ref requestedProps);
		}

		/// <summary>
		/// Returns the resolved appearance of the element.
		/// </summary>
		public AppearanceData ResolveAppearance()
		{
			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags requestedProps = AppearancePropFlags.AllRender;

			this.InitAppearance(ref appearance, ref requestedProps);

			return appearance;
		}

		/// <summary>
		/// Draws the element and its children into the invalid area.
		/// </summary>
		/// <param name="graphics">The graphics to draw with.</param>
		/// <param name="invalidRect">The area to draw.</param>
		public void Draw(Graphics graphics, Rectangle invalidRect)
		{
			if (this.disposed || this.rect.Width <= 0 || this.rect.Height <= 0 || !this.rect.IntersectsWith(invalidRect))
				return;

			this.VerifyChildElements(false);

			AppearanceData appearance = this.ResolveAppearance();

			this.DrawBackColor(graphics, ref appearance);
			this.DrawBorders(graphics, ref appearance);
			this.DrawForeground(graphics, ref appearance);

			if (null != this.childElements)
			{
				foreach (UIElement child in this.childElements.ToArray())
					child.Draw(graphics, invalidRect);
			}

			this.DrawFocus(graphics);
		}

		/// <summary>
		/// Fills the element with its back colour or gradient.
		/// </summary>
		protected virtual void DrawBackColor(Graphics graphics, ref AppearanceData appearance)
		{
			DrawUtility.FillBackground(graphics, this.Rect, ref appearance, this.Enabled);
		}

		/// <summary>
		/// Draws the element's border.
		/// </summary>
		protected virtual void DrawBorders(Graphics graphics, ref AppearanceData appearance)
		{
			DrawUtility.DrawBorder(graphics, this.Rect, this.BorderStyle, ref appearance);
		}

		/// <summary>
		/// Draws the element's content.
		/// </summary>
		protected virtual void DrawForeground(Graphics graphics, ref AppearanceData appearance)
		{
		}

		/// <summary>
		/// Draws a focus rectangle if the element shows the focus.
		/// </summary>
		protected virtual void DrawFocus(Graphics graphics)
		{
		}

		#endregion Appearance and drawing

		#region Mouse

		/// <summary>Called when a mouse button is pressed over the element. Returns true if handled.</summary>
		protected internal virtual bool OnMouseDown(MouseEventArgs e)
		{
			return false;
		}

		/// <summary>Called when a mouse button is released after being pressed over the element. Returns true if handled.</summary>
		protected internal virtual bool OnMouseUp(MouseEventArgs e)
		{
			return false;
		}

		/// <summary>Called when the mouse moves over the element.</summary>
		protected internal virtual void OnMouseMove(MouseEventArgs e)
		{
		}

		/// <summary>Called when the mouse enters the element.</summary>
		protected internal virtual void OnMouseEnter()
		{
		}

		/// <summary>Called when the mouse leaves the element.</summary>
		protected internal virtual void OnMouseLeave()
		{
		}

		/// <summary>Called when the element is clicked with the left button. Returns true if handled, else the parent is asked.</summary>
		protected internal virtual bool OnClick()
		{
			return false;
		}

		#endregion Mouse

		#region Dispose

		/// <summary>
		/// Disposes the element and its children.
		/// </summary>
		public void Dispose()
		{
			if (this.disposed)
				return;

			this.disposed = true;

			if (null != this.childElements)
			{
				foreach (UIElement child in this.childElements)
					child.Dispose();

				this.childElements.Clear();
			}

			this.OnDispose();
		}

		/// <summary>
		/// Called when the element is disposed.
		/// </summary>
		protected virtual void OnDispose()
		{
		}

		#endregion Dispose
	}
}
