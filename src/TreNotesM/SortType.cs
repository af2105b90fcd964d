/*
 * Sort orders for item lists; the others run 0 to 5, while SortManual is fixed at 15.
 */
namespace TreNotesM
{
	///*******************************************************************************************
	/// <summary>Contains the TreNotes enumeration for sorting types</summary>
	///*******************************************************************************************
	internal enum SortType
	{ 
		SortName = 0,
		SortPriority,
		SortCategory,
		SortProgress,
		SortDueDate,
		SortCreatedDate,
		SortManual = 15
	}

}
