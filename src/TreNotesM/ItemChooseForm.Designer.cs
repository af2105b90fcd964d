namespace TreNotesM
{
	partial class ItemChooseForm
	{
		private System.Windows.Forms.Label AddrLabel;
		private System.Windows.Forms.TextBox LinkBox;
		private Infragistics.Win.UltraWinTree.UltraTree ItemTree;
		private Infragistics.Win.Misc.UltraButton OKBtn;
		private Infragistics.Win.Misc.UltraButton CancelBtn;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.AddrLabel = new System.Windows.Forms.Label();
			this.LinkBox = new System.Windows.Forms.TextBox();
			this.ItemTree = new Infragistics.Win.UltraWinTree.UltraTree();
			this.OKBtn = new Infragistics.Win.Misc.UltraButton();
			this.CancelBtn = new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			// 
			// AddrLabel
			// 
			this.AddrLabel.Location = new System.Drawing.Point(8, 8);
			this.AddrLabel.Name = "AddrLabel";
			this.AddrLabel.Size = new System.Drawing.Size(320, 16);
			this.AddrLabel.TabIndex = 0;
			this.AddrLabel.Text = "&File or web address:";
			// 
			// LinkBox
			// 
			this.LinkBox.Location = new System.Drawing.Point(8, 26);
			this.LinkBox.Name = "LinkBox";
			this.LinkBox.Size = new System.Drawing.Size(320, 21);
			this.LinkBox.TabIndex = 1;
			// 
			// ItemTree
			// 
			this.ItemTree.Location = new System.Drawing.Point(8, 56);
			this.ItemTree.Name = "ItemTree";
			this.ItemTree.Size = new System.Drawing.Size(320, 300);
			this.ItemTree.TabIndex = 2;
			// 
			// OKBtn
			// 
			this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKBtn.HotTracking = true;
			this.OKBtn.Location = new System.Drawing.Point(340, 8);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Size = new System.Drawing.Size(92, 24);
			this.OKBtn.TabIndex = 3;
			this.OKBtn.Text = "OK";
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.HotTracking = true;
			this.CancelBtn.Location = new System.Drawing.Point(340, 36);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(92, 24);
			this.CancelBtn.TabIndex = 4;
			this.CancelBtn.Text = "Cancel";
			// 
			// ItemChooseForm
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(440, 364);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.OKBtn);
			this.Controls.Add(this.ItemTree);
			this.Controls.Add(this.LinkBox);
			this.Controls.Add(this.AddrLabel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ItemChooseForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Link";
			this.Load += new System.EventHandler(this.ItemChooseForm_Load);
			this.ResumeLayout(false);
		}
	}
}
