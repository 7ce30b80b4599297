// Stand-in for the vendor's Infragistics.Shared.IUltraLicensedComponent: plain stand-in (the interface).
namespace Infragistics.Shared
{
	/// <summary>
	/// Implemented by the licensed components.
	/// </summary>
	public interface IUltraLicensedComponent
	{
		/// <summary>
		/// Returns the licence granted to the component.
		/// </summary>
		UltraLicense License { get; }
	}
}
