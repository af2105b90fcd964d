/*
 * Applies item additions and edits to an UltraTree and keeps node order in step with the backing
 * item list. AddItem places a new node beside the selected node, under it, or under the first root
 * node, depending on the level, then refreshes ancestors that are sorted by creation. UpdateItem
 * and UpdateItemProgress redisplay a node and, when its parent is not manually sorted, call
 * SortBranch. SortBranch reorders the child nodes to follow the parent's item order, finding each
 * node by key.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace TreNotesM
{
	internal class ItemMgr
	{
		/// <summary>
		/// NoSelectionUpdate is used for ancestor refreshes, so only the node the caller names gets
		/// selected.
		/// </summary>
		public enum SelectionModes { NoSelectionUpdate = 1, UpdateSelection = 0 }

		private UltraTree Ctrl;

		public ItemMgr(UltraTree ATree)
		{
			Ctrl = ATree;
		}

		public void AddItem(ViewDisplay Disp, Int32 iLevel, BasicItem Parent, StdItem NewItem)
		{
			UltraTreeNode GroupNode = null;
			UltraTreeNode CurSelNode = Ctrl.SelectedNodes[0];
			// Level 0 adds a sibling of the selected node, 1 a child of it, and 2 a child of the
			// first root node; any other value leaves GroupNode null.
			switch (iLevel)
			{
				case 0:
					GroupNode = CurSelNode.Parent;
					break;

				case 1:
					GroupNode = CurSelNode;
					break;

				case 2:
					GroupNode = Ctrl.Nodes[0];
					break;
			}
			UltraTreeNode NewNode = null;

			if (Parent.SortKey == DisplaySortKeys.ManualSort)
			{
				switch(iLevel)
				{
					case 0: //means we are at max level, adding new node beneath current one
					{
						Int32 iIndex = GroupNode.Nodes.IndexOf(CurSelNode) + 1;
						// Example: if the selected node is the last of 4, the index 4 equals the
						// count and becomes -1, the value the other cases pass.
						if (iIndex == GroupNode.Nodes.Count)
						{
							iIndex = -1;
						}
						NewNode = Disp.DisplayStdItem(Ctrl, NewItem, GroupNode, false, iIndex);
					}
					break;

					case 1:
					{
						NewNode = Disp.DisplayStdItem(Ctrl, NewItem, CurSelNode, false, -1);
						if (CurSelNode.Expanded == false)
						{
							CurSelNode.Expanded = true;
						}
					}
					break;

					case 2: //means we are at root level
					{
						NewNode = Disp.DisplayStdItem(Ctrl, NewItem, GroupNode, false, -1);
					}
					break;
				}
			}
			else
			{
				NewNode = Disp.DisplayStdItem(Ctrl, NewItem, GroupNode, false, -1);
				// Under a sorted parent the node is added anywhere, and SortBranch then moves it
				// into place.
				SortBranch(Parent, GroupNode);
			}
			Disp.UpdateStatusDisplay(Ctrl, CurSelNode);

			UltraTreeNode PNode = GroupNode;
			BasicItem PTask = Parent.Parent;

			// Walks item and node ancestors together and refreshes each ancestor whose order
			// depends on creation time.
			if (PTask != null)
			{
				do
				{
					if (PTask.SortKey == DisplaySortKeys.OnItemCreated)
					{
						this.UpdateItem(Disp, PTask, PNode, SelectionModes.NoSelectionUpdate);
					}

					PTask = PTask.Parent;
					PNode = PNode.Parent;
				} while(PTask != null);
			}
			if (NewNode != null)
			{
				NewNode.Selected = true;
				Ctrl.ActiveNode = NewNode;
				NewNode.BringIntoView();
			}
		}

		public void UpdateAltItem(ViewDisplay Disp, ViewType GrpType, StdItem AItem)
		{
			Disp.DisplayAltView(Ctrl, AItem.Parent, GrpType);
		}

		public void UpdateItem(ViewDisplay Disp, BasicItem Parent, UltraTreeNode ANode, SelectionModes Mode)
		{
			UltraTreeNode ParentNode = ANode.Parent;
			if (Parent != null)
			{
				if (ANode.Tag.GetType() == typeof(StdItem))
				{
					Boolean bRet = Disp.UpdateStdItem(Ctrl, ANode);
					// When the display reports no update, sorting and reselection are both
					// skipped.
					if (bRet == false)
					{
						return;
					}
				}

				if (Parent.SortKey != DisplaySortKeys.ManualSort)
				{
					SortBranch(Parent, ParentNode);
					if (Mode == SelectionModes.UpdateSelection)
					{
						ANode.Selected = true;
						Ctrl.ActiveNode = ANode;
						ANode.BringIntoView();
					}
				}
			}
		}

		public void SortBranch(BasicItem Parent, UltraTreeNode ParentNode)
		{
			Ctrl.BeginUpdate();
			try
			{
				Int32 iIndex = 0;
				IEnumerator ChildEnum = Parent.GetEnumerator();
				while (ChildEnum.MoveNext())
				{
					StdItem TempItem = (StdItem)ChildEnum.Current;
					try
					{
						Int32 iHash = TempItem.GetHashCode();
						// Node keys are the item hash code as text. An item whose node cannot be
						// found or moved skips this step and does not take an index. Example: with
						// items A, B, C and B failing, A goes to 0 and C to 1.
						ParentNode.Nodes[iHash.ToString()].Reposition(ParentNode.Nodes, iIndex);
						iIndex++;
					}
					catch (System.ArgumentException)
					{
						//just continue with next ones
					}
				}
			}
			finally
			{
			Ctrl.EndUpdate();
			}
		}

		public void UpdateItemProgress(ViewDisplay Disp, BasicItem Parent, UltraTreeNode ANode, SelectionModes Mode)
		{
			if (ANode != null)
			{
				Ctrl.BeginUpdate();
				try
				{
					BasicItem PTask = Parent.Parent;
					UltraTreeNode PNode = ANode.Parent;
					this.UpdateItem(Disp, Parent, ANode, Mode);

					// Stops when either chain runs out. The node is read before stepping up, so
					// each ancestor item is paired with its own node.
					while (PTask != null && PNode != null)
					{
						UltraTreeNode TempNode = PNode;
						PNode = PNode.Parent;
						if (PTask.SortKey == DisplaySortKeys.OnItemCreated)
						{
							this.UpdateItem(Disp, PTask, TempNode, SelectionModes.NoSelectionUpdate);
						}
						PTask = PTask.Parent;
					}

					if ((Mode == SelectionModes.UpdateSelection) &&
						(ANode != null))
					{
						ANode.Selected = true;
						Ctrl.ActiveNode = ANode;
						ANode.BringIntoView();
					}
				}
				finally
				{
					Ctrl.EndUpdate();
				}
			}
		}
	}
}
