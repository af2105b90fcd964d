/*
 * Flag values for where a dragged tree node may be dropped relative to a target node, together
 * with the delegate type for handlers asked which node states are allowed.
 */
using System;

namespace TreNotesM
{
	///*******************************************************************************************
	/// <summary>Contains the TreNotes enumeration for drop positions (valid).</summary>
	///*******************************************************************************************
	[Flags]
	internal enum NodeDropLinePositions
	{
		None        = 0x0000,
		OnNode      = 0x0001,
		AboveNode   = 0x0002,
		BelowNode   = 0x0004,
		/// <summary>
		/// All ORs the three single-bit positions into 7, while None (0) is the empty set with no
		/// position allowed.
		/// </summary>
		All         = NodeDropLinePositions.AboveNode | NodeDropLinePositions.BelowNode | NodeDropLinePositions.OnNode,
	}
	
	internal delegate void NodeQueryStateAllowedEventHandler(object sender, NodeQueryStateAllowedEventArgs e);

}
