// Stand-in for the vendor's Infragistics.Shared.SR: small working replacement (looks a string up in the calling assembly's "strings" resource).
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Infragistics.Shared
{
	/// <summary>
	/// Returns the localized strings of an assembly.
	/// </summary>
	public sealed class SR
	{
		private SR()
		{
		}

		/// <summary>
		/// Returns the string with the specified name from the "strings" resource of the calling assembly, or the name when there is none.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetString(string name)
		{
			Assembly assembly = Assembly.GetCallingAssembly();
			string value = null;

			if (assembly.GetManifestResourceInfo(assembly.GetName().Name + ".strings.resources") != null)
				value = new ResourceManager(assembly.GetName().Name + ".strings", assembly).GetString(name);

			return null != value ? value : name;
		}
	}
}
