/*
 * Defines a ViewFolder tree item that adds a category, a priority and a due date to BasicItem; its
 * constructors only forward to BasicItem, either reading from a stream or taking an icon and a
 * name.
 */
using System;
using System.IO;

namespace TreNotesM
{
    class ViewFolderItem : BasicItem, IComparable
    {
        /// <summary>
        /// None of the constructors sets these three fields, so they keep their default values
        /// until the properties are assigned.
        /// </summary>
        protected string mCategory;
        protected short mPriority;
        protected DateTime mDueDate;

        public ViewFolderItem(BinaryReader Reader, int iVersion)
            : base(Reader, iVersion)
        {
        }

        public ViewFolderItem(short wIcon, string ItemName)
            : base(wIcon, ItemType.ViewFolder, ItemName)
        {
        }

        public ViewFolderItem(string ItemName)
            : base(0, ItemType.ViewFolder, ItemName)
        {
        }

        public string Category
        {
            get { return mCategory; }
            set { mCategory = value; }
        }

        public short Priority
        {
            get { return mPriority; }
            set { mPriority = value; }
        }

        public DateTime DueDate
        {
            get { return mDueDate; }
            set { mDueDate = value; }
        }
    }
}
