// Stand-in for the vendor's Infragistics.Win.UltraControlBase: small working replacement (paints through the main element, routes the mouse to it, creates the component role on demand, raises PropertyChanged).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
	/// <summary>
	/// Base class of the controls drawn by UI elements.
	/// </summary>
	public abstract class UltraControlBase : Control, ISupportAppStyling, IUltraControlElement
	{
		#region Private Members

		private ComponentRole componentRole = null;
		private bool flatMode = false;
		private DefaultableBoolean useFlatMode = DefaultableBoolean.Default;

		#endregion Private Members

		#region Events

		/// <summary>
		/// Occurs when a property of the control or of one of its sub objects changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion Events

		#region Constructor

		/// <summary>
		/// Initializes a new control.
		/// </summary>
		protected UltraControlBase()
		{
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// Returns the control's main element.
		/// </summary>
		protected abstract ControlUIElementBase ControlUIElement { get; }

		/// <summary>
		/// Returns the role through which the application style resolves the control's settings; created on first use.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ComponentRole ComponentRole
		{
			get
			{
				if (null == this.componentRole)
					this.componentRole = this.CreateComponentRole();

				return this.componentRole;
			}
		}

		/// <summary>
		/// Gets or sets whether the control draws flat.
		/// </summary>
		[DefaultValue(false)]
		public bool FlatMode
		{
			get { return this.flatMode; }
			set { this.flatMode = value; }
		}

		/// <summary>
		/// Gets or sets whether the flat mode is used.
		/// </summary>
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean UseFlatMode
		{
			get { return this.useFlatMode; }
			set { this.useFlatMode = value; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Creates the component role of the control.
		/// </summary>
		protected virtual ComponentRole CreateComponentRole()
		{
			return new ComponentRole(this);
		}

		/// <summary>
		/// Raises PropertyChanged for a property of the control.
		/// </summary>
		/// <param name="propId">The id of the property.</param>
		protected void NotifyPropChange(Enum propId)
		{
			this.NotifyPropChange(propId, null);
		}

		/// <summary>
		/// Raises PropertyChanged for a property of the control with the change that triggered it.
		/// </summary>
		/// <param name="propId">The id of the property.</param>
		/// <param name="trigger">The change of a sub object that caused it, or null.</param>
		protected void NotifyPropChange(Enum propId, PropChangeInfo trigger)
		{
			this.OnPropertyChanged(new PropertyChangedEventArgs(new PropChangeInfo(this, propId, trigger)));
		}

		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;

			if (null != handler)
				handler(this, e);
		}

		/// <summary>
		/// Returns true if the point belongs to an element that stays active at design time.
		/// </summary>
		/// <param name="pt">The point in control coordinates.</param>
		protected virtual bool IsPointDesignTimeActive(Point pt)
		{
			return false;
		}

		#endregion Methods

		#region Painting and mouse

		/// <summary>
		/// Paints the control through its main element.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;

			if (null != element && !element.Disposed)
				element.PaintControl(e);

			base.OnPaint(e);
		}

		/// <summary>
		/// Hands the mouse move to the elements.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;

			if (null != element && !element.Disposed)
				element.ProcessMouseMove(e);

			base.OnMouseMove(e);
		}

		/// <summary>
		/// Hands the mouse button press to the elements.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;

			if (null != element && !element.Disposed)
				element.ProcessMouseDown(e);

			base.OnMouseDown(e);
		}

		/// <summary>
		/// Hands the mouse button release to the elements.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;

			if (null != element && !element.Disposed)
				element.ProcessMouseUp(e);

			base.OnMouseUp(e);
		}

		/// <summary>
		/// Tells the elements that the mouse left the control.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;

			if (null != element && !element.Disposed)
				element.ProcessMouseLeave();

			base.OnMouseLeave(e);
		}

		#endregion Painting and mouse

		#region UltraControlAccessibleObject

		/// <summary>
		/// The accessible object of the control.
		/// </summary>
		public class UltraControlAccessibleObject : Control.ControlAccessibleObject
		{
			/// <summary>
			/// Initializes a new accessible object for the control.
			/// </summary>
			/// <param name="owner">The control.</param>
			public UltraControlAccessibleObject(UltraControlBase owner) : base(owner)
			{
			}
		}

		#endregion UltraControlAccessibleObject
	}
}
