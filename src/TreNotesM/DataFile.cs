using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace TreNotesM
{
	/// <summary>
	/// The notes file: the item tree, its view settings, its categories and the links between
	/// items, kept in one binary file.
	/// </summary>
	class DataFile
	{
		// Version written by Save; StdItem writes reminders from 551 on.
		private const int FileVersion = 551;

		private string mFileName;
		private NoteTypes mNoteType;
		private FolderItem mRoot;
		private BasicItem mCurSel;
		private bool mModified;
		// View settings
		private bool mHideCompleted;
		private bool mHideNoStatus;
		private bool mHideCheckBox;
		private bool mHideProgressBar;
		private bool mShowStat;
		private bool mShowDueDate;
		private ViewType mView;
		private int mOtherSort;
		private bool mOtherSortAsc;
		private ArrayList mCategories;

		/// <summary>
		/// Makes a new file around an existing tree.
		/// </summary>
		public DataFile(string Filename, NoteTypes NoteType, BasicItem Root) : this(Filename)
		{
			mNoteType = NoteType;
			mRoot = (FolderItem)Root;
			mCurSel = mRoot;
		}

		/// <summary>
		/// Makes a file to be read with Load.
		/// </summary>
		public DataFile(string Filename)
		{
			mFileName = Filename;
			mView = ViewType.DefaultView;
			mOtherSort = 0;
			mOtherSortAsc = true;
			mShowDueDate = true;
			mCategories = new ArrayList();
		}

		public string FileName
		{
			get { return mFileName; }
			set { mFileName = value; }
		}

		public NoteTypes NoteType
		{
			get { return mNoteType; }
		}

		public FolderItem Root
		{
			get { return mRoot; }
		}

		/// <summary>
		/// Gets or sets the selected item.
		/// </summary>
		public BasicItem CurSel
		{
			get { return mCurSel; }
			set { mCurSel = value; }
		}

		/// <summary>
		/// Gets or sets whether the file has changes not yet saved.
		/// </summary>
		public bool Modified
		{
			get { return mModified; }
			set { mModified = value; }
		}

		public bool HideCompleted
		{
			get { return mHideCompleted; }
			set { mHideCompleted = value; }
		}

		public bool HideNoStatus
		{
			get { return mHideNoStatus; }
			set { mHideNoStatus = value; }
		}

		public bool HideCheckBox
		{
			get { return mHideCheckBox; }
			set { mHideCheckBox = value; }
		}

		public bool HideProgressBar
		{
			get { return mHideProgressBar; }
			set { mHideProgressBar = value; }
		}

		/// <summary>
		/// Gets or sets whether folders show their branch statistics.
		/// </summary>
		public bool ShowStat
		{
			get { return mShowStat; }
			set { mShowStat = value; }
		}

		public bool ShowDueDate
		{
			get { return mShowDueDate; }
			set { mShowDueDate = value; }
		}

		/// <summary>
		/// Gets or sets the grouped view; DefaultView is the ordinary tree.
		/// </summary>
		public ViewType View
		{
			get { return mView; }
			set { mView = value; }
		}

		/// <summary>
		/// Gets or sets the sort key for items inside a group.
		/// </summary>
		public int OtherSort
		{
			get { return mOtherSort; }
			set { mOtherSort = value; }
		}

		public bool OtherSortAsc
		{
			get { return mOtherSortAsc; }
			set { mOtherSortAsc = value; }
		}

		/// <summary>
		/// Adds a category to the file's list; empty names and names already there are ignored.
		/// </summary>
		public void AddCategory(string Category)
		{
			if (Category == null || Category.Length == 0 || mCategories.Contains(Category))
				return;
			mCategories.Add(Category);
			mModified = true;
		}

		/// <summary>
		/// Returns an enumerator over the category names.
		/// </summary>
		public IEnumerator GetCategoryEnumerator()
		{
			return mCategories.GetEnumerator();
		}

		/// <summary>
		/// Gives a stored note as a stream to load: plain text notes get the byte-order mark that
		/// marks them as Unicode; other notes are handed on unchanged.
		/// </summary>
		public static MemoryStream ConvertNoteForEdit(NoteTypes NoteType, byte[] Note)
		{
			if (NoteType == NoteTypes.PlainText && !(Note.Length >= 2 && Note[0] == 0xFF && Note[1] == 0xFE))
			{
				byte[] Text = new byte[Note.Length + 2];
				Text[0] = 0xFF;
				Text[1] = 0xFE;
				Array.Copy(Note, 0, Text, 2, Note.Length);
				return new MemoryStream(Text);
			}
			return new MemoryStream(Note);
		}

		/// <summary>
		/// Gives a stored note of this file's note type as a stream for editing.
		/// </summary>
		public MemoryStream ConvertNoteForEdit(byte[] Note)
		{
			return ConvertNoteForEdit(mNoteType, Note);
		}

		/// <summary>
		/// Gives the bytes to store for a note that RichTextBox.SaveFile wrote into a stream, which
		/// may already be closed.
		/// </summary>
		public static byte[] ConvertNoteForSave(NoteTypes NoteType, MemoryStream Stream)
		{
			return Stream.ToArray();
		}

		/// <summary>
		/// Reads the file: version, settings, note type, categories, the tree depth first, then
		/// the links. An IOException is shown and gives false.
		/// </summary>
		public bool Load()
		{
			BinaryReader Reader = null;
			try
			{
				Reader = new BinaryReader(
					new FileStream(mFileName, FileMode.Open, FileAccess.Read, FileShare.None),
					new System.Text.UnicodeEncoding());

				int iVersion = Reader.ReadInt32();
				mHideCompleted = Reader.ReadBoolean();
				mHideNoStatus = Reader.ReadBoolean();
				mHideCheckBox = Reader.ReadBoolean();
				mHideProgressBar = Reader.ReadBoolean();
				mShowStat = Reader.ReadBoolean();
				mShowDueDate = Reader.ReadBoolean();
				mView = (ViewType)Reader.ReadInt32();
				mOtherSort = Reader.ReadInt32();
				mOtherSortAsc = Reader.ReadBoolean();
				mNoteType = (NoteTypes)Reader.ReadInt16();

				int iCount = Reader.ReadInt32();
				mCategories = new ArrayList(iCount);
				for (int i = 0; i < iCount; i++)
					mCategories.Add(BinaryHelper.RestoreString(Reader));

				// Items in depth-first order; a link names its item by the place in this list.
				ArrayList Items = new ArrayList();
				FolderItem Root = new FolderItem(Reader, iVersion);
				Items.Add(Root);
				RestoreChildren(Reader, iVersion, Root, Items);

				// Each item with links: its place and link count, then each link as a tag and a
				// string (0) or an item place (1); -1 ends the list.
				int iPlace;
				while ((iPlace = Reader.ReadInt32()) != -1)
				{
					StdItem SItem = (StdItem)Items[iPlace];
					int iLinks = Reader.ReadInt32();
					for (int i = 0; i < iLinks; i++)
					{
						if (Reader.ReadInt16() == 0)
							SItem.AddLink(BinaryHelper.RestoreString(Reader));
						else
							SItem.AddLink((StdItem)Items[Reader.ReadInt32()]);
					}
				}
				mRoot = Root;
				mCurSel = mRoot;
			}
			catch (IOException Loaderr)
			{
				MessageBox.Show(Loaderr.Message, Application.SafeTopLevelCaptionFormat, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			finally
			{
				if (Reader != null)
					Reader.Close();
			}
			mModified = false;
			return true;
		}

		/// <summary>
		/// Reads the child count of Parent and then each child with its own children.
		/// </summary>
		private void RestoreChildren(BinaryReader Reader, int iVersion, BasicItem Parent, ArrayList Items)
		{
			int iCount = Reader.ReadInt32();
			for (int i = 0; i < iCount; i++)
			{
				StdItem Child = new StdItem(Reader, iVersion);
				Parent.Add(Child);
				Items.Add(Child);
				RestoreChildren(Reader, iVersion, Child, Items);
			}
		}

		/// <summary>
		/// Writes the file in the layout Load reads. An IOException is shown and gives false.
		/// </summary>
		public bool Save()
		{
			BinaryWriter Writer = null;
			try
			{
				Writer = new BinaryWriter(
					new FileStream(mFileName, FileMode.Create, FileAccess.Write, FileShare.None),
					new System.Text.UnicodeEncoding());

				Writer.Write(FileVersion);
				Writer.Write(mHideCompleted);
				Writer.Write(mHideNoStatus);
				Writer.Write(mHideCheckBox);
				Writer.Write(mHideProgressBar);
				Writer.Write(mShowStat);
				Writer.Write(mShowDueDate);
				Writer.Write((int)mView);
				Writer.Write(mOtherSort);
				Writer.Write(mOtherSortAsc);
				Writer.Write((short)mNoteType);

				Writer.Write(mCategories.Count);
				foreach (string Category in mCategories)
					BinaryHelper.StoreString(Writer, Category);

				ArrayList Items = new ArrayList();
				StoreBranch(Writer, mRoot, Items);
				StoreLinks(Writer, Items);
			}
			catch (IOException Savexcp)
			{
				MessageBox.Show(Savexcp.Message, Application.SafeTopLevelCaptionFormat, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			finally
			{
				if (Writer != null)
					Writer.Close();
			}
			mModified = false;
			return true;
		}

		/// <summary>
		/// Writes an item, its child count and its children depth first, listing each in Items.
		/// </summary>
		private void StoreBranch(BinaryWriter Writer, BasicItem AItem, ArrayList Items)
		{
			Items.Add(AItem);
			if (AItem is StdItem)
				((StdItem)AItem).Store(Writer, FileVersion);
			else
				AItem.Store(Writer, FileVersion);

			Writer.Write(AItem.Count);
			for (int i = 0; i < AItem.Count; i++)
				StoreBranch(Writer, AItem[i], Items);
		}

		/// <summary>
		/// Writes the links of each item; links to items outside the tree are left out.
		/// </summary>
		private void StoreLinks(BinaryWriter Writer, ArrayList Items)
		{
			for (int iPlace = 0; iPlace < Items.Count; iPlace++)
			{
				StdItem SItem = Items[iPlace] as StdItem;
				if (SItem == null || !SItem.HasLinks())
					continue;

				ArrayList Links = new ArrayList();
				for (int i = 0; i < SItem.GetLinkCount(); i++)
				{
					object Link = SItem.GetLink(i);
					if (Link is string || Items.IndexOf(Link) >= 0)
						Links.Add(Link);
				}
				if (Links.Count == 0)
					continue;

				Writer.Write(iPlace);
				Writer.Write(Links.Count);
				foreach (object Link in Links)
				{
					if (Link is string)
					{
						Writer.Write((short)0);
						BinaryHelper.StoreString(Writer, (string)Link);
					}
					else
					{
						Writer.Write((short)1);
						Writer.Write(Items.IndexOf(Link));
					}
				}
			}
			Writer.Write(-1);
		}
	}
}
