using System;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// Helpers shared by the group box controls.
	/// </summary>
	internal sealed class GroupBoxUtil
	{
		/// <summary>
		/// The space between the start of the header and the caption.
		/// </summary>
		internal const int CaptionOffset = 6;

		private GroupBoxUtil()
		{
		}

		/// <summary>
		/// Creates an appearance holder whose changes go to the handler.
		/// </summary>
		internal static AppearanceHolder CreateAppearanceHolder(SubObjectPropChangeEventHandler handler)
		{
			AppearanceHolder holder = new AppearanceHolder();

			// The handler is attached before the holder is returned, so every change made through
			// the holder reaches it from the first one on.
			holder.SubObjectPropChanged += handler;

			return holder;
		}

		/// <summary>
		/// Returns true if the new appearance differs from the one the holder holds.
		/// </summary>
		internal static bool ShouldUseNewAppearance(AppearanceHolder holder, AppearanceBase newValue)
		{
			// A null holder, or one with no appearance yet, always takes the new value, even when
			// that value is null.
			return null == holder || !holder.HasAppearance || newValue != holder.Appearance;
		}

		/// <summary>
		/// Throws an InvalidEnumArgumentException if the value is not a member of the enumeration.
		/// </summary>
		internal static void ValidateEnumValue(Type enumType, object value)
		{
			// The check runs on the numeric value, so a boxed enum and a plain integer are treated
			// alike.
			Utilities.VerifyIsValidEnum(enumType, Convert.ToInt32(value));
		}
	}
}
