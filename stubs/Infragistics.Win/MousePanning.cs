// Stand-in for the vendor's Infragistics.Win.MousePanning: plain stand-in (the enumeration).
namespace Infragistics.Win
{
	/// <summary>
	/// Whether the middle mouse button pans a scrollable area.
	/// </summary>
	public enum MousePanning
	{
		/// <summary>No panning.</summary>
		None,
		/// <summary>Vertical panning.</summary>
		Vertical,
		/// <summary>Horizontal panning.</summary>
		Horizontal,
		/// <summary>Panning both ways.</summary>
		Both
	}
}
