using System;
using System.Drawing;

using System.Drawing.Printing;
using System.Windows.Forms;

namespace TreNotesM
{
	/// <summary>
	/// Helper functions to allow printing, etc of RichText boxes.
	/// </summary>
	partial class RichTextHelpers
	{
		const int WM_USER = 0x0400;
		const uint EM_FORMATRANGE = (WM_USER + 57);
				
		public RichTextHelpers()
		{
		}

		public static int HundredthInchToTwips(int x)
		{
			// A twip is 1/1440 inch, so one hundredth inch equals 14.4 twips; for example, 100
			// becomes 1440.
			return (int)(x * 14.4);
		}
		public static int TwipsToHundredthInch(int x)
		{
			// The cast truncates, so a round trip can lose one unit, for example 15 twips giving
			// 1.
			return (int)(x / 14.4);
		}

		/// <summary>
		/// Used when printing using the RichTextBox, this
		/// calls the appropriate functions on the Rich
		/// Text Edit window to do the formatting of the
		/// characters
		/// </summary>
		/// <param name="Ctrl">The RichText control</param>
		/// <param name="CalcOnly">Should it count the number of characters or just figure it out?</param>
		/// <param name="e">The print page event args to use to get the dimensions</param>
		/// <param name="iStart">First character to print</param>
		/// <param name="iEnd">Last character to print</param>
		public static int FormatRange(RichTextBox Ctrl, bool CalcOnly,
			PrintPageEventArgs e, int iStart, int iEnd)
		{
			Rectangle rc = e.MarginBounds;

			// A copy of the margins is passed by ref, so the page's MarginBounds are left
			// unchanged.
			return FormatRange(Ctrl, CalcOnly, ref rc, e, iStart, iEnd);
		}

		public static unsafe void EndFormatRange(RichTextBox Ctrl)
		{
			IntPtr hWnd = Ctrl.Handle;

			// Sending EM_FORMATRANGE with a zero lParam frees the formatting data the control
			// cached during printing.
			Module.SendMessageW(hWnd.ToInt32(),
				EM_FORMATRANGE,
				0,
				0);
		}

		/// <summary>
		/// Loads a note stream into the box. Unicode plain text is read as text and set as the
		/// box's Text, since LoadFile may read it as RTF; other types go through LoadFile.
		/// </summary>
		public static void LoadNote(RichTextBox Box, System.IO.Stream Note, RichTextBoxStreamType NoteType)
		{
			if (NoteType == RichTextBoxStreamType.UnicodePlainText)
				Box.Text = new System.IO.StreamReader(Note, System.Text.Encoding.Unicode).ReadToEnd();
			else
				Box.LoadFile(Note, NoteType);
		}
	}
}
