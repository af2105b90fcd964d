using System;
using System.Windows.Forms;

namespace TreNotesM
{
	/// <summary>
	/// Asks for the date and time of an item's reminder.
	/// </summary>
	internal partial class ReminderDateForm : System.Windows.Forms.Form
	{
		public ReminderDateForm(DateTime Initial)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			DateBox.Value = Initial;
			TimeBox.Value = Initial;
		}

		/// <summary>
		/// The chosen day, at midnight.
		/// </summary>
		public DateTime ReminderDate
		{
			get { return DateBox.Value.Date; }
		}

		/// <summary>
		/// The chosen time; only its time of day is meant.
		/// </summary>
		public DateTime ReminderTime
		{
			get { return TimeBox.Value; }
		}
	}
}
