namespace TreNotesM
{
	partial class TplNoteForm
	{
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("PlainToolbar");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("RichToolbar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PlainEdit");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("RichEdit");
			this.BarMgr = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.TplNoteForm_Fill_Panel = new System.Windows.Forms.Panel();
			this.NoteBox = new System.Windows.Forms.RichTextBox();
			this._TplNoteForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._TplNoteForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._TplNoteForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._TplNoteForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.panel1 = new System.Windows.Forms.Panel();
			this.OKBtn = new Infragistics.Win.Misc.UltraButton();
			this.CancelBtn = new Infragistics.Win.Misc.UltraButton();
			this.TplNoteForm_Fill_Panel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// BarMgr
			// 
			this.BarMgr.DockWithinContainer = this;
			buttonTool1.Caption = "Cut";
			buttonTool2.Caption = "Copy";
			buttonTool3.Caption = "Paste";
			buttonTool4.Caption = "Undo";
			stateButtonTool1.Caption = "Bold";
			stateButtonTool2.Caption = "Italic";
			stateButtonTool3.Caption = "Underline";
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							   buttonTool1,
																							   buttonTool2,
																							   buttonTool3,
																							   buttonTool4});
			popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							   buttonTool1,
																							   buttonTool2,
																							   buttonTool3,
																							   buttonTool4,
																							   stateButtonTool1,
																							   stateButtonTool2,
																							   stateButtonTool3});
			this.BarMgr.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							buttonTool1,
																							buttonTool2,
																							buttonTool3,
																							buttonTool4,
																							stateButtonTool1,
																							stateButtonTool2,
																							stateButtonTool3,
																							popupMenuTool1,
																							popupMenuTool2});
			ultraToolbar1.Text = "PlainToolbar";
			ultraToolbar1.Visible = false;
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  buttonTool1,
																							  buttonTool2,
																							  buttonTool3,
																							  buttonTool4});
			ultraToolbar2.Text = "RichToolbar";
			ultraToolbar2.Visible = false;
			ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  buttonTool1,
																							  buttonTool2,
																							  buttonTool3,
																							  buttonTool4,
																							  stateButtonTool1,
																							  stateButtonTool2,
																							  stateButtonTool3});
			this.BarMgr.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																								   ultraToolbar1,
																								   ultraToolbar2});
			this.BarMgr.BeforeDisplayCustomizeDialog += new Infragistics.Win.UltraWinToolbars.BeforeDisplayCustomizeDialogEventHandler(this.BarMgr_BeforeDisplayCustomizeDialog);
			this.BarMgr.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.BarMgr_ToolClick);
			// 
			// TplNoteForm_Fill_Panel
			// 
			this.TplNoteForm_Fill_Panel.Controls.Add(this.NoteBox);
			this.TplNoteForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TplNoteForm_Fill_Panel.Location = new System.Drawing.Point(0, 0);
			this.TplNoteForm_Fill_Panel.Name = "TplNoteForm_Fill_Panel";
			this.TplNoteForm_Fill_Panel.Size = new System.Drawing.Size(472, 300);
			this.TplNoteForm_Fill_Panel.TabIndex = 0;
			// 
			// NoteBox
			// 
			this.NoteBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NoteBox.Location = new System.Drawing.Point(0, 0);
			this.NoteBox.Name = "NoteBox";
			this.NoteBox.Size = new System.Drawing.Size(472, 300);
			this.NoteBox.TabIndex = 0;
			this.NoteBox.Text = "";
			this.NoteBox.SelectionChanged += new System.EventHandler(this.NoteBox_SelectionChanged);
			// 
			// _TplNoteForm_Toolbars_Dock_Area_Left
			// 
			this._TplNoteForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._TplNoteForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._TplNoteForm_Toolbars_Dock_Area_Left.Name = "_TplNoteForm_Toolbars_Dock_Area_Left";
			this._TplNoteForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 340);
			this._TplNoteForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.BarMgr;
			// 
			// _TplNoteForm_Toolbars_Dock_Area_Right
			// 
			this._TplNoteForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._TplNoteForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(472, 0);
			this._TplNoteForm_Toolbars_Dock_Area_Right.Name = "_TplNoteForm_Toolbars_Dock_Area_Right";
			this._TplNoteForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 340);
			this._TplNoteForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.BarMgr;
			// 
			// _TplNoteForm_Toolbars_Dock_Area_Top
			// 
			this._TplNoteForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._TplNoteForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._TplNoteForm_Toolbars_Dock_Area_Top.Name = "_TplNoteForm_Toolbars_Dock_Area_Top";
			this._TplNoteForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(472, 0);
			this._TplNoteForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.BarMgr;
			// 
			// _TplNoteForm_Toolbars_Dock_Area_Bottom
			// 
			this._TplNoteForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._TplNoteForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 340);
			this._TplNoteForm_Toolbars_Dock_Area_Bottom.Name = "_TplNoteForm_Toolbars_Dock_Area_Bottom";
			this._TplNoteForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(472, 0);
			this._TplNoteForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.BarMgr;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.CancelBtn);
			this.panel1.Controls.Add(this.OKBtn);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 300);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(472, 40);
			this.panel1.TabIndex = 1;
			// 
			// OKBtn
			// 
			this.OKBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKBtn.HotTracking = true;
			this.OKBtn.Location = new System.Drawing.Point(256, 8);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Size = new System.Drawing.Size(100, 24);
			this.OKBtn.TabIndex = 0;
			this.OKBtn.Text = "OK";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.HotTracking = true;
			this.CancelBtn.Location = new System.Drawing.Point(364, 8);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(100, 24);
			this.CancelBtn.TabIndex = 1;
			this.CancelBtn.Text = "Cancel";
			// 
			// TplNoteForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(472, 340);
			this.Controls.Add(this.TplNoteForm_Fill_Panel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this._TplNoteForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._TplNoteForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._TplNoteForm_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._TplNoteForm_Toolbars_Dock_Area_Bottom);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MinimizeBox = false;
			this.Name = "TplNoteForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Template Note";
			this.Activated += new System.EventHandler(this.TplNoteForm_Activated);
			this.Load += new System.EventHandler(this.TplNoteForm_Load);
			this.TplNoteForm_Fill_Panel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
