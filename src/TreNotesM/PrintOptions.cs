namespace TreNotesM
{
	/// <summary>
	/// Printing options kept with the settings.
	/// </summary>
	class PrintOptions
	{
		public int FontSize;
		public bool IncludeLinks;
		public bool IncludeNotes;
		public bool PrintAllChild;
		public bool ShowIcon;
	}
}
