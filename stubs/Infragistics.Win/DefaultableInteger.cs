// Stand-in for the vendor's Infragistics.Win.DefaultableInteger: plain stand-in (an integer that may be unset).
namespace Infragistics.Win
{
	/// <summary>
	/// An integer value that may be left to its default.
	/// </summary>
	public struct DefaultableInteger
	{
		private int value;
		private bool isSet;

		/// <summary>
		/// Initializes a set <b>DefaultableInteger</b>.
		/// </summary>
		/// <param name="value">The value.</param>
		public DefaultableInteger(int value)
		{
			this.value = value;
			this.isSet = true;
		}

		/// <summary>Returns the value.</summary>
		public int Value
		{
			get { return this.value; }
		}

		/// <summary>Returns true if no value has been set.</summary>
		public bool IsDefault
		{
			get { return !this.isSet; }
		}
	}
}
