// Stand-in for the vendor's Infragistics.Shared.SubObjectBase: small working replacement (change notification, disposal, Tag).
using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>
	/// Base class for the objects owned by a control that notify their owner when one of their properties changes.
	/// </summary>
	public abstract class SubObjectBase : IDisposable
	{
		#region Private Members

		private SubObjectPropChangeEventHandler subObjectPropChangeHandler = null;
		private bool disposed = false;
		private object tag = null;

		#endregion Private Members

		#region Events

		/// <summary>
		/// Occurs when a property of this object or of one of its sub objects changes.
		/// </summary>
		public event SubObjectPropChangeEventHandler SubObjectPropChanged;

		#endregion Events

		#region Properties

		/// <summary>
		/// Returns the handler to hook to the SubObjectPropChanged event of the sub objects of this object.
		/// </summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				if (null == this.subObjectPropChangeHandler)
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);

				return this.subObjectPropChangeHandler;
			}
		}

		/// <summary>
		/// Returns true once the object has been disposed.
		/// </summary>
		[Browsable(false)]
		public bool Disposed
		{
			get { return this.disposed; }
		}

		/// <summary>
		/// Gets or sets an object that holds data about this object.
		/// </summary>
		[DefaultValue(null)]
		public object Tag
		{
			get { return this.tag; }
			set { this.tag = value; }
		}

		#endregion Properties

		#region Notifications

		/// <summary>
		/// Raises SubObjectPropChanged for a property of this object.
		/// </summary>
		/// <param name="propId">The id of the property that changed.</param>
		protected void NotifyPropChange(Enum propId)
		{
			this.NotifyPropChange(propId, null);
		}

		/// <summary>
		/// Raises SubObjectPropChanged for a property of this object with the change that triggered it.
		/// </summary>
		/// <param name="propId">The id of the property that changed.</param>
		/// <param name="trigger">The change that caused this one, or null.</param>
		protected void NotifyPropChange(Enum propId, PropChangeInfo trigger)
		{
			this.RaiseSubObjectPropChanged(new PropChangeInfo(this, propId, trigger));
		}

		/// <summary>
		/// Raises SubObjectPropChanged for a change of a sub object, with this object as its source.
		/// </summary>
		/// <param name="trigger">The change of the sub object.</param>
		protected void NotifyPropChange(PropChangeInfo trigger)
		{
			this.NotifyPropChange(trigger.PropId, trigger);
		}

		/// <summary>
		/// Raises the SubObjectPropChanged event with the specified change.
		/// </summary>
		/// <param name="propChange">The change to hand on to the listeners.</param>
		protected void RaiseSubObjectPropChanged(PropChangeInfo propChange)
		{
			SubObjectPropChangeEventHandler handler = this.SubObjectPropChanged;

			if (null != handler)
				handler(propChange);
		}

		/// <summary>
		/// Called when a sub object hooked with <see cref="SubObjectPropChangeHandler"/> changes. Notifies the listeners of this object.
		/// </summary>
		/// <param name="propChange">The change of the sub object.</param>
		protected virtual void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			this.NotifyPropChange(propChange);
		}

		#endregion Notifications

		#region Tag

		/// <summary>
		/// Returns true if the Tag should be serialized.
		/// </summary>
		protected bool ShouldSerializeTag()
		{
			return this.tag is string;
		}

		/// <summary>
		/// Resets the Tag.
		/// </summary>
		protected void ResetTag()
		{
			this.tag = null;
		}

		#endregion Tag

		#region Dispose

		/// <summary>
		/// Disposes the object.
		/// </summary>
		public void Dispose()
		{
			if (this.disposed)
				return;

			this.OnDispose();

			this.disposed = true;
			this.SubObjectPropChanged = null;
		}

		/// <summary>
		/// Called when the object is disposed.
		/// </summary>
		protected virtual void OnDispose()
		{
		}

		#endregion Dispose
	}
}
