// Stand-ins for the vendor's common Infragistics.Win enumerations: plain stand-ins (the members the library uses, plus each one's Default).
using System;

namespace Infragistics.Win
{
	/// <summary>A boolean that can be left to its default.</summary>
	public enum DefaultableBoolean
	{
		/// <summary>Not set.</summary>
		Default,
		/// <summary>True.</summary>
		True,
		/// <summary>False.</summary>
		False
	}

	/// <summary>Horizontal alignment.</summary>
	public enum HAlign
	{
		/// <summary>Not set.</summary>
		Default,
		/// <summary>Left.</summary>
		Left,
		/// <summary>Center.</summary>
		Center,
		/// <summary>Right.</summary>
		Right
	}

	/// <summary>Vertical alignment.</summary>
	public enum VAlign
	{
		/// <summary>Not set.</summary>
		Default,
		/// <summary>Top.</summary>
		Top,
		/// <summary>Middle.</summary>
		Middle,
		/// <summary>Bottom.</summary>
		Bottom
	}

	/// <summary>The way BackColor blends into BackColor2.</summary>
	public enum GradientStyle
	{
		/// <summary>Not set.</summary>
		Default,
		/// <summary>No gradient.</summary>
		None,
		/// <summary>From top to bottom.</summary>
		Vertical,
		/// <summary>From left to right.</summary>
		Horizontal,
		/// <summary>From the top left to the bottom right corner.</summary>
		ForwardDiagonal
	}

	/// <summary>The border of an element.</summary>
	public enum UIElementBorderStyle
	{
		/// <summary>Not set.</summary>
		Default,
		/// <summary>No border.</summary>
		None,
		/// <summary>A solid line.</summary>
		Solid,
		/// <summary>A sunken 3D border.</summary>
		Inset,
		/// <summary>A raised 3D border.</summary>
		Raised
	}

	/// <summary>The look of a button element.</summary>
	public enum UIElementButtonStyle
	{
		/// <summary>Not set.</summary>
		Default
	}

	/// <summary>The states of a button element.</summary>
	[Flags]
	public enum UIElementButtonState
	{
		/// <summary>No state.</summary>
		None = 0,
		/// <summary>The mouse is over the button.</summary>
		Hot = 1,
		/// <summary>The button is pressed.</summary>
		Pressed = 2
	}
}
