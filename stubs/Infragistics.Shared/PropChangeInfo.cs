// Stand-in for the vendor's Infragistics.Shared.PropChangeInfo: small working replacement (the chain of property change notifications).
using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Describes a property change: the object that changed, the id of the property and the change that triggered it.
	/// </summary>
	public class PropChangeInfo
	{
		#region Private Members

		private object source;
		private Enum propId;
		private PropChangeInfo trigger;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new <b>PropChangeInfo</b>.
		/// </summary>
		/// <param name="source">The object whose property changed.</param>
		/// <param name="propId">The id of the property that changed.</param>
		/// <param name="trigger">The change of a sub object that caused this one, or null.</param>
		public PropChangeInfo(object source, Enum propId, PropChangeInfo trigger)
		{
			this.source = source;
			this.propId = propId;
			this.trigger = trigger;
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// Returns the object whose property changed.
		/// </summary>
		public object Source
		{
			get { return this.source; }
		}

		/// <summary>
		/// Returns the id of the property that changed.
		/// </summary>
		public Enum PropId
		{
			get { return this.propId; }
		}

		/// <summary>
		/// Returns the change that triggered this one, or null.
		/// </summary>
		public PropChangeInfo Trigger
		{
			get { return this.trigger; }
		}

		#endregion Properties

		#region FindSource

		/// <summary>
		/// Returns the first source in the chain of changes (this one, then its triggers) that is of the specified type.
		/// </summary>
		/// <param name="type">The type of source to look for.</param>
		/// <returns>The source object or null.</returns>
		public object FindSource(Type type)
		{
			for (PropChangeInfo info = this; info != null; info = info.trigger)
			{
				if (type.IsInstanceOfType(info.source))
					return info.source;
			}

			return null;
		}

		#endregion FindSource
	}
}
