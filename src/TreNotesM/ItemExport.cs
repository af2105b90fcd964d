/*
 * Copies items from the current note file into a new file and can then delete the originals. The
 * mode given to the constructor picks the walk in ExportItems: mode 2 copies the current item and
 * its subtree, mode 3 copies the selected items, and other modes walk the whole tree. Whole-tree
 * walks go through ExportBranch, which calls ProcessItem for each child to decide what to copy.
 * Originals are queued in ItemsToDel during the walk and removed only after it ends, so the walk
 * never changes the tree it is enumerating.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TreNotesM
{
    class ItemExport
    {
        CommonData mAppData;
        FolderItem mRoot;
        bool mDeleteAfter;
        int mType;
        ArrayList mSelItems;
        /// <summary>
        /// Holds the originals whose copies went into the export. ProcessItem and ExportItems fill
        /// it, and ExportItems empties the tree of them when mDeleteAfter is set.
        /// </summary>
        ArrayList ItemsToDel;

        /// <summary>
        /// Links whose runtime type is exactly StdItem are collected first and removed afterwards,
        /// so the link collection isn't changed while its enumerator is live. Links of other types
        /// stay.
        /// </summary>
        private void RemoveItemLinks(StdItem AItem)
        {
            if (AItem.HasLinks())
            {
                ArrayList AList = new ArrayList();
                IEnumerator AEnum = AItem.GetLinkEnumerator();
                if (AEnum.MoveNext())
                {
                    do
                    {
                        if (AEnum.Current.GetType() == typeof(StdItem))
                            AList.Add(AEnum.Current);
                    }
                    while (AEnum.MoveNext());
                }
                foreach (StdItem L in AList)
                {
                    AItem.RemoveLink(L);
                }
            }
        }

        /// <summary>
        /// Returns how many copies were made below Parent. Mode 0 always recurses with mRoot as the
        /// target, so completed items end up flat under the root. Mode 1 recurses only under a new
        /// copy, which keeps the hierarchy. Mode 2 recurses under every copy.
        /// </summary>
        private int ExportBranch(BasicItem ExportParent, BasicItem Parent)
        {
            int ARes = 0;

            IEnumerator AEnum = Parent.GetEnumerator();
            if (AEnum.MoveNext())
            {
                do
                {
                    // Every child is cast to StdItem, so a child of another type throws here.
                    StdItem AChild = (StdItem)AEnum.Current;
                    StdItem ANewParent = ProcessItem(ExportParent, AChild);
                    if (ANewParent != null)
                        ARes++;

                    switch (mType)
                    {
                        case 0:
                            ARes=ExportBranch(mRoot, AChild)+ARes;
                            break;
                        case 1:
                            if (ANewParent != null)
                                ARes = ExportBranch(ANewParent, AChild)+ARes;
                            break;
                        case 2:
                            ARes=ExportBranch(ANewParent, AChild)+ARes;
                            break;
                    }
                }
                while (AEnum.MoveNext());
            }

            return ARes;
        }

        private StdItem ProcessItem(BasicItem Parent, StdItem AItem)
        {
            StdItem ARes = null;

            switch (mType)
            {
                case 0:
                    if (AItem.Progress == 100)
                    {
                        ARes = (StdItem)AItem.Clone();
                        ARes.CreatedTime = AItem.CreatedTime;
                        RemoveItemLinks(ARes);
                        Parent.Add(ARes);
                        ItemsToDel.Add(AItem);
                    }
                    break;
                case 1:
                    bool CanDel = true;
                    // Example: A at 50% has child B at 100%, and B has child C at 0%. A is copied
                    // because of B but is not queued, B is copied and queued, and C returns null,
                    // for a count of 2.
                    if ((AItem.Progress == 100) || (this.IsAnyChildrenCompleted(AItem)))
                    {
                        if (AItem.Progress != 100)
                            CanDel = false;
                        ARes = (StdItem)AItem.Clone();
                        ARes.CreatedTime = AItem.CreatedTime;
                        RemoveItemLinks(ARes);
                        Parent.Add(ARes);
                        if (CanDel)
                            ItemsToDel.Add(AItem);
                    }
                    break;
                case 2:
                    ARes = (StdItem)AItem.Clone();
                    ARes.CreatedTime = AItem.CreatedTime;
                    RemoveItemLinks(ARes);
                    Parent.Add(ARes);
                    ItemsToDel.Add(AItem);
                    break;
            }

            return ARes;
        }

        /// <summary>
        /// Searches depth first and returns on the first descendant at 100%; the progress of Parent
        /// itself isn't checked.
        /// </summary>
        private bool IsAnyChildrenCompleted(StdItem Parent)
        {
            IEnumerator AEnum = Parent.GetEnumerator();
            if (AEnum.MoveNext())
            {
                do
                {
                    StdItem AItem = (StdItem)AEnum.Current;
                    if (AItem.Progress == 100)
                        return true;
                    if (IsAnyChildrenCompleted(AItem))
                        return true;
                }
                while (AEnum.MoveNext());
            }

            return false;

        }

        public ItemExport(CommonData AppData, int iType, ArrayList SelItems, bool bDelAfter)
        {
            mAppData = AppData;
            mDeleteAfter = bDelAfter;
            mType=iType;
            mSelItems = SelItems;
            ItemsToDel = new ArrayList();
        }

        public int ExportItems(string Filename, BasicItem CurSel)
        {
            // The export root takes the name of the source root and is also the flat target used
            // by mode 0.
            mRoot = new FolderItem(mAppData.CurFile.Root.Name);

            StdItem AItem, ANewItem;
            int iRes;
            switch (mType)
            {
                case 2:
                    AItem = (StdItem)((StdItem)CurSel).Clone();
                    AItem.CreatedTime = ((StdItem)CurSel).CreatedTime;
                    RemoveItemLinks(AItem);
                    mRoot.Add(AItem);
                    ItemsToDel.Add(CurSel);
                    // The +1 counts the copy of CurSel itself.
                    iRes = ExportBranch(AItem, CurSel)+1;
                    break;
                case 3:
                    // Clones only the listed items and puts them directly under the root; links
                    // are not stripped and ExportBranch isn't called.
                    foreach (StdItem SItem in mSelItems)
                    {
                        ANewItem = (StdItem)SItem.Clone();
                        ANewItem.CreatedTime = SItem.CreatedTime;
                        mRoot.Add(ANewItem);
                        ItemsToDel.Add(SItem);
                    }
                    iRes = mSelItems.Count;
                    break;
                default:
                    iRes = ExportBranch(mRoot, mAppData.CurFile.Root);
                    break;
            }

            // Nothing is saved when no copy was made, but the deletion step below still runs on
            // whatever was queued.
            if (iRes > 0)
            {
                DataFile AFile = new DataFile(Filename, mAppData.CurFile.NoteType, mRoot);
                AFile.Save();
            }

            if (mDeleteAfter)
            {
                foreach (StdItem ADelItem in ItemsToDel)
                {
                    // Each original is detached from its parent before Delete is called on it.
                    ADelItem.Parent.Remove(ADelItem);
                    ADelItem.Delete();
                }
            }

            return iRes;
        }
    }
}
