namespace TreNotesM
{
	partial class ApplyAttrForm
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.AttrPriority = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.PriorityCombo = new System.Windows.Forms.ComboBox();
			this.AttrCategory = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.CategoryCombo = new System.Windows.Forms.ComboBox();
			this.AttrIcon = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.IconBox = new Infragistics.Win.Misc.UltraDropDownButton();
			this.IconUpBtn = new Infragistics.Win.Misc.UltraButton();
			this.IconDownBtn = new Infragistics.Win.Misc.UltraButton();
			this.AttrColour = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ColourCombo = new Infragistics.Win.Misc.UltraDropDownButton();
			this.AttrProgress = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ProgressBar = new System.Windows.Forms.TrackBar();
			this.ProgressDisp = new System.Windows.Forms.Label();
			this.AttrStatus = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.StatusCombo = new System.Windows.Forms.ComboBox();
			this.AttrShowIcon = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ShowOptions = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.AttrItalic = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ItalicOptions = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.AttrAuto = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.AutoOptions = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.OptRecursive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.OKBtn = new Infragistics.Win.Misc.UltraButton();
			this.CancelBtn = new Infragistics.Win.Misc.UltraButton();
			this.UltraContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
			this.FavIconList = new FannSoft.FavIconControl.FavIconList();
			this.UltraColourContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
			this.ColourList = new FannSoft.FavIconControl.FavIconList();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ProgressBar)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.AttrPriority);
			this.groupBox1.Controls.Add(this.PriorityCombo);
			this.groupBox1.Controls.Add(this.AttrCategory);
			this.groupBox1.Controls.Add(this.CategoryCombo);
			this.groupBox1.Controls.Add(this.AttrIcon);
			this.groupBox1.Controls.Add(this.IconBox);
			this.groupBox1.Controls.Add(this.IconUpBtn);
			this.groupBox1.Controls.Add(this.IconDownBtn);
			this.groupBox1.Controls.Add(this.AttrColour);
			this.groupBox1.Controls.Add(this.ColourCombo);
			this.groupBox1.Controls.Add(this.AttrProgress);
			this.groupBox1.Controls.Add(this.ProgressBar);
			this.groupBox1.Controls.Add(this.ProgressDisp);
			this.groupBox1.Controls.Add(this.AttrStatus);
			this.groupBox1.Controls.Add(this.StatusCombo);
			this.groupBox1.Controls.Add(this.AttrShowIcon);
			this.groupBox1.Controls.Add(this.ShowOptions);
			this.groupBox1.Controls.Add(this.AttrItalic);
			this.groupBox1.Controls.Add(this.ItalicOptions);
			this.groupBox1.Controls.Add(this.AttrAuto);
			this.groupBox1.Controls.Add(this.AutoOptions);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(424, 304);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Attributes to apply";
			// 
			// AttrPriority
			// 
			this.AttrPriority.Location = new System.Drawing.Point(12, 22);
			this.AttrPriority.Name = "AttrPriority";
			this.AttrPriority.Size = new System.Drawing.Size(100, 20);
			this.AttrPriority.TabIndex = 0;
			this.AttrPriority.Text = "&Priority";
			// 
			// PriorityCombo
			// 
			this.PriorityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PriorityCombo.Location = new System.Drawing.Point(120, 20);
			this.PriorityCombo.Name = "PriorityCombo";
			this.PriorityCombo.Size = new System.Drawing.Size(64, 21);
			this.PriorityCombo.TabIndex = 1;
			this.PriorityCombo.SelectedIndexChanged += new System.EventHandler(this.PriorityCombo_SelectedIndexChanged);
			// 
			// AttrCategory
			// 
			this.AttrCategory.Location = new System.Drawing.Point(12, 50);
			this.AttrCategory.Name = "AttrCategory";
			this.AttrCategory.Size = new System.Drawing.Size(100, 20);
			this.AttrCategory.TabIndex = 2;
			this.AttrCategory.Text = "&Category";
			// 
			// CategoryCombo
			// 
			this.CategoryCombo.Location = new System.Drawing.Point(120, 48);
			this.CategoryCombo.Name = "CategoryCombo";
			this.CategoryCombo.Size = new System.Drawing.Size(200, 21);
			this.CategoryCombo.TabIndex = 3;
			this.CategoryCombo.TextChanged += new System.EventHandler(this.CategoryCombo_TextChanged);
			// 
			// AttrIcon
			// 
			this.AttrIcon.Location = new System.Drawing.Point(12, 80);
			this.AttrIcon.Name = "AttrIcon";
			this.AttrIcon.Size = new System.Drawing.Size(100, 20);
			this.AttrIcon.TabIndex = 4;
			this.AttrIcon.Text = "&Icon";
			// 
			// IconBox
			// 
			this.IconBox.Location = new System.Drawing.Point(120, 76);
			this.IconBox.Name = "IconBox";
			this.IconBox.PopupItem = this.UltraContainer;
			this.IconBox.Size = new System.Drawing.Size(44, 24);
			this.IconBox.TabIndex = 5;
			// 
			// IconUpBtn
			// 
			this.IconUpBtn.HotTracking = true;
			this.IconUpBtn.Location = new System.Drawing.Point(168, 76);
			this.IconUpBtn.Name = "IconUpBtn";
			this.IconUpBtn.Size = new System.Drawing.Size(20, 24);
			this.IconUpBtn.TabIndex = 6;
			this.IconUpBtn.Text = "<";
			this.IconUpBtn.Click += new System.EventHandler(this.IconUpBtn_Click);
			// 
			// IconDownBtn
			// 
			this.IconDownBtn.HotTracking = true;
			this.IconDownBtn.Location = new System.Drawing.Point(188, 76);
			this.IconDownBtn.Name = "IconDownBtn";
			this.IconDownBtn.Size = new System.Drawing.Size(20, 24);
			this.IconDownBtn.TabIndex = 7;
			this.IconDownBtn.Text = ">";
			this.IconDownBtn.Click += new System.EventHandler(this.IconDownBtn_Click);
			// 
			// AttrColour
			// 
			this.AttrColour.Location = new System.Drawing.Point(12, 110);
			this.AttrColour.Name = "AttrColour";
			this.AttrColour.Size = new System.Drawing.Size(100, 20);
			this.AttrColour.TabIndex = 8;
			this.AttrColour.Text = "C&olour";
			// 
			// ColourCombo
			// 
			this.ColourCombo.Location = new System.Drawing.Point(120, 106);
			this.ColourCombo.Name = "ColourCombo";
			this.ColourCombo.PopupItem = this.UltraColourContainer;
			this.ColourCombo.Size = new System.Drawing.Size(44, 24);
			this.ColourCombo.TabIndex = 9;
			// 
			// AttrProgress
			// 
			this.AttrProgress.Location = new System.Drawing.Point(12, 142);
			this.AttrProgress.Name = "AttrProgress";
			this.AttrProgress.Size = new System.Drawing.Size(100, 20);
			this.AttrProgress.TabIndex = 10;
			this.AttrProgress.Text = "P&rogress";
			// 
			// ProgressBar
			// 
			this.ProgressBar.Location = new System.Drawing.Point(114, 136);
			this.ProgressBar.Maximum = 100;
			this.ProgressBar.Name = "ProgressBar";
			this.ProgressBar.Size = new System.Drawing.Size(240, 45);
			this.ProgressBar.TabIndex = 11;
			this.ProgressBar.TickFrequency = 10;
			this.ProgressBar.Scroll += new System.EventHandler(this.ProgressBar_Scroll);
			// 
			// ProgressDisp
			// 
			this.ProgressDisp.Location = new System.Drawing.Point(360, 142);
			this.ProgressDisp.Name = "ProgressDisp";
			this.ProgressDisp.Size = new System.Drawing.Size(48, 16);
			this.ProgressDisp.TabIndex = 12;
			this.ProgressDisp.Text = "0%";
			// 
			// AttrStatus
			// 
			this.AttrStatus.Location = new System.Drawing.Point(12, 188);
			this.AttrStatus.Name = "AttrStatus";
			this.AttrStatus.Size = new System.Drawing.Size(100, 20);
			this.AttrStatus.TabIndex = 13;
			this.AttrStatus.Text = "&Status";
			// 
			// StatusCombo
			// 
			this.StatusCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.StatusCombo.Items.AddRange(new object[] {
															 "None",
															 "Check box",
															 "Progress bar"});
			this.StatusCombo.Location = new System.Drawing.Point(120, 186);
			this.StatusCombo.Name = "StatusCombo";
			this.StatusCombo.Size = new System.Drawing.Size(120, 21);
			this.StatusCombo.TabIndex = 14;
			this.StatusCombo.SelectedIndexChanged += new System.EventHandler(this.StatusCombo_SelectedIndexChanged);
			// 
			// AttrShowIcon
			// 
			this.AttrShowIcon.Location = new System.Drawing.Point(12, 218);
			this.AttrShowIcon.Name = "AttrShowIcon";
			this.AttrShowIcon.Size = new System.Drawing.Size(100, 20);
			this.AttrShowIcon.TabIndex = 15;
			this.AttrShowIcon.Text = "Show ico&n";
			// 
			// ShowOptions
			// 
			this.ShowOptions.Items.Add(0, "Show");
			this.ShowOptions.Items.Add(1, "Hide");
			this.ShowOptions.Location = new System.Drawing.Point(120, 216);
			this.ShowOptions.Name = "ShowOptions";
			this.ShowOptions.Size = new System.Drawing.Size(240, 20);
			this.ShowOptions.TabIndex = 16;
			this.ShowOptions.ValueChanged += new System.EventHandler(this.ShowOptions_ValueChanged);
			// 
			// AttrItalic
			// 
			this.AttrItalic.Location = new System.Drawing.Point(12, 246);
			this.AttrItalic.Name = "AttrItalic";
			this.AttrItalic.Size = new System.Drawing.Size(100, 20);
			this.AttrItalic.TabIndex = 17;
			this.AttrItalic.Text = "I&talic";
			// 
			// ItalicOptions
			// 
			this.ItalicOptions.Items.Add(0, "No");
			this.ItalicOptions.Items.Add(1, "Yes");
			this.ItalicOptions.Location = new System.Drawing.Point(120, 244);
			this.ItalicOptions.Name = "ItalicOptions";
			this.ItalicOptions.Size = new System.Drawing.Size(240, 20);
			this.ItalicOptions.TabIndex = 18;
			this.ItalicOptions.ValueChanged += new System.EventHandler(this.ItalicOptions_ValueChanged);
			// 
			// AttrAuto
			// 
			this.AttrAuto.Location = new System.Drawing.Point(12, 274);
			this.AttrAuto.Name = "AttrAuto";
			this.AttrAuto.Size = new System.Drawing.Size(100, 20);
			this.AttrAuto.TabIndex = 19;
			this.AttrAuto.Text = "&Auto status";
			// 
			// AutoOptions
			// 
			this.AutoOptions.Items.Add(0, "Manual");
			this.AutoOptions.Items.Add(1, "Automatic");
			this.AutoOptions.Location = new System.Drawing.Point(120, 272);
			this.AutoOptions.Name = "AutoOptions";
			this.AutoOptions.Size = new System.Drawing.Size(240, 20);
			this.AutoOptions.TabIndex = 20;
			this.AutoOptions.ValueChanged += new System.EventHandler(this.AutoOptions_ValueChanged);
			// 
			// OptRecursive
			// 
			this.OptRecursive.Checked = true;
			this.OptRecursive.Location = new System.Drawing.Point(20, 320);
			this.OptRecursive.Name = "OptRecursive";
			this.OptRecursive.Size = new System.Drawing.Size(250, 20);
			this.OptRecursive.TabIndex = 1;
			this.OptRecursive.Text = "Apply to the whole &branch";
			// 
			// OKBtn
			// 
			this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKBtn.HotTracking = true;
			this.OKBtn.Location = new System.Drawing.Point(224, 348);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Size = new System.Drawing.Size(100, 24);
			this.OKBtn.TabIndex = 2;
			this.OKBtn.Text = "OK";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.HotTracking = true;
			this.CancelBtn.Location = new System.Drawing.Point(332, 348);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(100, 24);
			this.CancelBtn.TabIndex = 3;
			this.CancelBtn.Text = "Cancel";
			// 
			// UltraContainer
			// 
			this.UltraContainer.PopupControl = this.FavIconList;
			this.UltraContainer.Opened += new System.EventHandler(this.UltraContainer_Opened);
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
			// ApplyAttrForm
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(440, 380);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.OptRecursive);
			this.Controls.Add(this.OKBtn);
			this.Controls.Add(this.CancelBtn);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ApplyAttrForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Apply Attributes";
			this.Load += new System.EventHandler(this.ApplyAttrForm_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ProgressBar)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
