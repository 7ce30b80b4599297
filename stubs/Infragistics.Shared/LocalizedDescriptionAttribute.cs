// Stand-in for the vendor's Infragistics.Shared.LocalizedDescriptionAttribute: plain stand-in (the description is its resource key).
using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>
	/// A description given by a resource key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		/// <summary>
		/// Initializes a new <b>LocalizedDescriptionAttribute</b>.
		/// </summary>
		/// <param name="key">The resource key of the description.</param>
		public LocalizedDescriptionAttribute(string key) : base(key)
		{
		}
	}
}
