namespace TreNotesM {

	partial class OptionForm
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("Browse");
			this.MainTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.GenPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.AutoSave = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.AllowOnlyOne = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
			this.HotControl = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.HotAlt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.HotShift = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.HotWindows = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.HotKeyBox = new System.Windows.Forms.ComboBox();
			this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
			this.SoundBoxLabel = new Infragistics.Win.Misc.UltraLabel();
			this.SoundBox = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ViewPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox8 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.SizeBox = new System.Windows.Forms.ComboBox();
			this.AttrBold = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.AttrUseNormFont = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.AttrGrayColour = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ColourBox = new Infragistics.Win.Misc.UltraDropDownButton();
			this.ultraGroupBox9 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.ZoomBox = new System.Windows.Forms.ComboBox();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.FontSize = new System.Windows.Forms.ComboBox();
			this.ShowIcon = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.IncLinks = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.IncNotes = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.PrintAllChild = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox7 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.DefImportNoteType = new System.Windows.Forms.ComboBox();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.DefImportIconBtn = new Infragistics.Win.Misc.UltraDropDownButton();
			this.ultraGroupBox6 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.XmlEncode = new System.Windows.Forms.ComboBox();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.DefFindCase = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.DefDelAfter = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.IIconPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.IconList = new System.Windows.Forms.ListView();
			this.OKBtn = new Infragistics.Win.Misc.UltraButton();
			this.CancelBtn = new Infragistics.Win.Misc.UltraButton();
			this.UltraContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
			this.FavIconList = new FannSoft.FavIconControl.FavIconList();
			this.UltraColourContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
			this.ColourList = new FannSoft.FavIconControl.FavIconList();
			this.MainTab.SuspendLayout();
			this.GenPage.SuspendLayout();
			this.ultraGroupBox1.SuspendLayout();
			this.ultraGroupBox3.SuspendLayout();
			this.ultraGroupBox4.SuspendLayout();
			this.ViewPage.SuspendLayout();
			this.ultraGroupBox8.SuspendLayout();
			this.ultraGroupBox9.SuspendLayout();
			this.ultraTabPageControl1.SuspendLayout();
			this.ultraGroupBox5.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			this.ultraGroupBox7.SuspendLayout();
			this.ultraGroupBox6.SuspendLayout();
			this.ultraGroupBox2.SuspendLayout();
			this.IIconPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainTab
			// 
			this.MainTab.Controls.Add(this.ultraTabSharedControlsPage1);
			this.MainTab.Controls.Add(this.GenPage);
			this.MainTab.Controls.Add(this.ViewPage);
			this.MainTab.Controls.Add(this.ultraTabPageControl1);
			this.MainTab.Controls.Add(this.ultraTabPageControl2);
			this.MainTab.Controls.Add(this.IIconPage);
			this.MainTab.Location = new System.Drawing.Point(8, 8);
			this.MainTab.Name = "MainTab";
			this.MainTab.Size = new System.Drawing.Size(424, 316);
			this.MainTab.TabIndex = 0;
			this.MainTab.Tabs.Add("General", "General").TabPage = this.GenPage;
			this.MainTab.Tabs.Add("View", "View").TabPage = this.ViewPage;
			this.MainTab.Tabs.Add("Printing", "Printing").TabPage = this.ultraTabPageControl1;
			this.MainTab.Tabs.Add("Import", "Import/Export").TabPage = this.ultraTabPageControl2;
			this.MainTab.Tabs.Add("Icons", "Favourite Icons").TabPage = this.IIconPage;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			// 
			// GenPage
			// 
			this.GenPage.Controls.Add(this.ultraGroupBox1);
			this.GenPage.Controls.Add(this.ultraGroupBox3);
			this.GenPage.Controls.Add(this.ultraGroupBox4);
			this.GenPage.Name = "GenPage";
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.AutoSave);
			this.ultraGroupBox1.Controls.Add(this.AllowOnlyOne);
			this.ultraGroupBox1.Location = new System.Drawing.Point(8, 8);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(400, 72);
			this.ultraGroupBox1.TabIndex = 0;
			this.ultraGroupBox1.Text = "General";
			// 
			// AutoSave
			// 
			this.AutoSave.Location = new System.Drawing.Point(12, 20);
			this.AutoSave.Name = "AutoSave";
			this.AutoSave.Size = new System.Drawing.Size(376, 20);
			this.AutoSave.TabIndex = 0;
			this.AutoSave.Text = "&Save the notes file automatically";
			// 
			// AllowOnlyOne
			// 
			this.AllowOnlyOne.Location = new System.Drawing.Point(12, 44);
			this.AllowOnlyOne.Name = "AllowOnlyOne";
			this.AllowOnlyOne.Size = new System.Drawing.Size(376, 20);
			this.AllowOnlyOne.TabIndex = 1;
			this.AllowOnlyOne.Text = "Allow only &one copy to run";
			// 
			// ultraGroupBox3
			// 
			this.ultraGroupBox3.Controls.Add(this.HotControl);
			this.ultraGroupBox3.Controls.Add(this.HotAlt);
			this.ultraGroupBox3.Controls.Add(this.HotShift);
			this.ultraGroupBox3.Controls.Add(this.HotWindows);
			this.ultraGroupBox3.Controls.Add(this.ultraLabel10);
			this.ultraGroupBox3.Controls.Add(this.HotKeyBox);
			this.ultraGroupBox3.Location = new System.Drawing.Point(8, 88);
			this.ultraGroupBox3.Name = "ultraGroupBox3";
			this.ultraGroupBox3.Size = new System.Drawing.Size(400, 80);
			this.ultraGroupBox3.TabIndex = 1;
			this.ultraGroupBox3.Text = "Hot key to restore the window";
			// 
			// HotControl
			// 
			this.HotControl.Location = new System.Drawing.Point(12, 20);
			this.HotControl.Name = "HotControl";
			this.HotControl.Size = new System.Drawing.Size(80, 20);
			this.HotControl.TabIndex = 0;
			this.HotControl.Text = "&Control";
			// 
			// HotAlt
			// 
			this.HotAlt.Location = new System.Drawing.Point(100, 20);
			this.HotAlt.Name = "HotAlt";
			this.HotAlt.Size = new System.Drawing.Size(80, 20);
			this.HotAlt.TabIndex = 1;
			this.HotAlt.Text = "&Alt";
			// 
			// HotShift
			// 
			this.HotShift.Location = new System.Drawing.Point(188, 20);
			this.HotShift.Name = "HotShift";
			this.HotShift.Size = new System.Drawing.Size(80, 20);
			this.HotShift.TabIndex = 2;
			this.HotShift.Text = "S&hift";
			// 
			// HotWindows
			// 
			this.HotWindows.Location = new System.Drawing.Point(276, 20);
			this.HotWindows.Name = "HotWindows";
			this.HotWindows.Size = new System.Drawing.Size(100, 20);
			this.HotWindows.TabIndex = 3;
			this.HotWindows.Text = "&Windows";
			// 
			// ultraLabel10
			// 
			this.ultraLabel10.Location = new System.Drawing.Point(12, 52);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(80, 16);
			this.ultraLabel10.TabIndex = 4;
			this.ultraLabel10.Text = "&Key:";
			// 
			// HotKeyBox
			// 
			this.HotKeyBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.HotKeyBox.Location = new System.Drawing.Point(100, 48);
			this.HotKeyBox.Name = "HotKeyBox";
			this.HotKeyBox.Size = new System.Drawing.Size(100, 21);
			this.HotKeyBox.TabIndex = 5;
			// 
			// ultraGroupBox4
			// 
			this.ultraGroupBox4.Controls.Add(this.SoundBoxLabel);
			this.ultraGroupBox4.Controls.Add(this.SoundBox);
			this.ultraGroupBox4.Location = new System.Drawing.Point(8, 176);
			this.ultraGroupBox4.Name = "ultraGroupBox4";
			this.ultraGroupBox4.Size = new System.Drawing.Size(400, 56);
			this.ultraGroupBox4.TabIndex = 2;
			this.ultraGroupBox4.Text = "Reminders";
			// 
			// SoundBoxLabel
			// 
			this.SoundBoxLabel.Location = new System.Drawing.Point(12, 24);
			this.SoundBoxLabel.Name = "SoundBoxLabel";
			this.SoundBoxLabel.Size = new System.Drawing.Size(80, 16);
			this.SoundBoxLabel.TabIndex = 0;
			this.SoundBoxLabel.Text = "So&und:";
			// 
			// SoundBox
			// 
			editorButton1.Text = "...";
			this.SoundBox.ButtonsRight.Add(editorButton1);
			this.SoundBox.Location = new System.Drawing.Point(100, 20);
			this.SoundBox.Name = "SoundBox";
			this.SoundBox.Size = new System.Drawing.Size(240, 21);
			this.SoundBox.TabIndex = 1;
			this.SoundBox.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.SoundBox_EditorButtonClick);
			// 
			// ViewPage
			// 
			this.ViewPage.Controls.Add(this.ultraGroupBox8);
			this.ViewPage.Controls.Add(this.ultraGroupBox9);
			this.ViewPage.Name = "ViewPage";
			// 
			// ultraGroupBox8
			// 
			this.ultraGroupBox8.Controls.Add(this.ultraLabel1);
			this.ultraGroupBox8.Controls.Add(this.SizeBox);
			this.ultraGroupBox8.Controls.Add(this.AttrBold);
			this.ultraGroupBox8.Controls.Add(this.AttrUseNormFont);
			this.ultraGroupBox8.Controls.Add(this.AttrGrayColour);
			this.ultraGroupBox8.Controls.Add(this.ultraLabel6);
			this.ultraGroupBox8.Controls.Add(this.ColourBox);
			this.ultraGroupBox8.Location = new System.Drawing.Point(8, 8);
			this.ultraGroupBox8.Name = "ultraGroupBox8";
			this.ultraGroupBox8.Size = new System.Drawing.Size(400, 140);
			this.ultraGroupBox8.TabIndex = 0;
			this.ultraGroupBox8.Text = "Items";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(12, 24);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(100, 16);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Font &size:";
			// 
			// SizeBox
			// 
			this.SizeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SizeBox.Location = new System.Drawing.Point(116, 20);
			this.SizeBox.Name = "SizeBox";
			this.SizeBox.Size = new System.Drawing.Size(64, 21);
			this.SizeBox.TabIndex = 1;
			// 
			// AttrBold
			// 
			this.AttrBold.Location = new System.Drawing.Point(200, 20);
			this.AttrBold.Name = "AttrBold";
			this.AttrBold.Size = new System.Drawing.Size(120, 20);
			this.AttrBold.TabIndex = 2;
			this.AttrBold.Text = "&Bold";
			// 
			// AttrUseNormFont
			// 
			this.AttrUseNormFont.Location = new System.Drawing.Point(12, 52);
			this.AttrUseNormFont.Name = "AttrUseNormFont";
			this.AttrUseNormFont.Size = new System.Drawing.Size(376, 20);
			this.AttrUseNormFont.TabIndex = 3;
			this.AttrUseNormFont.Text = "&Don't strike out completed items";
			// 
			// AttrGrayColour
			// 
			this.AttrGrayColour.Location = new System.Drawing.Point(12, 76);
			this.AttrGrayColour.Name = "AttrGrayColour";
			this.AttrGrayColour.Size = new System.Drawing.Size(376, 20);
			this.AttrGrayColour.TabIndex = 4;
			this.AttrGrayColour.Text = "Show completed items in &grey";
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.Location = new System.Drawing.Point(12, 108);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(100, 16);
			this.ultraLabel6.TabIndex = 5;
			this.ultraLabel6.Text = "&Progress colour:";
			// 
			// ColourBox
			// 
			this.ColourBox.Location = new System.Drawing.Point(116, 104);
			this.ColourBox.Name = "ColourBox";
			this.ColourBox.PopupItem = this.UltraColourContainer;
			this.ColourBox.Size = new System.Drawing.Size(44, 24);
			this.ColourBox.TabIndex = 6;
			// 
			// ultraGroupBox9
			// 
			this.ultraGroupBox9.Controls.Add(this.ultraLabel8);
			this.ultraGroupBox9.Controls.Add(this.ZoomBox);
			this.ultraGroupBox9.Location = new System.Drawing.Point(8, 156);
			this.ultraGroupBox9.Name = "ultraGroupBox9";
			this.ultraGroupBox9.Size = new System.Drawing.Size(400, 56);
			this.ultraGroupBox9.TabIndex = 1;
			this.ultraGroupBox9.Text = "Notes";
			// 
			// ultraLabel8
			// 
			this.ultraLabel8.Location = new System.Drawing.Point(12, 24);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(100, 16);
			this.ultraLabel8.TabIndex = 0;
			this.ultraLabel8.Text = "&Zoom:";
			// 
			// ZoomBox
			// 
			this.ZoomBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ZoomBox.Location = new System.Drawing.Point(116, 20);
			this.ZoomBox.Name = "ZoomBox";
			this.ZoomBox.Size = new System.Drawing.Size(64, 21);
			this.ZoomBox.TabIndex = 1;
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox5);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			// 
			// ultraGroupBox5
			// 
			this.ultraGroupBox5.Controls.Add(this.ultraLabel2);
			this.ultraGroupBox5.Controls.Add(this.FontSize);
			this.ultraGroupBox5.Controls.Add(this.ShowIcon);
			this.ultraGroupBox5.Controls.Add(this.IncLinks);
			this.ultraGroupBox5.Controls.Add(this.IncNotes);
			this.ultraGroupBox5.Controls.Add(this.PrintAllChild);
			this.ultraGroupBox5.Location = new System.Drawing.Point(8, 8);
			this.ultraGroupBox5.Name = "ultraGroupBox5";
			this.ultraGroupBox5.Size = new System.Drawing.Size(400, 156);
			this.ultraGroupBox5.TabIndex = 0;
			this.ultraGroupBox5.Text = "Printing";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(12, 24);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(100, 16);
			this.ultraLabel2.TabIndex = 0;
			this.ultraLabel2.Text = "Font &size:";
			// 
			// FontSize
			// 
			this.FontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FontSize.Items.AddRange(new object[] {
														  "8",
														  "9",
														  "10",
														  "11",
														  "12",
														  "14",
														  "16"});
			this.FontSize.Location = new System.Drawing.Point(116, 20);
			this.FontSize.Name = "FontSize";
			this.FontSize.Size = new System.Drawing.Size(64, 21);
			this.FontSize.TabIndex = 1;
			// 
			// ShowIcon
			// 
			this.ShowIcon.Location = new System.Drawing.Point(12, 52);
			this.ShowIcon.Name = "ShowIcon";
			this.ShowIcon.Size = new System.Drawing.Size(376, 20);
			this.ShowIcon.TabIndex = 2;
			this.ShowIcon.Text = "Print item &icons";
			// 
			// IncLinks
			// 
			this.IncLinks.Location = new System.Drawing.Point(12, 76);
			this.IncLinks.Name = "IncLinks";
			this.IncLinks.Size = new System.Drawing.Size(376, 20);
			this.IncLinks.TabIndex = 3;
			this.IncLinks.Text = "Include &links";
			// 
			// IncNotes
			// 
			this.IncNotes.Location = new System.Drawing.Point(12, 100);
			this.IncNotes.Name = "IncNotes";
			this.IncNotes.Size = new System.Drawing.Size(376, 20);
			this.IncNotes.TabIndex = 4;
			this.IncNotes.Text = "Include &notes";
			// 
			// PrintAllChild
			// 
			this.PrintAllChild.Location = new System.Drawing.Point(12, 124);
			this.PrintAllChild.Name = "PrintAllChild";
			this.PrintAllChild.Size = new System.Drawing.Size(376, 20);
			this.PrintAllChild.TabIndex = 5;
			this.PrintAllChild.Text = "Print &all levels of child items";
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox7);
			this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox6);
			this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox2);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			// 
			// ultraGroupBox7
			// 
			this.ultraGroupBox7.Controls.Add(this.ultraLabel5);
			this.ultraGroupBox7.Controls.Add(this.DefImportNoteType);
			this.ultraGroupBox7.Controls.Add(this.ultraLabel4);
			this.ultraGroupBox7.Controls.Add(this.DefImportIconBtn);
			this.ultraGroupBox7.Location = new System.Drawing.Point(8, 8);
			this.ultraGroupBox7.Name = "ultraGroupBox7";
			this.ultraGroupBox7.Size = new System.Drawing.Size(400, 88);
			this.ultraGroupBox7.TabIndex = 0;
			this.ultraGroupBox7.Text = "Text import";
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.Location = new System.Drawing.Point(12, 24);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(120, 16);
			this.ultraLabel5.TabIndex = 0;
			this.ultraLabel5.Text = "Default &note type:";
			// 
			// DefImportNoteType
			// 
			this.DefImportNoteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DefImportNoteType.Items.AddRange(new object[] {
																   "Plain Text",
																   "Rich Ink",
																   "Rich Text"});
			this.DefImportNoteType.Location = new System.Drawing.Point(136, 20);
			this.DefImportNoteType.Name = "DefImportNoteType";
			this.DefImportNoteType.Size = new System.Drawing.Size(120, 21);
			this.DefImportNoteType.TabIndex = 1;
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.Location = new System.Drawing.Point(12, 56);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(120, 16);
			this.ultraLabel4.TabIndex = 2;
			this.ultraLabel4.Text = "Default &icon:";
			// 
			// DefImportIconBtn
			// 
			this.DefImportIconBtn.Location = new System.Drawing.Point(136, 52);
			this.DefImportIconBtn.Name = "DefImportIconBtn";
			this.DefImportIconBtn.PopupItem = this.UltraContainer;
			this.DefImportIconBtn.Size = new System.Drawing.Size(44, 24);
			this.DefImportIconBtn.TabIndex = 3;
			// 
			// ultraGroupBox6
			// 
			this.ultraGroupBox6.Controls.Add(this.ultraLabel3);
			this.ultraGroupBox6.Controls.Add(this.XmlEncode);
			this.ultraGroupBox6.Location = new System.Drawing.Point(8, 104);
			this.ultraGroupBox6.Name = "ultraGroupBox6";
			this.ultraGroupBox6.Size = new System.Drawing.Size(400, 56);
			this.ultraGroupBox6.TabIndex = 1;
			this.ultraGroupBox6.Text = "XML";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.Location = new System.Drawing.Point(12, 24);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(120, 16);
			this.ultraLabel3.TabIndex = 0;
			this.ultraLabel3.Text = "&Encoding:";
			// 
			// XmlEncode
			// 
			this.XmlEncode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.XmlEncode.Location = new System.Drawing.Point(136, 20);
			this.XmlEncode.Name = "XmlEncode";
			this.XmlEncode.Size = new System.Drawing.Size(120, 21);
			this.XmlEncode.TabIndex = 1;
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.Controls.Add(this.DefFindCase);
			this.ultraGroupBox2.Controls.Add(this.DefDelAfter);
			this.ultraGroupBox2.Location = new System.Drawing.Point(8, 168);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(400, 72);
			this.ultraGroupBox2.TabIndex = 2;
			this.ultraGroupBox2.Text = "Find and export";
			// 
			// DefFindCase
			// 
			this.DefFindCase.Location = new System.Drawing.Point(12, 20);
			this.DefFindCase.Name = "DefFindCase";
			this.DefFindCase.Size = new System.Drawing.Size(376, 20);
			this.DefFindCase.TabIndex = 0;
			this.DefFindCase.Text = "&Case-insensitive find";
			// 
			// DefDelAfter
			// 
			this.DefDelAfter.Location = new System.Drawing.Point(12, 44);
			this.DefDelAfter.Name = "DefDelAfter";
			this.DefDelAfter.Size = new System.Drawing.Size(376, 20);
			this.DefDelAfter.TabIndex = 1;
			this.DefDelAfter.Text = "&Delete items after export";
			// 
			// IIconPage
			// 
			this.IIconPage.Controls.Add(this.ultraLabel7);
			this.IIconPage.Controls.Add(this.IconList);
			this.IIconPage.Name = "IIconPage";
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.Location = new System.Drawing.Point(8, 8);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(400, 16);
			this.ultraLabel7.TabIndex = 0;
			this.ultraLabel7.Text = "Checked icons are listed first.";
			// 
			// IconList
			// 
			this.IconList.CheckBoxes = true;
			this.IconList.Location = new System.Drawing.Point(8, 28);
			this.IconList.Name = "IconList";
			this.IconList.Size = new System.Drawing.Size(400, 252);
			this.IconList.TabIndex = 1;
			this.IconList.View = System.Windows.Forms.View.List;
			// 
			// OKBtn
			// 
			this.OKBtn.HotTracking = true;
			this.OKBtn.Location = new System.Drawing.Point(224, 332);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Size = new System.Drawing.Size(100, 24);
			this.OKBtn.TabIndex = 1;
			this.OKBtn.Text = "OK";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.HotTracking = true;
			this.CancelBtn.Location = new System.Drawing.Point(332, 332);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(100, 24);
			this.CancelBtn.TabIndex = 2;
			this.CancelBtn.Text = "Cancel";
			// 
			// UltraContainer
			// 
			this.UltraContainer.PopupControl = this.FavIconList;
			// 
			// FavIconList
			// 
			this.FavIconList.AutoScroll = true;
			this.FavIconList.Name = "FavIconList";
			this.FavIconList.Size = new System.Drawing.Size(200, 180);
			this.FavIconList.IconSelected += new System.EventHandler(this.FavIconList_IconSelected);
			// 
			// UltraColourContainer
			// 
			this.UltraColourContainer.PopupControl = this.ColourList;
			// 
			// ColourList
			// 
			this.ColourList.AutoScroll = true;
			this.ColourList.Name = "ColourList";
			this.ColourList.Size = new System.Drawing.Size(200, 120);
			this.ColourList.IconSelected += new System.EventHandler(this.ColourList_IconSelected);
			// 
			// OptionForm
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(440, 364);
			this.Controls.Add(this.MainTab);
			this.Controls.Add(this.OKBtn);
			this.Controls.Add(this.CancelBtn);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += new System.EventHandler(this.OptionForm_Load);
			this.MainTab.ResumeLayout(false);
			this.GenPage.ResumeLayout(false);
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox3.ResumeLayout(false);
			this.ultraGroupBox4.ResumeLayout(false);
			this.ViewPage.ResumeLayout(false);
			this.ultraGroupBox8.ResumeLayout(false);
			this.ultraGroupBox9.ResumeLayout(false);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraGroupBox5.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraGroupBox7.ResumeLayout(false);
			this.ultraGroupBox6.ResumeLayout(false);
			this.ultraGroupBox2.ResumeLayout(false);
			this.IIconPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
