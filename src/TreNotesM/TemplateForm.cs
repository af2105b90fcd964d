/*
 * Dialog that creates or edits one item template; a null template passed in makes a new TplItem
 * and sets bNew. The name and note format go into the controls on Load and are written back to the
 * template only on OK. The note and detail buttons open sub-dialogs that work on the same TplItem
 * object. Once the note has content the format choice is locked, and the note editor can be opened
 * for a Rich Ink template only when the ink control is loaded.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace TreNotesM
{
	internal partial class TemplateForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox NameBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ErrorProvider EditErr;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet NoteTypeBox;
		private Infragistics.Win.Misc.UltraButton CancelBtn;
		private Infragistics.Win.Misc.UltraButton OKBtn;
		private Infragistics.Win.Misc.UltraButton NoteBtn;
		private Infragistics.Win.Misc.UltraButton DetailBtn;
		private System.Windows.Forms.ToolTip FormTip;
		private System.ComponentModel.IContainer components;

		bool bNew;
		TplItem mTemplate;
		CommonData AppData;

		public TemplateForm(TplItem Tpl, CommonData AppDataIn)
		{
			bNew = false;
			mTemplate = Tpl;
			AppData = AppDataIn;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if (mTemplate == null)
			{
				bNew = true;
				mTemplate = new TplItem();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary>
		/// Template profile
		/// </summary>
		public TplItem	Template
		{
			get { return mTemplate; }
		}


		private void NoteBtn_Click(object sender, System.EventArgs e)
		{
			// Store the format chosen so far before opening the note editor, so the editor works
			// with the currently selected format. A cancelled editor puts the old format back.
			short OldType = mTemplate.NoteType;
			mTemplate.NoteType = (short) NoteTypeBox.CheckedIndex;
			if (new TplNoteForm(mTemplate).ShowDialog(this) == DialogResult.OK)
			{
				// A note with any content keeps its format, so the option set stays usable only
				// while the note size is 0.
				NoteTypeBox.Enabled = mTemplate.GetNoteSize() == 0;
				// The sub-dialog has already changed mTemplate itself, so Cancel stays available
				// only for a new template, which the caller drops unless OK is pressed.
				CancelBtn.Enabled = bNew;
			}
			else
				mTemplate.NoteType = OldType;
		}

		private void TemplateForm_Load(object sender, System.EventArgs e)
		{
			NameBox.Text = mTemplate.TemplateName;
			// CheckedIndex and NoteType use the same numbering, e.g. option 1 is stored back as
			// NoteType 1 on OK.
			NoteTypeBox.CheckedIndex = mTemplate.NoteType;
			NoteTypeBox.Enabled = mTemplate.GetNoteSize() == 0;

			NoteBtn.Enabled = (AppData.InkCtrlLoaded || mTemplate.NoteType != (int) NoteTypes.RichInk);
		}

		private void NameBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (NameBox.TextLength == 0)
			{
				AppRes res = new AppRes();
				EditErr.SetError(NameBox, res.GetString("NoName"));
			}
			else
				EditErr.SetError(NameBox, "");
		}

		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			// With an empty name nothing is saved and the dialog stays open.
			if (NameBox.TextLength != 0)
			{
				mTemplate.TemplateName = NameBox.Text;
				mTemplate.NoteType = (short) NoteTypeBox.CheckedIndex;
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void DetailBtn_Click(object sender, System.EventArgs e)
		{
			if (new TplItemForm(mTemplate, AppData).ShowDialog(this) == DialogResult.OK)
			{
				CancelBtn.Enabled = bNew;
			}		
		}

		private void NoteTypeBox_ValueChanged(object sender, System.EventArgs e)
		{
			NoteBtn.Enabled = (AppData.InkCtrlLoaded || NoteTypeBox.CheckedIndex != (int) NoteTypes.RichInk);
			if (!AppData.InkCtrlLoaded && NoteTypeBox.CheckedIndex == (int) NoteTypes.RichInk)
				FormTip.SetToolTip(NoteTypeBox, "To edit Rich Ink note, please install ActiveSync.");
			else
				FormTip.SetToolTip(NoteTypeBox, null);
		}
	}
}
