namespace TreNotesM
{
	/// <summary>
	/// Counts of items in a branch by completion state
	/// </summary>
	struct BranchStats
	{
		public int CountNotStarted;
		public int CountInProgress;
		public int CountDone;
	}
}
