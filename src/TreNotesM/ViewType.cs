/*
 * Grouping views numbered 0 to 4; RtfExport.ToRtf passes one to TextExport.GenerateView to build
 * the tree it exports.
 */
namespace TreNotesM
{
	///*******************************************************************************************
	/// <summary>Contains the TreNotes enumeration for grouped views</summary>
	///*******************************************************************************************
	internal enum ViewType
	{
		DefaultView = 0,
		CategoryView,
		DueDateView,
		PriorityView,
		ProgressView,
	}
}
