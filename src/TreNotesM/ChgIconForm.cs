using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using FannSoft.FavIconControl;

namespace TreNotesM
{
	/// <summary>
	/// Summary description for ChgIconForm.
	/// </summary>
	internal class ChgIconForm : System.Windows.Forms.Form
	{
    private UltraButton OKBtn;
    private UltraButton CancelBtn;
    private FannSoft.FavIconControl.FavIconList IconList;
    private System.ComponentModel.Container components;

    private ItemIcons Icons;

    /// <summary>
    /// This holds an icon id, not a list index. Set it before showing the form to preselect an
    /// icon, and read it after OK.
    /// </summary>
    private int mSelection;

    private Configs AppConf;

    public ChgIconForm(ItemIcons IconsIn, Configs Conf)
		{
      Icons = IconsIn;
      AppConf = Conf;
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
            if (components != null) 
                components.Dispose();
        }
        base.Dispose( disposing );
    }

    #region "Windows Form Designer generated code"
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.OKBtn = new Infragistics.Win.Misc.UltraButton();
      this.CancelBtn = new Infragistics.Win.Misc.UltraButton();
      this.IconList = new FannSoft.FavIconControl.FavIconList();
      this.SuspendLayout();
      // 
      // OKBtn
      // 
      this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.OKBtn.HotTracking = true;
      this.OKBtn.Location = new System.Drawing.Point(368, 8);
      this.OKBtn.Name = "OKBtn";
      this.OKBtn.Size = new System.Drawing.Size(92, 24);
      this.OKBtn.TabIndex = 1;
      this.OKBtn.Text = "OK";
      this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
      // 
      // CancelBtn
      // 
      this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.CancelBtn.HotTracking = true;
      this.CancelBtn.Location = new System.Drawing.Point(368, 36);
      this.CancelBtn.Name = "CancelBtn";
      this.CancelBtn.Size = new System.Drawing.Size(92, 24);
      this.CancelBtn.TabIndex = 2;
      this.CancelBtn.Text = "Cancel";
      // 
      // IconList
      // 
      this.IconList.AutoScroll = true;
      this.IconList.Location = new System.Drawing.Point(8, 8);
      this.IconList.Name = "IconList";
      this.IconList.Size = new System.Drawing.Size(352, 340);
      this.IconList.TabIndex = 0;
      this.IconList.IconSelected += new System.EventHandler(this.IconList_IconSelected);
      this.IconList.DoubleClick += new System.EventHandler(this.IconList_DoubleClick);
      // 
      // ChgIconForm
      // 
      this.AcceptButton = this.OKBtn;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.CancelButton = this.CancelBtn;
      this.ClientSize = new System.Drawing.Size(470, 360);
      this.Controls.Add(this.IconList);
      this.Controls.Add(this.CancelBtn);
      this.Controls.Add(this.OKBtn);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ChgIconForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Change Icon...";
      this.Load += new System.EventHandler(this.ChgIconForm_Load);
      this.ResumeLayout(false);
    }
    #endregion

    public int Selection
    {
      get { return mSelection; }
      set { mSelection = value; }
    }

    private void ChgIconForm_Load(object sender, System.EventArgs e)
    {
      // Draw the Favourite icons, if any
      if (AppConf.FavouriteIcons.Count > 0)
      {
        IEnumerator thisEnum = AppConf.FavouriteIcons.GetEnumerator();
        if (thisEnum.MoveNext())
        {
          do
          {
            // Favourites are listed first, in the order they appear in the configuration.
            IconList.Items.Add(new FavIconItem(
              Icons.GetSmallIcon(Convert.ToString(thisEnum.Current)), 
              Convert.ToInt16(thisEnum.Current)
              ));
          }
          while (thisEnum.MoveNext());
        } // Favourite icon enumerator
      } // Favourites exist.
      // Mark where the favourites stop and the standard icons start.
      IconList.FavouriteEndIndex = AppConf.FavouriteIcons.Count;

      short iIconCounter;
      short[] aIconOrders;

      // Create an object and draw the standard icons.
      aIconOrders = Icons.GetIconOrders();

      iIconCounter = 0;
      // With no icon orders, no standard icons are added; the check guards the do-while, which
      // always runs at least once.
      if (iIconCounter < aIconOrders.Length)
      {
        do
        {
          // An icon that is one of the favourites already in the control
          // is skipped.
          if (!AppConf.FavouriteIcons.Contains(aIconOrders[iIconCounter]))
          {
            // Draw this icon from scratch.
            IconList.Items.Add(new FavIconItem(
              Icons.GetSmallIcon(Convert.ToString(aIconOrders[iIconCounter])),
              aIconOrders[iIconCounter]));
          }
          // Move on to the next icon.
          iIconCounter++;
        } while (iIconCounter < aIconOrders.Length);
      }

      // Scroll to the selected rank.
      IconList.SelectedIndex = IconList.Items.FindIcon(mSelection);

    }

    /// <summary>
    /// The stored selection is the icon's id from ExtraData, so it stays valid whatever position
    /// the icon has in the list.
    /// </summary>
    private void OKBtn_Click(object sender, System.EventArgs e)
    {
      // Set the new selection.
      mSelection = IconList.Items[IconList.SelectedIndex].ExtraData;
    }

    private void IconList_IconSelected(object sender, System.EventArgs e)
    {
      // You can only OK if something has been selected.
      OKBtn.Enabled = (IconList.SelectedIndex == -1 ? false : true);
    }

    private void IconList_DoubleClick(object sender, System.EventArgs e)
    {
      // A double-click on empty space is ignored. PerformClick also closes the form, because OK
      // carries DialogResult.OK.
      if (IconList.SelectedIndex != -1)
        OKBtn.PerformClick();
    }
  }
}
