using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TreNotesM.Tests;

/// <summary>
/// An unhandled error is logged and shown, and the program exits.
/// </summary>
public class ErrorTests
{
	[Fact]
	public void DispMsgLogsTheErrorShowsItAndExits()
	{
		string LogName = "trenotes-test-" + Guid.NewGuid().ToString("N") + ".log";
		// The log is kept at the root of the system drive.
		string LogPath = "/" + LogName;
		AppExcept Handler = new AppExcept(LogName);
		// A form that refuses the application's exit records it and keeps the test host's loop.
		bool ExitAsked = false;
		using Form Guard = new Form();
		Guard.FormClosing += (s, e) => e.Cancel = ExitAsked = e.CloseReason == CloseReason.ApplicationExitCall;
		Guard.Show();
		var Shown = TestApp.AnswerBoxes(() => Handler.DispMsg(new InvalidOperationException("Disk on fire")));
		try
		{
			Assert.True(ExitAsked);
			Assert.True(Shown.Count == 1, string.Join("|", Shown));
			Assert.Contains("Disk on fire", Shown[0]);
			string Log = File.ReadAllText(LogPath);
			Assert.Contains("InvalidOperationException: Disk on fire", Log);
			Assert.Contains("Version ", Log);
		}
		finally
		{
			File.Delete(LogPath);
		}
	}
}
