// Stand-in for the vendor's Infragistics.Shared.UltraLicense: small working replacement (the licence object a granted check returns).
using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>
	/// The licence granted to a licensed component.
	/// </summary>
	public class UltraLicense : License
	{
		private Type licensedType;

		/// <summary>
		/// Initializes a new <b>UltraLicense</b> for the specified type.
		/// </summary>
		/// <param name="licensedType">The licensed type.</param>
		public UltraLicense(Type licensedType)
		{
			this.licensedType = licensedType;
		}

		/// <summary>
		/// Returns the licence key.
		/// </summary>
		public override string LicenseKey
		{
			get { return this.licensedType.FullName; }
		}

		/// <summary>
		/// Releases the licence.
		/// </summary>
		public override void Dispose()
		{
		}
	}
}
