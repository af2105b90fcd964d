/*
 * Builds and refreshes the nodes of an Infragistics UltraTree from the notes item model.
 * DisplayStdItem and DisplayFolder create nodes recursively, tag each one with its item and key it
 * by the item's hash code, while UpdateStatusDisplay refreshes an existing node after an edit and
 * then climbs through its ancestors. For the category, due date, priority and progress views,
 * GetAltParentFolder and DisplayAltFolder create group nodes that ProcessViewBranch fills, and
 * ViewSortFolders and ViewSortItems reorder them. The current file's hide flags and the selection
 * mode decide which standard items appear and how their status is drawn. Labels wider than the
 * control become multiline, capped by CalcMaxLabelWidth.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

namespace TreNotesM {
    /// <summary>
    /// Generate the display of the tree control.
    /// </summary>
    partial class ViewDisplay {
        /// <summary>
        /// Standard applies the hide filters and draws status images. CheckSelection gives every
        /// standard item a checkbox node style, and ItemSelection uses plain nodes. Neither
        /// selection mode filters items in DisplayStdItem.
        /// </summary>
        public enum DisplayModes {
            Standard,
            CheckSelection,
            ItemSelection
        }
        /// <summary>
        /// Shared application data: CurFile supplies the filter, view and selection settings, Icons
        /// supplies bitmaps, and AppConf holds the font and colour options.
        /// </summary>
        protected CommonData AppData;
        protected DisplayModes mForSelection;
        public DisplayModes ForSelection {
            get { return mForSelection; }
            set { mForSelection = value; }
        }
        /// <summary>
        /// Any one matching hide flag hides the item, and the flags are checked independently. For
        /// example, with HideCheckBox set, a CheckBox item at 40% progress is hidden. With
        /// HideCompleted set, any item at Progress 100 is hidden, whatever its status type.
        /// </summary>
        public bool ShouldItemShown(StdItem AItem) {
            bool bValue = true;

            if (AppData.CurFile.HideCompleted && AItem.Progress == 100)
                bValue = false;
            if (AppData.CurFile.HideNoStatus && AItem.StatusType == (int) ItemStatusType.None)
                bValue = false;
            if (AppData.CurFile.HideCheckBox && AItem.StatusType == (int) ItemStatusType.CheckBox)
                bValue = false;
            if (AppData.CurFile.HideProgressBar && AItem.StatusType == (int) ItemStatusType.ProgressBar)
                bValue = false;

            return bValue;
        }
        public ViewDisplay(CommonData ComData) {
            AppData = ComData;
            mForSelection = DisplayModes.Standard;
        }
        /// <summary>
        /// Refreshes an existing node after its item changed. It returns false only when this
        /// node's item is now filtered out and the node was removed. Results from the recursive
        /// calls on ancestors are ignored.
        /// </summary>
        public bool UpdateStatusDisplay(UltraTree Ctrl, UltraTreeNode ANode) {
            // A null node ends the work with true.
            if (ANode == null) { return true; }

            StdItem AItem;
            UltraTreeNode AToOpen, AParent;
            bool bRet = true;

            BasicItem FItem = (BasicItem) ANode.Tag;
            if (FItem.Type != ItemType.Standard) {
                // The statistics suffix needs ShowStat, at least one child and the default view.
                // It reads "Name[notStarted,inProgress,done]", for example "Shopping[2,1,3]".
                if (AppData.CurFile.ShowStat && FItem.Count > 0 && AppData.CurFile.View == ViewType.DefaultView) {
                    BranchStats stat = FItem.CalculateStats();
                    ANode.Text = FItem.Name + "[" + stat.CountNotStarted + "," + stat.CountInProgress + "," + stat.CountDone + "]";
                }
                return bRet;
            }

            AItem = (StdItem) ANode.Tag;
            // The parent is captured before the node can be removed below, because the ancestor
            // refresh at the end still needs it.
            AParent = ANode.Parent;
            if (ShouldItemShown(AItem) == false) {
                bRet = false;
                // Pick another item to open
                AToOpen = ANode.PrevVisibleNode;
                if (AToOpen == null) {
                    AToOpen = ANode.Parent;
                    if (AToOpen == null) {
                        AToOpen = ANode.NextVisibleNode;
                        if (AToOpen == null) { AToOpen = Ctrl.Nodes[0]; }
                    }
                }
                ANode.Remove();
                AToOpen.Selected = true;
                Ctrl.ActiveNode = AToOpen;
                AToOpen.BringIntoView(true);
            }
            else {
                // The key follows the same hash-code scheme that DisplayStdItem uses when it
                // creates the node.
                ANode.Key = System.Convert.ToString(AItem.GetHashCode());
                if (AppData.CurFile.ShowStat && FItem.Count > 0 && AppData.CurFile.View == ViewType.DefaultView) {
                    BranchStats stat = AItem.CalculateStats();
                    ANode.Text = AItem.Name + "[" + stat.CountNotStarted + "," + stat.CountInProgress + "," + stat.CountDone + "]";
                }

                // The appearance is reset first, so italic, strikeout and colours reflect only the
                // item's current flags and not earlier ones.
                ANode.Override.ResetNodeAppearance();
                // This only works if there is only a single left images, but
                // as it is flat the images should have been removed.
                if (AItem.StatusType == (int) ItemStatusType.ProgressBar) {
                    // Requires that the node already has a status image at LeftImages[0].
                    // DisplayStatus adds that image for progress-bar items before any icon.
                    ProgressBmp Gen = new ProgressBmp(AppData.Icons.GetProgressIcon(AItem.AutoStatus), AItem.Progress, AppData.AppConf);
                    Gen.Generate();

                    // The new bitmap goes into slot 0 before the old one is disposed, so the node
                    // never points at a disposed image.
                    Bitmap BitMap = (Bitmap) ANode.LeftImages[0];
                    ANode.LeftImages[0] = Gen.ProgressBitmap;
                    BitMap.Dispose();
                }
                if (AItem.StatusType == (int) ItemStatusType.CheckBox && AItem.AutoStatus == true) {
                    Bitmap BitMap = (Bitmap) ANode.LeftImages[0];
                    ANode.LeftImages[0] = AppData.Icons.GetAutoCheckBox(AItem.Progress);
                    BitMap.Dispose();
                }
                if (AItem.Italic) {
                    ANode.Override.NodeAppearance.FontData.Italic = DefaultableBoolean.True;
                }

                // Completed items are struck through unless UseNormFont is set.
                if (AItem.Progress == 100 && !AppData.AppConf.UseNormFont) {
                    ANode.Override.NodeAppearance.FontData.Strikeout = DefaultableBoolean.True;
                }
                // Colour 0 means the default colour. Any other value indexes StdColourValues as an
                // ARGB value. A selected node uses that colour as its background, with a
                // contrasting text colour.
                if (AItem.Colour != 0) {
                    Color FillColor = Color.FromArgb(StdColours.StdColourValues[AItem.Colour]);
                    ANode.Override.NodeAppearance.ForeColor = FillColor;
                    ANode.Override.SelectedNodeAppearance.BackColor = ANode.Override.NodeAppearance.ForeColor;
                    ANode.Override.SelectedNodeAppearance.ForeColor = ColourHelper.ContrastColour(ANode.Override.NodeAppearance.ForeColor);
                }
                // This runs after the custom colour, so grey wins for the normal text of completed
                // items. The selected appearance keeps the custom colour.
                if (AItem.Progress == 100 && AppData.AppConf.UseGrayColour) {
                    ANode.Override.NodeAppearance.ForeColor = SystemColors.GrayText;
                }
                // Check whether to expand or collapse. Don't collapse completed tasks just yet.
                if (AppData.CurFile.HideCompleted) {
                    // The node collapses when the item's Count equals CountDone. For example, 3
                    // children and 3 done gives collapsed, while 3 children and 2 done restores
                    // the item's saved Expanded flag.
                    BranchStats stat = AItem.CalculateStats();
                    ANode.Expanded = (AItem.Count == stat.CountDone) ? false : AItem.Expanded;
                }
                else {
                    ANode.Expanded = AItem.Expanded;
                }
            }
            // The parent is looked up again by its index, through the grandparent's Nodes or the
            // root collection, and then refreshed. So every ancestor up to the root gets its
            // statistics and appearance updated in turn.
            if (AParent != null) {
                if (AParent.Parent != null) {
                    UpdateStatusDisplay(Ctrl, AParent.Parent.Nodes[AParent.Index]);
                }
                else {
                    UpdateStatusDisplay(Ctrl, Ctrl.Nodes[AParent.Index]);
                }
            }
            return bRet;
        }
        /// <summary>
        /// Creates the node for a standard item. An iInsert of -1 appends it; any other value
        /// inserts it at that index. It returns null when the item is filtered out in Standard
        /// mode, and then none of the item's children are shown either.
        /// </summary>
        public UltraTreeNode DisplayStdItem(UltraTree Ctrl, BasicItem AItem, UltraTreeNode Parent, Boolean bShowChildren, int iInsert) {
            UltraTreeNode ANode;

            StdItem AStdItem = (StdItem) AItem;
            // Only under the Standard view condition
            if (mForSelection == DisplayModes.Standard && ShouldItemShown(AStdItem) == false) {
                return null;
            }
            // The key is the item's hash code as a string, and the text starts as the plain name.
            ANode = new UltraTreeNode(System.Convert.ToString(AStdItem.GetHashCode()), AStdItem.Name);
            if (AppData.CurFile.ShowStat && AItem.Count > 0 && AppData.CurFile.View == ViewType.DefaultView) {
                BranchStats stat = AStdItem.CalculateStats();
                ANode.Text = AStdItem.Name + "[" + stat.CountNotStarted + "," + stat.CountInProgress + "," + stat.CountDone + "]";
            }
            // Only Standard mode draws status images. The selection modes replace them with a
            // checkbox style or a plain style for picking items.
            switch (mForSelection) {
                case DisplayModes.Standard:
                    DisplayStatus(ANode, AStdItem);
                    break;
                case DisplayModes.CheckSelection:
                    ANode.Override.NodeStyle = NodeStyle.CheckBox;
                    break;
                case DisplayModes.ItemSelection:
                    ANode.Override.NodeStyle = NodeStyle.Standard;
                    break;
            }
            // The icon is added after DisplayStatus has run. That keeps any status image at
            // LeftImages[0], which UpdateStatusDisplay relies on.
            if (AStdItem.ShowIcon) {
                ANode.LeftImages.Add(AppData.Icons.GetSmallIcon(System.Convert.ToString(AStdItem.Icon), AStdItem.HasLinks()));
            }
            if (AStdItem.Italic) {
                ANode.Override.NodeAppearance.FontData.Italic = DefaultableBoolean.True;
            }
            if (AStdItem.Progress == 100 && !AppData.AppConf.UseNormFont) {
                ANode.Override.NodeAppearance.FontData.Strikeout = DefaultableBoolean.True;
            }
            if (AStdItem.Colour != 0) {
                Color FillColor = Color.FromArgb(StdColours.StdColourValues[AStdItem.Colour]);
                ANode.Override.NodeAppearance.ForeColor = FillColor;
                ANode.Override.SelectedNodeAppearance.BackColor = ANode.Override.NodeAppearance.ForeColor;
                ANode.Override.SelectedNodeAppearance.ForeColor = ColourHelper.ContrastColour(ANode.Override.NodeAppearance.ForeColor);
            }
            if (AStdItem.Progress == 100 && AppData.AppConf.UseGrayColour) {
                ANode.Override.NodeAppearance.ForeColor = SystemColors.GrayText;
            }
            // DateTime.MinValue marks an item with no due date, and such an item gets no right
            // image.
            if (AppData.CurFile.ShowDueDate) {
                DateTime DueDate = AStdItem.DueDate;
                if (DueDate != DateTime.MinValue) {
                    DueDateBmp Gen = new DueDateBmp();
                    ANode.RightImages.Add(Gen.Generate(Ctrl.RightImagesSize, AStdItem.DueDate));
                }
            }

            // The Tag carries the item back to UpdateStatusDisplay, which casts it to StdItem.
            ANode.Tag = AStdItem;
            // Both the root collection and a parent's collection honour the same iInsert rule.
            if (Parent == null) {
                if (iInsert == -1) {
                    Ctrl.Nodes.Add(ANode);
                }
                else {
                    Ctrl.Nodes.Insert(iInsert, ANode);
                }
            }
            else {
                if (iInsert == -1) {
                    Parent.Nodes.Add(ANode);
                }
                else {
                    Parent.Nodes.Insert(iInsert, ANode);
                }
            }
            // Check for winding labels
            Rectangle AdjBound = ANode.Bounds;
            // The node is measured after it has been added. For example, an indent of 20 at level
            // 3 plus a label width of 350 gives 410, which exceeds a 400-pixel client width, so
            // the label wraps.
            if (Ctrl.Indent * ANode.Level + AdjBound.Width > Ctrl.ClientRectangle.Width) {
                ANode.Override.Multiline = DefaultableBoolean.True;
                ANode.LeftImagesAlignment = VAlign.Top;
                int MaxWidth = CalcMaxLabelWidth(Ctrl, ANode);
                // CalcMaxLabelWidth goes negative when indent and images alone exceed the client
                // width, so it is clamped to zero.
                if (MaxWidth < 0) {
                    MaxWidth = 0;
                }
                ANode.Override.MaxLabelWidth = MaxWidth;
            }

            // Display children
            if (bShowChildren) {
                // Child folders go through DisplayFolder and standard children are appended
                // through DisplayStdItem. Items of any other type are skipped.
                foreach (BasicItem Item in AStdItem) {
                    ItemType FType = Item.Type;
                    switch (FType) {
                        case ItemType.ItemFolder:
                            DisplayFolder(Ctrl, Item, ANode, bShowChildren);
                            break;
                        case ItemType.Standard:
                            DisplayStdItem(Ctrl, Item, ANode, bShowChildren, -1);
                            break;
                    }
                }
            }
            // This is to prevent all completed items to collapse, so that those
            // child items can be viewable when hideCompleted is being set. When child
            // items are expanded and they are being completed, they should still hide
            // though
            if (AppData.CurFile.HideCompleted) {
                // Same rule as in UpdateStatusDisplay: a branch whose Count equals CountDone
                // starts collapsed.
                BranchStats stat = AStdItem.CalculateStats();
                ANode.Expanded = (AItem.Count == stat.CountDone) ? false : AStdItem.Expanded;
            }
            else {
                ANode.Expanded = AStdItem.Expanded;
            }
            return ANode;
        }
        /// <summary>
        /// Gives a node the status image or check box of its item in the standard display.
        /// </summary>
        protected void DisplayStatus(UltraTreeNode ANode, StdItem AStdItem) {
            // A progress-bar item gets a generated bar image. Its icon depends on AutoStatus.
            if (AStdItem.StatusType == (int) ItemStatusType.ProgressBar) {
                ProgressBmp Gen = new ProgressBmp(AppData.Icons.GetProgressIcon(AStdItem.AutoStatus), AStdItem.Progress, AppData.AppConf);
                Gen.Generate();
                ANode.LeftImages.Add(Gen.ProgressBitmap);
            }
            // An automatic checkbox is only an image chosen from Progress, so the user cannot tick
            // it directly.
            if (AStdItem.StatusType == (int) ItemStatusType.CheckBox && AStdItem.AutoStatus == true) {
                ANode.LeftImages.Add(AppData.Icons.GetAutoCheckBox(AStdItem.Progress));
            }
            // A manual checkbox uses the node's own checkbox, which is checked only at exactly
            // 100.
            if (AStdItem.StatusType == (int) ItemStatusType.CheckBox && AStdItem.AutoStatus == false) {
                ANode.Override.NodeStyle = NodeStyle.CheckBox;
                if (AStdItem.Progress == 100) {
                    ANode.CheckedState = CheckState.Checked;
                }
                else {
                    ANode.CheckedState = CheckState.Unchecked;
                }
            }
        }
        /// <summary>
        /// Creates a folder node. Folders are never filtered out, and they are always appended. An
        /// Icon of 0 selects the application icon. Unlike DisplayStdItem, the wrap test here leaves
        /// out indent times level.
        /// </summary>
        protected UltraTreeNode DisplayFolder(UltraTree Ctrl, BasicItem AFolder, UltraTreeNode Parent, Boolean bShowChildren) {
            UltraTreeNode ANode = new UltraTreeNode(System.Convert.ToString(AFolder.GetHashCode()), AFolder.Name);
            Bitmap Icon;
            if (AFolder.Icon == 0) {
                Icon = AppData.Icons.GetAppIcon();
            }
            else {
                Icon = AppData.Icons.GetSmallIcon(System.Convert.ToString(AFolder.Icon));
            }
            ANode.LeftImages.Add(Icon);

            if (AppData.CurFile.ShowStat && AFolder.Count > 0 && AppData.CurFile.View == ViewType.DefaultView) {
                BranchStats stat = AFolder.CalculateStats();
                ANode.Text = AFolder.Name + "[" + stat.CountNotStarted + "," + stat.CountInProgress + "," + stat.CountDone + "]";
            }

            ANode.Tag = AFolder;
            if (Parent == null) {
                Ctrl.Nodes.Add(ANode);
            }
            else {
                Parent.Nodes.Add(ANode);
            }
            // The comparison is by reference with the current selection. The matching node is
            // selected, made active and scrolled into view.
            if (AFolder == AppData.CurFile.CurSel) {
                ANode.Selected = true;
                Ctrl.ActiveNode = ANode;
                ANode.BringIntoView();
            }
            ANode.Expanded = AFolder.Expanded;

            // Check for winding labels
            Rectangle AdjBound = ANode.Bounds;
            if (AdjBound.Width > Ctrl.ClientRectangle.Width) {
                ANode.Override.Multiline = DefaultableBoolean.True;
                ANode.LeftImagesAlignment = VAlign.Top;
                int MaxWidth = CalcMaxLabelWidth(Ctrl, ANode);
                if (MaxWidth < 0) {
                    MaxWidth = 0;
                }
                ANode.Override.MaxLabelWidth = MaxWidth;
            }
            // Display children
            if (bShowChildren) {
                foreach (BasicItem Item in AFolder) {
                    ItemType FType = Item.Type;
                    switch (FType) {
                        case ItemType.ItemFolder:
                            DisplayFolder(Ctrl, Item, ANode, bShowChildren);
                            break;
                        case ItemType.Standard:
                            DisplayStdItem(Ctrl, Item, ANode, bShowChildren, -1);
                            break;
                    }
                }
            }
            return ANode;
        }
        /// <summary>
        /// Subtracts everything except the label from the client width: two 3D borders, 18 px when
        /// the node shows a checkbox, the left images, indent times level and the vertical
        /// scrollbar. For example, 400 - 2*2 - 18 - 2*16 - 20*3 - 17 = 269. The result can be
        /// negative.
        /// </summary>
        protected static int CalcMaxLabelWidth(UltraTree Ctrl, UltraTreeNode ANode) {
            int iIndent;
            if (ANode.NodeStyleResolved == NodeStyle.CheckBox) {
                iIndent = 18;
            }
            else {
                iIndent = 0;
            }
            Size LeftImgSize = Ctrl.LeftImagesSize;
            Size Border3DSize = SystemInformation.Border3DSize;

            return -Border3DSize.Width * 2 - iIndent - ANode.LeftImages.Count * LeftImgSize.Width - Ctrl.Indent * ANode.Level - SystemInformation.VerticalScrollBarWidth + Ctrl.ClientRectangle.Width;
        }
        /// <summary>
        /// Builds an always-expanded group node whose icon depends on the view. For ProgressView
        /// the Key is parsed as the percentage for the bar, so it must be numeric, as
        /// GetAltParentFolder makes it.
        /// </summary>
        protected UltraTreeNode DisplayAltFolder(UltraTree Ctrl, string Key, string Name, ViewType GrpType) {
            UltraTreeNode ANode = new UltraTreeNode(Key, Name);
            switch (GrpType) {
                case ViewType.CategoryView:
                    ANode.LeftImages.Add(AppData.Icons.GetCategoryFolderIcon());
                    break;
                case ViewType.DueDateView:
                    ANode.LeftImages.Add(AppData.Icons.GetDueDateFolderIcon());
                    break;
                case ViewType.PriorityView:
                    ANode.LeftImages.Add(AppData.Icons.GetPriorityFolderIcon());
                    break;
                case ViewType.ProgressView:
                    ProgressBmp Gen = new ProgressBmp(AppData.Icons.GetProgressIcon(false), System.Convert.ToInt32(Key), AppData.AppConf);
                    Gen.Generate();
                    ANode.LeftImages.Add(Gen.ProgressBitmap);
                    break;
            }
            ANode.Expanded = true;
            return ANode;
        }
        /// <summary>
        /// Flattens a branch into group folders. Each item is appended without its children under
        /// the group found in ParentNode.Nodes. When bRecursive is set, descendants reuse the same
        /// ParentNode, so all levels share one set of groups. Every child of Parent is cast to
        /// StdItem.
        /// </summary>
        protected void ProcessViewBranch(UltraTree Ctrl, ViewType GrpType, BasicItem Parent, UltraTreeNode ParentNode, Boolean bRecursive) {
            foreach (StdItem AItem in Parent) {
                DisplayStdItem(Ctrl, AItem, GetAltParentFolder(Ctrl, AItem, ParentNode.Nodes, GrpType), false, -1);
                if (AItem.Count > 0 && bRecursive) {
                    ProcessViewBranch(Ctrl, GrpType, AItem, ParentNode, bRecursive);
                }
            }
        }
        /// <summary>
        /// Refreshes only the key and the plain name. No statistics suffix is added here.
        /// </summary>
        public void UpdateFolderItem(UltraTree Ctrl, UltraTreeNode ANode) {
            FolderItem AFolderItem = (FolderItem) ANode.Tag;
            ANode.Key = System.Convert.ToString(AFolderItem.GetHashCode());
            ANode.Text = AFolderItem.Name;
        }
        /// <summary>
        /// Walks the enumerator depth first. Nodes wider than the client width become multiline.
        /// Nodes that are already multiline only get their maximum label width recomputed, which
        /// lets them follow a changed client width. The width test leaves out indent times level.
        /// </summary>
        public static void RecalcMultilineNodes(UltraTree Ctrl, NodeEnumerator Iter) {
            while (Iter.MoveNext()) {
                UltraTreeNode ANode = Iter.Current;
                Rectangle AdjBound = ANode.Bounds;

                if (AdjBound.Width > Ctrl.ClientRectangle.Width) {
                    ANode.Override.Multiline = DefaultableBoolean.True;
                    ANode.LeftImagesAlignment = VAlign.Top;
                    int MaxWidth = CalcMaxLabelWidth(Ctrl, ANode);
                    if (MaxWidth < 0) {
                        MaxWidth = 0;
                    }
                    ANode.Override.MaxLabelWidth = MaxWidth;
                }
                else if (ANode.MultilineResolved) {
                    int MaxWidth = CalcMaxLabelWidth(Ctrl, ANode);
                    if (MaxWidth < 0) {
                        MaxWidth = 0;
                    }
                    ANode.Override.MaxLabelWidth = MaxWidth;
                }
                if (ANode.HasNodes) {
                    RecalcMultilineNodes(Ctrl, ANode.Nodes.GetEnumerator());
                }
            }
        }
        /// <summary>
        /// Calls UpdateStdItem on each child, and goes depth first when bRecursive is set. The
        /// Parent node itself is not updated.
        /// </summary>
        public void UpdateBranch(UltraTree Ctrl, UltraTreeNode Parent, Boolean bRecursive) {
            foreach (UltraTreeNode Node in Parent.Nodes) {
                UpdateStdItem(Ctrl, Node);
                if (bRecursive) {
                    UpdateBranch(Ctrl, Node, bRecursive);
                }
            }
        }
        /// <summary>
        /// Returns the group node for the item in the given view, creating it on first use. The
        /// lookup runs over the whole tree by key, so items with equal keys share one group.
        /// </summary>
        public UltraTreeNode GetAltParentFolder(UltraTree Ctrl, StdItem AItem, TreeNodesCollection Nodes, ViewType GrpType) {
            string AKey = null;
            string AName = null;

            AppRes Res = new AppRes();
            switch (GrpType) {
                case ViewType.CategoryView:
                    AKey = AItem.Category;
                    // A null or empty category falls back to the localized "NoCate" string, which
                    // is used as both key and name.
                    if (AKey == null || AKey.Length == 0) {
                        AKey = Res.GetString("NoCate");
                    }
                    AName = AKey;
                    break;
                case ViewType.DueDateView:
                    DateTime DueDate = AItem.DueDate;
                    if (DueDate == DateTime.MinValue) {
                        // An item with no due date gets the key from DateTime.MaxValue,
                        // "99991231", which as a string sorts after every real date key.
                        AKey = DateTime.MaxValue.ToString("yyyyMMdd");
                        AName = Res.GetString("NoDue");
                    }
                    else {
                        AKey = AItem.DueDate.ToString("yyyyMMdd");
                        AName = AItem.DueDate.ToLongDateString();
                    }
                    break;
                case ViewType.PriorityView:
                    // Priority and progress groups are keyed by their number. A progress group's
                    // name adds "%", for example "75%".
                    AKey = System.Convert.ToString(AItem.Priority);
                    AName = Res.GetString("Priority") + " " + System.Convert.ToString(AItem.Priority);
                    break;
                case ViewType.ProgressView:
                    AKey = System.Convert.ToString(AItem.Progress);
                    AName = AKey + "%";
                    break;
            }

            UltraTreeNode GroupNode = Ctrl.GetNodeByKey(AKey);
            if (GroupNode == null) {
                GroupNode = DisplayAltFolder(Ctrl, AKey, AName, GrpType);
                Nodes.Add(GroupNode);

                // The ViewFolderItem records the grouping value for the view. ProgressView sets
                // none.
                ViewFolderItem AFolder = new ViewFolderItem(AName);
                switch (GrpType) {
                    case ViewType.CategoryView:
                        AFolder.Category = AItem.Category;
                        break;
                    case ViewType.DueDateView:
                        AFolder.DueDate = AItem.DueDate;
                        break;
                    case ViewType.PriorityView:
                        AFolder.Priority = AItem.Priority;
                        break;
                }
                GroupNode.Tag = AFolder;
            }
            return GroupNode;
        }
        /// <summary>
        /// Sorts the items inside each group under the first root node, using ItemComparer with the
        /// file's OtherSort and OtherSortAsc settings. Requires that Ctrl.Nodes[0] exists.
        /// EndUpdate sits in finally, so painting resumes even if sorting throws.
        /// </summary>
        public void ViewSortItems(UltraTree Ctrl) {
            Ctrl.BeginUpdate();
            try {
                UltraTreeNode[] Nodes;
                int iCount;

                foreach (UltraTreeNode Node in Ctrl.Nodes[0].Nodes) {
                    iCount = 0;
                    NodeEnumerator DetailIter = Node.Nodes.GetEnumerator();
                    // The children are copied into an array because Array.Sort cannot sort the
                    // node collection in place.
                    Nodes = new UltraTreeNode[Node.Nodes.Count];
                    while (DetailIter.MoveNext()) {
                        Nodes[iCount] = DetailIter.Current;
                        iCount++;
                    }
                    System.Array.Sort(Nodes, new ItemComparer(AppData.CurFile.OtherSort, AppData.CurFile.OtherSortAsc));

                    int i = 0;
                    // Each node is moved to its sorted index in order, so positions 0..i-1 are
                    // already final when node i moves.
                    foreach (UltraTreeNode subNode in Nodes) {
                        Nodes[i].Reposition(Node.Nodes, i);
                        i++;
                    }
                }
            }
            finally {
                Ctrl.EndUpdate();
            }
        }
        /// <summary>
        /// Sorts the group folders directly under the first root node with NonDefSortComparer for
        /// the view. Unlike ViewSortItems, this does not wrap the work in BeginUpdate and
        /// EndUpdate.
        /// </summary>
        public void ViewSortFolders(UltraTree Ctrl, ViewType GrpType) {
            UltraTreeNode BaseNode = Ctrl.Nodes[0];
            UltraTreeNode[] Nodes = new UltraTreeNode[BaseNode.Nodes.Count];
            NodeEnumerator Iter = BaseNode.Nodes.GetEnumerator();
            int iCount = 0;
            while (Iter.MoveNext()) {
                Nodes[iCount] = Iter.Current;
                iCount++;
            }
            System.Array.Sort(Nodes, new NonDefSortComparer(GrpType, AppData.CurFile.OtherSortAsc));

            int i = 0;
            foreach (UltraTreeNode Node in Nodes) {
                Nodes[i].Reposition(BaseNode.Nodes, i);
                i++;
            }
        }
    }
}
