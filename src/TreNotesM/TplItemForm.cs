/*
 * Edits one template node. The Load handler fills the pick lists and copies each TplItem field
 * into a control, and the OK handler copies them back into the same TplItem and closes with
 * DialogResult OK. AppData supplies the colours, the icons and the current file's categories, and
 * a non-empty category is registered with that file on OK. The other handlers keep the controls
 * consistent while editing: the done box and percent editor follow the status type and auto-status
 * setting, and the icon buttons step through the icon list with wrap-around.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FannSoft.FavIconControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace TreNotesM {

	/// <summary>
	/// New Template Node Editor
	/// </summary>
	internal partial class TplItemForm : System.Windows.Forms.Form
	{
		private GroupBox groupBox3;
		private UltraNumericEditor PercentBox;
		private Label label10;
		private CheckBox DoneBox;
		private CheckBox AutoBox;
		private ComboBox TypeBox;
		private Label label9;
		private ComboBox NameBox;
		private Label label1;
		private ComboBox LevelBox;
		private Label label2;
		private UltraButton CancelBtn;
		private UltraButton OKBtn;
		private GroupBox groupBox2;
		private ComboBox TimeTypeBox;
		private TextBox TaskTimeBox;
		private Label label8;
		private DateTimePicker TaskDateBox;
		private Label label7;
		private GroupBox groupBox1;
		private UltraButton IconDownBtn;
		private UltraButton IconUpBtn;
		private CheckBox ItalicBox;
		private CheckBox ShowIconBox;
		private Label label6;
		private Label label5;
		private ComboBox CateBox;
		private Label label4;
		private ComboBox PriorityBox;
		private Label label3;
		private UltraDropDownButton IconBox;
		private UltraPopupControlContainer UltraContainer;
		private FavIconList FavIconList;
		private UltraPopupControlContainer UltraColourContainer;
		private FavIconList ColourList;
		private UltraDropDownButton ColourCombo;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Template node being edited in place; OK writes into this same object.
		/// </summary>
		private TplItem Template = null;
		private CommonData AppData = null;

		#region Costructor and Destructor
		public TplItemForm(TplItem Tpl, CommonData AppDataIn)
		{
			Template = Tpl;
			AppData = AppDataIn;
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

		private void OKBtn_Click(global::System.Object sender, global::System.EventArgs e)
		{
			Template.Name = this.NameBox.Text;
			// The box lists 1 to 20 at positions 0 to 19, so position 4 stores priority 5.
			Template.Priority = (short)(this.PriorityBox.SelectedIndex + 1);
			Template.Category = this.CateBox.Text;
			// Only a non-empty category is registered with the current file.
			if (CateBox.Text.Length > 0)
				AppData.CurFile.AddCategory(Template.Category);
			Template.StatusType = (short)this.TypeBox.SelectedIndex;
			Template.AutoStatus = this.AutoBox.Checked;
			Template.Progress = Convert.ToInt16(PercentBox.Value);
            Template.Icon = FavIconList.Items[FavIconList.SelectedIndex].ExtraData;
            Template.Colour = ColourList.Items[ColourList.SelectedIndex].ExtraData;
			// An unchecked date box stores DateTime.MinValue, which the Load handler reads back as
			// no due date.
			if (this.TaskDateBox.Checked)
			{
				Template.DueDate = TaskDateBox.Value;
			}
			else
				Template.DueDate = DateTime.MinValue;
			Template.TaskTime = this.TaskTimeBox.Text;
			Template.TimeType = (short)TimeTypeBox.SelectedIndex;
			Template.Italic = ItalicBox.Checked;
			Template.ShowIcon = ShowIconBox.Checked;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void TplItemForm_Load(global::System.Object sender, global::System.EventArgs e)
		{
			// The 0 to 100 range is set before Template.Progress is assigned further down.
			this.PercentBox.MinValue = 0;
			this.PercentBox.MaxValue = 100;
			this.PercentBox.Value = 0;

			// Initialize all the boxes
			// Show the date &time format
			string szShortDate, szShortTime;
			szShortDate = System.DateTime.Now.ToShortDateString();
			// The name suggestions are the current date and time in several formats, plus the
			// existing name when there is one.
			this.NameBox.Items.Add(szShortDate);
			szShortTime = System.DateTime.Now.ToShortTimeString();
			this.NameBox.Items.Add(szShortTime);
			this.NameBox.Items.Add(System.DateTime.Now.ToLongDateString());
			this.NameBox.Items.Add(szShortDate + " " + szShortTime);

			// Show all priorities
			for(int i=1; i<=20; i++)
				this.PriorityBox.Items.Add(Convert.ToString(i));

			// Initialize Colour List
            ColourList.Items.AddRange(AppData.Colours.StandardColours);

			FavIconList.Items.AddRange(AppData.Icons.GetFavIcons());
            FavIconList.FavouriteEndIndex = AppData.AppConf.FavouriteIcons.Count;
	
			// Initialize Category
			IEnumerator Cates = AppData.CurFile.GetCategoryEnumerator();
			while (Cates.MoveNext())
			{
				CateBox.Items.Add(Cates.Current);
			}

			// Initialize the boxes
			NameBox.Text = Template.Name;
			if (Template.Name != null && Template.Name.Length > 0)
				this.NameBox.Items.Add(Template.Name);
			// Priority 1 selects position 0, the reverse of the +1 in the OK handler.
			this.PriorityBox.SelectedIndex = Template.Priority - 1;
			this.CateBox.Text = Template.Category;
			this.TypeBox.SelectedIndex = Template.StatusType;
			this.AutoBox.Checked = Template.AutoStatus;
			// Checking DoneBox raises DoneBox_CheckedChanged, which forces PercentBox to 100 or 0,
			// so the exact progress is assigned afterwards. A progress of 40 stays 40.
			DoneBox.Checked = (Template.Progress == 100);
			PercentBox.Value = Template.Progress;
			FavIconList.SelectedIndex = FavIconList.Items.FindIcon(Template.Icon);
			// IconBox.Tag keeps the last valid icon position, so FavIconList_IconSelected can
			// restore it when the selection is cleared.
			IconBox.Tag = FavIconList.SelectedIndex;
			ColourList.SelectedIndex = ColourList.Items.FindIcon(Template.Colour);
			// DateTime.MinValue means no due date and leaves the date box unchecked.
			TaskDateBox.Checked = Template.DueDate != DateTime.MinValue;
			if (TaskDateBox.Checked)
			{
				TaskDateBox.Value = Template.DueDate;
			}
			this.TaskTimeBox.Text = Template.TaskTime;
			TimeTypeBox.SelectedIndex = Template.TimeType;
			ItalicBox.Checked = Template.Italic;
			ShowIconBox.Checked = Template.ShowIcon ;
		}

		private void TypeBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The percentage is editable only for a status type other than CheckBox and only while
			// auto-status is off; AutoBox_CheckedChanged applies the same rule.
			PercentBox.Enabled = (TypeBox.SelectedIndex != (int)ItemStatusType.CheckBox && !AutoBox.Checked);
		}

		private void DoneBox_CheckedChanged(object sender, EventArgs e)
		{
			int iVal;
			// Done means 100 percent and not done means 0, whatever value was there before.
			if (DoneBox.Checked == true)
				iVal = 100;
			else
				iVal = 0;
			PercentBox.Value = iVal;
		}

		private void AutoBox_CheckedChanged(object sender, EventArgs e)
		{
			// With auto-status on, both the done box and the percent editor are disabled.
			DoneBox.Enabled = !AutoBox.Checked;
			PercentBox.Enabled = (!AutoBox.Checked && TypeBox.SelectedIndex != (int)ItemStatusType.CheckBox);
		}

		private void IconUpBtn_Click(object sender, EventArgs e)
		{
			int iIndex = FavIconList.SelectedIndex;
			// Stepping up from the first icon wraps to the last, so with 10 icons position 0 goes
			// to 9.
			if (iIndex == 0)
				iIndex = FavIconList.Items.Count - 1;
			else
				iIndex -= 1;
			FavIconList.SelectedIndex = iIndex;
		}

		private void IconDownBtn_Click(object sender, EventArgs e)
		{
			int iIndex = FavIconList.SelectedIndex;
			// Stepping down from the last icon wraps to the first, so position 9 of 10 goes to 0.
			if (iIndex == FavIconList.Items.Count - 1)
				iIndex = 0;
			else
				iIndex += 1;
			FavIconList.SelectedIndex = iIndex;
		}

		private void FavIconList_IconSelected(object sender, EventArgs e)
		{
			// A cleared selection (-1) restores the position saved in IconBox.Tag instead of
			// changing the button image.
			if (FavIconList.SelectedIndex != -1)
			{
				IconBox.Appearance.Image = AppData.Icons.GetSmallIcon(
					Convert.ToString(FavIconList.Items[FavIconList.SelectedIndex].ExtraData), false);
				IconBox.Tag = FavIconList.SelectedIndex;
			}
			else
				FavIconList.SelectedIndex = Convert.ToInt32(IconBox.Tag);
			UltraContainer.Close();
		}

        private void ColourList_IconSelected(object sender, EventArgs e)
        {
            ColourCombo.Appearance.Image = ColourList.Items[ColourList.SelectedIndex].IconImage;
            UltraColourContainer.Close();
        }

		private void UltraContainer_Opened(object sender, EventArgs e)
		{
			// Scrolls the popup so the current icon is visible when it opens.
			FavIconList.EnsureVisible(FavIconList.SelectedIndex);
		}

	}
}
