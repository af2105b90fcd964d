using System.Runtime.InteropServices;

namespace TreNotesM
{
	/// <summary>
	/// Constants and Windows calls shared across the program.
	/// </summary>
	internal class Module
	{
		/// <summary>
		/// Number of text export path separators (TextExport.OtherSeps).
		/// </summary>
		public const int OtherSepMax = 6;

		/// <summary>
		/// Number of standard colours (StdColours.StdColourValues).
		/// </summary>
		public const int ColourMax = 36;

		[DllImport("user32.dll")]
		public static extern int SendMessageW(int hWnd, uint Msg, int wParam, int lParam);
	}
}
