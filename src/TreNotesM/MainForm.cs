using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace TreNotesM
{
	/// <summary>
	/// The main window: the item tree of the open notes file beside the selected item's note,
	/// with its menus.
	/// </summary>
	internal partial class MainForm : System.Windows.Forms.Form, IMessageFilter
	{
		/// <summary>
		/// Windows message posted to the thread when the global hot key is pressed.
		/// </summary>
		private const int WM_HOTKEY = 0x0312;
		private const int HotKeyID = 1;

		private CommonData AppData;
		private ViewDisplay Disp;
		private ItemMgr IMgr;
		private UltraTreeHelpers TreeHelp;
		/// <summary>
		/// Null until the first Cut or Copy.
		/// </summary>
		private ItemClip Clip;
		private EventScheduler mScheduler;
		/// <summary>
		/// The item whose note the note pane shows; null for folders and group nodes.
		/// </summary>
		private StdItem mNoteItem;
		private AppRes Res = new AppRes();

		[STAThread]
		static void Main(string[] args)
		{
			AppExcept Except = new AppExcept("TreNotes.log");
			Application.ThreadException += new ThreadExceptionEventHandler(Except.OnThreadException);
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Except.OnUnhandledException);

			string FileArg = (args.Length > 0) ? args[0] : null;
			CommonData AppData = new CommonData();
			AppData.AppConf = new Configs();
			AppData.AppConf.Load();

			// A second copy hands its file to the running window and ends.
			AppSingleInst Inst = new AppSingleInst("TreNotesM");
			if (AppData.AppConf.SingleInstance && Inst.IsRunning())
			{
				RegTalk Talk = new RegTalk(@"Software\TreNotes\Talk", "TreNotesTalk");
				Talk.WriteData(FileArg == null ? String.Empty : FileArg);
				Talk.CallWindow(Inst.GetRunningWindow(Path.GetFileNameWithoutExtension(Application.ExecutablePath)));
				Talk.Close();
				Inst.Close();
				return;
			}

			AppSplash.Show();
			AppData.Icons = new ItemIcons();
			AppData.Icons.LoadIconGroups();
			AppData.Icons.PreloadFavIcons(AppData.AppConf);
			AppData.Colours = new StdColours();
			AppData.Templates = new ItemTemplates();
			// The templates file is kept in the user's templates folder, which may not exist yet.
			Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Templates));
			AppData.Templates.Load(ItemTemplates.GetTemplateFile());
			AppData.InkCtrlLoaded = false;

			Application.Run(new MainForm(AppData, FileArg));
			Inst.Release();
			Inst.Close();
		}

		/// <summary>
		/// Opens FileToOpen, else the last file when it exists, else starts a new file.
		/// </summary>
		public MainForm(CommonData AppDataIn, string FileToOpen)
		{
			AppData = AppDataIn;
			InitializeComponent();

			Disp = new ViewDisplay(AppData);
			IMgr = new ItemMgr(ItemTree);
			TreeHelp = new UltraTreeHelpers(ItemTree);
			mScheduler = new EventScheduler(AppData, this);
			mScheduler.ReminderOpen += new EventScheduler.ReminderOpenEventHandler(Scheduler_ReminderOpen);
			BuildSortMenu(SortMenu, new EventHandler(SortKeyMenu_Click));
			BuildSortMenu(GroupSortMenu, new EventHandler(GroupSortKeyMenu_Click));
			ApplyOptions();

			if (FileToOpen == null && AppData.AppConf.LastFile != null && File.Exists(AppData.AppConf.LastFile))
				FileToOpen = AppData.AppConf.LastFile;
			if (FileToOpen == null || !OpenFile(FileToOpen))
				NewFile(NoteTypes.RichTextFormat);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				Application.RemoveMessageFilter(this);
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		internal UltraTree Tree
		{
			get { return ItemTree; }
		}

		internal RichTextBox NoteBox
		{
			get { return NotePane; }
		}

		internal EventScheduler Scheduler
		{
			get { return mScheduler; }
		}

		#region Files

		/// <summary>
		/// Starts an unsaved file holding only its top folder.
		/// </summary>
		internal void NewFile(NoteTypes NoteType)
		{
			CloseFile();
			FolderItem Root = new FolderItem(Res.GetString("NewFileName"));
			Root.Expanded = true;
			AppData.CurFile = new DataFile(null, NoteType, Root);
			ShowFile();
		}

		internal bool OpenFile(string Filename)
		{
			DataFile NewFile = new DataFile(Filename);
			if (!NewFile.Load())
				return false;
			CloseFile();
			AppData.CurFile = NewFile;
			ShowFile();
			return true;
		}

		internal bool SaveFile(string Filename)
		{
			KeepNote();
			AppData.CurFile.FileName = Filename;
			SetTitle();
			return AppData.CurFile.Save();
		}

		private void CloseFile()
		{
			mScheduler.Stop();
			mScheduler.Close();
			Clip = null;
			mNoteItem = null;
			NotePane.Modified = false;
		}

		private void ShowFile()
		{
			Redraw();
			SetTitle();
			mScheduler.LoadEvents(AppData.CurFile.Root);
			// The scheduler's timer reports through the window, so it starts once the window exists.
			if (IsHandleCreated)
				mScheduler.Start();
		}

		private string FileTitle()
		{
			return (AppData.CurFile.FileName == null) ? Res.GetString("NewFileName") : Path.GetFileName(AppData.CurFile.FileName);
		}

		private void SetTitle()
		{
			Text = String.Format(Res.GetString("MainTitle"), FileTitle());
		}

		/// <summary>
		/// Saves a modified file: unasked with AutoSave, else after asking. False when the user
		/// cancels.
		/// </summary>
		private bool AskSave()
		{
			KeepNote();
			if (!AppData.CurFile.Modified)
				return true;
			if (AppData.AppConf.AutoSave && AppData.CurFile.FileName != null)
				return SaveFile(AppData.CurFile.FileName);
			switch (MessageBox.Show(String.Format(Res.GetString("AskSave"), FileTitle()), Application.SafeTopLevelCaptionFormat,
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				case DialogResult.Cancel:
					return false;
				case DialogResult.Yes:
					return Save();
			}
			return true;
		}

		private bool Save()
		{
			if (AppData.CurFile.FileName == null)
			{
				string Filename = AskFileName(SaveDlg, "NotesFilter");
				return (Filename != null) && SaveFile(Filename);
			}
			return SaveFile(AppData.CurFile.FileName);
		}

		/// <summary>
		/// Shows a file dialog with the named filter; null when cancelled.
		/// </summary>
		private string AskFileName(FileDialog Dlg, string FilterName)
		{
			Dlg.Filter = Res.GetString(FilterName);
			Dlg.FilterIndex = 1;
			Dlg.FileName = String.Empty;
			return (Dlg.ShowDialog(this) == DialogResult.OK) ? Dlg.FileName : null;
		}

		#endregion

		#region Display

		/// <summary>
		/// Shows the whole file again in its view and selects the selected item again.
		/// </summary>
		private void Redraw()
		{
			KeepNote();
			BasicItem Sel = AppData.CurFile.CurSel;
			Disp.DisplayAltView(ItemTree, AppData.CurFile.Root, AppData.CurFile.View);
			SelectItem(Sel);
		}

		private void SelectItem(BasicItem AItem)
		{
			UltraTreeNode Node = ItemTree.GetNodeByKey(Convert.ToString(AItem.GetHashCode()));
			TreeHelp.SelectNode((Node == null) ? TreeHelp.GetRoot() : Node);
			AppData.CurFile.CurSel = (BasicItem)TreeHelp.GetSelectedNode().Tag;
			LoadNote();
		}

		/// <summary>
		/// Sorts Parent's children by its own sort key, unless it is sorted by hand.
		/// </summary>
		private void SortChildItems(BasicItem Parent)
		{
			if (Parent.SortKey != DisplaySortKeys.ManualSort)
				Parent.SortChildren(new ItemComparer(Parent.SortKey, Parent.Ascending));
		}

		/// <summary>
		/// Redraws a changed item, with the progress of the items above it, and marks the file
		/// modified.
		/// </summary>
		private void UpdateItemDisplay(StdItem AItem, UltraTreeNode Node)
		{
			if (AppData.CurFile.View == ViewType.DefaultView)
			{
				SortChildItems(AItem.Parent);
				IMgr.UpdateItemProgress(Disp, AItem.Parent, Node, ItemMgr.SelectionModes.NoSelectionUpdate);
			}
			else
			{
				IMgr.UpdateAltItem(Disp, AppData.CurFile.View, AItem);
				SelectItem(AItem);
			}
			AppData.CurFile.Modified = true;
		}

		private void ApplyOptions()
		{
			ItemTree.Font = new Font("Tahoma", 8 + AppData.AppConf.FontSize, AppData.AppConf.Bold ? FontStyle.Bold : FontStyle.Regular);
			NotePane.ZoomFactor = Configs.ZoomFactors[AppData.AppConf.NoteZoom] / 100f;
		}

		internal void SetView(ViewType View)
		{
			AppData.CurFile.View = View;
			AppData.CurFile.Modified = true;
			Redraw();
		}

		internal void SetOtherSort(int SortKey, bool Asc)
		{
			AppData.CurFile.OtherSort = SortKey;
			AppData.CurFile.OtherSortAsc = Asc;
			AppData.CurFile.Modified = true;
			Redraw();
		}

		internal void SetFilters(bool HideCompleted, bool HideNoStatus, bool HideCheckBox, bool HideProgressBar, bool ShowStat, bool ShowDueDate)
		{
			DataFile F = AppData.CurFile;
			F.HideCompleted = HideCompleted;
			F.HideNoStatus = HideNoStatus;
			F.HideCheckBox = HideCheckBox;
			F.HideProgressBar = HideProgressBar;
			F.ShowStat = ShowStat;
			F.ShowDueDate = ShowDueDate;
			F.Modified = true;
			Redraw();
		}

		#endregion

		#region Note pane

		/// <summary>
		/// Shows the selected item's note; folders and group nodes show an empty read-only pane,
		/// and so does a Rich Ink file without the ink control.
		/// </summary>
		internal void LoadNote()
		{
			mNoteItem = AppData.CurFile.CurSel as StdItem;
			bool bInk = AppData.CurFile.NoteType == NoteTypes.RichInk;
			NotePane.Clear();
			if (mNoteItem != null && mNoteItem.GetNoteSize() > 0 && !bInk)
				RichTextHelpers.LoadNote(NotePane, AppData.CurFile.ConvertNoteForEdit(mNoteItem.GetNote()), NoteStreamType());
			NotePane.ReadOnly = (mNoteItem == null) || (bInk && !AppData.InkCtrlLoaded);
			NotePane.ZoomFactor = Configs.ZoomFactors[AppData.AppConf.NoteZoom] / 100f;
			NotePane.Modified = false;
		}

		/// <summary>
		/// Writes the note pane back into the item it shows.
		/// </summary>
		internal void StoreNote()
		{
			if (mNoteItem == null || NotePane.ReadOnly)
				return;
			MemoryStream Stream = new MemoryStream();
			NotePane.SaveFile(Stream, NoteStreamType());
			Stream.Close();
			byte[] Note = DataFile.ConvertNoteForSave(AppData.CurFile.NoteType, Stream);
			mNoteItem.SetNote(Note.Length, Note);
			NotePane.Modified = false;
			AppData.CurFile.Modified = true;
		}

		private void KeepNote()
		{
			if (NotePane.Modified)
				StoreNote();
		}

		private RichTextBoxStreamType NoteStreamType()
		{
			return (AppData.CurFile.NoteType == NoteTypes.PlainText) ? RichTextBoxStreamType.UnicodePlainText : RichTextBoxStreamType.RichText;
		}

		#endregion

		#region Items

		/// <summary>
		/// Adds a new item (0 after the selected one, 1 as its child, 2 at the top level) and
		/// starts editing its name.
		/// </summary>
		internal void AddItem(int iLevel)
		{
			StdItem NewItem = new StdItem();
			AddItem(iLevel, NewItem);
			EditName(NewItem);
		}

		/// <summary>
		/// Starts editing the name of a newly added item, when it is shown and selected.
		/// </summary>
		private void EditName(StdItem AItem)
		{
			UltraTreeNode Node = TreeHelp.GetSelectedNode();
			if (Node != null && Node.Tag == AItem)
				Node.BeginEdit();
		}

		internal void AddItem(int iLevel, StdItem NewItem)
		{
			// An empty name is read back from the file as none, so a new item always gets one.
			if (NewItem.Name == null || NewItem.Name.Length == 0)
				NewItem.Name = Res.GetString("NewItemName");
			UltraTreeNode SelNode = TreeHelp.GetSelectedNode();
			if (SelNode == null)
			{
				SelNode = TreeHelp.GetRoot();
				TreeHelp.SelectNode(SelNode);
			}
			BasicItem SelItem = (BasicItem)SelNode.Tag;
			// The top folder has no siblings, so an item after it goes to the top level.
			if (iLevel == 0 && SelItem.Parent == null)
				iLevel = 2;

			BasicItem Parent;
			if (iLevel == 0)
			{
				Parent = SelItem.Parent;
				Parent.Insert(Parent.IndexOf(SelItem) + 1, NewItem);
			}
			else
			{
				Parent = (iLevel == 1) ? SelItem : AppData.CurFile.Root;
				Parent.Add(NewItem);
				if (iLevel == 1)
					SelItem.Expanded = true;
			}
			SortChildItems(Parent);
			IMgr.AddItem(Disp, iLevel, Parent, NewItem);
			AppData.CurFile.Modified = true;
		}

		/// <summary>
		/// Gives a node's item a new name; group nodes, and an empty name, keep the old one.
		/// </summary>
		internal void RenameNode(UltraTreeNode Node, string NewName)
		{
			BasicItem AItem = (BasicItem)Node.Tag;
			if (AItem.Type == ItemType.ViewFolder || NewName == null || NewName.Length == 0)
			{
				Node.Text = AItem.Name;
				return;
			}
			AItem.Name = NewName;
			if (AItem.Type == ItemType.ItemFolder)
			{
				Disp.UpdateFolderItem(ItemTree, Node);
				AppData.CurFile.Modified = true;
			}
			else
				UpdateItemDisplay((StdItem)AItem, Node);
		}

		internal void CutSelected()
		{
			Clip = new ItemClip(TreeHelp.GetSelectedNode());
			Clip.Cut(ItemTree);
			AppData.CurFile.Modified = true;
		}

		internal void CopySelected()
		{
			Clip = new ItemClip(TreeHelp.GetSelectedNode());
		}

		/// <summary>
		/// Pastes the cut or copied item as the last child of the selected item.
		/// </summary>
		internal void Paste()
		{
			Clip.Paste(ItemTree, Disp);
			AppData.CurFile.Modified = true;
		}

		/// <summary>
		/// Marks a check-box item done or not done.
		/// </summary>
		internal void SetDone(UltraTreeNode Node, bool bDone)
		{
			StdItem AItem = (StdItem)Node.Tag;
			AItem.Progress = (short)(bDone ? 100 : 0);
			UpdateItemDisplay(AItem, Node);
		}

		/// <summary>
		/// Sorts the selected item's children by a Configs.Orders index (15 sorts by hand).
		/// </summary>
		internal void SortSelected(int SortKey, bool Asc)
		{
			UltraTreeNode Node = TreeHelp.GetSelectedNode();
			BasicItem AItem = (BasicItem)Node.Tag;
			AItem.SortKey = (short)SortKey;
			AItem.Ascending = Asc;
			SortChildItems(AItem);
			IMgr.SortBranch(AItem, Node);
			AppData.CurFile.Modified = true;
		}

		internal void ChangeIcon(short Icon)
		{
			StdItem AItem = (StdItem)AppData.CurFile.CurSel;
			AItem.Icon = Icon;
			UpdateItemDisplay(AItem, TreeHelp.GetSelectedNode());
		}

		/// <summary>
		/// Applies the attributes to the children of the selected item.
		/// </summary>
		internal void ApplyAttributes(ApplyAttr Attr)
		{
			UltraTreeNode Node = TreeHelp.GetSelectedNode();
			Attr.ApplyBranch((BasicItem)Node.Tag);
			AppData.CurFile.Modified = true;
			if (AppData.CurFile.View == ViewType.DefaultView)
				Disp.UpdateBranch(ItemTree, Node, Attr.Recursive);
			else
				Redraw();
		}

		internal StdItem NewItemFromTemplate(TplItem Tpl)
		{
			StdItem NewItem = new StdItem();
			Tpl.ApplyTemplate(NewItem);
			AppData.CurFile.AddCategory(NewItem.Category);
			AddItem(0, NewItem);
			return NewItem;
		}

		internal void SetReminder(DateTime Date, DateTime Time)
		{
			StdItem AItem = (StdItem)AppData.CurFile.CurSel;
			AItem[Date] = Time;
			mScheduler.AddEvent(AItem);
			mScheduler.Start();
			AppData.CurFile.Modified = true;
		}

		internal void ClearReminder()
		{
			((StdItem)AppData.CurFile.CurSel).ReminderSet = false;
			AppData.CurFile.Modified = true;
		}

		/// <summary>
		/// Links the selected item to a file or web address.
		/// </summary>
		internal void AddLink(string Link)
		{
			StdItem AItem = (StdItem)AppData.CurFile.CurSel;
			AItem.AddLink(Link);
			UpdateItemDisplay(AItem, TreeHelp.GetSelectedNode());
		}

		/// <summary>
		/// Links the selected item to another item.
		/// </summary>
		internal void AddLink(StdItem Target)
		{
			StdItem AItem = (StdItem)AppData.CurFile.CurSel;
			AItem.AddLink(Target);
			UpdateItemDisplay(AItem, TreeHelp.GetSelectedNode());
		}

		internal void ClearLinks()
		{
			StdItem AItem = (StdItem)AppData.CurFile.CurSel;
			AItem.ClearLinks();
			UpdateItemDisplay(AItem, TreeHelp.GetSelectedNode());
		}

		#endregion

		#region Import, export and printing

		/// <summary>
		/// Makes a notes file from an indented text list and opens it; returns its name, or null.
		/// </summary>
		internal string ImportTextList(string Filename)
		{
			string NewFile = new TxtImport().ImportTextList(Filename,
				(NoteTypes)AppData.AppConf.ImportDefaultNoteType, AppData.AppConf.ImportDefaultIcon);
			if (NewFile != null)
				OpenFile(NewFile);
			return NewFile;
		}

		/// <summary>
		/// Writes the names as an indented list, grouped as the tree shows them.
		/// </summary>
		internal bool ExportTextOutline(string Filename, bool bUnicode)
		{
			DataFile F = AppData.CurFile;
			TextExport Exp = new TextExport(AppData, Filename, bUnicode, F.View == ViewType.DefaultView);
			return (F.View == ViewType.DefaultView) ? Exp.ExportView(F.Root) : Exp.ExportView(F.Root, F.View);
		}

		internal bool ExportTextLinks(string Filename, bool bUnicode)
		{
			return new TextExport(AppData, Filename, bUnicode, true).ExportViewLinks(AppData.CurFile.Root);
		}

		internal bool ExportTextNotes(string Filename, bool bUnicode)
		{
			KeepNote();
			return new TextExport(AppData, Filename, bUnicode, true).ExportViewNotes(AppData.CurFile.Root);
		}

		internal bool ExportXml(string Filename)
		{
			KeepNote();
			return new XmlExport(AppData).ToXml(Filename, AppData.CurFile.Root);
		}

		/// <summary>
		/// Writes the outline of the current view, with links and notes as the printing options ask.
		/// </summary>
		internal bool ExportRtfOutline(string Filename)
		{
			KeepNote();
			DataFile F = AppData.CurFile;
			RtfExport Exp = new RtfExport(AppData);
			Exp.DefaultFont = ItemTree.Font;
			Exp.IncludeLinks = AppData.AppConf.PrintingOptions.IncludeLinks;
			Exp.IncludeNotes = AppData.AppConf.PrintingOptions.IncludeNotes;
			return (F.View == ViewType.DefaultView) ? Exp.ToRtf(Filename, F.Root) : Exp.ToRtf(Filename, F.Root, F.View);
		}

		internal bool ExportRtfNotes(string Filename)
		{
			KeepNote();
			RtfExport Exp = new RtfExport(AppData);
			Exp.DefaultFont = ItemTree.Font;
			return Exp.ExportViewNotes(Filename, AppData.CurFile.Root);
		}

		/// <summary>
		/// Exports items into another notes file (modes as ItemExport) and deletes them afterwards
		/// unless the options say not to; returns the number exported.
		/// </summary>
		internal int ExportItems(int Mode, string Filename, ArrayList SelItems)
		{
			KeepNote();
			bool bDelete = !AppData.AppConf.NoDeleteAfterExport;
			int iCount = new ItemExport(AppData, Mode, SelItems, bDelete).ExportItems(Filename, AppData.CurFile.CurSel);
			if (bDelete && iCount > 0)
			{
				AppData.CurFile.Modified = true;
				Redraw();
			}
			return iCount;
		}

		/// <summary>
		/// The list from the selected node down, or from the top node when none is selected.
		/// </summary>
		internal PrintDocument ListDocument()
		{
			KeepNote();
			UltraTreeNode Node = TreeHelp.GetSelectedNode();
			PrintListDoc Doc = new PrintListDoc(AppData, new RichTextBox(), (Node == null) ? TreeHelp.GetRoot() : Node);
			Doc.DefaultPageSettings = AppData.AppConf.PageInfo;
			return Doc;
		}

		internal PrintDocument NoteDocument()
		{
			RichTextPrintDoc Doc = new RichTextPrintDoc(NotePane);
			Doc.DefaultPageSettings = AppData.AppConf.PageInfo;
			return Doc;
		}

		#endregion

		#region Window

		/// <summary>
		/// Registers the global hot key of the options; a one-letter key name is its own key code.
		/// </summary>
		internal void RegisterHotKey()
		{
			string Code = AppData.AppConf.HotkeyCode;
			int Key = (Code.Length == 1) ? (int)Code[0] : (int)Enum.Parse(typeof(Keys), Code);
			GlobalHotKey.Unregister(HotKeyID);
			GlobalHotKey.Register(HotKeyID, AppData.AppConf.HotkeyModifier, Key);
		}

		private void RestoreWindow()
		{
			if (WindowState == FormWindowState.Minimized)
				WindowState = FormWindowState.Normal;
			Activate();
		}

		/// <summary>
		/// The hot key's message has no window: the thread's message loop hands it here.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg != WM_HOTKEY)
				return false;
			RestoreWindow();
			return true;
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == RegTalk.TalkMsg)
			{
				// Another start handed over its file.
				RegTalk Talk = new RegTalk(@"Software\TreNotes\Talk", "TreNotesTalk");
				string Filename = Talk.GetData();
				Talk.Close();
				RestoreWindow();
				if (Filename != null && Filename.Length > 0 && AskSave())
					OpenFile(Filename);
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// The saved bounds are set here, after the form has scaled itself to its font.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			if (AppData.AppConf.WinBound.Width > 0 && AppData.AppConf.WinBound.Height > 0)
				Bounds = AppData.AppConf.WinBound;
			RegisterHotKey();
			Application.AddMessageFilter(this);
		}

		/// <summary>
		/// The scheduler starts here, not in Load: Mono raises Load while it is still creating the
		/// window, before the window knows its thread, and a reminder due at once would then be
		/// shown on the timer's thread instead of the window's.
		/// </summary>
		private void MainForm_Shown(object sender, System.EventArgs e)
		{
			mScheduler.Start();
			AppSplash.Close();
			Activate();
		}

		private void MainForm_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (!AskSave())
			{
				e.Cancel = true;
				return;
			}
			CloseFile();
			GlobalHotKey.Unregister(HotKeyID);
			AppData.AppConf.LastFile = AppData.CurFile.FileName;
			AppData.AppConf.WinBound = (WindowState == FormWindowState.Normal) ? Bounds : RestoreBounds;
			AppData.AppConf.Save();
			AppData.Templates.Save(ItemTemplates.GetTemplateFile());
		}

		private void Scheduler_ReminderOpen(object sender, ReminderOpenEventArgs e)
		{
			SelectItem(e.SelectedItem);
			RestoreWindow();
		}

		#endregion

		#region Tree events

		private void ItemTree_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
			UltraTreeNode Node = TreeHelp.GetSelectedNode();
			if (Node == null)
				return;
			KeepNote();
			AppData.CurFile.CurSel = (BasicItem)Node.Tag;
			LoadNote();
		}

		private void ItemTree_AfterLabelEdit(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
		{
			RenameNode(e.TreeNode, e.TreeNode.Text);
		}

		private void ItemTree_AfterCheck(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
		{
			SetDone(e.TreeNode, e.TreeNode.CheckedState == CheckState.Checked);
		}

		private void ItemTree_AfterExpandCollapse(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
		{
			((BasicItem)e.TreeNode.Tag).Expanded = e.TreeNode.Expanded;
		}

		private void ItemTree_Resize(object sender, System.EventArgs e)
		{
			ViewDisplay.RecalcMultilineNodes(ItemTree, ItemTree.Nodes.GetEnumerator());
		}

		#endregion

		#region Menus

		/// <summary>
		/// Puts one item per sort order at the top of a sort menu, its Tag the order's index.
		/// </summary>
		private void BuildSortMenu(MenuItem Parent, EventHandler Handler)
		{
			int iPos = 0;
			for (int i = 0; i < Configs.Orders.Length; i++)
			{
				if (Configs.Orders[i] != null)
				{
					MenuItem Item = new MenuItem(Res.GetString(Configs.Orders[i]), Handler);
					Item.Tag = i;
					Item.RadioCheck = true;
					Parent.MenuItems.Add(iPos++, Item);
				}
			}
		}

		/// <summary>
		/// Checks the sort order item of Key and the ascending or descending item.
		/// </summary>
		private void CheckSortMenu(MenuItem Parent, int Key, bool Asc, MenuItem AscItem, MenuItem DescItem)
		{
			foreach (MenuItem Item in Parent.MenuItems)
			{
				if (Item.Tag != null)
					Item.Checked = ((int)Item.Tag == Key);
			}
			AscItem.Checked = Asc;
			DescItem.Checked = !Asc;
		}

		/// <summary>
		/// The menu items that need no dialog.
		/// </summary>
		private void CommandMenu_Click(object sender, System.EventArgs e)
		{
			if (sender == FileSaveMenu)
				Save();
			else if (sender == ExitMenu)
				Close();
			else if (sender == RenameMenu)
			{
				// The edit starts from the name alone, without the statistics shown after it.
				UltraTreeNode Node = TreeHelp.GetSelectedNode();
				Node.Text = ((BasicItem)Node.Tag).Name;
				Node.BeginEdit();
			}
			else if (sender == CutMenu)
				CutSelected();
			else if (sender == CopyMenu)
				CopySelected();
			else if (sender == PasteMenu)
				Paste();
			else if (sender == ClearReminderMenu)
				ClearReminder();
			else if (sender == ClearLinksMenu)
				ClearLinks();
		}

		private void FileMenu_Popup(object sender, System.EventArgs e)
		{
			ExpBranchMenu.Enabled = AppData.CurFile.CurSel is StdItem;
		}

		private void FileNewMenu_Click(object sender, System.EventArgs e)
		{
			if (!AskSave())
				return;
			NewFileForm Dlg = new NewFileForm(AppData.InkCtrlLoaded, (short)AppData.CurFile.NoteType);
			if (Dlg.ShowDialog(this) == DialogResult.OK)
				NewFile(Dlg.NoteType);
		}

		private void FileOpenMenu_Click(object sender, System.EventArgs e)
		{
			if (!AskSave())
				return;
			string SyncDir = Configs.GetSyncDir();
			if (SyncDir.Length > 0 && Directory.Exists(SyncDir))
				OpenDlg.InitialDirectory = SyncDir;
			string Filename = AskFileName(OpenDlg, "NotesFilter");
			if (Filename != null)
				OpenFile(Filename);
		}

		private void FileSaveAsMenu_Click(object sender, System.EventArgs e)
		{
			string Filename = AskFileName(SaveDlg, "NotesFilter");
			if (Filename != null)
				SaveFile(Filename);
		}

		private void ImportMenu_Click(object sender, System.EventArgs e)
		{
			if (!AskSave())
				return;
			string Filename = AskFileName(OpenDlg, "ImportFilter");
			if (Filename != null)
				ImportTextList(Filename);
		}

		private void ExpTextMenu_Click(object sender, System.EventArgs e)
		{
			string Filename = AskFileName(SaveDlg, "TextFilter");
			if (Filename == null)
				return;
			// The second file type is Unicode text.
			bool bUnicode = SaveDlg.FilterIndex == 2;
			if (sender == ExpTextOutlineMenu)
				ExportTextOutline(Filename, bUnicode);
			else if (sender == ExpTextLinksMenu)
				ExportTextLinks(Filename, bUnicode);
			else
				ExportTextNotes(Filename, bUnicode);
		}

		private void ExpXmlMenu_Click(object sender, System.EventArgs e)
		{
			string Filename = AskFileName(SaveDlg, "XmlFilter");
			if (Filename != null)
				ExportXml(Filename);
		}

		private void ExpRtfMenu_Click(object sender, System.EventArgs e)
		{
			string Filename = AskFileName(SaveDlg, "RtfFilter");
			if (Filename == null)
				return;
			if (sender == ExpRtfOutlineMenu)
				ExportRtfOutline(Filename);
			else
				ExportRtfNotes(Filename);
		}

		private void ExpItemsMenu_Click(object sender, System.EventArgs e)
		{
			ArrayList SelItems = null;
			int Mode = Array.IndexOf(new MenuItem[] { ExpCompletedMenu, ExpCompBranchMenu, ExpBranchMenu, ExpSelItemsMenu }, sender);
			if (Mode == 3)
			{
				ItemChooseForm Dlg = new ItemChooseForm(AppData, ViewDisplay.DisplayModes.CheckSelection);
				if (Dlg.ShowDialog(this) != DialogResult.OK)
					return;
				SelItems = Dlg.CheckedItems;
			}
			string Filename = AskFileName(SaveDlg, "NotesFilter");
			if (Filename == null)
				return;
			int iCount = ExportItems(Mode, Filename, SelItems);
			MessageBox.Show(String.Format(Res.GetString("ExportedCount"), iCount), Application.SafeTopLevelCaptionFormat,
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void PrintMenu_Click(object sender, System.EventArgs e)
		{
			bool bList = (sender == PrintListPreviewMenu || sender == PrintListPrintMenu);
			PrintDocument Doc = bList ? ListDocument() : NoteDocument();
			if (sender == PrintListPreviewMenu || sender == PrintNotePreviewMenu)
			{
				PreviewDlg.Document = Doc;
				PreviewDlg.ShowDialog(this);
			}
			else
			{
				PrintDlg.Document = Doc;
				if (PrintDlg.ShowDialog(this) == DialogResult.OK)
					Doc.Print();
			}
		}

		private void EditMenu_Popup(object sender, System.EventArgs e)
		{
			bool bDefault = AppData.CurFile.View == ViewType.DefaultView;
			bool bItem = AppData.CurFile.CurSel is StdItem;
			AddAfterMenu.Enabled = bDefault;
			AddChildMenu.Enabled = bDefault;
			AddTopMenu.Enabled = bDefault;
			CutMenu.Enabled = bDefault && bItem;
			CopyMenu.Enabled = bDefault && bItem;
			PasteMenu.Enabled = bDefault && Clip != null && Clip.CanPaste(TreeHelp.GetSelectedNode());
		}

		private void AddMenu_Click(object sender, System.EventArgs e)
		{
			AddItem(Array.IndexOf(new MenuItem[] { AddAfterMenu, AddChildMenu, AddTopMenu }, sender));
		}

		private void ItemMenu_Popup(object sender, System.EventArgs e)
		{
			BasicItem Sel = AppData.CurFile.CurSel;
			StdItem AItem = Sel as StdItem;
			SortMenu.Enabled = AppData.CurFile.View == ViewType.DefaultView;
			CheckSortMenu(SortMenu, Sel.SortKey, Sel.Ascending, SortAscMenu, SortDescMenu);
			ChangeIconMenu.Enabled = AItem != null;
			ApplyAttrMenu.Enabled = Sel.Type != ItemType.ViewFolder;
			SetReminderMenu.Enabled = AItem != null;
			ClearReminderMenu.Enabled = AItem != null && AItem.ReminderSet;
			AddLinkMenu.Enabled = AItem != null;
			ClearLinksMenu.Enabled = AItem != null && AItem.HasLinks();
		}

		private void SortKeyMenu_Click(object sender, System.EventArgs e)
		{
			SortSelected((int)((MenuItem)sender).Tag, AppData.CurFile.CurSel.Ascending);
		}

		private void SortOrderMenu_Click(object sender, System.EventArgs e)
		{
			SortSelected(AppData.CurFile.CurSel.SortKey, sender == SortAscMenu);
		}

		private void ChangeIconMenu_Click(object sender, System.EventArgs e)
		{
			ChgIconForm Dlg = new ChgIconForm(AppData.Icons, AppData.AppConf);
			Dlg.Selection = AppData.CurFile.CurSel.Icon;
			if (Dlg.ShowDialog(this) == DialogResult.OK)
				ChangeIcon((short)Dlg.Selection);
		}

		private void ApplyAttrMenu_Click(object sender, System.EventArgs e)
		{
			ApplyAttrForm Dlg = new ApplyAttrForm(AppData.Icons, AppData);
			if (AppData.CurFile.CurSel is StdItem)
				Dlg.SetDefaultItem((StdItem)AppData.CurFile.CurSel);
			if (Dlg.ShowDialog(this) == DialogResult.OK)
				ApplyAttributes(Dlg.Attributes);
		}

		private void SetReminderMenu_Click(object sender, System.EventArgs e)
		{
			StdItem AItem = (StdItem)AppData.CurFile.CurSel;
			ReminderDateForm Dlg = new ReminderDateForm(AItem.ReminderSet ? AItem.ReminderTime : DateTime.Now);
			if (Dlg.ShowDialog(this) == DialogResult.OK)
				SetReminder(Dlg.ReminderDate, Dlg.ReminderTime);
		}

		private void AddLinkMenu_Click(object sender, System.EventArgs e)
		{
			ItemChooseForm Dlg = new ItemChooseForm(AppData, ViewDisplay.DisplayModes.ItemSelection);
			if (Dlg.ShowDialog(this) != DialogResult.OK)
				return;
			if (Dlg.LinkText != null && Dlg.LinkText.Length > 0)
				AddLink(Dlg.LinkText);
			else if (Dlg.SelectedItem != null)
				AddLink(Dlg.SelectedItem);
		}

		private void ViewMenu_Popup(object sender, System.EventArgs e)
		{
			DataFile F = AppData.CurFile;
			MenuItem[] Views = { ViewDefaultMenu, ViewCategoryMenu, ViewDueMenu, ViewPriorityMenu, ViewProgressMenu };
			for (int i = 0; i < Views.Length; i++)
				Views[i].Checked = ((int)F.View == i);
			GroupSortMenu.Enabled = F.View != ViewType.DefaultView;
			CheckSortMenu(GroupSortMenu, F.OtherSort, F.OtherSortAsc, GroupAscMenu, GroupDescMenu);
			HideCompletedMenu.Checked = F.HideCompleted;
			HideNoStatusMenu.Checked = F.HideNoStatus;
			HideCheckBoxMenu.Checked = F.HideCheckBox;
			HideProgressMenu.Checked = F.HideProgressBar;
			ShowStatMenu.Checked = F.ShowStat;
			ShowDueMenu.Checked = F.ShowDueDate;
		}

		private void ViewTypeMenu_Click(object sender, System.EventArgs e)
		{
			SetView((ViewType)Array.IndexOf(new MenuItem[] { ViewDefaultMenu, ViewCategoryMenu, ViewDueMenu, ViewPriorityMenu, ViewProgressMenu }, sender));
		}

		private void GroupSortKeyMenu_Click(object sender, System.EventArgs e)
		{
			SetOtherSort((int)((MenuItem)sender).Tag, AppData.CurFile.OtherSortAsc);
		}

		private void GroupSortOrderMenu_Click(object sender, System.EventArgs e)
		{
			SetOtherSort(AppData.CurFile.OtherSort, sender == GroupAscMenu);
		}

		/// <summary>
		/// Turns over the filter of the clicked item and keeps the others.
		/// </summary>
		private void FilterMenu_Click(object sender, System.EventArgs e)
		{
			DataFile F = AppData.CurFile;
			SetFilters(F.HideCompleted ^ (sender == HideCompletedMenu),
				F.HideNoStatus ^ (sender == HideNoStatusMenu),
				F.HideCheckBox ^ (sender == HideCheckBoxMenu),
				F.HideProgressBar ^ (sender == HideProgressMenu),
				F.ShowStat ^ (sender == ShowStatMenu),
				F.ShowDueDate ^ (sender == ShowDueMenu));
		}

		/// <summary>
		/// Lists the templates of the file's note type under New Item from Template.
		/// </summary>
		private void TplMenu_Popup(object sender, System.EventArgs e)
		{
			NewFromTplMenu.MenuItems.Clear();
			foreach (TplItem Tpl in AppData.Templates.Templates)
			{
				if (Tpl.NoteType == (short)AppData.CurFile.NoteType)
				{
					MenuItem Item = new MenuItem(Tpl.TemplateName, new EventHandler(TplItemMenu_Click));
					Item.Tag = Tpl;
					NewFromTplMenu.MenuItems.Add(Item);
				}
			}
			NewFromTplMenu.Enabled = NewFromTplMenu.MenuItems.Count > 0 && AppData.CurFile.View == ViewType.DefaultView;
		}

		private void ItemTemplatesMenu_Click(object sender, System.EventArgs e)
		{
			new TemplatesForm(AppData.Templates, AppData).ShowDialog(this);
		}

		private void TplItemMenu_Click(object sender, System.EventArgs e)
		{
			EditName(NewItemFromTemplate((TplItem)((MenuItem)sender).Tag));
		}

		private void OptionsMenu_Click(object sender, System.EventArgs e)
		{
			OptionForm Dlg = new OptionForm(AppData);
			if (Dlg.ShowDialog(this) == DialogResult.OK)
			{
				ApplyOptions();
				Redraw();
				RegisterHotKey();
			}
		}

		#endregion
	}
}
