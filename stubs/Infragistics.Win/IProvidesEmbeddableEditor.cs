// Stand-in for the vendor's Infragistics.Win.IProvidesEmbeddableEditor: small working replacement (the interface as the library implements it).
namespace Infragistics.Win
{
	/// <summary>
	/// Implemented by a control that gives out the editor it shows its value with.
	/// </summary>
	public interface IProvidesEmbeddableEditor
	{
		/// <summary>Returns the editor.</summary>
		EmbeddableEditorBase Editor { get; }
	}
}
