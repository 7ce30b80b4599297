// Stand-in for the vendor's Infragistics.Shared.UltraLicenseAttribute: plain stand-in (holds the product name).
using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Names the product whose licence a component needs.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class UltraLicenseAttribute : Attribute
	{
		private string productName;

		/// <summary>
		/// Initializes a new <b>UltraLicenseAttribute</b>.
		/// </summary>
		/// <param name="productName">The name of the product.</param>
		public UltraLicenseAttribute(string productName)
		{
			this.productName = productName;
		}

		/// <summary>
		/// Returns the name of the product.
		/// </summary>
		public string ProductName
		{
			get { return this.productName; }
		}
	}
}
