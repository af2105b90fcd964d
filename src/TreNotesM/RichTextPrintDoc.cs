/*
 * Prints a RichTextBox's text page by page: each page body formats from CharBegin, which is reset
 * to zero for every print job, and stores where formatting stopped so the next page resumes there.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using Infragistics.Win.Printing;

namespace TreNotesM
{
	class RichTextPrintDoc : UltraPrintDocument
	{
		int CharBegin;
		RichTextBox Ctrl;

		public RichTextPrintDoc(RichTextBox RtfBox)
		{
			Ctrl = RtfBox;

			Header.TextRight = "[Date Printed] [Time Printed]";

			Footer.TextRight = "[Page #]";			
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			CharBegin = 0;
			base.OnBeginPrint (e);
		}

		protected override void OnEndPrint(PrintEventArgs e)
		{
			RichTextHelpers.EndFormatRange(Ctrl);
			base.OnEndPrint (e);
		}

		protected override void OnPrintPageBody(PrintPageEventArgs e)
		{
			CharBegin = RichTextHelpers.FormatRange(Ctrl, false,
							e, CharBegin, Ctrl.TextLength);

			// More pages follow only while formatting stopped short of the text's end.
			e.HasMorePages = CharBegin < Ctrl.TextLength ;

			base.OnPrintPageBody (e);
		}
	}
}
