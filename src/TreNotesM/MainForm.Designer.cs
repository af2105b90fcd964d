namespace TreNotesM
{
	partial class MainForm
	{
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ItemTree = new Infragistics.Win.UltraWinTree.UltraTree();
			this.MainSplitter = new System.Windows.Forms.Splitter();
			this.NotePane = new System.Windows.Forms.RichTextBox();
			this.MainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.FileMenu = new System.Windows.Forms.MenuItem();
			this.FileNewMenu = new System.Windows.Forms.MenuItem();
			this.FileOpenMenu = new System.Windows.Forms.MenuItem();
			this.FileSaveMenu = new System.Windows.Forms.MenuItem();
			this.FileSaveAsMenu = new System.Windows.Forms.MenuItem();
			this.FileSep1 = new System.Windows.Forms.MenuItem();
			this.ImportMenu = new System.Windows.Forms.MenuItem();
			this.ExportMenu = new System.Windows.Forms.MenuItem();
			this.ExpTextOutlineMenu = new System.Windows.Forms.MenuItem();
			this.ExpTextLinksMenu = new System.Windows.Forms.MenuItem();
			this.ExpTextNotesMenu = new System.Windows.Forms.MenuItem();
			this.ExpXmlMenu = new System.Windows.Forms.MenuItem();
			this.ExpRtfOutlineMenu = new System.Windows.Forms.MenuItem();
			this.ExpRtfNotesMenu = new System.Windows.Forms.MenuItem();
			this.ExpItemsMenu = new System.Windows.Forms.MenuItem();
			this.ExpCompletedMenu = new System.Windows.Forms.MenuItem();
			this.ExpCompBranchMenu = new System.Windows.Forms.MenuItem();
			this.ExpBranchMenu = new System.Windows.Forms.MenuItem();
			this.ExpSelItemsMenu = new System.Windows.Forms.MenuItem();
			this.FileSep2 = new System.Windows.Forms.MenuItem();
			this.PrintListMenu = new System.Windows.Forms.MenuItem();
			this.PrintListPreviewMenu = new System.Windows.Forms.MenuItem();
			this.PrintListPrintMenu = new System.Windows.Forms.MenuItem();
			this.PrintNoteMenu = new System.Windows.Forms.MenuItem();
			this.PrintNotePreviewMenu = new System.Windows.Forms.MenuItem();
			this.PrintNotePrintMenu = new System.Windows.Forms.MenuItem();
			this.FileSep3 = new System.Windows.Forms.MenuItem();
			this.ExitMenu = new System.Windows.Forms.MenuItem();
			this.EditMenu = new System.Windows.Forms.MenuItem();
			this.AddAfterMenu = new System.Windows.Forms.MenuItem();
			this.AddChildMenu = new System.Windows.Forms.MenuItem();
			this.AddTopMenu = new System.Windows.Forms.MenuItem();
			this.RenameMenu = new System.Windows.Forms.MenuItem();
			this.EditSep1 = new System.Windows.Forms.MenuItem();
			this.CutMenu = new System.Windows.Forms.MenuItem();
			this.CopyMenu = new System.Windows.Forms.MenuItem();
			this.PasteMenu = new System.Windows.Forms.MenuItem();
			this.ItemMenu = new System.Windows.Forms.MenuItem();
			this.SortMenu = new System.Windows.Forms.MenuItem();
			this.SortSep = new System.Windows.Forms.MenuItem();
			this.SortAscMenu = new System.Windows.Forms.MenuItem();
			this.SortDescMenu = new System.Windows.Forms.MenuItem();
			this.ChangeIconMenu = new System.Windows.Forms.MenuItem();
			this.ApplyAttrMenu = new System.Windows.Forms.MenuItem();
			this.ItemSep1 = new System.Windows.Forms.MenuItem();
			this.SetReminderMenu = new System.Windows.Forms.MenuItem();
			this.ClearReminderMenu = new System.Windows.Forms.MenuItem();
			this.ItemSep2 = new System.Windows.Forms.MenuItem();
			this.AddLinkMenu = new System.Windows.Forms.MenuItem();
			this.ClearLinksMenu = new System.Windows.Forms.MenuItem();
			this.ViewMenu = new System.Windows.Forms.MenuItem();
			this.ViewDefaultMenu = new System.Windows.Forms.MenuItem();
			this.ViewCategoryMenu = new System.Windows.Forms.MenuItem();
			this.ViewDueMenu = new System.Windows.Forms.MenuItem();
			this.ViewPriorityMenu = new System.Windows.Forms.MenuItem();
			this.ViewProgressMenu = new System.Windows.Forms.MenuItem();
			this.ViewSep1 = new System.Windows.Forms.MenuItem();
			this.GroupSortMenu = new System.Windows.Forms.MenuItem();
			this.GroupSortSep = new System.Windows.Forms.MenuItem();
			this.GroupAscMenu = new System.Windows.Forms.MenuItem();
			this.GroupDescMenu = new System.Windows.Forms.MenuItem();
			this.ViewSep2 = new System.Windows.Forms.MenuItem();
			this.HideCompletedMenu = new System.Windows.Forms.MenuItem();
			this.HideNoStatusMenu = new System.Windows.Forms.MenuItem();
			this.HideCheckBoxMenu = new System.Windows.Forms.MenuItem();
			this.HideProgressMenu = new System.Windows.Forms.MenuItem();
			this.ShowStatMenu = new System.Windows.Forms.MenuItem();
			this.ShowDueMenu = new System.Windows.Forms.MenuItem();
			this.TplMenu = new System.Windows.Forms.MenuItem();
			this.ItemTemplatesMenu = new System.Windows.Forms.MenuItem();
			this.NewFromTplMenu = new System.Windows.Forms.MenuItem();
			this.ToolsMenu = new System.Windows.Forms.MenuItem();
			this.OptionsMenu = new System.Windows.Forms.MenuItem();
			this.SaveDlg = new System.Windows.Forms.SaveFileDialog();
			this.OpenDlg = new System.Windows.Forms.OpenFileDialog();
			this.PreviewDlg = new System.Windows.Forms.PrintPreviewDialog();
			this.PrintDlg = new System.Windows.Forms.PrintDialog();
			this.SuspendLayout();
			// 
			// ItemTree
			// 
			this.ItemTree.Dock = System.Windows.Forms.DockStyle.Left;
			this.ItemTree.LabelEdit = true;
			this.ItemTree.Location = new System.Drawing.Point(0, 0);
			this.ItemTree.Name = "ItemTree";
			this.ItemTree.Size = new System.Drawing.Size(320, 521);
			this.ItemTree.TabIndex = 0;
			this.ItemTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.ItemTree_AfterSelect);
			this.ItemTree.AfterLabelEdit += new Infragistics.Win.UltraWinTree.AfterNodeUpdateEventHandler(this.ItemTree_AfterLabelEdit);
			this.ItemTree.AfterCheck += new Infragistics.Win.UltraWinTree.NodeEventHandler(this.ItemTree_AfterCheck);
			this.ItemTree.AfterExpand += new Infragistics.Win.UltraWinTree.NodeEventHandler(this.ItemTree_AfterExpandCollapse);
			this.ItemTree.AfterCollapse += new Infragistics.Win.UltraWinTree.NodeEventHandler(this.ItemTree_AfterExpandCollapse);
			this.ItemTree.Resize += new System.EventHandler(this.ItemTree_Resize);
			// 
			// MainSplitter
			// 
			this.MainSplitter.Location = new System.Drawing.Point(320, 0);
			this.MainSplitter.Name = "MainSplitter";
			this.MainSplitter.Size = new System.Drawing.Size(4, 521);
			this.MainSplitter.TabIndex = 1;
			this.MainSplitter.TabStop = false;
			// 
			// NotePane
			// 
			this.NotePane.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NotePane.HideSelection = false;
			this.NotePane.Location = new System.Drawing.Point(324, 0);
			this.NotePane.Name = "NotePane";
			this.NotePane.Size = new System.Drawing.Size(436, 521);
			this.NotePane.TabIndex = 2;
			this.NotePane.Text = "";
			// 
			// MainMenu
			// 
			this.MainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.FileMenu,
				this.EditMenu,
				this.ItemMenu,
				this.ViewMenu,
				this.TplMenu,
				this.ToolsMenu});
			// 
			// FileMenu
			// 
			this.FileMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.FileNewMenu,
				this.FileOpenMenu,
				this.FileSaveMenu,
				this.FileSaveAsMenu,
				this.FileSep1,
				this.ImportMenu,
				this.ExportMenu,
				this.FileSep2,
				this.PrintListMenu,
				this.PrintNoteMenu,
				this.FileSep3,
				this.ExitMenu});
			this.FileMenu.Text = "&File";
			this.FileMenu.Popup += new System.EventHandler(this.FileMenu_Popup);
			// 
			// FileNewMenu
			// 
			this.FileNewMenu.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.FileNewMenu.Text = "&New...";
			this.FileNewMenu.Click += new System.EventHandler(this.FileNewMenu_Click);
			// 
			// FileOpenMenu
			// 
			this.FileOpenMenu.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.FileOpenMenu.Text = "&Open...";
			this.FileOpenMenu.Click += new System.EventHandler(this.FileOpenMenu_Click);
			// 
			// FileSaveMenu
			// 
			this.FileSaveMenu.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.FileSaveMenu.Text = "&Save";
			this.FileSaveMenu.Click += new System.EventHandler(this.CommandMenu_Click);
			// 
			// FileSaveAsMenu
			// 
			this.FileSaveAsMenu.Text = "Save &As...";
			this.FileSaveAsMenu.Click += new System.EventHandler(this.FileSaveAsMenu_Click);
			// 
			// FileSep1
			// 
			this.FileSep1.Text = "-";
			// 
			// ImportMenu
			// 
			this.ImportMenu.Text = "&Import Text List...";
			this.ImportMenu.Click += new System.EventHandler(this.ImportMenu_Click);
			// 
			// ExportMenu
			// 
			this.ExportMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ExpTextOutlineMenu,
				this.ExpTextLinksMenu,
				this.ExpTextNotesMenu,
				this.ExpXmlMenu,
				this.ExpRtfOutlineMenu,
				this.ExpRtfNotesMenu,
				this.ExpItemsMenu});
			this.ExportMenu.Text = "&Export";
			// 
			// ExpTextOutlineMenu
			// 
			this.ExpTextOutlineMenu.Text = "Text &Outline...";
			this.ExpTextOutlineMenu.Click += new System.EventHandler(this.ExpTextMenu_Click);
			// 
			// ExpTextLinksMenu
			// 
			this.ExpTextLinksMenu.Text = "Text &Links...";
			this.ExpTextLinksMenu.Click += new System.EventHandler(this.ExpTextMenu_Click);
			// 
			// ExpTextNotesMenu
			// 
			this.ExpTextNotesMenu.Text = "Text &Notes...";
			this.ExpTextNotesMenu.Click += new System.EventHandler(this.ExpTextMenu_Click);
			// 
			// ExpXmlMenu
			// 
			this.ExpXmlMenu.Text = "&XML...";
			this.ExpXmlMenu.Click += new System.EventHandler(this.ExpXmlMenu_Click);
			// 
			// ExpRtfOutlineMenu
			// 
			this.ExpRtfOutlineMenu.Text = "&RTF Outline...";
			this.ExpRtfOutlineMenu.Click += new System.EventHandler(this.ExpRtfMenu_Click);
			// 
			// ExpRtfNotesMenu
			// 
			this.ExpRtfNotesMenu.Text = "RTF No&tes...";
			this.ExpRtfNotesMenu.Click += new System.EventHandler(this.ExpRtfMenu_Click);
			// 
			// ExpItemsMenu
			// 
			this.ExpItemsMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ExpCompletedMenu,
				this.ExpCompBranchMenu,
				this.ExpBranchMenu,
				this.ExpSelItemsMenu});
			this.ExpItemsMenu.Text = "&Items to a Notes File";
			// 
			// ExpCompletedMenu
			// 
			this.ExpCompletedMenu.Text = "&Completed Items...";
			this.ExpCompletedMenu.Click += new System.EventHandler(this.ExpItemsMenu_Click);
			// 
			// ExpCompBranchMenu
			// 
			this.ExpCompBranchMenu.Text = "Completed &Branches...";
			this.ExpCompBranchMenu.Click += new System.EventHandler(this.ExpItemsMenu_Click);
			// 
			// ExpBranchMenu
			// 
			this.ExpBranchMenu.Text = "Selected B&ranch...";
			this.ExpBranchMenu.Click += new System.EventHandler(this.ExpItemsMenu_Click);
			// 
			// ExpSelItemsMenu
			// 
			this.ExpSelItemsMenu.Text = "&Selected Items...";
			this.ExpSelItemsMenu.Click += new System.EventHandler(this.ExpItemsMenu_Click);
			// 
			// FileSep2
			// 
			this.FileSep2.Text = "-";
			// 
			// PrintListMenu
			// 
			this.PrintListMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.PrintListPreviewMenu,
				this.PrintListPrintMenu});
			this.PrintListMenu.Text = "Print &List";
			// 
			// PrintListPreviewMenu
			// 
			this.PrintListPreviewMenu.Text = "Print Pre&view...";
			this.PrintListPreviewMenu.Click += new System.EventHandler(this.PrintMenu_Click);
			// 
			// PrintListPrintMenu
			// 
			this.PrintListPrintMenu.Text = "&Print...";
			this.PrintListPrintMenu.Click += new System.EventHandler(this.PrintMenu_Click);
			// 
			// PrintNoteMenu
			// 
			this.PrintNoteMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.PrintNotePreviewMenu,
				this.PrintNotePrintMenu});
			this.PrintNoteMenu.Text = "Print No&te";
			// 
			// PrintNotePreviewMenu
			// 
			this.PrintNotePreviewMenu.Text = "Print Pre&view...";
			this.PrintNotePreviewMenu.Click += new System.EventHandler(this.PrintMenu_Click);
			// 
			// PrintNotePrintMenu
			// 
			this.PrintNotePrintMenu.Text = "&Print...";
			this.PrintNotePrintMenu.Click += new System.EventHandler(this.PrintMenu_Click);
			// 
			// FileSep3
			// 
			this.FileSep3.Text = "-";
			// 
			// ExitMenu
			// 
			this.ExitMenu.Text = "E&xit";
			this.ExitMenu.Click += new System.EventHandler(this.CommandMenu_Click);
			// 
			// EditMenu
			// 
			this.EditMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.AddAfterMenu,
				this.AddChildMenu,
				this.AddTopMenu,
				this.RenameMenu,
				this.EditSep1,
				this.CutMenu,
				this.CopyMenu,
				this.PasteMenu});
			this.EditMenu.Text = "&Edit";
			this.EditMenu.Popup += new System.EventHandler(this.EditMenu_Popup);
			// 
			// AddAfterMenu
			// 
			this.AddAfterMenu.Text = "&Add Item";
			this.AddAfterMenu.Click += new System.EventHandler(this.AddMenu_Click);
			// 
			// AddChildMenu
			// 
			this.AddChildMenu.Text = "Add C&hild Item";
			this.AddChildMenu.Click += new System.EventHandler(this.AddMenu_Click);
			// 
			// AddTopMenu
			// 
			this.AddTopMenu.Text = "Add T&op Level Item";
			this.AddTopMenu.Click += new System.EventHandler(this.AddMenu_Click);
			// 
			// RenameMenu
			// 
			this.RenameMenu.Shortcut = System.Windows.Forms.Shortcut.F2;
			this.RenameMenu.Text = "&Rename";
			this.RenameMenu.Click += new System.EventHandler(this.CommandMenu_Click);
			// 
			// EditSep1
			// 
			this.EditSep1.Text = "-";
			// 
			// CutMenu
			// 
			this.CutMenu.Text = "Cu&t";
			this.CutMenu.Click += new System.EventHandler(this.CommandMenu_Click);
			// 
			// CopyMenu
			// 
			this.CopyMenu.Text = "&Copy";
			this.CopyMenu.Click += new System.EventHandler(this.CommandMenu_Click);
			// 
			// PasteMenu
			// 
			this.PasteMenu.Text = "&Paste";
			this.PasteMenu.Click += new System.EventHandler(this.CommandMenu_Click);
			// 
			// ItemMenu
			// 
			this.ItemMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.SortMenu,
				this.ChangeIconMenu,
				this.ApplyAttrMenu,
				this.ItemSep1,
				this.SetReminderMenu,
				this.ClearReminderMenu,
				this.ItemSep2,
				this.AddLinkMenu,
				this.ClearLinksMenu});
			this.ItemMenu.Text = "&Item";
			this.ItemMenu.Popup += new System.EventHandler(this.ItemMenu_Popup);
			// 
			// SortMenu
			// 
			this.SortMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.SortSep,
				this.SortAscMenu,
				this.SortDescMenu});
			this.SortMenu.Text = "&Sort";
			// 
			// SortSep
			// 
			this.SortSep.Text = "-";
			// 
			// SortAscMenu
			// 
			this.SortAscMenu.RadioCheck = true;
			this.SortAscMenu.Text = "&Ascending";
			this.SortAscMenu.Click += new System.EventHandler(this.SortOrderMenu_Click);
			// 
			// SortDescMenu
			// 
			this.SortDescMenu.RadioCheck = true;
			this.SortDescMenu.Text = "&Descending";
			this.SortDescMenu.Click += new System.EventHandler(this.SortOrderMenu_Click);
			// 
			// ChangeIconMenu
			// 
			this.ChangeIconMenu.Text = "Change &Icon...";
			this.ChangeIconMenu.Click += new System.EventHandler(this.ChangeIconMenu_Click);
			// 
			// ApplyAttrMenu
			// 
			this.ApplyAttrMenu.Text = "&Apply Attributes...";
			this.ApplyAttrMenu.Click += new System.EventHandler(this.ApplyAttrMenu_Click);
			// 
			// ItemSep1
			// 
			this.ItemSep1.Text = "-";
			// 
			// SetReminderMenu
			// 
			this.SetReminderMenu.Text = "Set &Reminder...";
			this.SetReminderMenu.Click += new System.EventHandler(this.SetReminderMenu_Click);
			// 
			// ClearReminderMenu
			// 
			this.ClearReminderMenu.Text = "&Clear Reminder";
			this.ClearReminderMenu.Click += new System.EventHandler(this.CommandMenu_Click);
			// 
			// ItemSep2
			// 
			this.ItemSep2.Text = "-";
			// 
			// AddLinkMenu
			// 
			this.AddLinkMenu.Text = "Add &Link...";
			this.AddLinkMenu.Click += new System.EventHandler(this.AddLinkMenu_Click);
			// 
			// ClearLinksMenu
			// 
			this.ClearLinksMenu.Text = "Clear Lin&ks";
			this.ClearLinksMenu.Click += new System.EventHandler(this.CommandMenu_Click);
			// 
			// ViewMenu
			// 
			this.ViewMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ViewDefaultMenu,
				this.ViewCategoryMenu,
				this.ViewDueMenu,
				this.ViewPriorityMenu,
				this.ViewProgressMenu,
				this.ViewSep1,
				this.GroupSortMenu,
				this.ViewSep2,
				this.HideCompletedMenu,
				this.HideNoStatusMenu,
				this.HideCheckBoxMenu,
				this.HideProgressMenu,
				this.ShowStatMenu,
				this.ShowDueMenu});
			this.ViewMenu.Text = "&View";
			this.ViewMenu.Popup += new System.EventHandler(this.ViewMenu_Popup);
			// 
			// ViewDefaultMenu
			// 
			this.ViewDefaultMenu.RadioCheck = true;
			this.ViewDefaultMenu.Text = "&Default";
			this.ViewDefaultMenu.Click += new System.EventHandler(this.ViewTypeMenu_Click);
			// 
			// ViewCategoryMenu
			// 
			this.ViewCategoryMenu.RadioCheck = true;
			this.ViewCategoryMenu.Text = "By &Category";
			this.ViewCategoryMenu.Click += new System.EventHandler(this.ViewTypeMenu_Click);
			// 
			// ViewDueMenu
			// 
			this.ViewDueMenu.RadioCheck = true;
			this.ViewDueMenu.Text = "By D&ue Date";
			this.ViewDueMenu.Click += new System.EventHandler(this.ViewTypeMenu_Click);
			// 
			// ViewPriorityMenu
			// 
			this.ViewPriorityMenu.RadioCheck = true;
			this.ViewPriorityMenu.Text = "By &Priority";
			this.ViewPriorityMenu.Click += new System.EventHandler(this.ViewTypeMenu_Click);
			// 
			// ViewProgressMenu
			// 
			this.ViewProgressMenu.RadioCheck = true;
			this.ViewProgressMenu.Text = "By P&rogress";
			this.ViewProgressMenu.Click += new System.EventHandler(this.ViewTypeMenu_Click);
			// 
			// ViewSep1
			// 
			this.ViewSep1.Text = "-";
			// 
			// GroupSortMenu
			// 
			this.GroupSortMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.GroupSortSep,
				this.GroupAscMenu,
				this.GroupDescMenu});
			this.GroupSortMenu.Text = "&Sort Items In Groups";
			// 
			// GroupSortSep
			// 
			this.GroupSortSep.Text = "-";
			// 
			// GroupAscMenu
			// 
			this.GroupAscMenu.RadioCheck = true;
			this.GroupAscMenu.Text = "&Ascending";
			this.GroupAscMenu.Click += new System.EventHandler(this.GroupSortOrderMenu_Click);
			// 
			// GroupDescMenu
			// 
			this.GroupDescMenu.RadioCheck = true;
			this.GroupDescMenu.Text = "&Descending";
			this.GroupDescMenu.Click += new System.EventHandler(this.GroupSortOrderMenu_Click);
			// 
			// ViewSep2
			// 
			this.ViewSep2.Text = "-";
			// 
			// HideCompletedMenu
			// 
			this.HideCompletedMenu.Text = "Hide Co&mpleted";
			this.HideCompletedMenu.Click += new System.EventHandler(this.FilterMenu_Click);
			// 
			// HideNoStatusMenu
			// 
			this.HideNoStatusMenu.Text = "Hide &No Status";
			this.HideNoStatusMenu.Click += new System.EventHandler(this.FilterMenu_Click);
			// 
			// HideCheckBoxMenu
			// 
			this.HideCheckBoxMenu.Text = "Hide Check &Box";
			this.HideCheckBoxMenu.Click += new System.EventHandler(this.FilterMenu_Click);
			// 
			// HideProgressMenu
			// 
			this.HideProgressMenu.Text = "Hide Progress B&ar";
			this.HideProgressMenu.Click += new System.EventHandler(this.FilterMenu_Click);
			// 
			// ShowStatMenu
			// 
			this.ShowStatMenu.Text = "Show S&tatistics";
			this.ShowStatMenu.Click += new System.EventHandler(this.FilterMenu_Click);
			// 
			// ShowDueMenu
			// 
			this.ShowDueMenu.Text = "Show Due Dat&e";
			this.ShowDueMenu.Click += new System.EventHandler(this.FilterMenu_Click);
			// 
			// TplMenu
			// 
			this.TplMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ItemTemplatesMenu,
				this.NewFromTplMenu});
			this.TplMenu.Text = "&Templates";
			this.TplMenu.Popup += new System.EventHandler(this.TplMenu_Popup);
			// 
			// ItemTemplatesMenu
			// 
			this.ItemTemplatesMenu.Text = "&Item Templates...";
			this.ItemTemplatesMenu.Click += new System.EventHandler(this.ItemTemplatesMenu_Click);
			// 
			// NewFromTplMenu
			// 
			this.NewFromTplMenu.Text = "&New Item from Template";
			// 
			// ToolsMenu
			// 
			this.ToolsMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.OptionsMenu});
			this.ToolsMenu.Text = "T&ools";
			// 
			// OptionsMenu
			// 
			this.OptionsMenu.Text = "&Options...";
			this.OptionsMenu.Click += new System.EventHandler(this.OptionsMenu_Click);
			// 
			// PreviewDlg
			// 
			this.PreviewDlg.ClientSize = new System.Drawing.Size(640, 480);
			this.PreviewDlg.Name = "PreviewDlg";
			this.PreviewDlg.UseAntiAlias = true;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(760, 521);
			this.Controls.Add(this.NotePane);
			this.Controls.Add(this.MainSplitter);
			this.Controls.Add(this.ItemTree);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Menu = this.MainMenu;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
			this.Text = "TreNotes";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_Closing);
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinTree.UltraTree ItemTree;
		private System.Windows.Forms.Splitter MainSplitter;
		private System.Windows.Forms.RichTextBox NotePane;
		private System.Windows.Forms.MainMenu MainMenu;
		private System.Windows.Forms.MenuItem FileMenu;
		private System.Windows.Forms.MenuItem FileNewMenu;
		private System.Windows.Forms.MenuItem FileOpenMenu;
		private System.Windows.Forms.MenuItem FileSaveMenu;
		private System.Windows.Forms.MenuItem FileSaveAsMenu;
		private System.Windows.Forms.MenuItem FileSep1;
		private System.Windows.Forms.MenuItem ImportMenu;
		private System.Windows.Forms.MenuItem ExportMenu;
		private System.Windows.Forms.MenuItem ExpTextOutlineMenu;
		private System.Windows.Forms.MenuItem ExpTextLinksMenu;
		private System.Windows.Forms.MenuItem ExpTextNotesMenu;
		private System.Windows.Forms.MenuItem ExpXmlMenu;
		private System.Windows.Forms.MenuItem ExpRtfOutlineMenu;
		private System.Windows.Forms.MenuItem ExpRtfNotesMenu;
		private System.Windows.Forms.MenuItem ExpItemsMenu;
		private System.Windows.Forms.MenuItem ExpCompletedMenu;
		private System.Windows.Forms.MenuItem ExpCompBranchMenu;
		private System.Windows.Forms.MenuItem ExpBranchMenu;
		private System.Windows.Forms.MenuItem ExpSelItemsMenu;
		private System.Windows.Forms.MenuItem FileSep2;
		private System.Windows.Forms.MenuItem PrintListMenu;
		private System.Windows.Forms.MenuItem PrintListPreviewMenu;
		private System.Windows.Forms.MenuItem PrintListPrintMenu;
		private System.Windows.Forms.MenuItem PrintNoteMenu;
		private System.Windows.Forms.MenuItem PrintNotePreviewMenu;
		private System.Windows.Forms.MenuItem PrintNotePrintMenu;
		private System.Windows.Forms.MenuItem FileSep3;
		private System.Windows.Forms.MenuItem ExitMenu;
		private System.Windows.Forms.MenuItem EditMenu;
		private System.Windows.Forms.MenuItem AddAfterMenu;
		private System.Windows.Forms.MenuItem AddChildMenu;
		private System.Windows.Forms.MenuItem AddTopMenu;
		private System.Windows.Forms.MenuItem RenameMenu;
		private System.Windows.Forms.MenuItem EditSep1;
		private System.Windows.Forms.MenuItem CutMenu;
		private System.Windows.Forms.MenuItem CopyMenu;
		private System.Windows.Forms.MenuItem PasteMenu;
		private System.Windows.Forms.MenuItem ItemMenu;
		private System.Windows.Forms.MenuItem SortMenu;
		private System.Windows.Forms.MenuItem SortSep;
		private System.Windows.Forms.MenuItem SortAscMenu;
		private System.Windows.Forms.MenuItem SortDescMenu;
		private System.Windows.Forms.MenuItem ChangeIconMenu;
		private System.Windows.Forms.MenuItem ApplyAttrMenu;
		private System.Windows.Forms.MenuItem ItemSep1;
		private System.Windows.Forms.MenuItem SetReminderMenu;
		private System.Windows.Forms.MenuItem ClearReminderMenu;
		private System.Windows.Forms.MenuItem ItemSep2;
		private System.Windows.Forms.MenuItem AddLinkMenu;
		private System.Windows.Forms.MenuItem ClearLinksMenu;
		private System.Windows.Forms.MenuItem ViewMenu;
		private System.Windows.Forms.MenuItem ViewDefaultMenu;
		private System.Windows.Forms.MenuItem ViewCategoryMenu;
		private System.Windows.Forms.MenuItem ViewDueMenu;
		private System.Windows.Forms.MenuItem ViewPriorityMenu;
		private System.Windows.Forms.MenuItem ViewProgressMenu;
		private System.Windows.Forms.MenuItem ViewSep1;
		private System.Windows.Forms.MenuItem GroupSortMenu;
		private System.Windows.Forms.MenuItem GroupSortSep;
		private System.Windows.Forms.MenuItem GroupAscMenu;
		private System.Windows.Forms.MenuItem GroupDescMenu;
		private System.Windows.Forms.MenuItem ViewSep2;
		private System.Windows.Forms.MenuItem HideCompletedMenu;
		private System.Windows.Forms.MenuItem HideNoStatusMenu;
		private System.Windows.Forms.MenuItem HideCheckBoxMenu;
		private System.Windows.Forms.MenuItem HideProgressMenu;
		private System.Windows.Forms.MenuItem ShowStatMenu;
		private System.Windows.Forms.MenuItem ShowDueMenu;
		private System.Windows.Forms.MenuItem TplMenu;
		private System.Windows.Forms.MenuItem ItemTemplatesMenu;
		private System.Windows.Forms.MenuItem NewFromTplMenu;
		private System.Windows.Forms.MenuItem ToolsMenu;
		private System.Windows.Forms.MenuItem OptionsMenu;
		private System.Windows.Forms.SaveFileDialog SaveDlg;
		private System.Windows.Forms.OpenFileDialog OpenDlg;
		private System.Windows.Forms.PrintPreviewDialog PreviewDlg;
		private System.Windows.Forms.PrintDialog PrintDlg;
	}
}
