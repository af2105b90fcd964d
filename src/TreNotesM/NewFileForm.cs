/*
 * Dialog for picking the format of a new note file. The constructor preselects one of three radio
 * buttons from a numeric type code and greys out the Rich Ink choice when the ink control is
 * unavailable. The OK handler copies the checked choice into the public NoteType field for the
 * caller to read.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace TreNotesM
{
	internal partial class NewFileForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RadioButton PlainText;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton RichInk;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton RichText;
		private Infragistics.Win.Misc.UltraButton OKBtn;
		private Infragistics.Win.Misc.UltraButton CancelBtn;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		public NoteTypes NoteType;

		public NewFileForm(bool bInkCtrlLoaded, short AType)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			RichInk.Enabled = bInkCtrlLoaded;
			// A code matching none of the three cases checks nothing here, so the buttons keep the
			// state InitializeComponent gave them.
			switch (AType)
			{
				case (short) NoteTypes.PlainText:
					PlainText.Checked = true;
					break;
				case (short) NoteTypes.RichInk:
					RichInk.Checked = true;
					break;
				case (short) NoteTypes.RichTextFormat:
					RichText.Checked = true;
					break;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			// If no button is checked, NoteType keeps whatever value it already had.
			if (PlainText.Checked)
				NoteType = NoteTypes.PlainText;
			if (RichInk.Checked)
				NoteType = NoteTypes.RichInk;
			if (RichText.Checked)
				NoteType = NoteTypes.RichTextFormat;
		}

	}
}
