/*
 * Holds one tree node as a clipboard entry and moves or copies it, together with its StdItem,
 * under the selected node. Cut detaches both the node and its item at once and marks a pending
 * move. The next Paste reattaches them and clears the entry, while a copy leaves the entry set so
 * it can be pasted again. A copy clones the item and, if the user agrees, its whole subtree
 * through CopyChildren. Under a sorted parent, the items are re-sorted and the nodes are
 * rearranged to match.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace TreNotesM
{
	internal class ItemClip
	{
		UltraTreeNode ClipNode;
		Boolean bCutAction;
		/// <summary>
		/// Creation times already used by the copy paste in progress; it is built at the start of a
		/// copy paste and set back to null when the paste ends.
		/// </summary>
		Hashtable DateCheck;
		
		public ItemClip(UltraTreeNode ANode)
		{
			ClipNode = ANode;
			bCutAction = false;
		}

		public Boolean CanPaste(UltraTreeNode CurSel)
		{
			// A paste onto the clip node itself or anywhere beneath it is refused, since that
			// would put the node inside its own subtree.
			Boolean bRet = (ClipNode == null) ? false : true;
			if (bRet == true)
			{
				if (CurSel == ClipNode)
				{
					bRet = false;
				}
				else if (ClipNode.IsAncestorOf(CurSel) == true)
				{
					bRet = false;
				}
			}
			return bRet;
		}

		public void Cut(UltraTree Ctrl)
		{
			UltraTreeNode NewSelNode = ClipNode.PrevVisibleNode;
			if (NewSelNode == null)
			{
				// When there is no visible node above, the selection falls back to the first root
				// node.
				NewSelNode = Ctrl.Nodes[0];
			}
			StdItem CItem = (StdItem)ClipNode.Tag;
			// Only the item name reaches the system clipboard, as text; the second argument keeps
			// it there after the application exits.
			System.Windows.Forms.Clipboard.SetDataObject(CItem.Name, true);
			bCutAction = true;

			ClipNode.Parent.Nodes.Remove(ClipNode);
			CItem.Parent.Remove(CItem);
			
			NewSelNode.Selected = true;
			Ctrl.ActiveNode = NewSelNode;
			NewSelNode.BringIntoView();
		}

		public void Paste(UltraTree Ctrl, ViewDisplay Disp)
		{
			UltraTreeNode CurSel = Ctrl.SelectedNodes[0];
			BasicItem Parent = (BasicItem)CurSel.Tag;
			StdItem ClipItem = (StdItem)ClipNode.Tag;
			UltraTreeNode NewNode;
			if (bCutAction == true)
			{
				// A node with children is moved with Reposition; a leaf node is added directly.
				if (ClipNode.HasNodes == true)
				{
					ClipNode.Reposition(CurSel.Nodes);
				}
				else
				{
					CurSel.Nodes.Add(ClipNode);
				}
				Parent.Add(ClipItem);
				NewNode = ClipNode;
				if (Parent.SortKey != DisplaySortKeys.ManualSort)
				{
					ItemComparer ItemComp = new ItemComparer(Parent.SortKey, Parent.Ascending);
					Parent.SortChildren(ItemComp);
					ItemMgr IMngr = new ItemMgr(Ctrl);
					IMngr.SortBranch(Parent, CurSel);
				}
			}
			else
			{
				DateCheck = new Hashtable();
				StdItem CopyItem = (StdItem)ClipItem.Clone();
				Parent.Add(CopyItem);
				DateTime dt = CopyItem.CreatedTime;
				// The top copy's time is recorded first so that no child copy can reuse it.
				DateCheck.Add(dt, null);
				if (ClipItem.Count > 0)
				{
					if (MessageBox.Show(new AppRes().GetString("AskPaste"), Application.SafeTopLevelCaptionFormat,
						MessageBoxButtons.YesNo, MessageBoxIcon.Question)
						== DialogResult.Yes)
					{
						IEnumerator ChildEnum = ClipItem.GetEnumerator();
						if (ChildEnum.MoveNext() == true)
						{
							do
							{
								CopyChildren((StdItem)ChildEnum.Current, CopyItem);
							} while (ChildEnum.MoveNext() == true);
						}
					}
				}
				// Dropped so that the next copy paste starts with an empty set of times.
				DateCheck = null;
				if (Parent.SortKey != DisplaySortKeys.ManualSort)
				{
					ItemComparer ItemComp = new ItemComparer(Parent.SortKey, Parent.Ascending);
					Parent.SortChildren(ItemComp);
					NewNode = Disp.DisplayStdItem(Ctrl, CopyItem, CurSel, true, -1);
					ItemMgr IMngr = new ItemMgr(Ctrl);
					IMngr.SortBranch(Parent, CurSel);
				}
				else
				{
					NewNode = Disp.DisplayStdItem(Ctrl, CopyItem, CurSel, true, -1);
				}
			}
			NewNode.Selected = true;
			Ctrl.ActiveNode = NewNode;
			NewNode.BringIntoView(true);

			// cut is done, however copy might be pasted more than once
			if (bCutAction == true)
			{
				bCutAction = false;
				ClipNode = null;
			}
		}

		public void Reset()
		{
			ClipNode = null;
			bCutAction = false;
		}

		protected void CopyChildren(StdItem AItem, StdItem Parent)
		{
			StdItem CopyItem = (StdItem)AItem.Clone();
			Parent.Add(CopyItem);
			DateTime dt = CopyItem.CreatedTime;
			// Each clone is pushed forward in 100 ms steps until its time is unused. Example: if
			// 10:00:00.000 and 10:00:00.100 are taken, the copy ends at 10:00:00.200.
			if (DateCheck.ContainsKey(dt) == true)
			{
				do
				{
					CopyItem.CreatedTime = CopyItem.CreatedTime.AddMilliseconds(100);
					dt = CopyItem.CreatedTime;
				} while(DateCheck.ContainsKey(dt) == true);
			}
			dt = CopyItem.CreatedTime;
			DateCheck.Add(dt, null);

			IEnumerator ChildEnum = AItem.GetEnumerator();
			if (ChildEnum.MoveNext() == true)
			{
				do
				{
					CopyChildren((StdItem)ChildEnum.Current, CopyItem);
				} while (ChildEnum.MoveNext() == true);
			}
		}
	}
}
