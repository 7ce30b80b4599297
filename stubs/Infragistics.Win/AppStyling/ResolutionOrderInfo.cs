// Stand-ins for the vendor's Infragistics.Win.AppStyling resolution order types (ResolutionOrder, ResolutionOrderInfo, StyleUtilities): plain stand-ins, control settings first.
namespace Infragistics.Win.AppStyling
{
	/// <summary>
	/// The order in which control and style settings resolve.
	/// </summary>
	public enum ResolutionOrder
	{
		/// <summary>The control's settings, then the style's.</summary>
		Default
	}

	/// <summary>
	/// Which settings to use, and whether the style's come before or after the control's.
	/// </summary>
	public struct ResolutionOrderInfo
	{
		private ResolutionOrder order;

		/// <summary>
		/// Initializes the information of an order.
		/// </summary>
		public ResolutionOrderInfo(ResolutionOrder order)
		{
			this.order = order;
		}

		/// <summary>Returns false: no style library is loaded.</summary>
		public bool UseStyleBefore
		{
			get { return false; }
		}

		/// <summary>Returns false: no style library is loaded.</summary>
		public bool UseStyleAfter
		{
			get { return false; }
		}

		/// <summary>Returns true: the control's settings are used.</summary>
		public bool UseControlInfo
		{
			get { return this.order == ResolutionOrder.Default; }
		}
	}

	/// <summary>
	/// Helpers of the style engine.
	/// </summary>
	public sealed class StyleUtilities
	{
		private StyleUtilities()
		{
		}

		/// <summary>
		/// Returns the control value unless it equals the default, else the style value unless it is null or the default, else the resolve value.
		/// </summary>
		public static object CalculateResolvedValue(ResolutionOrder order, object styleValue, object controlValue, object defaultValue, object resolveValue)
		{
			// The order argument is ignored, so a control value that differs from the default
			// always wins; in Infragistics the resolution order can put the style value first.
			if (!object.Equals(controlValue, defaultValue))
				return controlValue;

			if (null != styleValue && !object.Equals(styleValue, defaultValue))
				return styleValue;

			return resolveValue;
		}
	}
}
