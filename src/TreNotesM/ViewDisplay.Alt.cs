using System;
using System.Drawing;
using System.Windows.Forms;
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
            if (AppData.CurFile.ShowStat && AItem.Count > 0 && AppData.CurFile.View == 0) {
                BranchStats stat = AItem.CalculateStats();
                ANode.Text = AItem.Name + "[" + stat.CountNotStarted + "," + stat.CountInProgress + "," + stat.CountDone + "]";
            }

            // The old images are released before the status image and icon are built again.
            foreach (object OldImage in ANode.LeftImages) {
                ((Image) OldImage).Dispose();
            }
            ANode.LeftImages.Clear();
            switch (mForSelection) {
                case DisplayModes.Standard:
                    // The status image comes first, at LeftImages[0], where UpdateStatusDisplay
                    // replaces it.
                    if (AItem.StatusType == (int) ItemStatusType.ProgressBar) {
                        ProgressBmp Gen = new ProgressBmp(AppData.Icons.GetProgressIcon(AItem.AutoStatus), AItem.Progress, AppData.AppConf);
                        Gen.Generate();
                        ANode.LeftImages.Add(Gen.ProgressBitmap);
                    }
                    if (AItem.StatusType == (int) ItemStatusType.CheckBox && AItem.AutoStatus == true) {
                        ANode.LeftImages.Add(AppData.Icons.GetAutoCheckBox(AItem.Progress));
                    }
                    if (AItem.StatusType == (int) ItemStatusType.CheckBox && AItem.AutoStatus == false) {
                        ANode.Override.NodeStyle = NodeStyle.CheckBox;
                        ANode.CheckedState = (AItem.Progress == 100) ? CheckState.Checked : CheckState.Unchecked;
                    }
                    else {
                        ANode.Override.NodeStyle = NodeStyle.Default;
                    }
                    break;
                case DisplayModes.CheckSelection:
                    ANode.Override.NodeStyle = NodeStyle.CheckBox;
                    break;
                case DisplayModes.ItemSelection:
                    ANode.Override.NodeStyle = NodeStyle.Standard;
                    break;
            }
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

            bool bRet = true;
            if (mForSelection == DisplayModes.Standard) {
                // Removes the node when the item is filtered out, applies italic, strikeout and
                // colours, and refreshes the parents' statistics.
                bRet = UpdateStatusDisplay(Ctrl, ANode);
            }
            else {
                // The selection modes show every item, with no status image to refresh.
                ANode.Override.ResetNodeAppearance();
                if (AItem.Italic) {
                    ANode.Override.NodeAppearance.FontData.Italic = DefaultableBoolean.True;
                }
                if (AItem.Progress == 100 && !AppData.AppConf.UseNormFont) {
                    ANode.Override.NodeAppearance.FontData.Strikeout = DefaultableBoolean.True;
                }
                if (AItem.Colour != 0) {
                    ANode.Override.NodeAppearance.ForeColor = Color.FromArgb(StdColours.StdColourValues[AItem.Colour]);
                    ANode.Override.SelectedNodeAppearance.BackColor = ANode.Override.NodeAppearance.ForeColor;
                    ANode.Override.SelectedNodeAppearance.ForeColor = ColourHelper.ContrastColour(ANode.Override.NodeAppearance.ForeColor);
                }
                if (AItem.Progress == 100 && AppData.AppConf.UseGrayColour) {
                    ANode.Override.NodeAppearance.ForeColor = SystemColors.GrayText;
                }
            }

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
