// Stand-in for the vendor's Infragistics.Shared.PrimitiveTypeConverter: plain stand-in (the default conversions).
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>
	/// Type converter of values of primitive types.
	/// </summary>
	public class PrimitiveTypeConverter : TypeConverter
	{
	}
}
