using System;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

namespace TreNotesM {
    /// <summary>
    /// Refreshes item nodes and shows the file in the default or a grouped view.
    /// </summary>
    partial class ViewDisplay {
        /// <summary>
        /// Rebuilds a node's text, key, images and style from its StdItem, the way DisplayStdItem
        /// builds a new node. Returns false when the item is no longer shown and its node has been
        /// removed.
        /// </summary>
        public bool UpdateStdItem(UltraTree Ctrl, UltraTreeNode ANode) {
            StdItem AItem = (StdItem) ANode.Tag;

            ANode.Key = System.Convert.ToString(AItem.GetHashCode());
            ANode.Text = AItem.Name;
            if (AppData.CurFile.ShowStat && AItem.Count > 0 && AppData.CurFile.View == ViewType.DefaultView) {
                BranchStats stat = AItem.CalculateStats();
                ANode.Text = AItem.Name + "[" + stat.CountNotStarted + "," + stat.CountInProgress + "," + stat.CountDone + "]";
            }

            // The old images are released before the status image and icon are built again.
            foreach (object OldImage in ANode.LeftImages) {
                ((Image) OldImage).Dispose();
            }
            ANode.LeftImages.Clear();
            // The status image comes first, at LeftImages[0], where UpdateStatusDisplay replaces it.
            ANode.Override.NodeStyle = NodeStyle.Default;
            DisplayStatus(ANode, AItem);
            if (AItem.ShowIcon) {
                ANode.LeftImages.Add(AppData.Icons.GetSmallIcon(System.Convert.ToString(AItem.Icon), AItem.HasLinks()));
            }

            foreach (object OldImage in ANode.RightImages) {
                ((Image) OldImage).Dispose();
            }
            ANode.RightImages.Clear();
            if (AppData.CurFile.ShowDueDate && AItem.DueDate != DateTime.MinValue) {
                DueDateBmp DueGen = new DueDateBmp();
                ANode.RightImages.Add(DueGen.Generate(Ctrl.RightImagesSize, AItem.DueDate));
            }

            // Removes the node when the item is filtered out, applies italic, strikeout and colours,
            // and refreshes the parents' statistics.
            bool bRet = UpdateStatusDisplay(Ctrl, ANode);

            // Check for winding labels, as the new text may be wider than the tree.
            if (bRet && Ctrl.Indent * ANode.Level + ANode.Bounds.Width > Ctrl.ClientRectangle.Width) {
                ANode.Override.Multiline = DefaultableBoolean.True;
                ANode.LeftImagesAlignment = VAlign.Top;
                ANode.Override.MaxLabelWidth = Math.Max(CalcMaxLabelWidth(Ctrl, ANode), 0);
            }
            return bRet;
        }
        /// <summary>
        /// Clears the tree and shows the whole file in the view asked for. Parent may be the root
        /// or any item of the file.
        /// </summary>
        public void DisplayAltView(UltraTree Ctrl, BasicItem Parent, ViewType GrpType) {
            BasicItem Root = Parent;
            while (Root.Parent != null) {
                Root = Root.Parent;
            }

            Ctrl.BeginUpdate();
            try {
                Ctrl.Nodes.Clear();
                if (GrpType == ViewType.DefaultView) {
                    DisplayFolder(Ctrl, Root, null, true);
                }
                else {
                    // The file's node holds the group nodes, and every item of the file goes into
                    // its group.
                    UltraTreeNode TopNode = DisplayFolder(Ctrl, Root, null, false);
                    ProcessViewBranch(Ctrl, GrpType, Root, TopNode, true);
                    ViewSortFolders(Ctrl, GrpType);
                    ViewSortItems(Ctrl);
                    TopNode.Expanded = true;
                }
            }
            finally {
                Ctrl.EndUpdate();
            }
        }
    }
}
