/*
 * Holds two SortType values already cast to short, so callers can compare them without a cast at
 * each use.
 */
namespace TreNotesM
{
	///*******************************************************************************************
	/// <summary>Sort keys compared with BasicItem.SortKey</summary>
	///*******************************************************************************************
	internal class DisplaySortKeys
	{
		public const short OnItemCreated = (short)SortType.SortCreatedDate;
		public const short ManualSort = (short)SortType.SortManual;
	}
}
