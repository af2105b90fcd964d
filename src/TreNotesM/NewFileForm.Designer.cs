namespace TreNotesM
{
	partial class NewFileForm
	{
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.PlainText = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.RichInk = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.RichText = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.OKBtn = new Infragistics.Win.Misc.UltraButton();
			this.CancelBtn = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.label3);
			this.ultraGroupBox1.Controls.Add(this.RichText);
			this.ultraGroupBox1.Controls.Add(this.label2);
			this.ultraGroupBox1.Controls.Add(this.RichInk);
			this.ultraGroupBox1.Controls.Add(this.label1);
			this.ultraGroupBox1.Controls.Add(this.PlainText);
			this.ultraGroupBox1.Location = new System.Drawing.Point(8, 8);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(444, 112);
			this.ultraGroupBox1.TabIndex = 0;
			this.ultraGroupBox1.TabStop = false;
			this.ultraGroupBox1.Text = "Note format";
			// 
			// PlainText
			// 
			this.PlainText.Location = new System.Drawing.Point(12, 20);
			this.PlainText.Name = "PlainText";
			this.PlainText.Size = new System.Drawing.Size(96, 24);
			this.PlainText.TabIndex = 0;
			this.PlainText.Text = "&Plain Text";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(112, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(324, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Notes are plain text.";
			// 
			// RichInk
			// 
			this.RichInk.Location = new System.Drawing.Point(12, 48);
			this.RichInk.Name = "RichInk";
			this.RichInk.Size = new System.Drawing.Size(96, 24);
			this.RichInk.TabIndex = 2;
			this.RichInk.Text = "Rich &Ink";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(112, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(324, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Notes are handwriting and drawings (needs the ink control).";
			// 
			// RichText
			// 
			this.RichText.Location = new System.Drawing.Point(12, 76);
			this.RichText.Name = "RichText";
			this.RichText.Size = new System.Drawing.Size(96, 24);
			this.RichText.TabIndex = 4;
			this.RichText.Text = "&Rich Text";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(112, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(324, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "Notes are formatted text.";
			// 
			// OKBtn
			// 
			this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKBtn.HotTracking = true;
			this.OKBtn.Location = new System.Drawing.Point(244, 132);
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
			this.CancelBtn.Location = new System.Drawing.Point(352, 132);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(100, 24);
			this.CancelBtn.TabIndex = 2;
			this.CancelBtn.Text = "Cancel";
			// 
			// NewFileForm
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(460, 166);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.OKBtn);
			this.Controls.Add(this.ultraGroupBox1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewFileForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Notes File";
			this.ultraGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
