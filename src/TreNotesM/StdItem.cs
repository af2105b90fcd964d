using System;
using System.IO;
using System.Collections;
using System.Xml;

namespace TreNotesM
{
	/// <summary>
	/// The standard item used in the tree.
	/// </summary>
	class StdItem : BasicItem, ICloneable, IComparable
	{
		// Sequential switches
		protected string mCategory;
		protected string mTaskTime;
		protected short mTimeType;
		protected short mColour;
		protected DateTime mCreatedTime;
		protected DateTime mDueDate;
		protected ArrayList mLinks;
		protected short mProgress;
		protected short mStatusType;
		protected short mPriority;
		protected bool mShowIcon;
		protected bool mAutoStatus;
		protected bool mItalic;
		protected int mNoteSize;
		protected byte[] mInkNote;
		protected DateTime mReminderTime;

		public StdItem(BinaryReader Reader, int iVersion) : base(Reader, iVersion)
		{
			// Items restored from file are always of the standard type.
			mType = ItemType.Standard;
			mLinks = new ArrayList();

			mTaskTime = BinaryHelper.RestoreString(Reader);
			mColour = Reader.ReadInt16();
			// A stored colour of -1 is read as colour 0.
			if (mColour == -1)
				mColour = 0;

			mCreatedTime = BinaryHelper.ReadSystemTime(Reader);
			mProgress = Reader.ReadInt16();
			mStatusType = Reader.ReadInt16();
			int iFlag = Reader.ReadInt32();
			mShowIcon = ((iFlag & 0x1) == 0x1);
			mAutoStatus = ((iFlag & 0x2) == 0x2);
			mItalic = ((iFlag & 0x4) == 0x4);
			mCategory = BinaryHelper.RestoreString(Reader);
			mPriority = Reader.ReadInt16();
			mDueDate = BinaryHelper.ReadSystemTime(Reader);

			// Reminder times exist only in file version 551 and later; older files leave the
			// reminder at its default value.
			if (iVersion >= 551)
				mReminderTime = BinaryHelper.ReadSystemTime(Reader);

			// A size of zero or less means no ink note follows in the file.
			mNoteSize = Reader.ReadInt32();
			if (mNoteSize > 0)
				mInkNote = Reader.ReadBytes(mNoteSize);
		}


		public StdItem(short wIcon, string ItemName) : base(wIcon, ItemType.Standard, ItemName)
		{
			mCreatedTime = DateTime.Now;
			mDueDate = DateTime.MinValue;
			mStatusType = (short)ItemStatusType.CheckBox;
			mPriority = 10;
			mShowIcon = true;
			mReminderTime = DateTime.MinValue;
			mLinks = new ArrayList();
		}


		public StdItem() : base(BasicItem.DefaultIcon, ItemType.Standard)
		{
			mCreatedTime = DateTime.Now;
			mDueDate = DateTime.MinValue;
			mStatusType = (short)ItemStatusType.CheckBox;
			mPriority = 10;
			mShowIcon = true;
			mReminderTime = DateTime.MinValue;
			mLinks = new ArrayList();
		}

		public virtual object Clone()
		{
			// Children, parent and level are not copied; the clone starts detached at level 0.
			StdItem I = new StdItem(mIcon, mName);
			I.mSortKey = mSortKey;
			I.mAscending = mAscending;
			I.mExpanded = mExpanded;

			//StdItem
			I.mTaskTime = mTaskTime;
			I.mTimeType = mTimeType;
			I.mColour = mColour;
			I.mProgress = mProgress;
			I.mStatusType = mStatusType;
			I.mShowIcon = mShowIcon;
			I.mAutoStatus = mAutoStatus;
			I.mItalic = mItalic;
			I.mCategory = mCategory;
			I.mPriority = mPriority;
			I.mDueDate = mDueDate;
			I.mReminderTime = mReminderTime;
			// SetNote copies the array, so the clone does not share note bytes with the source.
			I.SetNote(mNoteSize, mInkNote);

			//ArrayList
			I.mLinks = (ArrayList)mLinks.Clone();
			return I;
		}


		/// <summary>
		/// Gets or sets whether reminers is enabled for this item.
		/// </summary>
		public bool ReminderSet
		{
			get
			{
				// The seconds field of the reminder time works as the enabled flag: 1 means on, 0
				// means off.
				return (mReminderTime.Second == 1);
			}
			set
			{
				// The date, hour and minute are kept; only the seconds carry the flag.
				mReminderTime = new DateTime(
					mReminderTime.Year,
					mReminderTime.Month,
					mReminderTime.Day,
					mReminderTime.Hour,
					mReminderTime.Minute,
					(value == false)? 0 : 1);
			}
		}


		/// <summary>
		/// Gets the reminder time.
		/// </summary>
		public DateTime ReminderTime
		{
			get
			{
				// When no reminder has been set, the due date takes its place.
				if (mReminderTime > DateTime.MinValue)
					return mReminderTime;
				else
					return mDueDate;
			}
		}


		public DateTime this[DateTime ADate]
		{
			set
			{
				// Date comes from the index and time of day from the value, with seconds set to 1
				// so the reminder counts as enabled.
				mReminderTime = new DateTime(
					ADate.Year,
					ADate.Month,
					ADate.Day,
					value.Hour,
					value.Minute,
					1);
			}
		}


		/// <summary>
		/// Gets or sets category for item.
		/// </summary>
		public string Category
		{
			get
			{
				return mCategory;
			}
			set
			{
				mCategory = value;
			}
		}


		/// <summary>
		/// Gets or sets colour for item.
		/// </summary>
		public short Colour
		{
			get
			{
				return mColour;
			}
			set
			{
				mColour = value;
			}
		}


		/// <summary>
		/// Sets the progress for item.
		/// </summary>
		public short Progress
		{
			get
			{
				return mProgress;
			}
			set
			{
				mProgress = value;
				// A progress change spreads up to parents whose progress is automatic.
				this.UpdateStatus();
			}
		}


		/// <summary>
		/// Gets or sets item priority.
		/// </summary>
		public short Priority
		{
			get
			{
				return mPriority;
			}
			set
			{
				mPriority = value;
			}
		}


		/// <summary>
		/// Determines whether to italicise item in treeview.
		/// </summary>
		public bool Italic
		{
			get
			{
				return mItalic;
			}
			set
			{
				mItalic = value;
			}
		}


		/// <summary>
		/// Determines whether to show icon or checkmark near item.
		/// </summary>
		public bool ShowIcon
		{
			get
			{
				return mShowIcon;
			}
			set
			{
				mShowIcon = value;
			}
		}


		/// <summary>
		/// Determines whether progress is updated automatically.
		/// </summary>
		public bool AutoStatus
		{
			get
			{
				return mAutoStatus;
			}
			set
			{
				mAutoStatus = value;
			}
		}


		/// <summary>
		/// Gets and sets the status type for item.
		/// </summary>
		public short StatusType
		{
			get
			{
				return mStatusType;
			}
			set
			{
				mStatusType = value;
			}
		}


		/// <summary>
		/// Gets or sets the item due date.
		/// </summary>
		public DateTime DueDate
		{
			get
			{
				return mDueDate;
			}
			set
			{
				mDueDate = value;
			}
		}


		/// <summary>
		/// Gets and sets the task time for item.
		/// </summary>
		public string TaskTime
		{
			get
			{
				return mTaskTime;
			}
			set
			{
				mTaskTime = value;
			}
		}


		/// <summary>
		/// Gets and sets the task time type for item.
		/// </summary>
		public short TimeType
		{
			get
			{
				return mTimeType;
			}
			set
			{
				mTimeType = value;
			}
		}


		/// <summary>
		/// Gets or sets created time for item.
		/// </summary>
		public DateTime CreatedTime
		{
			get
			{
				return mCreatedTime;
			}
			set
			{
				mCreatedTime = value;
			}
		}


		/// <summary>
		/// Gets the hash code.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			return mName.GetHashCode() ^ mCreatedTime.GetHashCode() ^ mColour ^ mProgress ^ mStatusType ^ mPriority ^ mIcon;
		}


		/// <summary>
		/// Adds a linked item from the tree.
		/// </summary>
		/// <param name="ALink">A StdItem reference from tree.</param>
		/// <returns>Index of item.</returns>
		public int AddLink(StdItem ALink)
		{
			return mLinks.Add(ALink);
		}


		/// <summary>
		/// Add a reference string to item.
		/// </summary>
		/// <param name="ALink">A string with reference.</param>
		/// <returns>The index of the added item.</returns>
		public int AddLink(string ALink)
		{
			return mLinks.Add(ALink);
		}


		/// <summary>
		/// Removes an item from the links.
		/// </summary>
		/// <param name="ALink">The item to remove.</param>
		public void RemoveLink(object ALink)
		{
			this.mLinks.Remove(ALink);
		}


		/// <summary>
		/// Clears all the links.
		/// </summary>
		public void ClearLinks()
		{
			this.mLinks.Clear();
		}


		/// <summary>
		/// Returns an ierator.
		/// </summary>
		/// <returns>The Iterator object to loop.</returns>
		public IEnumerator GetLinkEnumerator()
		{
			return this.mLinks.GetEnumerator();
		}


		/// <summary>
		/// Determines if item has links.
		/// </summary>
		/// <returns>True if it does, false otherwise.</returns>
		public bool HasLinks()
		{
			return (this.mLinks.Count > 0);
		}


		/// <summary>
		/// Gets the number of links.
		/// </summary>
		/// <returns>(int) Number of links.</returns>
		public int GetLinkCount()
		{
			return mLinks.Count;
		}


		/// <summary>
		/// Gets a link reference.
		/// </summary>
		/// <param name="iIndex">Index of link reference.</param>
		/// <returns></returns>
		public object GetLink(int iIndex)
		{
			return mLinks[iIndex];
		}


		/// <summary>
		/// Updates link reference to new item.
		/// </summary>
		/// <param name="iIndex">Index of link reference.</param>
		/// <param name="ALink">Reference to new link.</param>
		public void SetLink(int iIndex, object ALink)
		{
			mLinks[iIndex] = ALink;
		}


		/// <summary>
		/// Updates the progress from the children and passes it on to the parent.
		/// </summary>
		public override void UpdateStatus()
		{
			// Only automatic items with children recalculate; the parent is still updated either
			// way.
			if ((mAutoStatus) && (this.Children.Count > 0))
			{
				IEnumerator myEnum = Children.GetEnumerator();
				int iTotalStatus = 0;
				if (myEnum.MoveNext())
				{
					do
					{
						iTotalStatus += ((StdItem)myEnum.Current).Progress;
					} while (myEnum.MoveNext());
				}
				// Integer average of child progress. For example, 100, 50 and 0 give 150 / 3 = 50.
				mProgress = (short)(iTotalStatus / Children.Count);
			}
			if (mParent != null)
				mParent.UpdateStatus();
		}


		/// <summary>
		/// Returns the note size.
		/// </summary>
		/// <returns></returns>
		public int GetNoteSize()
		{
			return mNoteSize;
		}


		/// <summary>
		/// Gets an inkpicture note.
		/// </summary>
		/// <returns>Byte array where note is.</returns>
		public byte[] GetNote()
		{
			return mInkNote;
		}


		/// <summary>
		/// Gets a copy of a note.
		/// </summary>
		/// <returns></returns>
		public byte[] GetNoteCopy()
		{
			// A note size of zero or less returns null instead of an empty array.
			if (mNoteSize <= 0)
				return null;

			byte[] NewNote = new byte[ mInkNote.Length ];
			NewNote.Initialize();
			Array.Copy(mInkNote, NewNote, NewNote.Length);
			return NewNote;
		}


		/// <summary>
		/// Updates the notes to a new array.
		/// </summary>
		/// <param name="iNewSize">New size of note.</param>
		/// <param name="NoteParm">Address of new note.</param>
		/// <returns>True if successful, false otherwise.</returns>
		public bool SetNote(int iNewSize, byte[] NoteParm)
		{
			mInkNote = null;
			mNoteSize = 0;

			// A size of zero or less clears the note and ignores NoteParm.
			if (iNewSize <= 0)
				return true;

			mNoteSize = iNewSize;
			mInkNote = (byte[])NoteParm.Clone();
			return true;
		}

		#region Storage

		/// <summary>
		/// Stores items to XML.
		/// </summary>
		/// <param name="Doc">Reference to current document.</param>
		/// <param name="iVersion">Version of file.</param>
		/// <returns>True If successful, false otherwise.</returns>
		public bool Store(XmlTextWriter Doc, int iVersion)
		{
			// Setup tag attributes
			Doc.WriteAttributeString("Sort", mSortKey.ToString());
			Doc.WriteAttributeString("SortAsc", mAscending.ToString().ToLower());
			Doc.WriteAttributeString("Expanded", mExpanded.ToString().ToLower());
			Doc.WriteAttributeString("ShowIcon", mShowIcon.ToString().ToLower());
			Doc.WriteAttributeString("Italic", mItalic.ToString().ToLower());
			Doc.WriteAttributeString("AutoStatus", mAutoStatus.ToString().ToLower());
			Doc.WriteAttributeString("Icon", mIcon.ToString());

			// Item name
			Doc.WriteElementString("NAME", mName);

			// Task time
			if ((mTaskTime != null) && (mTaskTime.Length > 0))
			{
				Doc.WriteStartElement("TASKTIME");
				Doc.WriteAttributeString("Type", mTimeType.ToString());
				Doc.WriteString(mTaskTime);
				Doc.WriteEndElement();
			}
			else
				Doc.WriteElementString("TASKTIME", null);

			// Item colour
			Doc.WriteElementString("COLOUR", mColour.ToString());

			// Due date
			if (mDueDate != DateTime.MinValue)
				Doc.WriteElementString("DUEDATE", mDueDate.ToString("yyyy-MM-dd"));
			else
				Doc.WriteElementString("DUEDATE", null);

			// Reminder
			if (mReminderTime != DateTime.MinValue)
				Doc.WriteElementString("REMINDER", mReminderTime.ToString("yyyy-MM-dd'T'HH:mm:ss"));
			else
				Doc.WriteElementString("REMINDER", null);

			// Progress
			Doc.WriteElementString("PROGRESS", mProgress.ToString());
			// Status
			Doc.WriteElementString("STATUSTYPE", mStatusType.ToString());
			// Priority
			Doc.WriteElementString("PRIORITY", mPriority.ToString());
			// Category
			Doc.WriteElementString("CATEGORY", mCategory);
			// Created
			Doc.WriteElementString("CREATED", mCreatedTime.ToString("yyyy-MM-dd'T'HH:mm:ss"));

			// Links
			if (HasLinks())
			{
				Doc.WriteStartElement("LINKS");
				IEnumerator myEnum = this.GetLinkEnumerator();
				if (myEnum.MoveNext())
				{
					do
					{
						// Links hold either tree items or plain strings; items are written by
						// name.
						if (myEnum.Current.GetType() == typeof(StdItem))
						{
							StdItem SItem = (StdItem)myEnum.Current;
							// Links to items marked for deletion are left out of the export.
							if (SItem.IsDeleted() == false)
								Doc.WriteElementString("LINK", SItem.Name);
						}
						else
						{
							string strItem = (string)myEnum.Current;
							Doc.WriteElementString("LINK", strItem);
						}

					} while (myEnum.MoveNext());
				}
				Doc.WriteEndElement();
			}
			else
				Doc.WriteElementString("LINKS", null);

			return true;
		}


		/// <summary>
		/// Stores items to file.
		/// </summary>
		/// <param name="Writer">BinaryWriter reference for writing to file stream.</param>
		/// <param name="iVersion">Int holding version of file format.</param>
		/// <returns>True If successful, false otherwise.</returns>
		public bool Store(BinaryWriter Writer, int iVersion)
		{
			if (base.Store(Writer, iVersion) == false)
				return false;

			// This order must match the restoring constructor, after the base fields.
			BinaryHelper.StoreString(Writer, mTaskTime);
			Writer.Write(mColour);
			BinaryHelper.WriteSystemTime(Writer, mCreatedTime);
			Writer.Write(mProgress);
			Writer.Write(mStatusType);
			int iFlag = 0;
			if (mShowIcon)
				iFlag = 0x1;
			if (mAutoStatus)
				iFlag |= 0x2;
			if (mItalic)
				iFlag |= 0x4;
			Writer.Write(iFlag);
			BinaryHelper.StoreString(Writer, mCategory);
			Writer.Write(mPriority);

			// An unset due date is written as a zeroed system time.
			if (mDueDate == DateTime.MinValue)
				BinaryHelper.WriteZeroSystemTime(Writer);
			else
				BinaryHelper.WriteSystemTime(Writer, mDueDate);

			// The reminder field is written only for version 551 and above, as the reader expects.
			if (iVersion >= 551)
			{
				if (mReminderTime == DateTime.MinValue)
					BinaryHelper.WriteZeroSystemTime(Writer);
				else
					BinaryHelper.WriteSystemTime(Writer, mReminderTime);
			}

			Writer.Write(mNoteSize);
			if (mNoteSize > 0)
				Writer.Write(mInkNote);
			return true;
		}

		#endregion

		#region Virtual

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
					iStatus = ((StdItem)myEnum.Current).Progress;
					// 0 counts as not started, 100 as done, and anything else as in progress.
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

		#endregion

	}
}
