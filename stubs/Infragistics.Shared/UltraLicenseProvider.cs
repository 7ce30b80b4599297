// Stand-in for the vendor's licence provider: it holds no key for this product and refuses every type (only a test's own switch grants).
using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>
	/// The licence provider of the licensed components. No licence key is installed, so every request is refused.
	/// </summary>
	public class UltraLicenseProvider : LicenseProvider
	{
		/// <summary>
		/// Set only by the test assembly, before it creates licensed controls.
		/// </summary>
		internal static bool GrantedForTests = false;

		/// <summary>
		/// Returns the licence of the specified type, or refuses it.
		/// </summary>
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			if (UltraLicenseProvider.GrantedForTests)
				return new UltraLicense(type);

			if (allowExceptions)
				throw new LicenseException(type, instance, "No licence is installed for " + type.Name + ".");

			return null;
		}
	}
}
