// Stand-in for the vendor's Infragistics.Shared.LocalizedCategoryAttribute: small working replacement (the category named by an "LC_" key).
using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>
	/// A property category given by a resource key such as "LC_Appearance".
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		/// <summary>
		/// Initializes a new <b>LocalizedCategoryAttribute</b>.
		/// </summary>
		/// <param name="key">The resource key of the category.</param>
		public LocalizedCategoryAttribute(string key) : base(key)
		{
		}

		/// <summary>
		/// Returns the category name of the key.
		/// </summary>
		protected override string GetLocalizedString(string value)
		{
			return value.StartsWith("LC_") ? value.Substring(3) : value;
		}
	}
}
