// Stand-in for the vendor's Infragistics.Win.AppStyling.ComponentRole: plain stand-in that resolves control settings only, but really caches resolved values per slot.
using System.Collections;

namespace Infragistics.Win.AppStyling
{
	/// <summary>
	/// The role of a whole component. No style library is loaded: the control's own settings are used, and resolved values are cached until cleared.
	/// </summary>
	public class ComponentRole : UIRole
	{
		#region Private Members

		private object component;
		private Hashtable cachedValues = new Hashtable();

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new role for the component.
		/// </summary>
		/// <param name="component">The component.</param>
		public ComponentRole(object component)
		{
			this.component = component;
		}

		#endregion Constructor

		#region Properties

		/// <summary>Returns the component.</summary>
		public object Component
		{
			get { return this.component; }
		}

		/// <summary>Returns the resolution order: Default.</summary>
		public ResolutionOrder ResolutionOrder
		{
			get { return ResolutionOrder.Default; }
		}

		/// <summary>Returns the style's view style: Default.</summary>
		public virtual ViewStyle ViewStyle
		{
			get { return ViewStyle.Default; }
		}

		/// <summary>Returns the type of the component: Unknown.</summary>
		public virtual ComponentType ComponentType
		{
			get { return ComponentType.Unknown; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns how settings resolve for the role (which may be null): the control's settings only.
		/// </summary>
		public static ResolutionOrderInfo GetResolutionOrderInfo(ComponentRole role)
		{
			return new ResolutionOrderInfo(null != role ? role.ResolutionOrder : ResolutionOrder.Default);
		}

		/// <summary>Returns the role with the index: null, as no style library is loaded.</summary>
		public virtual UIRole GetRole(int roleIndex)
		{
			return null;
		}

		/// <summary>Returns false: the style defines no custom properties.</summary>
		public virtual bool HasProperty(string name)
		{
			return false;
		}

		/// <summary>Returns null: the style defines no custom properties.</summary>
		public virtual object GetProperty(string name)
		{
			return null;
		}

		/// <summary>
		/// Returns the cached value of the slot.
		/// </summary>
		/// <returns>True if a value is cached.</returns>
		public bool GetCachedProperty(int propIndex, out object value)
		{
			value = this.cachedValues[propIndex];

			return this.cachedValues.ContainsKey(propIndex);
		}

		/// <summary>
		/// Resolves a value (the control's value unless it is the default, then the style's, then the resolve value) and caches it in the slot.
		/// </summary>
		/// <returns>The resolved value.</returns>
		public object CachePropertyValue(object styleValue, object controlValue, object defaultValue, object resolveValue, int propIndex)
		{
			object value = StyleUtilities.CalculateResolvedValue(this.ResolutionOrder, styleValue, controlValue, defaultValue, resolveValue);

			this.cachedValues[propIndex] = value;

			return value;
		}

		/// <summary>
		/// Clears every cached value.
		/// </summary>
		public void ClearCachedPropertyValues()
		{
			this.cachedValues.Clear();
		}

		#endregion Methods
	}
}
