// Stand-in for the vendor's Infragistics.Win.AppearancesCollection: small working replacement (a keyed list of appearances that notifies its owner).
using System;
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// The appearances a control holds for its properties to share.
	/// </summary>
	public class AppearancesCollection : SubObjectBase, IEnumerable
	{
		#region Change ids

		/// <summary>
		/// The ids of the changes of the collection itself.
		/// </summary>
		public enum ChangeId
		{
			/// <summary>An appearance was added.</summary>
			Add,
			/// <summary>An appearance was removed.</summary>
			Remove,
			/// <summary>The collection was cleared.</summary>
			Clear
		}

		#endregion Change ids

		#region Private Members

		private object owner;
		private ArrayList list = new ArrayList();

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new <b>AppearancesCollection</b>.
		/// </summary>
		/// <param name="owner">The control that owns the collection.</param>
		public AppearancesCollection(object owner)
		{
			this.owner = owner;
		}

		#endregion Constructor

		#region Properties

		/// <summary>Returns the owner of the collection.</summary>
		public object Owner
		{
			get { return this.owner; }
		}

		/// <summary>Returns the number of appearances.</summary>
		public int Count
		{
			get { return this.list.Count; }
		}

		/// <summary>Returns the appearance at the index.</summary>
		public AppearanceBase this[int index]
		{
			get { return (AppearanceBase)this.list[index]; }
		}

		/// <summary>Returns the appearance with the key, or null.</summary>
		public AppearanceBase this[string key]
		{
			get
			{
				foreach (AppearanceBase appearance in this.list)
				{
					if (string.Equals(appearance.Key, key, StringComparison.OrdinalIgnoreCase))
						return appearance;
				}

				return null;
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Creates an appearance with the key and adds it.
		/// </summary>
		/// <param name="key">The key of the new appearance.</param>
		public AppearanceBase Add(string key)
		{
			Appearance appearance = new Appearance(key);

			this.Add(appearance);

			return appearance;
		}

		/// <summary>
		/// Adds an appearance.
		/// </summary>
		/// <param name="appearance">The appearance to add.</param>
		/// <returns>Its index.</returns>
		public int Add(AppearanceBase appearance)
		{
			if (null == appearance)
				throw new ArgumentNullException("appearance");

			int index = this.list.Add(appearance);

			appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			this.NotifyPropChange(ChangeId.Add);

			return index;
		}

		/// <summary>
		/// Removes an appearance.
		/// </summary>
		/// <param name="appearance">The appearance to remove.</param>
		public void Remove(AppearanceBase appearance)
		{
			if (!this.list.Contains(appearance))
				return;

			appearance.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.list.Remove(appearance);

			this.NotifyPropChange(ChangeId.Remove);
		}

		/// <summary>
		/// Returns true if the appearance is in the collection.
		/// </summary>
		public bool Contains(AppearanceBase appearance)
		{
			return this.list.Contains(appearance);
		}

		/// <summary>
		/// Removes every appearance.
		/// </summary>
		public void Clear()
		{
			foreach (AppearanceBase appearance in this.list)
				appearance.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

			this.list.Clear();

			this.NotifyPropChange(ChangeId.Clear);
		}

		/// <summary>
		/// Returns an enumerator over the appearances.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}

		/// <summary>
		/// Unhooks the appearances.
		/// </summary>
		protected override void OnDispose()
		{
			foreach (AppearanceBase appearance in this.list)
				appearance.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
		}

		#endregion Methods
	}
}
