/*
 * Presents the application settings in a dialog and writes them back to the shared configuration.
 * The Load handler fills the lists it owns, such as font sizes, colours, icons, zoom levels,
 * hotkey keys, sounds and XML encodings. It then copies each value from AppData.AppConf into its
 * control, and the OK handler reverses that mapping. Several settings are stored as list positions
 * rather than values, so they only mean something while the lists are filled in the order shown,
 * and the hotkey modifiers are kept as a bit mask. The icon popups and the sound browse button
 * only change control state; nothing reaches the configuration until OK passes the hotkey check.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using FannSoft.FavIconControl;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using System.IO;

namespace TreNotesM {
	/// <summary>
	/// Options Form
	/// </summary>
	internal partial class OptionForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared application data: the form reads and writes the settings in AppConf and takes its
		/// colour and icon sets from it.
		/// </summary>
		CommonData AppData = null;
		/// <summary>
		/// Drop-down popup holding ColourList; ColourList_IconSelected closes it once a colour is
		/// picked.
		/// </summary>
		private UltraPopupControlContainer UltraColourContainer;
		private FavIconList ColourList;
		private UltraLabel ultraLabel5;
		private ComboBox DefImportNoteType;
		private UltraTabPageControl ultraTabPageControl2;
		private UltraGroupBox ultraGroupBox2;
		private UltraCheckEditor DefFindCase;
		private UltraCheckEditor DefDelAfter;
		private UltraGroupBox ultraGroupBox7;
		private UltraDropDownButton DefImportIconBtn;
		/// <summary>
		/// Drop-down popup holding FavIconList for the default import icon;
		/// FavIconList_IconSelected closes it after a pick.
		/// </summary>
		private UltraPopupControlContainer UltraContainer;
		private UltraLabel ultraLabel4;
		private FavIconList FavIconList;
		private UltraButton OKBtn;
		private UltraButton CancelBtn;
		private UltraTabPageControl ultraTabPageControl1;
		private UltraCheckEditor HotControl;
		private UltraCheckEditor HotAlt;
		private UltraCheckEditor HotShift;
		private UltraCheckEditor HotWindows;
		private UltraLabel ultraLabel10;
		private ComboBox HotKeyBox;
		private UltraTabControl MainTab;
		private UltraGroupBox ultraGroupBox1;
		private UltraGroupBox ultraGroupBox3;
		private UltraGroupBox ultraGroupBox4;
		private UltraGroupBox ultraGroupBox5;
		private UltraLabel ultraLabel2;
		private ComboBox FontSize;
		private UltraCheckEditor ShowIcon;
		private UltraCheckEditor IncLinks;
		private UltraCheckEditor IncNotes;
		private UltraGroupBox ultraGroupBox6;
		private UltraLabel ultraLabel3;
		private ComboBox XmlEncode;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabPageControl GenPage;
		private UltraTabPageControl ViewPage;
		private UltraCheckEditor AllowOnlyOne;
		private UltraCheckEditor AutoSave;
		private UltraTabPageControl IIconPage;
		private UltraLabel ultraLabel7;
		/// <summary>
		/// Checkable list of all icons: each item's Tag holds the icon id, and its checked state
		/// marks that icon as a favourite.
		/// </summary>
		private ListView IconList;
		private UltraCheckEditor PrintAllChild;
		private UltraComboEditor SoundBox;
		private UltraLabel SoundBoxLabel;
		private UltraGroupBox ultraGroupBox8;
		private UltraCheckEditor AttrGrayColour;
		private UltraLabel ultraLabel6;
		private UltraCheckEditor AttrUseNormFont;
		private UltraCheckEditor AttrBold;
		private UltraLabel ultraLabel1;
		/// <summary>
		/// Holds the font sizes 8 to 11; the configuration stores the selected position, not the
		/// size itself.
		/// </summary>
		private ComboBox SizeBox;
		private UltraDropDownButton ColourBox;
		private UltraGroupBox ultraGroupBox9;
		private UltraLabel ultraLabel8;
		private ComboBox ZoomBox;
		System.ComponentModel.IContainer components;

		#region Constructor and Destructor
		public OptionForm(CommonData ComData)
		{
			AppData = ComData;
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		private void OptionForm_Load(global::System.Object sender, global::System.EventArgs e)
		{
            // The wait cursor covers the icon loading below and is reset at the end of the method.
            Cursor.Current = Cursors.WaitCursor;

            // Sizes 8, 9, 10 and 11 go in at positions 0 to 3, so a stored FontSize of 2 selects
            // 10.
            int i;
			// Initialize the size
			for (i=8; i<12; i++)
				SizeBox.Items.Add(i.ToString());

			// Initialize Colour List
            ColourList.Items.AddRange(AppData.Colours.StandardColours);

			// Initialize favouite icons
			ImageList imgList = new ImageList();
			// Image i and list item i are added together in the loop below, so each item shows the
			// icon at its own position in the image list.
			this.IconList.SmallImageList = imgList;
			short[] Icons = this.AppData.Icons.GetIconOrders();
			IconList.BeginUpdate();
			for(i=0; i<Icons.Length; i++)
			{
				imgList.Images.Add(AppData.Icons.GetSmallIcon(Convert.ToString(Icons[i])));
				ListViewItem Item = this.IconList.Items.Add(null, i);
				// Tag keeps the icon id so the OK handler can rebuild the favourites from the
				// checked items.
				Item.Tag = Icons[i];
                if (AppData.AppConf.FavouriteIcons.IndexOf(Icons[i]) != -1)
					Item.Checked = true;
			}
			IconList.EndUpdate();

			// Initialize Zoom
			for (i=0; i<Configs.ZoomFactors.Length; i++)
				ZoomBox.Items.Add(Configs.ZoomFactors[i].ToString()+"%");

			// Iniatlize Default Import Icons
            FavIconList.Items.AddRange(AppData.Icons.GetFavIcons());
            // FavouriteEndIndex is set to the number of favourite icons held in the configuration.
            FavIconList.FavouriteEndIndex = AppData.AppConf.FavouriteIcons.Count;
            // Selects the configured default import icon by looking up its stored value; OK saves
            // the selected item's ExtraData back.
            FavIconList.SelectedIndex = FavIconList.Items.FindIcon(AppData.AppConf.ImportDefaultIcon);

			// Initialize hotkey box
			HotKeyBox.BeginUpdate();
			// Character codes 48 to 57 and 65 to 90 add the digits 0-9 and the letters A-Z,
			// followed by F1-F12 and named keys. The stored hotkey code is later matched against
			// this text.
			for (i=48; i<=57; i++)
				HotKeyBox.Items.Add(Convert.ToString(Convert.ToChar(i)));
			for (i=65; i<=90; i++)
				HotKeyBox.Items.Add(Convert.ToString(Convert.ToChar(i)));
			for (i=1; i<=12; i++)
				HotKeyBox.Items.Add("F"+i.ToString());
			HotKeyBox.Items.Add("Space");
			HotKeyBox.Items.Add("Return");
			HotKeyBox.Items.Add("Insert");
			HotKeyBox.Items.Add("Delete");
			HotKeyBox.Items.Add("Home");
			HotKeyBox.Items.Add("End");
			HotKeyBox.EndUpdate();

			// Initialize sound combo
			AppRes Res = new AppRes();
			SoundBox.Items.Add(Res.GetString("None"));
			SoundBox.Items.Add(Res.GetString("(Alarm)"));
			SoundBox.Items.Add(Res.GetString("(DoorBell)"));
			string CurSound = AppData.AppConf.ReminderSound;
			// A sound beginning with "(" names a built-in item and is looked up by data value; if
			// none matches, no item is selected. Any other value is taken as a file path and added
			// as a new item showing just the file name, so a path ending in chime.wav shows as
			// chime.
			if (CurSound.IndexOf("(") == 0)
			{
				foreach(Infragistics.Win.ValueListItem Item in SoundBox.Items)
				{
					if (String.Compare((string)Item.DataValue, CurSound) == 0)
					{
						SoundBox.SelectedItem = Item;
						break;
					}
				}
			}
			else
			{
				Infragistics.Win.ValueListItem Item = SoundBox.Items.Add(CurSound,
					Path.GetFileNameWithoutExtension(CurSound));
				SoundBox.SelectedItem = Item;
			}
			// Disable sound on Win 98
			if (Environment.OSVersion.Platform == PlatformID.Win32Windows)
			{
				// Only version 4.10 of the Win32Windows platform hides the sound controls; the
				// selection made above still exists and is saved on OK.
				if (Environment.OSVersion.Version.Major == 4 && Environment.OSVersion.Version.Minor == 10)
				{
					SoundBox.Enabled = false;
					SoundBox.Visible = false;
					SoundBoxLabel.Visible = false;
				}
			}
			// XML Encoding
			XmlEncode.Items.AddRange(XmlEncoding.Types);
			// The stored encoding is a position in XmlEncoding.Types, so a value of 2 selects
			// UTF-16.
			XmlEncode.SelectedIndex = AppData.AppConf.XmlEncoding;
			//Printing options
			PrintAllChild.Checked = AppData.AppConf.PrintingOptions.PrintAllChild;
			// The printing font size is stored as a number and found by its text, unlike SizeBox,
			// which is stored as a position.
			FontSize.SelectedIndex = FontSize.FindStringExact(
				AppData.AppConf.PrintingOptions.FontSize.ToString());
			ShowIcon.Checked = AppData.AppConf.PrintingOptions.ShowIcon; 
			IncLinks.Checked = AppData.AppConf.PrintingOptions.IncludeLinks; 
			IncNotes.Checked = AppData.AppConf.PrintingOptions.IncludeNotes; 

			// Initialize the values
			HotAlt.Checked = (AppData.AppConf.HotkeyModifier & 1) == 1;
			// HotkeyModifier is a bit mask with 1 for Alt, 2 for Control, 4 for Shift and 8 for
			// Windows. A stored value of 5 checks Alt and Shift only.
			HotControl.Checked = (AppData.AppConf.HotkeyModifier & 2) == 2;
			HotShift.Checked = (AppData.AppConf.HotkeyModifier & 4) == 4;
			HotWindows.Checked = (AppData.AppConf.HotkeyModifier & 8) == 8;
			HotKeyBox.SelectedIndex = HotKeyBox.FindStringExact(AppData.AppConf.HotkeyCode);
            // Position in SizeBox, matching the 8 to 11 list filled above.
            SizeBox.SelectedIndex = AppData.AppConf.FontSize;
			AttrBold.Checked = AppData.AppConf.Bold;
			AttrUseNormFont.Checked = AppData.AppConf.UseNormFont;
            ColourList.SelectedIndex = ColourList.Items.FindIcon(AppData.AppConf.ProgressColour);
			AutoSave.Checked = AppData.AppConf.AutoSave;
			AllowOnlyOne.Checked = AppData.AppConf.SingleInstance;
            DefImportNoteType.SelectedIndex = AppData.AppConf.ImportDefaultNoteType;
			AttrGrayColour.Checked = AppData.AppConf.UseGrayColour;
			DefFindCase.Checked = AppData.AppConf.FindCaseInsensitive;
			// The box means "delete after export", so it shows the inverse of the stored
			// NoDeleteAfterExport flag.
			DefDelAfter.Checked = !AppData.AppConf.NoDeleteAfterExport;
			// NoteZoom is a position in Configs.ZoomFactors, the same order ZoomBox was filled in.
			ZoomBox.SelectedIndex = AppData.AppConf.NoteZoom;
            Cursor.Current = Cursors.Default;

		}

		private void OKBtn_Click(global::System.Object sender, global::System.EventArgs e)
		{
			// At least one of Alt, Control or Windows is required, so Shift alone is rejected. The
			// check runs before any setting is written, so a rejected OK leaves the configuration
			// unchanged and switches to the General tab.
			if (HotAlt.Checked == false && HotControl.Checked == false 
				&& HotWindows.Checked == false)
			{
				AppRes Res = new AppRes();
				MessageBox.Show(Res.GetString("BadHotkey"), 
					Application.SafeTopLevelCaptionFormat, 
					MessageBoxButtons.OK,	MessageBoxIcon.Exclamation);
				MainTab.SelectedTab = MainTab.Tabs["General"];
				return;
			}

			// define the hotkey
			int Modifier = 0;
			// Rebuilds the mask that the Load handler decoded; Control plus Shift gives 2 | 4 = 6.
			if (HotAlt.Checked == true)
				Modifier = 1;
			if (HotControl.Checked == true)
				Modifier |= 2;
			if (HotShift.Checked == true)
				Modifier |= 4;
			if (HotWindows.Checked == true)
				Modifier |= 8;
			AppData.AppConf.HotkeyModifier = Modifier;
			AppData.AppConf.HotkeyCode = (string)HotKeyBox.SelectedItem;
			// Build the font style
            AppData.AppConf.FontSize = (short)SizeBox.SelectedIndex;
			AppData.AppConf.Bold = AttrBold.Checked;
			AppData.AppConf.UseNormFont = AttrUseNormFont.Checked;
            // Stores the selected item's ExtraData, the same kind of value the Load handler passed
            // to FindIcon.
            AppData.AppConf.ProgressColour = ColourList.Items[ColourList.SelectedIndex].ExtraData;
			// Other prefs
			AppData.AppConf.AutoSave = AutoSave.Checked;
			AppData.AppConf.XmlEncoding = (short)XmlEncode.SelectedIndex;
			AppData.AppConf.SingleInstance = AllowOnlyOne.Checked;
            AppData.AppConf.ImportDefaultIcon = FavIconList.Items[FavIconList.SelectedIndex].ExtraData;
            AppData.AppConf.ImportDefaultNoteType = (short)DefImportNoteType.SelectedIndex;
			AppData.AppConf.UseGrayColour = AttrGrayColour.Checked;
			AppData.AppConf.FindCaseInsensitive = DefFindCase.Checked;
			AppData.AppConf.NoDeleteAfterExport = !DefDelAfter.Checked;
			// Sound
			AppData.AppConf.ReminderSound = (string)SoundBox.SelectedItem.DataValue;
			AppData.AppConf.NoteZoom = (short)ZoomBox.SelectedIndex;
			// Printing options
			AppData.AppConf.PrintingOptions.PrintAllChild = PrintAllChild.Checked;
			// Converts the chosen item's text back to a number.
			AppData.AppConf.PrintingOptions.FontSize = 
				Convert.ToInt32(FontSize.SelectedItem);
			AppData.AppConf.PrintingOptions.ShowIcon = ShowIcon.Checked;
			AppData.AppConf.PrintingOptions.IncludeLinks = IncLinks.Checked;
			AppData.AppConf.PrintingOptions.IncludeNotes = IncNotes.Checked;

			// Favourite icons
			AppData.AppConf.FavouriteIcons.Clear();
			foreach(ListViewItem Item in this.IconList.CheckedItems)
			{
				AppData.AppConf.FavouriteIcons.Add(Item.Tag);
			}
			// AppConf is only written in this method, so closing the form any other way leaves the
			// settings as they were.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void FavIconList_IconSelected(object sender, EventArgs e)
		{
            // Shows the picked icon on the drop-down button and closes its popup.
            DefImportIconBtn.Appearance.Image = FavIconList.Items[FavIconList.SelectedIndex].IconImage;
			UltraContainer.Close();
		}

        private void ColourList_IconSelected(object sender, EventArgs e)
        {
            ColourBox.Appearance.Image = ColourList.Items[ColourList.SelectedIndex].IconImage;
            UltraColourContainer.Close();
        }

        private void SoundBox_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			// Only the editor button keyed Browse opens the file dialog.
			if (String.Compare(e.Button.Key, "Browse") == 0)
			{
				AppRes Res = new AppRes();
				OpenFileDialog Dlg = new OpenFileDialog();
				Dlg.DefaultExt = "wav";
				Dlg.Filter = Res.GetString("SoundFilter");
				if (Dlg.ShowDialog(this) == DialogResult.OK)
				{
					// The chosen file becomes a new item whose data value is the full path and
					// whose text is the bare file name; OK saves that path.
					Infragistics.Win.ValueListItem Item = this.SoundBox.Items.Add(Dlg.FileName,
						Path.GetFileNameWithoutExtension(Dlg.FileName));
					this.SoundBox.SelectedItem = Item;
				}
				Dlg.Dispose();
			}
		}


	}
}
