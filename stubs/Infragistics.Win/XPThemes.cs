// Stand-in for the vendor's Infragistics.Win.XPThemes: plain stand-in (no theme is active; the group box theme colours are the system's).
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// Access to the operating system's visual themes. No theme is active here.
	/// </summary>
	public sealed class XPThemes
	{
		private static readonly ButtonTheme button = new ButtonTheme();

		private XPThemes()
		{
		}

		/// <summary>Returns false: no theme is active.</summary>
		public static bool IsThemeActive
		{
			get { return false; }
		}

		/// <summary>Returns the colours of the button theme class.</summary>
		public static ButtonTheme Button
		{
			get { return button; }
		}

		/// <summary>
		/// The colours of the button theme class.
		/// </summary>
		public class ButtonTheme
		{
			/// <summary>Returns the border colour of group boxes.</summary>
			public Color GroupBoxBorderColor
			{
				get { return SystemColors.ControlDark; }
			}

			/// <summary>Returns the text colour of group boxes.</summary>
			public Color GroupBoxTextColor
			{
				get { return SystemColors.ControlText; }
			}
		}
	}
}
