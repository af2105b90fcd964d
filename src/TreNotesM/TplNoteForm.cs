using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using System.IO;
using System.Runtime.InteropServices;
using Infragistics.Win.Misc;

namespace TreNotesM {
	/// <summary>
	/// New Template Node Editor
	/// </summary>
	internal partial class TplNoteForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Win32 message that switches a rich edit control between plain text (1) and rich text
		/// (2).
		/// </summary>
		private const int EM_SETTEXTMODE = 0x0459;

		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

		private UltraToolbarsManager BarMgr;
		private Panel TplNoteForm_Fill_Panel;
		private UltraToolbarsDockArea _TplNoteForm_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _TplNoteForm_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _TplNoteForm_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _TplNoteForm_Toolbars_Dock_Area_Bottom;
		private RichTextBox NoteBox;
		private Panel panel1;
		private UltraButton CancelBtn;
		private UltraButton OKBtn;
        private System.ComponentModel.IContainer components;
		private TplItem Template = null;
		/// <summary>
		/// While true, toolbar clicks do not reach OnToolClick.
		/// </summary>
		private bool bNoToolClick;

		#region Constructor and Destructor
		public TplNoteForm(TplItem Tpl)
		{
			Template = Tpl;
			bNoToolClick = false;
			InitializeComponent();
		}

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(                        disposing );
		}
		#endregion

		private void TplNoteForm_Load(global::System.Object sender, global::System.EventArgs e)
		{
			// Show the toolbars
			if (Template.NoteType == (short)NoteTypes.PlainText)
			{
				this.BarMgr.Toolbars["PlainToolbar"].Visible = true;
				this.BarMgr.SetContextMenuUltra(NoteBox, "PlainEdit");
			}
			else
			{
				this.BarMgr.Toolbars["RichToolbar"].Visible = true;
				this.BarMgr.SetContextMenuUltra(NoteBox, "RichEdit");
			}
			// Update the richtext window
			SendMessage(this.NoteBox.Handle /* handle of destination window */, 
				EM_SETTEXTMODE /* message to send */,
				(IntPtr)((Template.NoteType == (short)NoteTypes.PlainText)?1:2) /* depends on message */,
				IntPtr.Zero /* depends on message */);

			// Load the note into the window if any
			if (Template.GetNoteSize() > 0)
			{
				// The text mode was set above while the box was still empty, as the control
				// requires, so it must stay ahead of LoadNote. An empty note leaves the box blank.
				MemoryStream stream = DataFile.ConvertNoteForEdit((NoteTypes)Template.NoteType, Template.GetNote());
				RichTextHelpers.LoadNote(NoteBox, stream, (Template.NoteType == (short)NoteTypes.PlainText)? 
					RichTextBoxStreamType.UnicodePlainText: RichTextBoxStreamType.RichText);
			}
			// Update UI
			this.UpdateUI();
		}

		private void OKBtn_Click(global::System.Object sender, global::System.EventArgs e)
		{
			MemoryStream stream = new MemoryStream();
			// Saved with the same stream type used for loading, chosen by the note type.
			NoteBox.SaveFile(stream, (Template.NoteType == (short)NoteTypes.PlainText)? 
				RichTextBoxStreamType.UnicodePlainText: RichTextBoxStreamType.RichText);
			stream.Close();
			byte[] Buff = DataFile.ConvertNoteForSave((NoteTypes)Template.NoteType, stream);
			Template.SetNote(Buff.Length, Buff);
		}

		private void BarMgr_BeforeDisplayCustomizeDialog(object sender, BeforeDisplayCustomizeDialogEventArgs e)
		{
			// The toolbar customise dialog is always refused.
			e.Cancel = true;
		}

		private void NoteBox_SelectionChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void BarMgr_ToolClick(object sender, ToolClickEventArgs e)
		{
			if (this.bNoToolClick == false)
				OnToolClick(e.Tool.Key);
		}

		private void TplNoteForm_Activated(object sender, EventArgs e)
		{
			UpdateUI();
		}

		/// <summary>
		/// Runs the tool of this key on NoteBox. Bold, Italic and Underline toggle that style of
		/// the selection, which has no single font (SelectionFont is null) when it mixes fonts.
		/// </summary>
		private void OnToolClick(string key)
		{
			switch (key)
			{
				case "Cut":
					NoteBox.Cut();
					break;
				case "Copy":
					NoteBox.Copy();
					break;
				case "Paste":
					NoteBox.Paste();
					break;
				case "Undo":
					NoteBox.Undo();
					break;
				case "Bold":
					if (NoteBox.SelectionFont != null)
						NoteBox.SelectionFont = new Font(NoteBox.SelectionFont, NoteBox.SelectionFont.Style ^ FontStyle.Bold);
					break;
				case "Italic":
					if (NoteBox.SelectionFont != null)
						NoteBox.SelectionFont = new Font(NoteBox.SelectionFont, NoteBox.SelectionFont.Style ^ FontStyle.Italic);
					break;
				case "Underline":
					if (NoteBox.SelectionFont != null)
						NoteBox.SelectionFont = new Font(NoteBox.SelectionFont, NoteBox.SelectionFont.Style ^ FontStyle.Underline);
					break;
			}
			this.UpdateUI();
		}

		/// <summary>
		/// Sets the tools' enabled and checked states from NoteBox. Setting a state tool's Checked
		/// raises ToolClick, so bNoToolClick is set meanwhile to keep that from running the tool.
		/// </summary>
		private void UpdateUI()
		{
			bNoToolClick = true;
			try
			{
				bool bSelected = NoteBox.SelectionLength > 0;
				BarMgr.Tools["Cut"].Enabled = bSelected;
				BarMgr.Tools["Copy"].Enabled = bSelected;
				BarMgr.Tools["Paste"].Enabled = NoteBox.CanPaste(DataFormats.GetFormat(DataFormats.Text));
				BarMgr.Tools["Undo"].Enabled = NoteBox.CanUndo;
				if (NoteBox.SelectionFont != null)
				{
					FontStyle Style = NoteBox.SelectionFont.Style;
					((StateButtonTool)BarMgr.Tools["Bold"]).Checked = (Style & FontStyle.Bold) != 0;
					((StateButtonTool)BarMgr.Tools["Italic"]).Checked = (Style & FontStyle.Italic) != 0;
					((StateButtonTool)BarMgr.Tools["Underline"]).Checked = (Style & FontStyle.Underline) != 0;
				}
			}
			finally
			{
				bNoToolClick = false;
			}
		}

	}
}
