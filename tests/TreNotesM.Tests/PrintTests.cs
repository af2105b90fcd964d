/*
 * Counts the pages that printing a list or a note would give, by running each print document
 * through a preview controller instead of a printer. The list test builds two children with forty
 * grandchildren each, two links and a long note. It then checks the page count as printing of all
 * children is switched off and on. The note test compares a one-line note with a two-hundred-line
 * one.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace TreNotesM.Tests;

/// <summary>
/// Printing the list and a note.
/// </summary>
public class PrintTests
{
	static int Pages(PrintDocument Doc)
	{
		// PreviewPrintController draws the pages into memory, so Print needs no printer and
		// GetPreviewPageInfo holds one entry per page drawn.
		PreviewPrintController Preview = new PreviewPrintController();
		Doc.PrintController = Preview;
		Doc.Print();
		return Preview.GetPreviewPageInfo().Length;
	}

	[Fact]
	public void PrintedListHasPagesForAllChildrenLinksAndNotes()
	{
		CommonData Data = TestApp.NewData();
		PrintOptions Options = Data.AppConf.PrintingOptions;
		Options.FontSize = 10;
		Options.ShowIcon = Options.IncludeLinks = Options.IncludeNotes = true;
		for (int i = 0; i < 2; i++)
		{
			StdItem Child = TestApp.Add(Data.CurFile.Root, "Child " + i, (short)(i * 100));
			for (int j = 0; j < 40; j++)
				TestApp.Add(Child, "Grandchild " + j);
		}
		StdItem First = (StdItem)Data.CurFile.Root[0];
		First.AddLink("http://example.com");
		First.AddLink((StdItem)Data.CurFile.Root[1]);
		UltraTree Tree = new UltraTree { Size = new Size(300, 400) };
		new ViewDisplay(Data).DisplayAltView(Tree, Data.CurFile.Root, ViewType.DefaultView);
		using RichTextBox Box = new RichTextBox();

		Options.PrintAllChild = false;
		Assert.Equal(1, Pages(new PrintListDoc(Data, Box, Tree.Nodes[0])));
		Options.PrintAllChild = true;
		// With all children printed, the 80 grandchildren must run past the first page.
		Assert.InRange(Pages(new PrintListDoc(Data, Box, Tree.Nodes[0])), 2, 4);

		// A note longer than a page carries on to the next ones.
		byte[] Note = TestApp.Note(NoteTypes.PlainText, string.Join(" ", Enumerable.Repeat("A long note word.", 1500)));
		First.SetNote(Note.Length, Note);
		Options.PrintAllChild = false;
		// Some 1,500 sentences of note on the first child add pages even though only the top level
		// is printed.
		Assert.InRange(Pages(new PrintListDoc(Data, Box, Tree.Nodes[0])), 3, 6);
	}

	[Fact]
	public void PrintedNoteRunsOverAsManyPagesAsItsText()
	{
		using RichTextBox Box = new RichTextBox { Font = new Font("Tahoma", 10), Text = "Short note" };
		Assert.Equal(1, Pages(new RichTextPrintDoc(Box)));
		Box.Text = string.Join("\n", Enumerable.Range(1, 200).Select(i => "Line " + i));
		Assert.InRange(Pages(new RichTextPrintDoc(Box)), 3, 6);
	}
}
