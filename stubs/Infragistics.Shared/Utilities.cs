// Stand-in for the vendor's Infragistics.Shared.Utilities: small working replacement (enum validation, licence check).
using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>
	/// Helper methods shared by the components.
	/// </summary>
	public sealed class Utilities
	{
		private Utilities()
		{
		}

		/// <summary>
		/// Throws an InvalidEnumArgumentException if the value is not a member of the enumeration.
		/// </summary>
		/// <param name="enumType">The type of the enumeration.</param>
		/// <param name="value">The value to check.</param>
		public static void VerifyIsValidEnum(Type enumType, int value)
		{
			if (!Enum.IsDefined(enumType, value))
				throw new InvalidEnumArgumentException("value", value, enumType);
		}

		/// <summary>
		/// Validates the licence of a component through the LicenseManager; throws a LicenseException when it is refused.
		/// </summary>
		/// <param name="type">The type of the component.</param>
		/// <param name="instance">The component.</param>
		/// <returns>The licence granted.</returns>
		public static UltraLicense ValidateLicense(Type type, object instance)
		{
			return LicenseManager.Validate(type, instance) as UltraLicense;
		}
	}
}
