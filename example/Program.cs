using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;

namespace Infragistics.Win.Misc.Example
{
	/// <summary>
	/// A form with an expandable group box holding a formatted link label, as a form designer's user builds it.
	/// Without a licence for the Misc controls the controls refuse to be created, and the program says so.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static int Main()
		{
			Form form = new Form();
			form.Text = "Infragistics.Win.Misc example";
			form.ClientSize = new Size(320, 200);

			try
			{
				UltraExpandableGroupBox groupBox = new UltraExpandableGroupBox();
				groupBox.Text = "&Details";
				groupBox.Dock = DockStyle.Top;
				groupBox.Height = 80;

				UltraFormattedLinkLabel label = new UltraFormattedLinkLabel();
				label.Value = "Read the <a href=\"http://example.com/a\">first</a> and <a href=\"http://example.com/b\" title=\"Second page\">second</a> page.";
				label.Dock = DockStyle.Top;
				label.LinkClicked += delegate(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
				{
					form.Text = "Clicked " + e.LinkRef;
				};

				groupBox.Controls.Add(label);
				form.Controls.Add(groupBox);
			}
			catch (LicenseException e)
			{
				Console.Error.WriteLine("The Misc controls refused to start: " + e.Message);
				form.Dispose();
				return 1;
			}

			Application.Run(form);
			return 0;
		}
	}
}
