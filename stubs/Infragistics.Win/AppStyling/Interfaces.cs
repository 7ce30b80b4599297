// Stand-ins for the vendor's Infragistics.Win.AppStyling interfaces IUltraControlElement and ISupportAppStyling: plain stand-ins.
namespace Infragistics.Win.AppStyling
{
	/// <summary>
	/// Implemented by the controls the style engine styles.
	/// </summary>
	public interface IUltraControlElement
	{
	}

	/// <summary>
	/// Implemented by objects that have a component role.
	/// </summary>
	public interface ISupportAppStyling
	{
		/// <summary>Returns the component role.</summary>
		ComponentRole ComponentRole { get; }
	}
}
