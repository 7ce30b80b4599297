namespace Infragistics.Win.FormattedLinkLabel
{
	using System;

	/// <summary>
	/// Holds which events of an <see cref="UltraFormattedLinkLabel"/> are enabled, and how many of each are being raised.
	/// </summary>
	/// <remarks>
	/// <p class="body">Every event is enabled at first. A disabled event is not raised.</p>
	/// </remarks>
	public class EventManager
	{
		#region Private Members

		/// <summary>
		/// Both arrays are indexed by the integer value of an EventIds member, so the ids must stay
		/// 0-based and contiguous. An id outside 0..count-1 throws IndexOutOfRangeException.
		/// </summary>
		private bool[] disabled;
		private int[] inProgress;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes the event manager of a label.
		/// </summary>
		/// <param name="control">The label whose events are managed.</param>
		public EventManager(UltraFormattedLinkLabel control)
		{
			// One slot per EventIds value: with LinkClicked = 0 and ParseError = 1 the count is 2.
			// A new bool array is all false, so every event starts enabled.
			int count = Enum.GetValues(typeof(EventIds)).Length;

			this.disabled = new bool[count];
			this.inProgress = new int[count];
		}

		#endregion Constructor

		#region Methods

		/// <summary>
		/// Enables or disables an event.
		/// </summary>
		/// <param name="eventId">The event.</param>
		/// <param name="enabled">True to enable it, false to disable it.</param>
		public void SetEnabled(EventIds eventId, bool enabled)
		{
			this.disabled[(int)eventId] = !enabled;
		}

		/// <summary>
		/// Returns true if the event is enabled.
		/// </summary>
		/// <param name="eventId">The event.</param>
		public bool IsEnabled(EventIds eventId)
		{
			return !this.disabled[(int)eventId];
		}

		/// <summary>
		/// Returns true while the event is being raised.
		/// </summary>
		/// <param name="eventId">The event.</param>
		public bool InProgress(EventIds eventId)
		{
			// A counter rather than a flag, so a nested raise of the same event keeps it in
			// progress until the outermost raise ends.
			return this.inProgress[(int)eventId] > 0;
		}

		/// <summary>
		/// Returns true if the event may be raised now, that is, if it is enabled.
		/// </summary>
		/// <param name="eventId">The event.</param>
		public bool CanFireEvent(EventIds eventId)
		{
			// Being in progress does not block a nested raise; only the enabled flag is checked.
			return this.IsEnabled(eventId);
		}

		internal void IncrementInProgress(EventIds eventId)
		{
			this.inProgress[(int)eventId]++;
		}

		internal void DecrementInProgress(EventIds eventId)
		{
			// Callers pair this with IncrementInProgress in a finally block, so the count returns
			// to zero even when a handler throws.
			this.inProgress[(int)eventId]--;
		}

		#endregion Methods
	}
}
