/*
 * Records a chosen set of item attributes and copies them onto the children of a tree item. Each
 * setter stores its value and also sets one bit in mFlags, so ApplyBranch writes only the
 * attributes that were assigned and leaves all other attributes on the target items untouched.
 * Recursive has no bit of its own; it only decides whether ApplyBranch also descends into each
 * child's children.
 */
namespace TreNotesM;

internal class ApplyAttr {
    private short mPriority;
    private short mColour;
    private short mIcon;
    private short mStatusType;
    private bool mShowIcon;
    private bool mItalic;
    private short mProgress;
    private bool mAutoStatus;
    private string mCategory;
    private bool mRecursive;
    /// <summary>
    /// Bits are only ever set, never cleared, so assigning a default such as 0 or false still marks
    /// that attribute for copying.
    /// </summary>
    private int mFlags;

    public ApplyAttr() {}

    public short Priority {
	get => mPriority;
	set {
	    mPriority = value;
	    mFlags |= 1;
	}
    }

    public short Colour {
	get => mColour;
	set {
	    mColour = value;
	    mFlags |= 8;
	}
    }

    public short Icon {
	get => mIcon;
	set {
	    mIcon = value;
	    mFlags |= 4;
	}
    }

    public short StatusType {
	get => mStatusType;
	set {
	    mStatusType = value;
	    mFlags |= 32;
	}
    }

    public bool ShowIcon {
	get => mShowIcon;
	set {
	    mShowIcon = value;
	    mFlags |= 64;
	}
    }

    public bool Italic {
	get => mItalic;
	set {
	    mItalic = value;
	    mFlags |= 128;
	}
    }

    public short Progress {
	get => mProgress;
	set {
	    mProgress = value;
	    mFlags |= 16;
	}
    }

    public bool AutoStatus {
	get => mAutoStatus;
	set {
	    mAutoStatus = value;
	    mFlags |= 256;
	}
    }

    public bool Recursive {
	get => mRecursive;
	set => mRecursive = value;
    }

    public string Category {
	get => mCategory;
	set {
	    mCategory = value;
	    mFlags |= 2;
	}
    }

    /// <summary>
    /// Only Parent's children are changed, not Parent itself, and a Parent with no children leaves
    /// everything as it was. Each child must be a StdItem or the cast throws.
    /// </summary>
    public void ApplyBranch(BasicItem Parent) {
	var ChildEnum = Parent.GetEnumerator();

	if (ChildEnum.MoveNext()) {
	    do {
		StdItem TreeItem = (StdItem)ChildEnum.Current;

		if ((mFlags & 1) == 1) {
		    TreeItem.Priority =
			mPriority;
		}

		if ((mFlags & 2) == 2) {
		    TreeItem.Category = mCategory;
		}

		if ((mFlags & 8) == 8) {
		    TreeItem.Colour = mColour;
		}

		if ((mFlags & 4) == 4) {
		    TreeItem.Icon = mIcon;
		}

		if ((mFlags & 32) == 32) {
		    TreeItem.StatusType =
			mStatusType;
		}

		if ((mFlags & 64) == 64) {
		    TreeItem.ShowIcon = mShowIcon;
		}

		if ((mFlags & 128) == 128) {
		    TreeItem.Italic = mItalic;
		}

		if ((mFlags & 16) == 16) {
		    TreeItem.Progress =
			mProgress;
		}

		if ((mFlags & 256) == 256) {
		    TreeItem.AutoStatus =
			mAutoStatus;
		}

		// The walk is depth-first: a child's whole subtree is updated before its next sibling.
		if (mRecursive) {
		    ApplyBranch(TreeItem);
		}
	    } while (ChildEnum.MoveNext());
	}
    }
}
