/*
 * Event data that holds a single StdItem reference, stored as passed.
 */
using System;

namespace TreNotesM {
	internal class ReminderOpenEventArgs : EventArgs {
		public StdItem SelectedItem;

		public ReminderOpenEventArgs(StdItem AItem) {
			SelectedItem = AItem;
		}
	}
}
