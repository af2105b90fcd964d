namespace TreNotesM {

	partial class TplItemForm
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.NameBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.LevelBox = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.PriorityBox = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.CateBox = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.IconBox = new Infragistics.Win.Misc.UltraDropDownButton();
			this.IconUpBtn = new Infragistics.Win.Misc.UltraButton();
			this.IconDownBtn = new Infragistics.Win.Misc.UltraButton();
			this.label6 = new System.Windows.Forms.Label();
			this.ColourCombo = new Infragistics.Win.Misc.UltraDropDownButton();
			this.ShowIconBox = new System.Windows.Forms.CheckBox();
			this.ItalicBox = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.TaskDateBox = new System.Windows.Forms.DateTimePicker();
			this.label8 = new System.Windows.Forms.Label();
			this.TaskTimeBox = new System.Windows.Forms.TextBox();
			this.TimeTypeBox = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.TypeBox = new System.Windows.Forms.ComboBox();
			this.AutoBox = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.PercentBox = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.DoneBox = new System.Windows.Forms.CheckBox();
			this.OKBtn = new Infragistics.Win.Misc.UltraButton();
			this.CancelBtn = new Infragistics.Win.Misc.UltraButton();
			this.UltraContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
			this.FavIconList = new FannSoft.FavIconControl.FavIconList();
			this.UltraColourContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
			this.ColourList = new FannSoft.FavIconControl.FavIconList();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "&Name:";
			// 
			// NameBox
			// 
			this.NameBox.Location = new System.Drawing.Point(96, 8);
			this.NameBox.Name = "NameBox";
			this.NameBox.Size = new System.Drawing.Size(328, 21);
			this.NameBox.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "&Level:";
			// 
			// LevelBox
			// 
			this.LevelBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LevelBox.Items.AddRange(new object[] {
														  "Sibling",
														  "Child",
														  "Top level"});
			this.LevelBox.Location = new System.Drawing.Point(96, 36);
			this.LevelBox.Name = "LevelBox";
			this.LevelBox.Size = new System.Drawing.Size(120, 21);
			this.LevelBox.TabIndex = 3;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.PriorityBox);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.CateBox);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.IconBox);
			this.groupBox1.Controls.Add(this.IconUpBtn);
			this.groupBox1.Controls.Add(this.IconDownBtn);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.ColourCombo);
			this.groupBox1.Controls.Add(this.ShowIconBox);
			this.groupBox1.Controls.Add(this.ItalicBox);
			this.groupBox1.Location = new System.Drawing.Point(8, 64);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(416, 108);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Attributes";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(76, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "&Priority:";
			// 
			// PriorityBox
			// 
			this.PriorityBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PriorityBox.Location = new System.Drawing.Point(88, 20);
			this.PriorityBox.Name = "PriorityBox";
			this.PriorityBox.Size = new System.Drawing.Size(64, 21);
			this.PriorityBox.TabIndex = 1;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(192, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(60, 16);
			this.label4.TabIndex = 2;
			this.label4.Text = "&Category:";
			// 
			// CateBox
			// 
			this.CateBox.Location = new System.Drawing.Point(256, 20);
			this.CateBox.Name = "CateBox";
			this.CateBox.Size = new System.Drawing.Size(148, 21);
			this.CateBox.TabIndex = 3;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 52);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(76, 16);
			this.label5.TabIndex = 4;
			this.label5.Text = "&Icon:";
			// 
			// IconBox
			// 
			this.IconBox.Location = new System.Drawing.Point(88, 48);
			this.IconBox.Name = "IconBox";
			this.IconBox.PopupItem = this.UltraContainer;
			this.IconBox.Size = new System.Drawing.Size(44, 24);
			this.IconBox.TabIndex = 5;
			// 
			// IconUpBtn
			// 
			this.IconUpBtn.HotTracking = true;
			this.IconUpBtn.Location = new System.Drawing.Point(136, 48);
			this.IconUpBtn.Name = "IconUpBtn";
			this.IconUpBtn.Size = new System.Drawing.Size(20, 24);
			this.IconUpBtn.TabIndex = 6;
			this.IconUpBtn.Text = "<";
			this.IconUpBtn.Click += new System.EventHandler(this.IconUpBtn_Click);
			// 
			// IconDownBtn
			// 
			this.IconDownBtn.HotTracking = true;
			this.IconDownBtn.Location = new System.Drawing.Point(156, 48);
			this.IconDownBtn.Name = "IconDownBtn";
			this.IconDownBtn.Size = new System.Drawing.Size(20, 24);
			this.IconDownBtn.TabIndex = 7;
			this.IconDownBtn.Text = ">";
			this.IconDownBtn.Click += new System.EventHandler(this.IconDownBtn_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(192, 52);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 16);
			this.label6.TabIndex = 8;
			this.label6.Text = "C&olour:";
			// 
			// ColourCombo
			// 
			this.ColourCombo.Location = new System.Drawing.Point(256, 48);
			this.ColourCombo.Name = "ColourCombo";
			this.ColourCombo.PopupItem = this.UltraColourContainer;
			this.ColourCombo.Size = new System.Drawing.Size(44, 24);
			this.ColourCombo.TabIndex = 9;
			// 
			// ShowIconBox
			// 
			this.ShowIconBox.Location = new System.Drawing.Point(88, 80);
			this.ShowIconBox.Name = "ShowIconBox";
			this.ShowIconBox.Size = new System.Drawing.Size(140, 20);
			this.ShowIconBox.TabIndex = 10;
			this.ShowIconBox.Text = "&Show icon";
			// 
			// ItalicBox
			// 
			this.ItalicBox.Location = new System.Drawing.Point(256, 80);
			this.ItalicBox.Name = "ItalicBox";
			this.ItalicBox.Size = new System.Drawing.Size(148, 20);
			this.ItalicBox.TabIndex = 11;
			this.ItalicBox.Text = "It&alic";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.TaskDateBox);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.TaskTimeBox);
			this.groupBox2.Controls.Add(this.TimeTypeBox);
			this.groupBox2.Location = new System.Drawing.Point(8, 180);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(416, 80);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Task";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 24);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(76, 16);
			this.label7.TabIndex = 0;
			this.label7.Text = "&Due date:";
			// 
			// TaskDateBox
			// 
			this.TaskDateBox.Location = new System.Drawing.Point(88, 20);
			this.TaskDateBox.Name = "TaskDateBox";
			this.TaskDateBox.ShowCheckBox = true;
			this.TaskDateBox.Size = new System.Drawing.Size(220, 21);
			this.TaskDateBox.TabIndex = 1;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 52);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(76, 16);
			this.label8.TabIndex = 2;
			this.label8.Text = "&Time taken:";
			// 
			// TaskTimeBox
			// 
			this.TaskTimeBox.Location = new System.Drawing.Point(88, 48);
			this.TaskTimeBox.Name = "TaskTimeBox";
			this.TaskTimeBox.Size = new System.Drawing.Size(64, 21);
			this.TaskTimeBox.TabIndex = 3;
			// 
			// TimeTypeBox
			// 
			this.TimeTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TimeTypeBox.Items.AddRange(new object[] {
															 "Minutes",
															 "Hours",
															 "Days",
															 "Weeks"});
			this.TimeTypeBox.Location = new System.Drawing.Point(160, 48);
			this.TimeTypeBox.Name = "TimeTypeBox";
			this.TimeTypeBox.Size = new System.Drawing.Size(100, 21);
			this.TimeTypeBox.TabIndex = 4;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.TypeBox);
			this.groupBox3.Controls.Add(this.AutoBox);
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Controls.Add(this.PercentBox);
			this.groupBox3.Controls.Add(this.DoneBox);
			this.groupBox3.Location = new System.Drawing.Point(8, 268);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(416, 80);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Status";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 24);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(76, 16);
			this.label9.TabIndex = 0;
			this.label9.Text = "Stat&us:";
			// 
			// TypeBox
			// 
			this.TypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TypeBox.Items.AddRange(new object[] {
														 "None",
														 "Check box",
														 "Progress bar"});
			this.TypeBox.Location = new System.Drawing.Point(88, 20);
			this.TypeBox.Name = "TypeBox";
			this.TypeBox.Size = new System.Drawing.Size(120, 21);
			this.TypeBox.TabIndex = 1;
			this.TypeBox.SelectedIndexChanged += new System.EventHandler(this.TypeBox_SelectedIndexChanged);
			// 
			// AutoBox
			// 
			this.AutoBox.Location = new System.Drawing.Point(256, 20);
			this.AutoBox.Name = "AutoBox";
			this.AutoBox.Size = new System.Drawing.Size(148, 20);
			this.AutoBox.TabIndex = 2;
			this.AutoBox.Text = "Auto&matic progress";
			this.AutoBox.CheckedChanged += new System.EventHandler(this.AutoBox_CheckedChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 52);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(76, 16);
			this.label10.TabIndex = 3;
			this.label10.Text = "P&rogress (%):";
			// 
			// PercentBox
			// 
			this.PercentBox.Location = new System.Drawing.Point(88, 48);
			this.PercentBox.Name = "PercentBox";
			this.PercentBox.Size = new System.Drawing.Size(64, 21);
			this.PercentBox.TabIndex = 4;
			// 
			// DoneBox
			// 
			this.DoneBox.Location = new System.Drawing.Point(256, 48);
			this.DoneBox.Name = "DoneBox";
			this.DoneBox.Size = new System.Drawing.Size(148, 20);
			this.DoneBox.TabIndex = 5;
			this.DoneBox.Text = "Don&e";
			this.DoneBox.CheckedChanged += new System.EventHandler(this.DoneBox_CheckedChanged);
			// 
			// OKBtn
			// 
			this.OKBtn.HotTracking = true;
			this.OKBtn.Location = new System.Drawing.Point(216, 356);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Size = new System.Drawing.Size(100, 24);
			this.OKBtn.TabIndex = 7;
			this.OKBtn.Text = "OK";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.HotTracking = true;
			this.CancelBtn.Location = new System.Drawing.Point(324, 356);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(100, 24);
			this.CancelBtn.TabIndex = 8;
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
			// TplItemForm
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(432, 388);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.NameBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.LevelBox);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.OKBtn);
			this.Controls.Add(this.CancelBtn);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TplItemForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Template Details";
			this.Load += new System.EventHandler(this.TplItemForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
