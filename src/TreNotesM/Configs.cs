using System;
using System.Collections;
using Microsoft.Win32;
using System.Text;
using System.Drawing.Printing;
using System.Drawing;

namespace TreNotesM
{
	/// <summary>
	/// /Wraps the application configuration that is stored in the registry
	/// </summary>
	class Configs
	{
		#region Members

		//Add new configuration data members here
		short mFontSize;
		bool mBold;
		bool mUseNormFont;
		short mProgressColour;

		/// <summary>
		/// Kept between Load and Save, so flag bits that this class does not map are written back
		/// unchanged.
		/// </summary>
		int iFlags; //Used to store various booleans
		int mHotkeyModifier;
		string mHotkeyCode;
		PageSettings mPageInfo;
		short mExportViewSeparator;
		short mExportOtherSeparator;	
		short mXmlEncoding;
		bool mAutoSave;
		string mLastFile;		
		bool mFindCaseInsensitive;
		bool mSingleInstance;
		short mImportDefaultIcon;
		short mImportDefaultNoteType;
		bool mUseGrayColour;
		int mBranchViewTab;
		bool mNoDeleteAfterExport;
		string mReminderSound;
		ArrayList mFavIcons;
		PrintOptions	PrintOpts;
		short mNoteZoom;
        public Rectangle WinBound;
	    
		#endregion

		#region Properties

        /// <summary>
        /// The default zoom value to be used when creating
        /// </summary>
		public short NoteZoom
		{
			get
			{
				return mNoteZoom;
			}
			set
			{
				mNoteZoom = value;
			}
		}

        /// <summary>
        /// THe sound file used for notifications
        /// </summary>
		public string ReminderSound
		{
			get
			{
				return mReminderSound;
			}
			set
			{
				mReminderSound = value;
			}
		}

        public int BranchViewTab
        {
            get
            {
                return mBranchViewTab;
            }
            set
            {
                mBranchViewTab = value;
            }
        }

        /// <summary>
        /// Stop the app from deleting DB entries after export?
        /// </summary>
		public bool NoDeleteAfterExport
		{
			get
			{
				return mNoDeleteAfterExport;
			}
			set
			{
				mNoDeleteAfterExport = value;
			}
		}

        /// <summary>
        /// Gray out completed items?
        /// </summary>
		public bool UseGrayColour
		{
			get
			{
				return mUseGrayColour;
			}
			set
			{
				mUseGrayColour = value;
			}
		}

		public short ImportDefaultNoteType
		{
			get
			{
				return mImportDefaultNoteType;
			}
			set
			{
				mImportDefaultNoteType = value;
			}
		}

        /// <summary>
        /// Icon to use for unknown imports
        /// </summary>
		public short ImportDefaultIcon
		{
			get
			{
				return mImportDefaultIcon;
			}
			set
			{
				mImportDefaultIcon = value;
			}
		}

		public bool SingleInstance
		{
			get
			{
				return mSingleInstance;
			}
			set
			{
				mSingleInstance = value;
			}
		}

        /// <summary>
        /// Case insensitive searches?
        /// </summary>
		public bool FindCaseInsensitive
		{
			get
			{
				return mFindCaseInsensitive;
			}
			set
			{
				mFindCaseInsensitive = value;
			}
		}

        /// <summary>
        /// Last open file
        /// </summary>
		public string LastFile
		{
			get
			{
				return mLastFile;
			}
			set
			{
				mLastFile = value;
			}
		}

        /// <summary>
        /// Text encoding used for XML import/export
        /// </summary>
		public short XmlEncoding
		{
			get
			{
				return mXmlEncoding;
			}
			set
			{
				mXmlEncoding = value;
			}
		}

        /// <summary>
        /// Use empty lines as splitters when exporting a multi-line task?
        /// </summary>
		public short ExportViewSeparator
		{
			get
			{
				return mExportViewSeparator;
			}
			set
			{
				mExportViewSeparator = value;
			}
		}

        /// <summary>
        /// Use empty lines as splitters when exporting an unformatted note?
        /// </summary>
		public short ExportOtherSeparator
		{
			get
			{
				return mExportOtherSeparator;
			}
			set
			{
				mExportOtherSeparator = value;
			}
		}

        /// <summary>
        /// Printing and page margins options
        /// </summary>
		public PageSettings PageInfo
		{
			get
			{
				return mPageInfo;
			}
		}

        /// <summary>
        /// Modifier to use for hotkey to restore text
        /// </summary>
		public int HotkeyModifier
		{
			get
			{
				return mHotkeyModifier;
			}
			set
			{
				mHotkeyModifier = value;
			}
		}

        /// <summary>
        /// Key to use as hotkey using the above modifier
        /// </summary>
		public string HotkeyCode
		{
			get
			{
				return mHotkeyCode;
			}
			set
			{
				mHotkeyCode = value;
			}
		}
		        		
        /// <summary>
        /// Print options
        /// </summary>
		public PrintOptions PrintingOptions
		{
			get
			{
				return PrintOpts;
			}
		}

        /// <summary>
        /// Custom icons
        /// </summary>
		public ArrayList FavouriteIcons
		{
			get
			{
				return mFavIcons;
			}
		}

        /// <summary>
        /// Font size
        /// </summary>
		public short FontSize
		{
			get
			{
				return mFontSize;
			}
			set
			{
				mFontSize = value;
			}
		}
		
        /// <summary>
        /// Bold font?
        /// </summary>
		public bool Bold
		{
			get
			{
				return mBold;
			}
			set
			{
				mBold = value;
			}
		}

        /// <summary>
        /// Use a standard font, otherwise bitmap font
        /// </summary>
		public bool UseNormFont
		{
			get
			{
				return mUseNormFont;
			}
			set
			{
				mUseNormFont = value;
			}
		}

        /// <summary>
        /// Percentage completion colour to use when auto-colouring
        /// </summary>
		public short ProgressColour
		{
			get
			{
				return mProgressColour;
			}
			set
			{
				mProgressColour = value;
			}
		}

        /// <summary>
        /// Auto-save option
        /// </summary>
		public bool AutoSave
		{
			get
			{
				return mAutoSave;
			}
			set
			{
				mAutoSave = value;
			}
		}

		#endregion

		/// <summary>
		/// Favourite icons are stored as a string for each registry update
		/// </summary>
		/// <returns>Favourite icons</returns>
		string GetFavIconStr()
		{
			// Builds each index followed by a space, for example [3, 17] gives "3 17 ". The
			// trailing space is harmless because LoadFavIconStr skips empty pieces.
			StringBuilder Str = new StringBuilder();
			IEnumerator Ptr = mFavIcons.GetEnumerator();

			if (Ptr.MoveNext())
			{
				do
				{
					Str.Append(Convert.ToString(Ptr.Current));
					Str.Append(" ");
				}
				while (Ptr.MoveNext());
			}
			
			return Str.ToString();
		}

		/// <summary>
		/// Parses the space-separated list from GetFavIconStr. A non-numeric piece makes
		/// Convert.ToInt16 throw FormatException.
		/// </summary>
		void LoadFavIconStr(string Str)
		{
			if (Str != null)
			{
				IEnumerator Items;
				short IconIndex;
				string Item;
				string SepList = " ";

				Items = Str.Split(SepList.ToCharArray()).GetEnumerator();

				if (Items.MoveNext())
				{
					do
					{
						Item = (string) Items.Current;
						// Split yields empty strings for the trailing or doubled spaces.
						if (Item.Length > 0)
						{
							IconIndex = Convert.ToInt16(Item);
							mFavIcons.Add(IconIndex);
						}
					}
					while (Items.MoveNext());
				}
			}

		}

		public Configs()
		{
			mFavIcons = new ArrayList();
			PrintOpts = new PrintOptions();
			mPageInfo = new PageSettings();
		}

		/// <summary>
		/// Loads the options stored in the registry
		/// </summary>		
		public void	Load()
		{
			RegistryKey	AppKey = Registry.CurrentUser.CreateSubKey(@"Software\TreNotes");

			// The default 1572864 is 0x180000, which sets the 0x80000 and 0x100000 bits, so
			// case-insensitive find and NoDeleteAfterExport start on.
			iFlags = Convert.ToInt32(AppKey.GetValue("Flags", 1572864));
			mBold = (iFlags & 0x00000100) == 0x00000100;
			mUseNormFont = (iFlags & 0x00002000) == 0x00002000;
			mFindCaseInsensitive = (iFlags & 0x00080000) == 0x00080000;
			mNoDeleteAfterExport = (iFlags & 0x00100000) == 0x00100000;
			
			// Booleans below are stored as 1 or 0 integers, and Convert.ToBoolean treats any
			// nonzero value as true.
			mFontSize = Convert.ToInt16(AppKey.GetValue("FontSize", 1));
			mProgressColour = Convert.ToInt16(AppKey.GetValue("PrgColour", 1));
			mAutoSave = Convert.ToBoolean(AppKey.GetValue("AutoSave", 1));
			mHotkeyModifier = Convert.ToInt32(AppKey.GetValue("HotKeyMod", 8));
			mHotkeyCode = Convert.ToString(AppKey.GetValue("HotKeyCode", "F12"));

			mExportViewSeparator = Convert.ToInt16(AppKey.GetValue("ExpViewSep", 2));
			mExportOtherSeparator = Convert.ToInt16(AppKey.GetValue("ExpOtherSep", 0));
			mXmlEncoding = Convert.ToInt16(AppKey.GetValue("XmlEncode", 0));

			// With no default, a missing value comes back as null and Convert.ToString turns it
			// into an empty string, so mLastFile stays null.
			string DefFile = Convert.ToString(AppKey.GetValue("DefFile"));
			if (DefFile.Length > 0)
			{
				mLastFile = DefFile;
			}

			// A missing value casts to null, which LoadFavIconStr ignores. Icons are appended to
			// the existing list, so each Load adds another copy.
			LoadFavIconStr((string) AppKey.GetValue("FavIconList"));
		
			mSingleInstance = Convert.ToBoolean(AppKey.GetValue("Inst1", 1));

			// The import icon defaults to the item default icon rather than a fixed number.
			mImportDefaultIcon = Convert.ToInt16(AppKey.GetValue("ImportDefIcon", BasicItem.DefaultIcon));
			mImportDefaultNoteType = Convert.ToInt16(AppKey.GetValue("ImportDefNoteType", 1));
			mUseGrayColour = Convert.ToBoolean(AppKey.GetValue("GrayDone", 0));
			mBranchViewTab = Convert.ToInt32(AppKey.GetValue("BranchTab", 0));

			mReminderSound = Convert.ToString(AppKey.GetValue("Sound", "(Alarm)"));
						
			mNoteZoom = Convert.ToInt16(AppKey.GetValue("NoteZoom", 1));
		    
            // window bounds
			WinBound.X = Convert.ToInt32(AppKey.GetValue("WinX", WinBound.X));
			WinBound.Y = Convert.ToInt32(AppKey.GetValue("WinY", WinBound.Y));
			WinBound.Width = Convert.ToInt32(AppKey.GetValue("WinWidth", WinBound.Width));
			WinBound.Height = Convert.ToInt32(AppKey.GetValue("WinHeight", WinBound.Height));

			// print options
			PrintOpts.FontSize = Convert.ToInt32(AppKey.GetValue("PrintSize", 10));
			PrintOpts.IncludeLinks = Convert.ToBoolean(AppKey.GetValue("PrintLinks", 0));
			PrintOpts.IncludeNotes = Convert.ToBoolean(AppKey.GetValue("PrintNotes", 0));
			PrintOpts.PrintAllChild = Convert.ToBoolean(AppKey.GetValue("PrintAllChild", 0));
			PrintOpts.ShowIcon = Convert.ToBoolean(AppKey.GetValue("PrintIcon", 1));
			
			// orient
			int DefOrientation = mPageInfo.Landscape == true ? 1 : 0;
			mPageInfo.Landscape = Convert.ToBoolean(AppKey.GetValue("PageLandscape", DefOrientation));
			
			// Margins
			mPageInfo.Margins.Left = Convert.ToInt32(AppKey.GetValue("PageMarginLeft", mPageInfo.Margins.Left));
			mPageInfo.Margins.Top = Convert.ToInt32(AppKey.GetValue("PageMarginTop", mPageInfo.Margins.Top));
			mPageInfo.Margins.Right = Convert.ToInt32(AppKey.GetValue("PageMarginRight", mPageInfo.Margins.Right));
			mPageInfo.Margins.Bottom = Convert.ToInt32(AppKey.GetValue("PageMarginBottom", mPageInfo.Margins.Bottom));
			AppKey.Close();
		}
			
		/// <summary>
		/// Saves the options to the registry
		/// </summary>	
		public void	Save()
		{
			RegistryKey	AppKey = Registry.CurrentUser.CreateSubKey(@"Software\TreNotes");
			int iVal;

			iVal = Convert.ToInt32(mFontSize);
			AppKey.SetValue("FontSize", iVal);
			// Each bit is set or cleared on its own so other bits loaded into iFlags are kept.
			if (mBold)
			{
				iFlags |= 0x00000100;
			}
			else
			{
				iFlags &= ~0x00000100;
			}
			if (mUseNormFont)
			{
				iFlags |= 0x00002000;
			}
			else
			{
				iFlags &= ~0x00002000;
			}
			if (mFindCaseInsensitive)
			{
				iFlags |= 0x00080000;
			}
			else
			{
				iFlags &= ~0x00080000;
			}
			if (mNoDeleteAfterExport)
			{
				iFlags |= 0x00100000;
			}
			else
			{
				iFlags &= ~0x00100000;
			}
			AppKey.SetValue("Flags", iFlags);

			iVal = Convert.ToInt32(mProgressColour);
			AppKey.SetValue("PrgColour", iVal);
			
			iVal = mAutoSave == true ? 1 : 0;
			AppKey.SetValue("AutoSave", iVal);

			AppKey.SetValue("HotKeyMod", mHotkeyModifier);
			// RegistryKey.SetValue rejects a null value, so HotkeyCode and ReminderSound must be
			// non-null here; Load always gives them a value.
			AppKey.SetValue("HotKeyCode", mHotkeyCode);

			AppKey.SetValue("FavIconList", this.GetFavIconStr());

			iVal = Convert.ToInt32(mExportViewSeparator);
			AppKey.SetValue("ExpViewSep", iVal);
			iVal = Convert.ToInt32(mExportOtherSeparator);
			AppKey.SetValue("ExpOtherSep", iVal);
			
			iVal = Convert.ToInt32(mXmlEncoding);
			AppKey.SetValue("XmlEncode", iVal);

			// A null last file removes the value, so the next Load leaves mLastFile null; passing
			// false avoids an exception when it is already absent.
			if (mLastFile != null)
			{
				AppKey.SetValue("DefFile", mLastFile);
			}
			else
			{
				AppKey.DeleteValue("DefFile", false);
			}

			iVal = mSingleInstance == true ? 1 : 0;
			AppKey.SetValue("Inst1", iVal);

			iVal = Convert.ToInt32(mImportDefaultIcon);
			AppKey.SetValue("ImportDefIcon", iVal);
			
			iVal = Convert.ToInt32(mImportDefaultNoteType);
			AppKey.SetValue("ImportDefNoteType", iVal);
			
			iVal = mUseGrayColour == true ? 1 : 0;
			AppKey.SetValue("GrayDone", iVal);

			AppKey.SetValue("BranchTab", mBranchViewTab);

			AppKey.SetValue("Sound", mReminderSound);
			
			iVal = Convert.ToInt32(mNoteZoom);
			AppKey.SetValue("NoteZoom", iVal);

			// window bounds
			AppKey.SetValue("WinX", WinBound.X);
			AppKey.SetValue("WinY", WinBound.Y);
			AppKey.SetValue("WinWidth", WinBound.Width);
			AppKey.SetValue("WinHeight", WinBound.Height);
		
			// print options
			AppKey.SetValue("PrintSize", PrintOpts.FontSize);
			iVal = PrintOpts.IncludeLinks == true ? 1 : 0;
			AppKey.SetValue("PrintLinks", iVal);
			iVal = PrintOpts.IncludeNotes == true ? 1 : 0;
			AppKey.SetValue("PrintNotes", iVal);
			iVal = PrintOpts.PrintAllChild == true ? 1 : 0;
			AppKey.SetValue("PrintAllChild", iVal);
			iVal = PrintOpts.ShowIcon == true ? 1 : 0;
			AppKey.SetValue("PrintIcon", iVal);

			// print layout and page margins
			iVal = mPageInfo.Landscape == true ? 1 : 0;
			AppKey.SetValue("PageLandscape", iVal);
			AppKey.SetValue("PageMarginLeft", mPageInfo.Margins.Left);
			AppKey.SetValue("PageMarginTop", mPageInfo.Margins.Top);
			AppKey.SetValue("PageMarginRight", mPageInfo.Margins.Right);
			AppKey.SetValue("PageMarginBottom", mPageInfo.Margins.Bottom);
			AppKey.Close();
		}

		/// <summary>
		/// Get the path to Briefcase
		/// </summary>
		/// <returns>Briefcase path</returns>
		public static string GetSyncDir()
		{
			// Returns an empty string on any failure, because every exception below is swallowed.
			RegistryKey	CEServices;
			string Device = String.Empty;
			StringBuilder Str;
			RegistryKey Partners;
			string Result = String.Empty;

			try
			{
				Str = new StringBuilder(@"Software\Microsoft\Windows CE Services");
				// CreateSubKey creates the key if it does not exist, so a missing key reads as an
				// empty device name rather than failing.
				CEServices = Registry.CurrentUser.CreateSubKey(Str.ToString());			
				Device = Convert.ToString(CEServices.GetValue("Last Device"));
				CEServices.Close();

				if (Device.Length == 0)
				{
					Partners = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows CE Services\Partners");
					// Falls back to the first partner; with no partners the index throws, after the
					// key is closed, and the empty result is returned.
					string[] Names = Partners.GetSubKeyNames();
					Partners.Close();
					Device = Names[0];
				}

				// Appends to the base key path, giving Software\Microsoft\Windows CE
				// Services\Partners\<device>\Services\Synchronization.
				Str.AppendFormat(@"\Partners\{0}\Services\Synchronization", Device);
				CEServices = Registry.CurrentUser.CreateSubKey(Str.ToString());
				Result = Convert.ToString(CEServices.GetValue("Briefcase Path"));
				CEServices.Close();
			}
			catch (System.Exception)
			{
			}

			return Result;
		}

		/// <summary>
		/// Possible zoom values for the note view
		/// </summary>
		static public int[] ZoomFactors = new int[]{75, 100, 125, 150, 175, 200, 250, 300, 350};

		/// <summary>
		/// Possible orders for the apps overview
		/// </summary>
		static public string[] Orders = {
											"OrderName",
											"OrderPriority",
											"OrderCategory",
											"OrderPercent",
											"OrderDue",
											"OrderCreation",
											null,
											null,
											null,
											null,
											null,
											null,
											null,
											null,
											null,
											"OrderManual"
										};
	}
}
