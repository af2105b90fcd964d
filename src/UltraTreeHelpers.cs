/*
 * Small helpers for one UltraTree: select and reveal a node, get the first root node, or get the
 * first selected node, which is null when nothing is selected.
 */
using System;
using Infragistics.Win.UltraWinTree;

class UltraTreeHelpers
{
	protected UltraTree Ctrl;
	public UltraTreeHelpers(UltraTree TreeCtrl)
	{
		Ctrl = TreeCtrl;
	}

	public void SelectNode(UltraTreeNode ANode)
	{
		try
		{
			ANode.Selected = true;
			Ctrl.ActiveNode = ANode;
			ANode.BringIntoView();
		}
		catch (System.ArgumentException)
		{
		}
	}
	
	public UltraTreeNode GetRoot()
	{
		return Ctrl.Nodes[0];
	}

	public UltraTreeNode GetSelectedNode()
	{
		if (Ctrl.SelectedNodes.Count == 0)
		{
			return null;
		}
		return Ctrl.SelectedNodes[0];
	}
}
