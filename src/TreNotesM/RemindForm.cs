/*
 * Shows a window listing items whose reminders are due, each with an icon and a text for how far
 * its reminder time lies from now. The owner fills it through LoadEvents and can subscribe to
 * ReminderOpen, which passes back the selected item when Open is pressed. A one-minute timer,
 * started on load, refreshes the due texts, and Dismiss All clears every listed reminder.
 */
namespace TreNotesM
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Text;
	using System.Windows.Forms;
	using Infragistics.Win.Misc;


	internal class RemindForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// CheckTimer starts disabled here and is only switched on in RemindForm_Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new  System.ComponentModel.Container ();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RemindForm));
			this.ItemList = new  System.Windows.Forms.ListView ();
			this.ItemCol = new  System.Windows.Forms.ColumnHeader ();
			this.DueCol = new  System.Windows.Forms.ColumnHeader ();
			this.ListIm = new  System.Windows.Forms.ImageList(this.components);
			this.SetAllBtn = new  Infragistics.Win.Misc.UltraButton ();
			this.OpenBtn = new  Infragistics.Win.Misc.UltraButton ();
			this.CheckTimer = new  System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// ItemList
			// 
			this.ItemList.Anchor =  ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.ItemList.Columns.AddRange(new  System.Windows.Forms.ColumnHeader[] {
																					 this.ItemCol,
																					 this.DueCol});
			this.ItemList.FullRowSelect = true;
			this.ItemList.HideSelection = false;
			this.ItemList.Location = new  System.Drawing.Point (8, 8);
			this.ItemList.Name = "ItemList";
			this.ItemList.Size = new  System.Drawing.Size (400, 208);
			this.ItemList.SmallImageList = this.ListIm;
			this.ItemList.TabIndex = 0;
			this.ItemList.View = System.Windows.Forms.View.Details;
			this.ItemList.Click +=  new System.EventHandler (this.ItemList_Click);
			// 
			// ItemCol
			// 
			this.ItemCol.Text = "Item";
			this.ItemCol.Width = 250;
			// 
			// DueCol
			// 
			this.DueCol.Text = "Due in";
			this.DueCol.Width = 130;
			// 
			// ListIm
			// 
			this.ListIm.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.ListIm.ImageSize = new  System.Drawing.Size (16, 16);
			this.ListIm.TransparentColor =  System.Drawing.Color.Transparent;
			// 
			// SetAllBtn
			// 
			this.SetAllBtn.Anchor =  ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.SetAllBtn.DialogResult =  System.Windows.Forms.DialogResult.Cancel;
			this.SetAllBtn.HotTracking = true;
			this.SetAllBtn.Location = new  System.Drawing.Point (308, 224);
			this.SetAllBtn.Name = "SetAllBtn";
			this.SetAllBtn.Size = new  System.Drawing.Size (100, 24);
			this.SetAllBtn.TabIndex = 1;
			this.SetAllBtn.Text = "Dismiss &All";
			this.SetAllBtn.Click +=  new System.EventHandler (this.SetAllBtn_Click);
			// 
			// OpenBtn
			// 
			this.OpenBtn.Anchor =  ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OpenBtn.Enabled = false;
			this.OpenBtn.HotTracking = true;
			this.OpenBtn.Location = new  System.Drawing.Point (8, 224);
			this.OpenBtn.Name = "OpenBtn";
			this.OpenBtn.Size = new  System.Drawing.Size (100, 24);
			this.OpenBtn.TabIndex = 2;
			this.OpenBtn.Text = "&Open";
			this.OpenBtn.Click +=  new System.EventHandler (this.OpenBtn_Click);
			// 
			// CheckTimer
			// 
			this.CheckTimer.Interval = 60000;
			this.CheckTimer.Tick +=  new System.EventHandler (this.CheckTimer_Tick);
			// 
			// RemindForm
			// 
			this.AcceptButton =  this.SetAllBtn;
			this.AutoScaleBaseSize =  new  System.Drawing.Size (5, 14);
			this.CancelButton =  this.SetAllBtn;
			this.ClientSize =  new  System.Drawing.Size (420, 256);
			this.Controls.Add(this.OpenBtn);
			this.Controls.Add(this.SetAllBtn);
			this.Controls.Add(this.ItemList);
			this.Font =  new System.Drawing.Font ("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle =  System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject ("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "RemindForm";
			this.StartPosition =  System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "TreNotes Reminders";
			this.Load +=  new System.EventHandler (this.RemindForm_Load);
			this.ResumeLayout(false);
		}
		
		protected override void Dispose( System.Boolean disposing )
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
		
		CommonData AppData;

		System.ComponentModel.IContainer components;
		System.Windows.Forms.ListView ItemList;
		UltraButton SetAllBtn;
		UltraButton OpenBtn;
		ColumnHeader ItemCol;
		ColumnHeader DueCol;
		ImageList ListIm;
		Timer CheckTimer;
		
		public RemindForm(CommonData ComData) : base()
		{
			AppData = ComData;
			mReminderOpen = null;
			// Required for Win Form Designer support
			InitializeComponent();
		}

		/// <summary>
		/// Returns the item stored in the Tag of the first selected row, or null when no row is
		/// selected.
		/// </summary>
		public StdItem GetSelectedItem()
		{
			if (ItemList.SelectedItems.Count == 0)
				return null;
			else
				return (StdItem)ItemList.SelectedItems [0].Tag;
		}
		

		public void LoadEvents(DateTime RemindTime, ArrayList ListEvents)
		{
			foreach (StdItem TheItem in ListEvents)
			{
				if (TheItem.ShowIcon)
				{
					ListIm.Images.Add(AppData.Icons.GetSmallIcon(Convert.ToString(TheItem.Icon), false));
				}
				else
				{
					ListIm.Images.Add(AppData.Icons.GetDueDateFolderIcon());
				}
				// Each item adds its own image, so Count - 1 is the index of the image just added
				// for this row.
				ListViewItem LI = new ListViewItem(TheItem.Name, ListIm.Images.Count - 1);
				LI.SubItems.Add(CalcTimes(RemindTime, TheItem));
				LI.Tag = TheItem;
				ItemList.Items.Add(LI);
			}
			// Recomputes the due column at once against DateTime.Now, replacing the texts built
			// from RemindTime.
			CheckTimer_Tick(this, EventArgs.Empty);

		}
		
		/// <summary>
		/// Picks the largest unit whose component of ReminderTime minus CurTime is nonzero and
		/// formats its absolute value; e.g. 2 h 30 min ahead gives Days 0, Hours 2, so the hours
		/// text with 2, while under one minute either way gives the due-now text.
		/// </summary>
		public string CalcTimes(DateTime CurTime, StdItem AItem)
		{
			AppRes RM = new AppRes();

			TimeSpan DueSpan = (AItem.ReminderTime - CurTime);

			StringBuilder SB = new StringBuilder();
			if (DueSpan.Days != 0)
			{
				if (DueSpan.Days < 0)
				{
					int ShowDays = -DueSpan.Days;
					SB.AppendFormat(RM.GetString("OverdueDays"), ShowDays);
				}
				else
				{
					int ShowDays = DueSpan.Days;
					SB.AppendFormat(RM.GetString("OverdueDays"), ShowDays);
				}
			}
			else if (DueSpan.Hours != 0)
			{
				if (DueSpan.Hours < 0)
				{
					int ShowHours = -DueSpan.Hours;
					SB.AppendFormat(RM.GetString("OverdueHours"),  ShowHours);
				}
				else
				{
					int ShowHours = DueSpan.Hours;
					SB.AppendFormat(RM.GetString("OverdueHours"),  ShowHours);
				}
			}
			else if (DueSpan.Minutes != 0)
			{
				if (DueSpan.Minutes < 0)
				{
					int ShowMins = -DueSpan.Minutes;
					SB.AppendFormat(RM.GetString("OverdueMins"),  ShowMins);
				}
				else
				{
					int ShowMins = DueSpan.Minutes;
					SB.AppendFormat(RM.GetString("OverdueMins"),  ShowMins);
				}
			}
			else
			{
				SB.Append(RM.GetString("DueNow"));
			}
			return SB.ToString();
		}
		
		/// <summary>
		/// Clears the reminder flag of every listed item, then marks the current file modified so
		/// the change is kept.
		/// </summary>
		private void SetAllBtn_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem LI in ItemList.Items)
			{
				((StdItem)LI.Tag).ReminderSet = false;
			}
			AppData.CurFile.Modified = true;
			this.Close();
		}
		
		/// <summary>
		/// Fires every 60000 ms once enabled, rewriting each row's second column from the current
		/// time.
		/// </summary>
		private void CheckTimer_Tick(object sender, EventArgs e)
		{
			StdItem TheItem;
			DateTime CurTime = DateTime.Now;
			
			foreach (ListViewItem LI in ItemList.Items)
			{
				TheItem = (StdItem)LI.Tag;
				LI.SubItems[1].Text = CalcTimes(CurTime, TheItem);
			}	
		}
		
		private void RemindForm_Load(object sender, EventArgs e)
		{
			CheckTimer.Enabled = true;
		}

		/// <summary>
		/// Open stays disabled until a click leaves at least one row selected.
		/// </summary>
		private void ItemList_Click(object sender, EventArgs e)
		{
			OpenBtn.Enabled = (ItemList.SelectedItems.Count > 0);
		}

		private void OpenBtn_Click(object sender, EventArgs e)
		{
			raise_ReminderOpen(this, new ReminderOpenEventArgs(GetSelectedItem()));
		}

		// Events from child to parent form, passing Item
		public delegate void ReminderOpenEventHandler(object sender, ReminderOpenEventArgs e);

		ReminderOpenEventHandler mReminderOpen;

		public event ReminderOpenEventHandler ReminderOpen
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {mReminderOpen = (ReminderOpenEventHandler)System.Delegate.Combine (mReminderOpen, value);}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {mReminderOpen = (ReminderOpenEventHandler)System.Delegate.Remove (mReminderOpen, value);}
		}


		/// <summary>
		/// Synchronized like the accessors, and does nothing when no handler is subscribed.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_ReminderOpen(object sender, ReminderOpenEventArgs e)
		{
			if (mReminderOpen != null)
		    	mReminderOpen(sender, e);
		}

	}
}
