using System;
using System.IO;
using System.Collections;

namespace TreNotesM
{
	/// <summary>
	/// Folder items that can be stored in the tree.
	/// </summary>
	class FolderItem : BasicItem, IComparable
	{
		public FolderItem(BinaryReader Reader, int iVersion) : base(Reader, iVersion)
		{
		}

		public FolderItem(short wIcon, string ItemName) : base(wIcon, ItemType.ItemFolder, ItemName)
		{
		}

		/// <summary>
		/// This constructor always uses icon 0.
		/// </summary>
		public FolderItem(string ItemName) : base( 0, ItemType.ItemFolder, ItemName)
		{
		}

		/// <summary>
		/// Gets the status of this children.
		/// </summary>
		public override BranchStats CalculateStats()
		{
			BranchStats myStats;
			myStats = new BranchStats();
			IEnumerator myEnum = this.GetEnumerator();
			int iStatus;

			if (myEnum.MoveNext())
			{
				do
				{
					// Every child is taken as a StdItem; 0 counts as not started and 100 as done.
					iStatus = ((StdItem)myEnum.Current).Progress;
					if (iStatus == 0)
						++myStats.CountNotStarted;
					else if (iStatus == 100)
						++myStats.CountDone;
					else
						++myStats.CountInProgress;
				} while (myEnum.MoveNext());
			}
			return myStats;
		}
	}
}
