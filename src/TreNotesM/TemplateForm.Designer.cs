namespace TreNotesM
{
	partial class TemplateForm
	{
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.NameBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.NoteTypeBox = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.EditErr = new System.Windows.Forms.ErrorProvider();
			this.CancelBtn = new Infragistics.Win.Misc.UltraButton();
			this.OKBtn = new Infragistics.Win.Misc.UltraButton();
			this.NoteBtn = new Infragistics.Win.Misc.UltraButton();
			this.DetailBtn = new Infragistics.Win.Misc.UltraButton();
			this.FormTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// NameBox
			// 
			this.NameBox.Location = new System.Drawing.Point(60, 8);
			this.NameBox.Name = "NameBox";
			this.NameBox.Size = new System.Drawing.Size(196, 21);
			this.NameBox.TabIndex = 1;
			this.NameBox.Validating += new System.ComponentModel.CancelEventHandler(this.NameBox_Validating);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "&Name:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.NoteTypeBox);
			this.groupBox1.Location = new System.Drawing.Point(8, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(248, 100);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Note format";
			// 
			// NoteTypeBox
			// 
			this.NoteTypeBox.Items.Add(0, "Plain Text");
			this.NoteTypeBox.Items.Add(1, "Rich Ink");
			this.NoteTypeBox.Items.Add(2, "Rich Text");
			this.NoteTypeBox.Location = new System.Drawing.Point(12, 20);
			this.NoteTypeBox.Name = "NoteTypeBox";
			this.NoteTypeBox.Size = new System.Drawing.Size(224, 72);
			this.NoteTypeBox.TabIndex = 0;
			this.NoteTypeBox.ValueChanged += new System.EventHandler(this.NoteTypeBox_ValueChanged);
			// 
			// EditErr
			// 
			this.EditErr.ContainerControl = this;
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.HotTracking = true;
			this.CancelBtn.Location = new System.Drawing.Point(272, 36);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(100, 24);
			this.CancelBtn.TabIndex = 4;
			this.CancelBtn.Text = "Cancel";
			// 
			// OKBtn
			// 
			this.OKBtn.HotTracking = true;
			this.OKBtn.Location = new System.Drawing.Point(272, 8);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Size = new System.Drawing.Size(100, 24);
			this.OKBtn.TabIndex = 3;
			this.OKBtn.Text = "OK";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// NoteBtn
			// 
			this.NoteBtn.HotTracking = true;
			this.NoteBtn.Location = new System.Drawing.Point(272, 84);
			this.NoteBtn.Name = "NoteBtn";
			this.NoteBtn.Size = new System.Drawing.Size(100, 24);
			this.NoteBtn.TabIndex = 5;
			this.NoteBtn.Text = "&Note...";
			this.NoteBtn.Click += new System.EventHandler(this.NoteBtn_Click);
			// 
			// DetailBtn
			// 
			this.DetailBtn.HotTracking = true;
			this.DetailBtn.Location = new System.Drawing.Point(272, 112);
			this.DetailBtn.Name = "DetailBtn";
			this.DetailBtn.Size = new System.Drawing.Size(100, 24);
			this.DetailBtn.TabIndex = 6;
			this.DetailBtn.Text = "&Details...";
			this.DetailBtn.Click += new System.EventHandler(this.DetailBtn_Click);
			// 
			// TemplateForm
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(382, 150);
			this.Controls.Add(this.DetailBtn);
			this.Controls.Add(this.NoteBtn);
			this.Controls.Add(this.OKBtn);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.NameBox);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TemplateForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Item Template";
			this.Load += new System.EventHandler(this.TemplateForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
