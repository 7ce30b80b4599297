// Stand-in for the vendor's Infragistics.Win.AppearanceHolder: small working replacement (holds an appearance, creates it on demand, hands its changes on).
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// Holds the appearance of a control or element and notifies its owner when the appearance changes.
	/// </summary>
	public class AppearanceHolder : SubObjectBase
	{
		#region Private Members

		private AppearanceBase appearance = null;
		private AppearancesCollection collection = null;

		#endregion Private Members

		#region Properties

		/// <summary>
		/// Gets or sets the appearance. Getting it creates an appearance when there is none.
		/// </summary>
		public AppearanceBase Appearance
		{
			get
			{
				if (null == this.appearance)
					this.Hook(new Infragistics.Win.Appearance());

				return this.appearance;
			}
			set
			{
				if (value != this.appearance)
					this.Hook(value);
			}
		}

		/// <summary>
		/// Returns true if an appearance has been created or assigned.
		/// </summary>
		public bool HasAppearance
		{
			get { return null != this.appearance; }
		}

		/// <summary>
		/// Returns the appearance held, whose change notifications the holder hands on unchanged.
		/// </summary>
		public AppearanceBase RootAppearance
		{
			get { return this.appearance; }
		}

		/// <summary>
		/// Gets or sets the appearances collection the held appearance may come from.
		/// </summary>
		public AppearancesCollection Collection
		{
			get { return this.collection; }
			set { this.collection = value; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns true if the held appearance has settings, or comes from the appearances collection.
		/// </summary>
		public bool ShouldSerialize()
		{
			if (null == this.appearance)
				return false;

			return this.appearance.ShouldSerialize()
				|| (null != this.collection && this.collection.Contains(this.appearance));
		}

		/// <summary>
		/// Releases the held appearance.
		/// </summary>
		public void Reset()
		{
			this.Hook(null);
		}

		/// <summary>
		/// Hands the change of the held appearance on to the listeners as it is.
		/// </summary>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			this.RaiseSubObjectPropChanged(propChange);
		}

		/// <summary>
		/// Releases the held appearance.
		/// </summary>
		protected override void OnDispose()
		{
			this.Hook(null);
		}

		private void Hook(AppearanceBase newAppearance)
		{
			if (null != this.appearance)
				this.appearance.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

			this.appearance = newAppearance;

			if (null != this.appearance)
				this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		#endregion Methods
	}
}
