// Stand-in for the vendor's Infragistics.Win.EmbeddableEditorButtonBase: plain stand-in (the base of editors that may show buttons; the stand-in editors show none).
namespace Infragistics.Win
{
	/// <summary>
	/// The base of the editors that may show buttons beside their value.
	/// </summary>
	public abstract class EmbeddableEditorButtonBase : EmbeddableEditorBase
	{
		/// <summary>
		/// Initializes an editor without a default owner.
		/// </summary>
		protected EmbeddableEditorButtonBase()
		{
		}

		/// <summary>
		/// Initializes an editor for a default owner.
		/// </summary>
		/// <param name="defaultOwner">The owner used when none is given.</param>
		protected EmbeddableEditorButtonBase(EmbeddableEditorOwnerBase defaultOwner) : base(defaultOwner)
		{
		}
	}
}
