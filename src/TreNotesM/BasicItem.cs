using System;
using System.Collections;
using System.IO;

namespace TreNotesM
{
	/// <summary>
	/// All classes that supports storing in the tree must
	/// inherit from this class.
	/// </summary>
	abstract class BasicItem : BasicItemCollectionBase, ICollection, IEnumerable, IComparable
	{
		public static short DefaultIcon = 826;

		// Sequential switches
		protected string mName;
		protected short mIcon;
		protected BasicItem mParent;
		protected ItemType mType;
		protected bool mExpanded;
		protected short mSortKey;
		protected bool mAscending;
		// Run time variables
		protected bool mDelMark;
		protected int mLevel;

		/// <summary>
		/// Constructor for restoring BasicItem from file.
		/// </summary>
		/// <param name="Reader">BinaryReader for reading file.</param>
		/// <param name="iVersion">Version of file being restored.</param>
		public BasicItem(BinaryReader Reader, int iVersion)
		{
			// Restored items never start marked for deletion, whatever was saved.
			mDelMark = false;
			mIcon = Reader.ReadInt16();
			// A stored icon of -1 stands for the default icon.
			if (mIcon == -1)
				mIcon = DefaultIcon;

			mName = BinaryHelper.RestoreString(Reader);
			// The saved level is read back as written; adding the item to a parent later
			// overwrites it with the parent's level plus one.
			mLevel = Reader.ReadInt32();
			// Bit 0x1 is the expanded state and bit 0x2 is ascending sort; this must match the
			// flags written by Store.
			int iFlag = Reader.ReadInt32();
			mExpanded = ((iFlag & 0x1) == 0x1);
			mAscending = ((iFlag & 0x2) == 0x2);
			mSortKey = Reader.ReadInt16();
			// Files of version 500 hold sort key 5 where current code uses 15, so the key is
			// remapped on load.
			if ((iVersion == 500) && (mSortKey == 5))
				mSortKey = DisplaySortKeys.ManualSort;
		}

		/// <summary>
		/// Constructor for use by derived classes.
		/// </summary>
		/// <param name="wIcon">Icon for this item.</param>
		/// <param name="eType">Type for this item.</param>
		/// <param name="ItemName">Name for the item.</param>
		public BasicItem(short wIcon, ItemType eType, string ItemName)
		{
			mName = ItemName;
			mIcon = wIcon;
			mParent = null;
			mType = eType;
			// Manual sort is the default for new items; ItemComparer maps any key above 5 to its
			// unsorted branch.
			mSortKey = DisplaySortKeys.ManualSort;
			mAscending = true;
			mDelMark = false;
			mLevel = 0;
		}

		/// <summary>
		/// Constructor for use by derived classes.
		/// </summary>
		/// <param name="wIcon">Icon for this item.</param>
		/// <param name="eType">Type for this item.</param>
		public BasicItem(short wIcon, ItemType eType)
		{
			mName = string.Empty;
			mIcon = wIcon;
			mParent = null;
			mType = eType;
			mSortKey = DisplaySortKeys.ManualSort;
			mAscending = true;
			mDelMark = false;
			mLevel = 0;
		}

		/// <summary>
		/// Gets the number of items inside a folder.
		/// </summary>
		public virtual int Count
		{
			get
			{
				return Children.Count;
			}
		}


		/// <summary>
		/// Gets whether this items are synchronised.
		/// </summary>
		public virtual bool IsSynchronized
		{
			get
			{
				return false;
			}
		}


		/// <summary>
		/// Gets the sync root items (self in this case).
		/// </summary>
		public virtual object SyncRoot
		{
			get
			{
				return this;
			}
		}


		/// <summary>
		/// Index property.
		/// </summary>
		public BasicItem this[int iIndex]
		{
			get
			{
				return (BasicItem)Children[iIndex];
			}
		}


		/// <summary>
		/// Property for type field.
		/// </summary>
		public ItemType Type
		{
			get
			{
				return mType;
			}
			set
			{
				mType = value;
			}
		}


		/// <summary>
		/// Property for name field.
		/// </summary>
		public string Name
		{
			get
			{
				return mName;
			}
			set
			{
				mName = value;
			}
		}


		/// <summary>
		/// Property that handles the icon.
		/// </summary>
		public short Icon
		{
			get
			{
				return mIcon;
			}
			set
			{
				mIcon = value;
			}
		}


		/// <summary>
		/// Property for parent field.
		/// </summary>
		public BasicItem Parent
		{
			get
			{
				return mParent;
			}
			set
			{
				mParent = value;
			}
		}


		/// <summary>
		/// Property for expanded field.
		/// </summary>
		public bool Expanded
		{
			get
			{
				return mExpanded;
			}
			set
			{
				mExpanded = value;
			}
		}


		/// <summary>
		/// Property for sortkey field.
		/// </summary>
		public short SortKey
		{
			get
			{
				return mSortKey;
			}
			set
			{
				mSortKey = value;
			}
		}


		/// <summary>
		/// Property for ascending field.
		/// </summary>
		public bool Ascending
		{
			get
			{
				return mAscending;
			}
			set
			{
				mAscending = value;
			}
		}


		/// <summary>
		/// Property for level field.
		/// </summary>
		public int Level
		{
			get
			{
				return mLevel;
			}
			set
			{
				// Setting a level pushes value + 1 down to every child, recursively, so a whole
				// moved branch is renumbered. For example, level 2 gives children 3 and
				// grandchildren 4.
				mLevel = value;
				IEnumerator myEnum = this.Children.GetEnumerator();
				if (myEnum.MoveNext())
				{
					int iLevel = value + 1;
					do
					{
						((BasicItem)myEnum.Current).Level = iLevel;
					} while (myEnum.MoveNext());
				}
			}
		}

		/// <summary>
		/// Returns a hash code.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// The hash mixes name, icon and level, so moving an item to another depth changes its
			// hash.
			return mName.GetHashCode() ^ mIcon ^ mLevel;
		}


		/// <summary>
		/// Copies all items into the Array.
		/// </summary>
		/// <param name="Arr"></param>
		/// <param name="iIndex"></param>
		public virtual void CopyTo(Array Arr, int iIndex)
		{
			int iInternal = 0;
			if (iInternal < Children.Count)
			{
				do
				{
					Arr.SetValue(this.Children[iInternal], iIndex);
					++iIndex;
					++iInternal;
				} while (iInternal < Children.Count);
			}
		}

		#region Synthesized

		/// <summary>
		/// Returns whether item is deleted.
		/// </summary>
		/// <returns>True if item is deleted, false if not.</returns>
		public bool IsDeleted()
		{
			return this.mDelMark;
		}


		/// <summary>
		/// Marks the item for deletion.
		/// </summary>
		public void Delete()
		{
			mDelMark = true;
		}

		#endregion

		#region Virtual Functions

		/// <summary>
		/// Returns an enumerator.
		/// </summary>
		/// <returns>IEnumerator interface of the enumerator.</returns>
		public virtual IEnumerator GetEnumerator()
		{
			return new BasicItemEnumerator(Children, this);
		}


		/// <summary>
		/// Compares an object to the instance.
		/// </summary>
		/// <param name="obj">Another object.</param>
		/// <returns>An interger as per the IComparable interface.</returns>
		public virtual int CompareTo(object obj)
		{
			BasicItem compTo = obj as BasicItem;
			// Compares by name only; obj must be a BasicItem.
			return mName.CompareTo(compTo.mName);
		}
		#endregion

		#region Collections

		/// <summary>
		/// Adds an item to the collection.
		/// </summary>
		/// <param name="AItem">BasicItem to add.</param>
		/// <returns>Int representing index of the added item.</returns>
		public int Add(BasicItem AItem)
		{
			// Marks the collection as changed before the item is attached.
			bDirty = true;
			AItem.Parent = this;
			// The level is set before the item joins Children so its whole branch is renumbered
			// first.
			AItem.Level = mLevel + 1;
			int iRet = Children.Add(AItem);
			// Progress of this item and its ancestors is recalculated after every add, insert or
			// remove.
			UpdateStatus();
			return iRet;
		}


		/// <summary>
		/// Inserts an item into the collection.
		/// </summary>
		/// <param name="iIndex">Index to insert at.</param>
		/// <param name="AItem">BasicItem to add.</param>
		public void Insert(int iIndex, BasicItem AItem)
		{
			// Index may equal Count, which appends at the end.
			if (iIndex < 0 || iIndex > Children.Count)
				throw new ArgumentOutOfRangeException();

			AItem.Parent = this;
			AItem.Level = mLevel + 1;
			Children.Insert(iIndex, AItem);
			UpdateStatus();
		}


		/// <summary>
		/// Gets the index of an item.
		/// </summary>
		/// <param name="Src">BasicItem to search for.</param>
		/// <returns>The index number, -1 if not found.</returns>
		public int IndexOf(BasicItem Src)
		{
			return Children.IndexOf(Src);
		}


		/// <summary>
		/// Clears the collection.
		/// </summary>
		public void Clear()
		{
			// Children are not detached and progress is not recalculated here.
			Children.Clear();
		}


		/// <summary>
		/// Removes an item from the collection.
		/// </summary>
		/// <param name="AItem">Item to remove.</param>
		public void Remove(BasicItem AItem)
		{
			// The parent link is cleared before removal, so the item no longer reports to this
			// branch.
			AItem.Parent = null;
			Children.Remove(AItem);
			UpdateStatus();
		}


		/// <summary>
		/// Removes an item at the specified index.
		/// </summary>
		/// <param name="iIndex">Index to remove.</param>
		public void RemoveAt(int iIndex)
		{
			((BasicItem)Children[iIndex]).Parent = null;
			Children.RemoveAt(iIndex);
			UpdateStatus();
		}

		#endregion

		#region Storage

		/// <summary>
		/// Stores basic items into file.
		/// </summary>
		/// <param name="Writer">BinaryWriter reference for writing to file stream.</param>
		/// <param name="iVersion">Int holding version of file format.</param>
		/// <returns></returns>
		public bool Store(BinaryWriter Writer, int iVersion)
		{
			// Fields
			Writer.Write(mIcon);
			BinaryHelper.StoreString(Writer, mName);
			Writer.Write(mLevel);
			// Bool to flags
			int iFlag = 0;
			if (this.mExpanded)
				iFlag = 0x1;
			if (this.mAscending)
				iFlag |= 0x2;
			Writer.Write(iFlag);
			Writer.Write(mSortKey);
			return true;
		}


		/// <summary>
		/// Updates the progress of the item based on children status.
		/// </summary>
		public virtual void UpdateStatus()
		{
		}


		/// <summary>
		/// Gets the status of this children.
		/// </summary>
		public virtual BranchStats CalculateStats()
		{
			// The base class has no progress to count, so it returns empty statistics.
			return new BranchStats();
		}

		#endregion
	}
}
