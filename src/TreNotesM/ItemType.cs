namespace TreNotesM
{
	///*******************************************************************************************
	/// <summary>Contains the TreNotes enumeration for standard items.</summary>
	///*******************************************************************************************

	internal enum ItemType
	{ 
		ItemFolder = 0,
		Standard,
		ViewFolder
	}

}
