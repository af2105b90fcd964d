/*
 * Numbered note formats; RtfExport treats every value other than PlainText as rich text when
 * converting a note.
 */
namespace TreNotesM
{
		///*************************************************************************************************
		/// <summary>Defines the note formatting enumeration</summary>
		///*************************************************************************************************
	internal enum NoteTypes
	{ 
		PlainText=0,
		RichInk=1,
		RichTextFormat=2
	}
}
