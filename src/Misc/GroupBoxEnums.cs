namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The border drawn around the group box.
	/// </summary>
	public enum GroupBoxBorderStyle
	{
		/// <summary>The view style's border: XP Rounded, Office2000 Rectangular3D, Office2003 and VisualStudio2005 RectangularSolid.</summary>
		Default,
		/// <summary>No border.</summary>
		None,
		/// <summary>A solid line along the header side only.</summary>
		HeaderSolid,
		/// <summary>A 3D line along the header side only.</summary>
		Header3D,
		/// <summary>A double line along the header side only.</summary>
		HeaderDoubleSolid,
		/// <summary>Solid lines on the header side and the side opposite it.</summary>
		ParallelSolid,
		/// <summary>3D lines on the header side and the side opposite it.</summary>
		Parallel3D,
		/// <summary>Double lines on the header side and the side opposite it.</summary>
		ParallelDoubleSolid,
		/// <summary>A solid rectangle.</summary>
		RectangularSolid,
		/// <summary>A 3D (etched) rectangle.</summary>
		Rectangular3D,
		/// <summary>A double rectangle.</summary>
		RectangularDoubleSolid,
		/// <summary>A sunken rectangle.</summary>
		RectangularInset,
		/// <summary>A raised rectangle.</summary>
		RectangularRaised,
		/// <summary>A rectangle with rounded corners.</summary>
		Rounded
	}

	/// <summary>
	/// Where the caption sits along the header.
	/// </summary>
	public enum GroupBoxCaptionAlignment
	{
		/// <summary>Near.</summary>
		Default,
		/// <summary>At the start of the header.</summary>
		Near,
		/// <summary>In the middle of the header.</summary>
		Center,
		/// <summary>At the end of the header.</summary>
		Far
	}

	/// <summary>
	/// The side the header is on, and how it relates to the border.
	/// </summary>
	public enum GroupBoxHeaderPosition
	{
		/// <summary>TopOnBorder.</summary>
		Default,
		/// <summary>On top, over the border line.</summary>
		TopOnBorder,
		/// <summary>On top, inside the border.</summary>
		TopInsideBorder,
		/// <summary>On top, outside the border.</summary>
		TopOutsideBorder,
		/// <summary>At the bottom, over the border line.</summary>
		BottomOnBorder,
		/// <summary>At the bottom, inside the border.</summary>
		BottomInsideBorder,
		/// <summary>At the bottom, outside the border.</summary>
		BottomOutsideBorder,
		/// <summary>On the left, over the border line.</summary>
		LeftOnBorder,
		/// <summary>On the left, inside the border.</summary>
		LeftInsideBorder,
		/// <summary>On the left, outside the border.</summary>
		LeftOutsideBorder,
		/// <summary>On the right, over the border line.</summary>
		RightOnBorder,
		/// <summary>On the right, inside the border.</summary>
		RightInsideBorder,
		/// <summary>On the right, outside the border.</summary>
		RightOutsideBorder
	}

	/// <summary>
	/// How the caption of a vertical header reads.
	/// </summary>
	public enum GroupBoxVerticalTextOrientation
	{
		/// <summary>By the header side: bottom to top on the left, top to bottom on the right.</summary>
		Default,
		/// <summary>Turned to read from top to bottom.</summary>
		TopToBottom,
		/// <summary>Turned to read from bottom to top.</summary>
		BottomToTop
	}

	/// <summary>
	/// The look of the group box.
	/// </summary>
	public enum GroupBoxViewStyle
	{
		/// <summary>XP.</summary>
		Default,
		/// <summary>The Windows XP look.</summary>
		XP,
		/// <summary>The Office 2000 look.</summary>
		Office2000,
		/// <summary>The Office 2003 look.</summary>
		Office2003,
		/// <summary>The Visual Studio 2005 look.</summary>
		VisualStudio2005
	}

	/// <summary>
	/// Where the expansion indicator of an expandable group box is shown.
	/// </summary>
	public enum GroupBoxExpansionIndicator
	{
		/// <summary>Near.</summary>
		Default,
		/// <summary>No indicator.</summary>
		None,
		/// <summary>At the start of the header.</summary>
		Near,
		/// <summary>At the end of the header.</summary>
		Far
	}

	/// <summary>
	/// What a click on the header of an expandable group box does.
	/// </summary>
	public enum GroupBoxHeaderClickAction
	{
		/// <summary>Nothing while an expansion indicator shows, else ToggleExpansion.</summary>
		Default,
		/// <summary>Nothing.</summary>
		None,
		/// <summary>Expands or collapses the group box.</summary>
		ToggleExpansion
	}
}
