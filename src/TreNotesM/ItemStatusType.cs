namespace TreNotesM
{
	///*******************************************************************************************
	/// <summary>Contains the TreNotes enumeration for item status display</summary>
	///*******************************************************************************************
	internal enum ItemStatusType
	{
		None = 0,
		CheckBox = 1,
		ProgressBar = 2
	}
}
