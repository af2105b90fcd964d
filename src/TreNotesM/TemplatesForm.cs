/*
 * Manages the shared list of item templates. It shows the TplItem objects of an ItemTemplates
 * collection in a list view, filtered by note format, and lets the user add, edit or delete them
 * through TemplateForm. Changes go straight into Templates.Templates, and each list view item
 * carries its TplItem in Tag, so the list and the collection are updated side by side. Edit and
 * Delete are enabled only while a list item is selected.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace TreNotesM
{
	internal class TemplatesForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView TplList;
		private System.Windows.Forms.ImageList TplIm;
		private Infragistics.Win.Misc.UltraButton CloseBtn;
		private Infragistics.Win.Misc.UltraButton AddBtn;
		private Infragistics.Win.Misc.UltraButton EditBtn;
		private Infragistics.Win.Misc.UltraButton DelBtn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox FilterBox;
		private System.ComponentModel.IContainer components;

		CommonData	AppData;
		ItemTemplates	Templates;

		public TemplatesForm(ItemTemplates Tpls, CommonData AppDataIn)
		{
			AppData = AppDataIn;
			Templates = Tpls;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TemplatesForm));
			this.TplList = new System.Windows.Forms.ListView();
			this.TplIm = new System.Windows.Forms.ImageList(this.components);
			this.CloseBtn = new Infragistics.Win.Misc.UltraButton();
			this.AddBtn = new Infragistics.Win.Misc.UltraButton();
			this.EditBtn = new Infragistics.Win.Misc.UltraButton();
			this.DelBtn = new Infragistics.Win.Misc.UltraButton();
			this.label1 = new System.Windows.Forms.Label();
			this.FilterBox = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// TplList
			// 
			this.TplList.HideSelection = false;
			this.TplList.LargeImageList = this.TplIm;
			this.TplList.Location = new System.Drawing.Point(8, 12);
			this.TplList.MultiSelect = false;
			this.TplList.Name = "TplList";
			this.TplList.Size = new System.Drawing.Size(396, 340);
			this.TplList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.TplList.TabIndex = 0;
			this.TplList.SelectedIndexChanged += new System.EventHandler(this.TplList_SelectedIndexChanged);
			// 
			// TplIm
			// 
			this.TplIm.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.TplIm.ImageSize = new System.Drawing.Size(32, 32);
			this.TplIm.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TplIm.ImageStream")));
			this.TplIm.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// CloseBtn
			// 
			this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseBtn.HotTracking = true;
			this.CloseBtn.Location = new System.Drawing.Point(412, 12);
			this.CloseBtn.Name = "CloseBtn";
			this.CloseBtn.Size = new System.Drawing.Size(100, 24);
			this.CloseBtn.TabIndex = 5;
			this.CloseBtn.Text = "Close";
			// 
			// AddBtn
			// 
			this.AddBtn.HotTracking = true;
			this.AddBtn.Location = new System.Drawing.Point(412, 52);
			this.AddBtn.Name = "AddBtn";
			this.AddBtn.Size = new System.Drawing.Size(100, 24);
			this.AddBtn.TabIndex = 6;
			this.AddBtn.Text = "&Add...";
			this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
			// 
			// EditBtn
			// 
			this.EditBtn.HotTracking = true;
			this.EditBtn.Location = new System.Drawing.Point(412, 80);
			this.EditBtn.Name = "EditBtn";
			this.EditBtn.Size = new System.Drawing.Size(100, 24);
			this.EditBtn.TabIndex = 7;
			this.EditBtn.Text = "&Modify...";
			this.EditBtn.Click += new System.EventHandler(this.EditBtn_Click);
			// 
			// DelBtn
			// 
			this.DelBtn.HotTracking = true;
			this.DelBtn.Location = new System.Drawing.Point(412, 108);
			this.DelBtn.Name = "DelBtn";
			this.DelBtn.Size = new System.Drawing.Size(100, 24);
			this.DelBtn.TabIndex = 8;
			this.DelBtn.Text = "&Delete";
			this.DelBtn.Click += new System.EventHandler(this.DelBtn_Click);
			// 
			// label1
			// 
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Location = new System.Drawing.Point(412, 160);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 9;
			this.label1.Text = "Dis&play:";
			// 
			// FilterBox
			// 
			this.FilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FilterBox.DropDownWidth = 100;
			this.FilterBox.Items.AddRange(new object[] {
														   "All",
														   "Plain Text Only",
														   "Rich Ink Only",
														   "Rich Text Only",
														   ""});
			this.FilterBox.Location = new System.Drawing.Point(412, 180);
			this.FilterBox.Name = "FilterBox";
			this.FilterBox.Size = new System.Drawing.Size(100, 21);
			this.FilterBox.TabIndex = 10;
			this.FilterBox.SelectionChangeCommitted += new System.EventHandler(this.FilterBox_SelectionChangeCommitted);
			// 
			// TemplatesForm
			// 
			this.AcceptButton = this.CloseBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.CloseBtn;
			this.ClientSize = new System.Drawing.Size(522, 362);
			this.Controls.Add(this.FilterBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.DelBtn);
			this.Controls.Add(this.EditBtn);
			this.Controls.Add(this.AddBtn);
			this.Controls.Add(this.CloseBtn);
			this.Controls.Add(this.TplList);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TemplatesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Item Templates...";
			this.Load += new System.EventHandler(this.TemplatesForm_Load);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Rebuilds the list from the collection. iFilterType uses the FilterBox numbering: 0 shows
		/// every template, and any other value k shows only NoteType k - 1, so 2 keeps NoteType 1.
		/// NoteType also serves as the image index into TplIm.
		/// </summary>
		private void LoadTemplates(int iFilterType)
		{
			Cursor.Current = Cursors.WaitCursor;
			// The finally block restores the cursor even if loading throws.
			try 
			{
				System.Windows.Forms.ListViewItem Item;
				TplList.Items.Clear(); 
				foreach (TplItem tpl in Templates.Templates)
				{
					// filter
					if (iFilterType != 0)
					{
						if (iFilterType - 1 != tpl.NoteType)
							continue;
					}
					Item = TplList.Items.Add(tpl.TemplateName, tpl.NoteType);
					Item.Tag = tpl;
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void AddBtn_Click(object sender, System.EventArgs e)
		{
			TplItem Tpl;
			ListViewItem Item;
			TemplateForm frm = new TemplateForm(null, AppData);
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				// Add this template
				Tpl = frm.Template;
				// The template joins the collection even when the current filter hides it from the
				// list.
				Templates.Templates.Add(Tpl);
				// refresh
				if (FilterBox.SelectedIndex == 0 ||
					Tpl.NoteType == FilterBox.SelectedIndex - 1)
				{
					Item = TplList.Items.Add(Tpl.TemplateName, Tpl.NoteType);
					Item.Tag = Tpl;
					Item.Selected = true;
				}
			}
		}

		private void TemplatesForm_Load(object sender, System.EventArgs e)
		{
			// Starts with the filter matching the open file's note format, shifted by one past the
			// All entry.
			FilterBox.SelectedIndex = (int)AppData.CurFile.NoteType + 1;
			LoadTemplates(FilterBox.SelectedIndex);
			if (TplList.Items.Count > 0)
			{
				TplList.Items[0].Selected = true;
			}
			else
			{
				EditBtn.Enabled = false;
				DelBtn.Enabled = false;
			}
		}

		private void EditBtn_Click(object sender, System.EventArgs e)
		{
			TplItem Tpl;
			// Relies on a selection existing, since the button is enabled only while an item is
			// selected.
			ListViewItem Item = TplList.SelectedItems[0];
			Tpl = (TplItem) Item.Tag;

			TemplateForm frm = new TemplateForm(Tpl, AppData);
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				// TemplateForm edits Tpl in place, so only the item's caption and icon need
				// refreshing.
				Item.Text = Tpl.TemplateName;
				Item.ImageIndex = Tpl.NoteType;
			}
		
		}

		private void DelBtn_Click(object sender, System.EventArgs e)
		{
			System.Text.StringBuilder msg = new System.Text.StringBuilder();
			AppRes res = new AppRes();
			msg.AppendFormat(res.GetString("AskDelTpl"), TplList.SelectedItems[0].Text);
			// The second button, No, is the default, so pressing Enter does not delete.
			if (MessageBox.Show(msg.ToString(),
				System.Windows.Forms.Application.SafeTopLevelCaptionFormat,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2) != DialogResult.No)
			{
				// Remove this template
				ListViewItem Item;
				TplItem Tpl;
				Item = TplList.SelectedItems[0];
				Tpl = (TplItem) Item.Tag;
				TplList.Items.Remove(Item);
				Templates.Templates.Remove(Tpl);
				EditBtn.Enabled = false;
				DelBtn.Enabled = false;
			}

		}

		private void TplList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			bool bEnable = TplList.SelectedItems.Count > 0;
			EditBtn.Enabled = bEnable;
			DelBtn.Enabled = bEnable;
		}

		private void FilterBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			LoadTemplates(FilterBox.SelectedIndex);
			// The rebuilt list has nothing selected, so this disables Edit and Delete.
			TplList_SelectedIndexChanged(TplList, EventArgs.Empty);
		}
	}
}
