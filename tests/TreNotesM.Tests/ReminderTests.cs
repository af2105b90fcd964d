/*
 * Checks the reminder path end to end. A reminder 185 minutes overdue and one 30 days ahead are
 * loaded into an EventScheduler owned by a shown form. Messages are then pumped until the
 * scheduler's timer opens a RemindForm, whose list and Dismiss All button are checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TreNotesM.Tests;

/// <summary>
/// Reminders: the scheduler shows a due reminder, Dismiss All clears it.
/// </summary>
public class ReminderTests
{
	[Fact]
	public void DueReminderShowsInRemindFormAndDismissAllClearsIt()
	{
		CommonData Data = TestApp.NewData();
		StdItem Item = TestApp.Add(Data.CurFile.Root, "Call Bob");
		// 185 minutes overdue is 3 hours and 5 minutes, which the list shows as "3 hour(s)" below.
		DateTime Due = DateTime.Now.AddMinutes(-185);
		Item[Due] = Due;
		TestApp.Add(Data.CurFile.Root, "Later")[DateTime.Now.AddDays(30)] = DateTime.Now;
		using Form Owner = new Form();
		Owner.Show();
		EventScheduler Scheduler = new EventScheduler(Data, Owner);
		Scheduler.LoadEvents(Data.CurFile.Root);
		Assert.Equal(-1, Scheduler.AddEvent(Item));
		Scheduler.Start();
		try
		{
			Assert.True(TestApp.PumpUntil(() => TestApp.OpenForms().Any(F => F is RemindForm)));
			Form Remind = TestApp.OpenForms().First(F => F is RemindForm);
			ListView List = TestApp.Field<ListView>(Remind, "ItemList");
			Assert.Equal(new[] { "Call Bob", "3 hour(s)" }, new[] { List.Items[0].Text, List.Items[0].SubItems[1].Text });
			Assert.Single(List.Items);

			TestApp.Click(Remind, "SetAllBtn");
			Assert.False(Item.ReminderSet);
			Assert.True(Data.CurFile.Modified);
			Assert.DoesNotContain(Remind, TestApp.OpenForms());
			// The next reminder is past the timer's longest interval (about 24.8 days).
			Scheduler.Start();
		}
		finally
		{
			// Stop and Close run in finally, so the scheduler ends even when an assertion fails.
			Scheduler.Stop();
			Scheduler.Close();
		}
	}
}
