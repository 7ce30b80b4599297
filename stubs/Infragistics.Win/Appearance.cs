// Stand-in for the vendor's Infragistics.Win.Appearance: small working replacement (the concrete appearance object).
namespace Infragistics.Win
{
	/// <summary>
	/// A set of appearance settings that controls and their elements use.
	/// </summary>
	public class Appearance : AppearanceBase
	{
		/// <summary>
		/// Initializes a new <b>Appearance</b>.
		/// </summary>
		public Appearance() : base(null)
		{
		}

		/// <summary>
		/// Initializes a new <b>Appearance</b> with a key.
		/// </summary>
		/// <param name="key">The key of the appearance in an appearances collection.</param>
		public Appearance(string key) : base(key)
		{
		}
	}
}
