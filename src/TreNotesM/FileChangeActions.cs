
namespace TreNotesM
{
	//*******************************************************************************************
	/// Module for containment of global types, constants, etc
	//*******************************************************************************************
	
	internal enum FileChangeActions
	{
		Overwrite = 0,
		SaveAs = 1,
		Reload = 2,
		Cancel = 3
	}
}
