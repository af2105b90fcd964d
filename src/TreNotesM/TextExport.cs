/*
 * Writes a note tree to a plain text file in one of three layouts: an indented outline of item
 * names, a list of each item's path with its links, or each item's path with its note text. Each
 * public export method opens the target file, then passes the writer to a recursive branch walker
 * that visits children depth first, so output follows tree order. The links and notes layouts
 * build each path by appending the chosen separator and the item name to the parent's path. A
 * grouped outline is made by first copying items into a new tree of group folders, then exporting
 * that tree as an outline.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace TreNotesM
{
    class TextExport
    {
        /// <summary>
        /// Shared by all instances, this is the list of path separators the user can choose from.
        /// GetOtherSeparatorStr picks one entry by the configured index.
        /// </summary>
        public static String [] OtherSeps;

        String Filename;
        bool mUnicode;
        bool mDefaultView;
        CommonData AppData;
        /// <summary>
        /// Created only in ExportViewNotes and disposed in its finally block; DoBranchNote reads
        /// it, so that walk has to run through ExportViewNotes.
        /// </summary>
        RtfConverter NoteConv;

        /// <summary>
        /// The array is sized by Module.OtherSepMax, and the first six slots are filled here.
        /// ExportOtherSeparator indexes into this array, so it must stay within range.
        /// </summary>
        static TextExport()
        {
            OtherSeps = new String[TreNotesM.Module.OtherSepMax];
            OtherSeps[0] = ":";
            OtherSeps[1] = "\\";
            OtherSeps[2] = "/";
            OtherSeps[3] = ",";
            OtherSeps[4] = "|";
            OtherSeps[5] = "-";
        }

        public TextExport(CommonData ComData, string AFile, bool bUnicode, bool bDefaultView)
        {
            Filename = AFile;
            mUnicode = bUnicode;
            mDefaultView = bDefaultView;
            AppData = ComData;
        }

        /// <summary>
        /// Writes one line per descendant of Parent, each prefixed with the view separator repeated
        /// iLevel times. It recurses into an item's children right after writing that item, so
        /// nesting shows as extra indentation.
        /// </summary>
        bool DoBranchText(StreamWriter Writer, BasicItem Parent, int iLevel)
        {
            IEnumerator En = Parent.GetEnumerator();

            // Read once per call. With ExportViewSeparator 4 this is three spaces, so an item at
            // level 2 gets six spaces before its name.
            String Sep = GetViewSeparator();

            if (En.MoveNext())
            {
                do
                {
                    BasicItem Item = (BasicItem)En.Current;

                    StringBuilder SB = new StringBuilder();

                    int iCount = 0;
                    // Level 0 or an empty separator (setting 0) adds no prefix; otherwise the loop
                    // stops once iLevel copies have been appended.
                    if (0 < iLevel)
                    {
                        while (Sep.Length > 0)
                        {
                            SB.Append(Sep);
                            iCount++;
                            if (iCount >= iLevel) break;
                        }
                    }
                    SB.Append(Item.Name);
                    Writer.WriteLine(SB.ToString());

                    // Children go one level deeper, and a false result from the recursive call
                    // stops the walk and is passed up.
                    if ((Item.Count > 0) && (!DoBranchText(Writer, Item, iLevel + 1))) return false;
                }
                while (En.MoveNext());
            }
            return true;
        }

        public String GetOtherSeparatorStr(String Name)
        {
            return Name + OtherSeps[AppData.AppConf.ExportOtherSeparator];
        }

        /// <summary>
        /// Uses the same depth-first order as DoBranchText, but each item gets a block: its full
        /// path, then one line per link or the localized "None" text, then a blank line.
        /// </summary>
        bool DoBranchLink(StreamWriter Writer, BasicItem Parent, String ParentName)
        {
            IEnumerator En = Parent.GetEnumerator();
            AppRes Res = new AppRes();

            String None = Res.GetString("None");

            if (En.MoveNext())
            {
                do
                {
                    StdItem Item = (StdItem)En.Current;

                    String FullName = GetOtherSeparatorStr(ParentName) + Item.Name;

                    Writer.WriteLine(FullName);

                    if (Item.HasLinks())
                    {
                        IEnumerator LEn = Item.GetLinkEnumerator();

                        if (LEn.MoveNext())
                        {
                            do
                            {
                                // This is an exact type check. A link that is an item prints its
                                // name unless the item is deleted, so deleted targets leave no
                                // line; any other link is cast to String and written as is.
                                if (LEn.Current.GetType() == typeof(StdItem))
                                {
                                    StdItem Li = (StdItem)LEn.Current;
                                    if (!Li.IsDeleted())
                                        Writer.WriteLine(Li.Name);
                                }
                                else
                                {
                                    String St = (String)LEn.Current;
                                    Writer.WriteLine(St);
                                }
                            }
                            while (LEn.MoveNext());
                        }
                    }
                    else
                    {
                        // Written only when HasLinks is false. If HasLinks reports links but the
                        // enumerator yields none, nothing is written between the path and the
                        // blank line.
                        Writer.WriteLine(None);
                    }

                    Writer.WriteLine();

                    if ((Item.Count > 0) && (!DoBranchLink(Writer, Item, FullName))) return false;
                }
                while (En.MoveNext());
            }
            return true;
        }

        /// <summary>
        /// Uses the same block layout as DoBranchLink, with the item's note text in place of its
        /// links.
        /// </summary>
        bool DoBranchNote(StreamWriter Writer, BasicItem Parent, String ParentName)
        {
            IEnumerator En = Parent.GetEnumerator();
            AppRes Res = new AppRes();

            String None = Res.GetString("None");

            if (En.MoveNext())
            {
                do
                {
                    StdItem Item = (StdItem)En.Current;

                    String FullName = GetOtherSeparatorStr(ParentName) + Item.Name;

                    Writer.WriteLine(FullName);

                    if (Item.GetNoteSize() > 0)
                    {
                        // The current data file converts the stored note into an editable stream,
                        // and its NoteType decides whether the converter reads that stream as
                        // Unicode plain text or as RTF.
                        MemoryStream Ms = AppData.CurFile.ConvertNoteForEdit(Item.GetNote());

                        String St = NoteConv.StreamToText(Ms, AppData.CurFile.NoteType == NoteTypes.PlainText
                            ? RichTextBoxStreamType.UnicodePlainText
                            : RichTextBoxStreamType.RichText);

                        // Each "\n" is swapped for the writer's NewLine, so note lines end the
                        // same way as the lines the writer adds itself.
                        Writer.WriteLine(St.Replace("\n", Writer.NewLine));
                    }
                    else
                    {
                        Writer.WriteLine(None);
                    }

                    Writer.WriteLine();

                    if ((Item.Count > 0) && (!DoBranchNote(Writer, Item, FullName))) return false;
                }
                while (En.MoveNext());
            }
            return true;
        }

        /// <summary>
        /// Maps the ExportViewSeparator setting to one indent unit: 0 gives none, 1 gives a tab,
        /// and any larger n gives n-1 spaces, so 2 is one space and 5 is four.
        /// </summary>
        String GetViewSeparator()
        {
            String RetStr = String.Empty;
            int Spaces = AppData.AppConf.ExportViewSeparator;
            switch (Spaces)
            {
                case 0:
                    break;
                case 1:
                    RetStr = "\t";
                    break;
                default:
                    RetStr = RetStr.PadRight(Spaces - 1);
                    break;
            }
            return RetStr;
        }

        /// <summary>
        /// Places a clone of every item under Parent into the group folder that matches its field
        /// for GrpType. With bRecursive, descendants are visited too, and each is placed by its own
        /// value regardless of its depth in the source tree.
        /// </summary>
        static void ProcessViewBranch(BasicItem Root, ViewType GrpType, BasicItem Parent, bool bRecursive)
        {
            IEnumerator En = Parent.GetEnumerator();
            if (En.MoveNext())
            {
                do
                {
                    StdItem Item = (StdItem)En.Current;

                    // Only the clone is passed to Add; the source item itself is not added to the
                    // view.
                    StdItem NewItem = (StdItem)Item.Clone();
                    BasicItem AltParent = GetAltParentFolder(Root, Item, GrpType);
                    AltParent.Add(NewItem);

                    if ((Item.Count > 0) && (bRecursive == true)) ProcessViewBranch(Root, GrpType, Item, bRecursive);
                }
                while (En.MoveNext());
            }
        }

        /// <summary>
        /// Finds or creates the direct child of Root that stands for AItem's group. The label comes
        /// from the field chosen by GrpType, and items with no category or no due date share a
        /// localized placeholder group.
        /// </summary>
        static BasicItem GetAltParentFolder(BasicItem Root, StdItem AItem, ViewType GrpType)
        {
            AppRes Res = new AppRes();

            String CateStr = null;
            switch (GrpType)
            {
                case ViewType.CategoryView:
                    CateStr = AItem.Category;
                    if ((CateStr == null) || (CateStr.Length == 0)) CateStr = Res.GetString("NoCate");
                    break;
                case ViewType.DueDateView:
                    DateTime Dt = AItem.DueDate;
                    // DateTime.MinValue marks an item without a due date. Other dates are labelled
                    // in the long date format of the current culture.
                    if (Dt == DateTime.MinValue) CateStr = Res.GetString("NoDue");
                    else CateStr = Dt.ToLongDateString();
                    break;
                case ViewType.PriorityView:
                    // Priority 3 gives the localized "Priority" word followed by " 3", and
                    // progress 50 gives "50%".
                    CateStr = Res.GetString("Priority") + " " + AItem.Priority.ToString();
                    break;
                case ViewType.ProgressView:
                    CateStr = AItem.Progress.ToString() + "%";
                    break;
                default:
                    break;
            }

            StdItem Item = null;

            IEnumerator En = Root.GetEnumerator();
            // This is a linear search of Root's direct children with a culture-sensitive,
            // case-sensitive name comparison, so labels that differ only in case make separate
            // groups.
            while (En.MoveNext())
            {
                StdItem Cur = (StdItem)En.Current;
                if (String.Compare(Cur.Name, CateStr) == 0)
                {
                    Item = Cur;
                    break;
                }
            }

            // The first item of a group creates its folder. That item's category, due date,
            // priority and progress are copied onto the folder.
            if (Item == null)
            {
                Item = new StdItem(0, CateStr);
                Root.Add(Item);

                Item.Category = AItem.Category;
                Item.DueDate = AItem.DueDate;
                Item.Priority = AItem.Priority;
                Item.Progress = AItem.Progress;
            }
            return Item;
        }

        /// <summary>
        /// Builds a grouped copy with GenerateView, then writes that copy as an indented outline.
        /// </summary>
        public bool ExportView(BasicItem Root, ViewType GrpType)
        {
            return ExportView(GenerateView(Root, GrpType));
        }

        /// <summary>
        /// The root name is written flush left and its children start at level 1, so every item
        /// line has at least one indent unit unless the setting is 0.
        /// </summary>
        public bool ExportView(BasicItem Root)
        {
            StreamWriter Writer = null;
            try
            {
                // FileMode.Create replaces any existing file, and FileShare.None keeps other
                // handles off it while writing.
                FileStream FStream = new FileStream(Filename, FileMode.Create, FileAccess.Write, FileShare.None);

                // UnicodeEncoding writes UTF-16 little-endian with a byte order mark; otherwise
                // StreamWriter's default UTF-8 is used.
                if (mUnicode == true)
                    Writer = new StreamWriter(FStream, new UnicodeEncoding());
                else
                    Writer = new StreamWriter(FStream);

                Writer.WriteLine(Root.Name);
                if (DoBranchText(Writer, Root, 1) != true) return false;
            }
            catch (IOException e)
            {
                // Only IOException is reported, with a message box, and the method then returns
                // false; other exceptions reach the caller. If the FileStream constructor failed,
                // Writer is still null and finally has nothing to close.
                MessageBox.Show(e.Message, Application.SafeTopLevelCaptionFormat, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                if (Writer != null) Writer.Close();
            }
            return true;
        }

        public bool ExportViewLinks(BasicItem Root)
        {
            StreamWriter Writer = null;
            try
            {
                FileStream FStream = new FileStream(Filename, FileMode.Create, FileAccess.Write, FileShare.None);

                if (mUnicode == true)
                    Writer = new StreamWriter(FStream, new UnicodeEncoding());
                else
                    Writer = new StreamWriter(FStream);

                // The root name is the starting path, so every block's path begins with it, and
                // the root itself gets no block.
                if (DoBranchLink(Writer, Root, Root.Name) != true) return false;
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message, Application.SafeTopLevelCaptionFormat, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                if (Writer != null) Writer.Close();
            }
            return true;
        }

        public bool ExportViewNotes(BasicItem Root)
        {
            StreamWriter Writer = null;
            try
            {
                FileStream FStream = new FileStream(Filename, FileMode.Create, FileAccess.Write, FileShare.None);

                if (mUnicode == true)
                    Writer = new StreamWriter(FStream, new UnicodeEncoding());
                else
                    Writer = new StreamWriter(FStream);

                // Created just before the walk so DoBranchNote can use it, and disposed in finally
                // even when the walk fails.
                NoteConv = new RtfConverter();
                if (DoBranchNote(Writer, Root, Root.Name) != true) return false;
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message, Application.SafeTopLevelCaptionFormat, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                if (Writer != null) Writer.Close();
                if (NoteConv != null) NoteConv.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Returns a new folder named after DefRoot whose children are the group folders built by
        /// ProcessViewBranch. Recursion is on, so the whole tree is grouped.
        /// </summary>
        public static BasicItem GenerateView(BasicItem DefRoot, ViewType GrpType)
        {
            BasicItem Root = new FolderItem(DefRoot.Name);

            ProcessViewBranch(Root, GrpType, DefRoot, true);

            return Root;
        }

    }
}
