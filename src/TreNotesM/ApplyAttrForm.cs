using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using FannSoft.FavIconControl;

namespace TreNotesM
{
	/// <summary>
	/// Summary description for ApplyAttrForm.
	/// </summary>
	internal partial class ApplyAttrForm : System.Windows.Forms.Form
	{
		private UltraButton OKBtn;
		private UltraButton CancelBtn;
    private UltraCheckEditor AttrPriority;
    private System.Windows.Forms.ComboBox PriorityCombo;
    private System.Windows.Forms.ComboBox CategoryCombo;
    private UltraCheckEditor AttrCategory;
    private UltraCheckEditor AttrIcon;
    private UltraCheckEditor AttrColour;
    private UltraCheckEditor AttrProgress;
    private System.Windows.Forms.TrackBar ProgressBar;
    private System.Windows.Forms.Label ProgressDisp;
    private System.Windows.Forms.ComboBox StatusCombo;
    private UltraCheckEditor AttrStatus;
    private UltraCheckEditor AttrShowIcon;
    private Infragistics.Win.UltraWinEditors.UltraOptionSet ShowOptions;
    private Infragistics.Win.UltraWinEditors.UltraOptionSet ItalicOptions;
    private UltraCheckEditor AttrItalic;
    private System.Windows.Forms.GroupBox groupBox1;
    private UltraCheckEditor OptRecursive;
    private UltraCheckEditor AttrAuto;
    private Infragistics.Win.UltraWinEditors.UltraOptionSet AutoOptions;
    private UltraButton IconDownBtn;
    private UltraButton IconUpBtn;
    private Infragistics.Win.Misc.UltraDropDownButton IconBox;
    private Infragistics.Win.Misc.UltraPopupControlContainer UltraContainer;
    private FavIconList FavIconList;
    private FavIconList ColourList;
    private Infragistics.Win.Misc.UltraDropDownButton ColourCombo;
    private Infragistics.Win.Misc.UltraPopupControlContainer UltraColourContainer;
    private System.ComponentModel.IContainer components;

    private ItemIcons Icons;

    private CommonData AppData;

    private StdItem DefItem;
    private ApplyAttr AttrObj;
    /// <summary>
    /// While true, control change handlers leave the attribute check boxes alone.
    /// </summary>
    private bool bIgnoreChange;

	  public ApplyAttrForm(ItemIcons IconsIn, CommonData ComData)
		{
      Icons = IconsIn;
      AppData = ComData;
      // Change notifications are ignored from here until the end of the Load handler, so values
      // set by the designer and by the defaults below don't tick the attribute check boxes; only
      // user edits do.
      bIgnoreChange = true;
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
        if( disposing && components != null )
            components.Dispose();
        base.Dispose( disposing );
    }

    /// <summary>
    /// This has to be called before the form loads to take effect; with no default item, the fixed
    /// defaults in the Load handler are used.
    /// </summary>
    public void SetDefaultItem(StdItem DefItem)
    {
      this.DefItem = DefItem;
    }

    /// <summary>
    /// This is null until OK is clicked, because the object is only created in the OK handler.
    /// </summary>
    public ApplyAttr Attributes
    {
      get { return AttrObj; }
    }

    // Event Handlers 

    // Update the progress indicator if the progress bar is moved.
    private void ProgressBar_Scroll(object sender, System.EventArgs e)
    {
      int iChoice;
      // Get the trackbar value and update the progress indicator.
      iChoice = ProgressBar.Value;
      ProgressDisp.Text = iChoice.ToString() + "%";

      // If we are not in initialization mode, mark ourselves
      // as ready to apply the changes.
      if (bIgnoreChange == false)
        AttrProgress.Checked = true;
    }

    private void ApplyAttrForm_Load(object sender, System.EventArgs e)
    {
      int iCounter;
      IEnumerator thisEnum;

      // Create a list of possible priority names,
      // from 1 to 20.
      iCounter = 1;
      // This produces the entries "1" to "20", so the combo index is always the priority minus one
      // (index 9 is priority 10).
      do 
      {
        // Add this priority to the combo.
        PriorityCombo.Items.Add(Convert.ToString(iCounter));
        // Increase the counter for the next iteration.
        iCounter++;
      }
      while (iCounter <= 20);
      

      // Create a list of Colours
      ColourList.Items.AddRange(AppData.Colours.StandardColours);

      // Create a list of Icons.
      // Note the Icons have to be regenerated from the master list,
      // so that they are sized correctly.

      FavIconList.Items.AddRange(AppData.Icons.GetFavIcons());
      // Mark where the favourites stop and the standard icons start.
      FavIconList.FavouriteEndIndex = AppData.AppConf.FavouriteIcons.Count;


      // Create a combo box entry for each of the categories
      thisEnum = AppData.CurFile.GetCategoryEnumerator();
      while (thisEnum.MoveNext())
      {
        // Add the string element to the combo.
        CategoryCombo.Items.Add(thisEnum.Current);
      } // while enumerator

      
      // Setup parameters for option sets.
      ShowOptions.Items[0].DataValue = 0;
      // For Show Icon, value 0 means show the icon, which is the reverse of the Italic and Auto
      // options, where 0 means false.
      ShowOptions.Items[1].DataValue = 1;
      
      ItalicOptions.Items[0].DataValue = 0;
      ItalicOptions.Items[1].DataValue = 1;
 
      AutoOptions.Items[0].DataValue = 0;
      AutoOptions.Items[1].DataValue = 1;
 
		  // Update the onscreen fields with the default
		  // available values.

      if (DefItem == null)
      {
			  // Priority is 10.
        PriorityCombo.SelectedIndex = 9;
        // Colour is b&w
        ColourList.SelectedIndex = 0;
        // Icon is the standard Icon.
        FavIconList.SelectedIndex = FavIconList.Items.FindIcon(BasicItem.DefaultIcon);
			  // Status is the second status type.
        StatusCombo.SelectedIndex = (int)ItemStatusType.CheckBox;
			  // Show Icon is set to yes.
			  ShowOptions.Value = 0; 
			  // Italic Option is "No".
        ItalicOptions.Value = 0;
			  // Progress is 0.
			  ProgressBar.Value = 0;
			  // Auto status is "No".
			  AutoOptions.Value = 0;
      }
      else
      {
        // Derive the values from the default item
			  // so the attributes will be changed to 
			  // match this item.

			  // Priority
        PriorityCombo.SelectedIndex = DefItem.Priority-1;

  		  // Category
        if (DefItem.Category != null)
        {
          // FindStringExact returns -1 when the category is not in the list, and that index leaves
          // the combo with no selection.
          CategoryCombo.SelectedIndex = CategoryCombo.FindStringExact(DefItem.Category);
        }

			  // Colour
        ColourList.SelectedIndex = ColourList.Items.FindIcon(DefItem.Colour);
			  // Icon
        FavIconList.SelectedIndex = FavIconList.Items.FindIcon(DefItem.Icon);
			  // Status
        StatusCombo.SelectedIndex = DefItem.StatusType;

			  // Show Icon
        ShowOptions.Value = (DefItem.ShowIcon == false ? 1 : 0); 
			  // Italic Option
        ItalicOptions.Value = (DefItem.Italic == false ? 0 : 1);

			  // Progress
			  ProgressBar.Value = DefItem.Progress;
			  // Setting Value in code does not raise Scroll, so the handler is called directly to
			  // refresh the percentage label; the attribute box stays unticked because changes are
			  // still being ignored.
			  ProgressBar_Scroll(this, new EventArgs());
			  // Auto status
        AutoOptions.Value = (DefItem.AutoStatus == false ? 0 : 1);
			}

      // Enable update changed flags as we are no longer in
      // init mode.
      bIgnoreChange = false;
    }

    /// <summary>
    /// Only ticked attributes are filled in, so the caller can tell which attributes to change and
    /// leave the rest of each item alone.
    /// </summary>
    private void OKBtn_Click(object sender, System.EventArgs e)
    {
      // Create an item to hold the details of what
      // attributes had changed...
      AttrObj = new ApplyAttr();

      // Get the list of attributes that need to be changed,
      // and apply them to this selected item.
      if (AttrPriority.Checked)
      {
        // The index runs from 0 to 19 and maps to priorities 1 to 20, so index 9 gives 10.
        AttrObj.Priority = (short)(PriorityCombo.SelectedIndex + 1);
      }

      if (AttrCategory.Checked)
      {
        // The combo's text is used rather than its selection, so a newly typed category is
        // accepted and then registered with the file.
        AttrObj.Category = CategoryCombo.Text;
        // Make sure the category will be added.
        AppData.CurFile.AddCategory(CategoryCombo.Text);
      }

      if (AttrColour.Checked)
      {
        // ExtraData holds the colour's own id, not its position in the list.
        AttrObj.Colour = ColourList.Items[ColourList.SelectedIndex].ExtraData;
      }

      if (AttrIcon.Checked)
      {
        // The icon id comes from ExtraData because list positions shift once favourites are placed
        // at the top.
        AttrObj.Icon = FavIconList.Items[FavIconList.SelectedIndex].ExtraData;
      }

      if (AttrStatus.Checked)
      {
        AttrObj.StatusType = (short)StatusCombo.SelectedIndex;
      }
      
      if (AttrShowIcon.Checked)
      {
        // This is inverted to match the option values: 0 means the icon is shown.
        AttrObj.ShowIcon = (Convert.ToInt16(ShowOptions.Value) == 0);
      }

      if (AttrItalic.Checked)
      {
        AttrObj.Italic = (Convert.ToInt16(ItalicOptions.Value) == 0 ? false : true);
      }

      if (AttrProgress.Checked)
      {
        AttrObj.Progress = (short)ProgressBar.Value;
      }

      if (AttrAuto.Checked)
      {
        AttrObj.AutoStatus = (Convert.ToInt16(AutoOptions.Value) == 0 ? false : true);
      }
      
      // Setup the flag for recursive updates, too.
      AttrObj.Recursive = OptRecursive.Checked;
    }

    #region Notifications of Control changes

    private void PriorityCombo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // If we are not in initialization mode, mark ourselves
      // as ready to apply the changes.
      if (bIgnoreChange == false)
        AttrPriority.Checked = true;
    }

    private void CategoryCombo_TextChanged(object sender, System.EventArgs e)
    {
      // If we are not in initialization mode, mark ourselves
      // as ready to apply the changes.
      if (bIgnoreChange == false)
        AttrCategory.Checked = true;
    }

    private void IconBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // If we are not in initialization mode, mark ourselves
      // as ready to apply the changes.
      if (bIgnoreChange == false)
        AttrIcon.Checked = true;
    }

    private void ColourCombo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // If we are not in initialization mode, mark ourselves
      // as ready to apply the changes.
      if (bIgnoreChange == false)
        AttrColour.Checked = true;
    }

    private void StatusCombo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // If we are not in initialization mode, mark ourselves
      // as ready to apply the changes.
      if (bIgnoreChange == false)
        AttrStatus.Checked = true;
    }

    private void ShowOptions_ValueChanged(object sender, System.EventArgs e)
    {
      // If we are not in initialization mode, mark ourselves
      // as ready to apply the changes.
      if (bIgnoreChange == false)
        AttrShowIcon.Checked = true;
    }

    private void ItalicOptions_ValueChanged(object sender, System.EventArgs e)
    {
      // If we are not in initialization mode, mark ourselves
      // as ready to apply the changes.
      if (bIgnoreChange == false)
        AttrItalic.Checked = true;
    }

    private void AutoOptions_ValueChanged(object sender, System.EventArgs e)
    {
      // If we are not in initialization mode, mark ourselves
      // as ready to apply the changes.
      if (bIgnoreChange == false)
        AttrAuto.Checked = true;
    }

    private void IconUpBtn_Click(object sender, System.EventArgs e)
    {
      int iValue = FavIconList.SelectedIndex;
      // Check the boundary condition and loop to the end if this is 0.
      if (iValue == 0)
      {
        // Going up from the first icon wraps to the last; with 30 icons, index 0 becomes 29.
        iValue = FavIconList.Items.Count - 1;
      }
      else
      {
        iValue--;
      }

      // Update the selected icon.
      FavIconList.SelectedIndex = iValue;
      // The button is always a user action, so the attribute is ticked without checking the ignore
      // flag.
      AttrIcon.Checked = true;
    }

    private void IconDownBtn_Click(object sender, System.EventArgs e)
    {
      int iValue = FavIconList.SelectedIndex;
      // Check the boundary condition and loop to the start if this is the last.
      if (iValue == (FavIconList.Items.Count-1))
      {
        // Going down from the last icon wraps back to the first.
        iValue = 0;
      }
      else
      {
        iValue++;
      }

      // Update the selected icon.
      FavIconList.SelectedIndex = iValue;
      AttrIcon.Checked = true;
    }

    private void FavIconList_IconSelected(object sender, System.EventArgs e)
    {
      // The drop-down button shows the chosen icon, and the popup is closed once a choice is made.
      IconBox.Appearance.Image = FavIconList.Items[FavIconList.SelectedIndex].IconImage;
      UltraContainer.Close();
      // If we are not in initialization mode, mark ourselves
      // as ready to apply the changes.
      if (bIgnoreChange == false)
        AttrIcon.Checked = true;
    }

    private void ColourList_IconSelected(object sender, System.EventArgs e)
    {
      // The drop-down button shows the chosen colour, and the popup is closed once a choice is
      // made.
      ColourCombo.Appearance.Image = ColourList.Items[ColourList.SelectedIndex].IconImage;
      UltraColourContainer.Close();
      // If we are not in initialization mode, mark ourselves
      // as ready to apply the changes.
      if (bIgnoreChange == false)
        AttrColour.Checked = true;
    }

    // Make sure that the icon list is scrolled to the currently selected
    // position when it is opened.
    private void UltraContainer_Opened(object sender, System.EventArgs e)
    {
      // Without this, a popup opened on an item far down the list would not show the current
      // selection.
      FavIconList.EnsureVisible(FavIconList.SelectedIndex);
    }

    #endregion

  }
}
