using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The Controls collection of an <see cref="UltraExpandableGroupBox"/>: the controls added to it go into the group box's panel.
	/// </summary>
	internal class ExpandableGroupBoxControlCollection : Control.ControlCollection
	{
		private UltraExpandableGroupBox owner;

		/// <summary>
		/// Initializes the collection of the group box.
		/// </summary>
		internal ExpandableGroupBoxControlCollection(UltraExpandableGroupBox owner) : base(owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// Adds the panel to the group box, moving into it the controls added before it existed; adds any other control to the panel.
		/// </summary>
		public override void Add(Control value)
		{
			UltraExpandableGroupBoxPanel panel = value as UltraExpandableGroupBoxPanel;

			if (null != panel)
			{
				Control[] earlier = new Control[this.Count];

				this.CopyTo(earlier, 0);

				// A group box collapsed before its panel existed hides the panel at once.
				//
				if (!this.owner.Expanded)
					panel.Visible = false;

				base.Add(panel);

				foreach (Control control in earlier)
				{
					if (control != panel)
						panel.Controls.Add(control);
				}
			}
			else if (null != this.owner.Panel && !this.owner.Panel.IsDisposed)
				this.owner.Panel.Controls.Add(value);
			else
				base.Add(value);
		}
	}
}
