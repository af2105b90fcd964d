/*
 * Event data pairing a tree node with its drop line position and allowed positions.
 */
using System;
using Infragistics.Win.UltraWinTree;

namespace TreNotesM
{
	internal class NodeQueryStateAllowedEventArgs : EventArgs 
	{
		public UltraTreeNode Node; 
		public NodeDropLinePositions DropLinePosition; 
		public NodeDropLinePositions StatesAllowed; 
	} 
}
