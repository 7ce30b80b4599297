// Stand-ins for the vendor's Infragistics.Win colour tables (MicrosoftColorTable, Office2003ColorTable, VisualStudio2005ColorTable): plain stand-ins with fixed plain colours.
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// The colours of a Microsoft look.
	/// </summary>
	public class MicrosoftColorTable
	{
		private Color light;
		private Color dark;

		/// <summary>
		/// Initializes a table from a light and a dark colour.
		/// </summary>
		public MicrosoftColorTable(Color light, Color dark)
		{
			this.light = light;
			this.dark = dark;
		}

		/// <summary>Returns the dark colour of toolbar gradients.</summary>
		public Color ToolbarGradientDark { get { return this.dark; } }

		/// <summary>Returns the light colour of toolbar gradients.</summary>
		public Color ToolbarGradientLight { get { return this.light; } }

		/// <summary>Returns the light colour of navigation pane labels.</summary>
		public Color OutlookNavPaneLabelItemGradientLight { get { return this.light; } }

		/// <summary>Returns the dark colour of navigation pane labels.</summary>
		public Color OutlookNavPaneLabelItemGradientDark { get { return this.dark; } }
	}

	/// <summary>
	/// The colours of the Office 2003 look.
	/// </summary>
	public sealed class Office2003ColorTable
	{
		private static readonly MicrosoftColorTable colors = new MicrosoftColorTable(Color.FromArgb(227, 239, 255), Color.FromArgb(123, 164, 224));

		private Office2003ColorTable()
		{
		}

		/// <summary>Returns the colours.</summary>
		public static MicrosoftColorTable Colors { get { return colors; } }
	}

	/// <summary>
	/// The colours of the Visual Studio 2005 look.
	/// </summary>
	public sealed class VisualStudio2005ColorTable
	{
		private static readonly MicrosoftColorTable colors = new MicrosoftColorTable(Color.FromArgb(250, 250, 253), Color.FromArgb(196, 195, 172));

		private VisualStudio2005ColorTable()
		{
		}

		/// <summary>Returns the colours.</summary>
		public static MicrosoftColorTable Colors { get { return colors; } }
	}
}
