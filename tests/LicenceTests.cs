/*
 * Checks that three licensed controls each throw LicenseException from their constructors while
 * the static test grant on UltraLicenseProvider is switched off.
 */
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win.FormattedLinkLabel;
using Xunit;

namespace Infragistics.Win.Misc.Tests
{
	public class LicenceTests
	{
		[Fact]
		public void EachLicensedControlRefusesWithoutALicence()
		{
			Ui.Run(delegate
			{
				UltraLicenseProvider.GrantedForTests = false;

				try
				{
					Assert.Throws<LicenseException>(delegate { new UltraGroupBox(); });
					Assert.Throws<LicenseException>(delegate { new UltraExpandableGroupBox(); });
					Assert.Throws<LicenseException>(delegate { new UltraFormattedLinkLabel(); });
				}
				finally
				{
					// Restored in the finally block so that a failing assertion cannot leave the
					// grant off for other tests.
					UltraLicenseProvider.GrantedForTests = true;
				}
			});
		}
	}
}
