// Stand-in for the vendor's Infragistics.Win.PropertyChangedEventArgs and its handler: small working replacement (carries the PropChangeInfo).
using System;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// Handles the PropertyChanged event of a control.
	/// </summary>
	public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);

	/// <summary>
	/// The data of the PropertyChanged event: the change that occurred.
	/// </summary>
	public class PropertyChangedEventArgs : EventArgs
	{
		private PropChangeInfo changeInfo;

		/// <summary>
		/// Initializes a new <b>PropertyChangedEventArgs</b>.
		/// </summary>
		/// <param name="changeInfo">The change that occurred.</param>
		public PropertyChangedEventArgs(PropChangeInfo changeInfo)
		{
			this.changeInfo = changeInfo;
		}

		/// <summary>
		/// Returns the change that occurred.
		/// </summary>
		public PropChangeInfo ChangeInfo
		{
			get { return this.changeInfo; }
		}
	}
}
