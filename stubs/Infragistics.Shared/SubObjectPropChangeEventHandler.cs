// Stand-in for the vendor's Infragistics.Shared.SubObjectPropChangeEventHandler: small working replacement (the notification delegate).
namespace Infragistics.Shared
{
	/// <summary>
	/// Handles the notification that a property of a sub object changed.
	/// </summary>
	public delegate void SubObjectPropChangeEventHandler(PropChangeInfo propChange);
}
