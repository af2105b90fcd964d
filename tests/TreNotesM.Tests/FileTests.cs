/*
 * Checks storage and conversion of notes files. A tree that uses most item fields, notes, text and
 * item links, categories, and file-level view settings is saved, loaded into a fresh DataFile, and
 * compared field by field. Other tests load a missing file, and use TxtImport to turn a
 * tab-indented list into a .tnx file beside it, including a rejected indent and a declined
 * overwrite. ItemExport is run in modes 0 to 3 through the Export helper, which loads each written
 * file before the tree is checked.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TreNotesM.Tests;

/// <summary>
/// Open and save, text import, export to a notes file, and links kept in the file.
/// </summary>
public class FileTests
{
	[Fact]
	public void SavedFileOpensWithSameTreeFieldsNotesLinksCategoriesAndSettings()
	{
		DateTime Due = new DateTime(2030, 5, 6), Created = new DateTime(2020, 1, 2, 3, 4, 5);
		FolderItem Root = new FolderItem(810, "Root");
		StdItem A = TestApp.Add(Root, "A", 40, ItemStatusType.ProgressBar);
		A.Icon = 905; A.Category = "Work"; A.Priority = 3; A.Colour = 5; A.Italic = true; A.ShowIcon = false;
		A.TaskTime = "2h"; A.DueDate = Due; A.CreatedTime = Created; A.Expanded = true; A.SortKey = 1; A.Ascending = false;
		// The indexer keyed by the due date takes the reminder as a time of day. After loading,
		// ReminderTime is expected one second later than the time given here, as the expected
		// value below shows.
		A[Due] = new DateTime(1, 1, 1, 9, 30, 0);
		StdItem A1 = TestApp.Add(A, "A1", 100);
		A1.AutoStatus = true;
		byte[] Note = TestApp.Note(NoteTypes.PlainText, "Call Bob at noon");
		A1.SetNote(Note.Length, Note);
		StdItem B = TestApp.Add(Root, "B");
		B.AddLink("http://example.com/x");
		// An item link must come back as the loaded item itself, which Assert.Same checks, not as
		// a copy or a name.
		B.AddLink(A1);

		string Name = TestApp.TempFile(".tnx");
		// Modified is set before saving so the test can see Save clear it.
		DataFile File = new DataFile(Name, NoteTypes.PlainText, Root)
		{
			HideCompleted = true, HideNoStatus = true, HideCheckBox = true, HideProgressBar = true, ShowStat = true,
			ShowDueDate = false, View = ViewType.PriorityView, OtherSort = 3, OtherSortAsc = false, Modified = true,
		};
		File.AddCategory("Work");
		File.AddCategory("Home");
		// "Work" is added twice, yet after loading the categories are just Work and Home, in the
		// order they were first added.
		File.AddCategory("Work");
		Assert.True(File.Save());
		Assert.False(File.Modified);

		// Only the name is given; Load reads the tree, the note type and the settings from the
		// file.
		DataFile Opened = new DataFile(Name);
		Assert.True(Opened.Load());
		Assert.Equal("Root[A[A1],B]", TestApp.Outline(Opened.Root));
		Assert.Equal((short)810, Opened.Root.Icon);
		Assert.Equal(NoteTypes.PlainText, Opened.NoteType);
		Assert.Equal(new object[] { true, true, true, true, true, false, ViewType.PriorityView, 3, false },
			new object[] { Opened.HideCompleted, Opened.HideNoStatus, Opened.HideCheckBox, Opened.HideProgressBar, Opened.ShowStat,
				Opened.ShowDueDate, Opened.View, Opened.OtherSort, Opened.OtherSortAsc });
		Assert.Equal(new[] { "Work", "Home" }, ToArray(Opened.GetCategoryEnumerator()));

		StdItem OA = (StdItem)Opened.Root[0], OA1 = (StdItem)OA[0], OB = (StdItem)Opened.Root[1];
		// Numeric fields are compared as short, so expected values are cast to short, and
		// StatusType is compared as the enum cast to short.
		Assert.Equal(new object[] { (short)905, "Work", (short)3, (short)5, true, false, "2h", Due, Created, true, (short)1, false,
				(short)40, (short)ItemStatusType.ProgressBar, true, new DateTime(2030, 5, 6, 9, 30, 1) },
			new object[] { OA.Icon, OA.Category, OA.Priority, OA.Colour, OA.Italic, OA.ShowIcon, OA.TaskTime, OA.DueDate, OA.CreatedTime,
				OA.Expanded, OA.SortKey, OA.Ascending, OA.Progress, OA.StatusType, OA.ReminderSet, OA.ReminderTime });
		Assert.True(OA1.AutoStatus);
		// The parent reference is rebuilt during loading.
		Assert.Same(OA, OA1.Parent);
		Assert.Equal("Call Bob at noon", TestApp.NoteText(Opened, OA1));
		Assert.Equal(0, OB.GetNoteSize());
		Assert.Equal(2, OB.GetLinkCount());
		Assert.Equal("http://example.com/x", OB.GetLink(0));
		// The item link resolves to the object in the loaded tree.
		Assert.Same(OA1, OB.GetLink(1));
	}

	[Fact]
	public void RichTextNoteRoundTripsAndMissingFileShowsMessage()
	{
		FolderItem Root = new FolderItem("Root");
		byte[] Note = TestApp.Note(NoteTypes.RichTextFormat, "First line\nSecond line");
		TestApp.Add(Root, "A").SetNote(Note.Length, Note);
		string Name = TestApp.TempFile(".tnx");
		Assert.True(new DataFile(Name, NoteTypes.RichTextFormat, Root).Save());
		DataFile Opened = new DataFile(Name);
		Assert.True(Opened.Load());
		Assert.Equal("First line\nSecond line", TestApp.NoteText(Opened, (StdItem)Opened.Root[0]));

		// A fresh temporary name that is never written, so Load has no file to read.
		string Missing = TestApp.TempFile(".tnx");
		bool Loaded = true;
		// AnswerBoxes collects the text of each message box shown during the action. Load returns
		// false and shows exactly one message, which names the file.
		var Shown = TestApp.AnswerBoxes(() => Loaded = new DataFile(Missing).Load());
		Assert.False(Loaded);
		Assert.Single(Shown);
		Assert.Contains(Path.GetFileName(Missing), Shown[0]);
	}

	[Fact]
	public void ImportedTextListOpensAsTree()
	{
		string List = TestApp.TempFile(".txt");
		// Depth is the number of leading tabs. The last line starts with a space and still ends up
		// as a child of Plan, next to B.
		System.IO.File.WriteAllText(List, "Plan\n\tA\n\t\tA1\n\t\t\tA11\n\tB\n C\n");
		// The import writes a .tnx file next to the list and returns its path. The icon argument
		// becomes the icon of the imported items, as A shows.
		string Made = new TxtImport().ImportTextList(List, NoteTypes.RichTextFormat, 905);
		Assert.Equal(Path.ChangeExtension(List, ".tnx"), Made);

		DataFile File = new DataFile(Made);
		Assert.True(File.Load());
		Assert.Equal("Plan[A[A1[A11]],B,C]", TestApp.Outline(File.Root));
		Assert.Equal(NoteTypes.RichTextFormat, File.NoteType);
		StdItem A = (StdItem)File.Root[0], B = (StdItem)File.Root[1];
		Assert.Equal((short)905, A.Icon);
		// CreatedTime rises in reading order, so items are created one after another as their
		// lines are read.
		Assert.True(A.CreatedTime < ((StdItem)A[0]).CreatedTime && ((StdItem)A[0][0]).CreatedTime < B.CreatedTime);
	}

	[Fact]
	public void BadlyIndentedListOrRefusedOverwriteGivesNull()
	{
		string List = TestApp.TempFile(".txt");
		// The third line jumps from depth 1 to depth 3.
		System.IO.File.WriteAllText(List, "Plan\n\tA\n\t\t\tToo deep\n");
		// Made starts non-null so that Assert.Null proves the import returned null.
		string Made = "";
		var Shown = TestApp.AnswerBoxes(() => Made = new TxtImport().ImportTextList(List, NoteTypes.PlainText, 905));
		Assert.Null(Made);
		Assert.Equal(new[] { new AppRes().GetString("TextImpBadFmt") }, Shown);
		Assert.False(System.IO.File.Exists(Path.ChangeExtension(List, ".tnx")));

		System.IO.File.WriteAllText(List, "Plan\n\tA\n");
		// When the .tnx already exists, answering No to the overwrite question makes the import
		// return null and leaves the old content untouched.
		System.IO.File.WriteAllText(Path.ChangeExtension(List, ".tnx"), "old");
		Shown = TestApp.AnswerBoxes(() => Made = new TxtImport().ImportTextList(List, NoteTypes.PlainText, 905), DialogResult.No);
		Assert.Null(Made);
		Assert.Single(Shown);
		Assert.Equal("old", System.IO.File.ReadAllText(Path.ChangeExtension(List, ".tnx")));
	}

	/// <summary>
	/// Root[P[C1 done, C2], D done]; C2 links to a web address and to D, P has a note.
	/// </summary>
	static CommonData ExportSource()
	{
		FolderItem Root = new FolderItem("Src");
		StdItem P = TestApp.Add(Root, "P");
		byte[] Note = TestApp.Note(NoteTypes.RichTextFormat, "Parent note");
		P.SetNote(Note.Length, Note);
		TestApp.Add(P, "C1", 100);
		StdItem C2 = TestApp.Add(P, "C2");
		StdItem D = TestApp.Add(Root, "D", 100);
		C2.AddLink("http://example.com");
		C2.AddLink(D);
		D.AddLink(C2);
		// The tree is wrapped in the CommonData that ItemExport takes; C1 and D, at progress 100,
		// are the completed items.
		return TestApp.NewData(new DataFile(TestApp.TempFile(".tnx"), NoteTypes.RichTextFormat, Root));
	}

	/// <summary>
	/// Runs one ItemExport and checks the returned item count. It then loads the written file,
	/// which must keep the source's note type and root name.
	/// </summary>
	static DataFile Export(CommonData Data, int Mode, bool DelAfter, int Count, BasicItem CurSel = null, ArrayList Sel = null)
	{
		string Name = TestApp.TempFile(".tnx");
		Assert.Equal(Count, new ItemExport(Data, Mode, Sel, DelAfter).ExportItems(Name, CurSel));
		DataFile Out = new DataFile(Name);
		Assert.True(Out.Load());
		Assert.Equal(NoteTypes.RichTextFormat, Out.NoteType);
		Assert.Equal("Src", Out.Root.Name);
		return Out;
	}

	[Fact]
	public void ExportedItemsOpenAgainInEachMode()
	{
		// 0: completed items, flat, deleted from the source afterwards.
		CommonData Data = ExportSource();
		// Mode 0 writes C1 and D as direct children of the root and deletes them from the source,
		// leaving P with only C2.
		Assert.Equal("Src[C1,D]", TestApp.Outline(Export(Data, 0, true, 2).Root));
		Assert.Equal("Src[P[C2]]", TestApp.Outline(Data.CurFile.Root));

		// 1: completed branches keep their incomplete parents, with the parent's note.
		Data = ExportSource();
		// Mode 1 counts three items: P comes along as C1's parent with its note, while incomplete
		// C2 is left out. The source is unchanged because DelAfter is false.
		DataFile Out = Export(Data, 1, false, 3);
		Assert.Equal("Src[P[C1],D]", TestApp.Outline(Out.Root));
		Assert.Equal("Parent note", TestApp.NoteText(Out, (StdItem)Out.Root[0]));
		Assert.Equal("Src[P[C1,C2],D]", TestApp.Outline(Data.CurFile.Root));

		// 2: a branch; item links are dropped, other links kept.
		Data = ExportSource();
		// Mode 2 with P as the current item exports the whole branch. C2 keeps its web link but
		// loses its link to D.
		Out = Export(Data, 2, false, 3, Data.CurFile.Root[0]);
		Assert.Equal("Src[P[C1,C2]]", TestApp.Outline(Out.Root));
		StdItem C2 = (StdItem)Out.Root[0][1];
		Assert.Equal(1, C2.GetLinkCount());
		Assert.Equal("http://example.com", C2.GetLink(0));

		// 3: the selected items, keeping their links.
		Data = ExportSource();
		// Mode 3 exports the two selected items, C2 and D, and DelAfter removes them from the
		// source.
		Out = Export(Data, 3, true, 2, null, new ArrayList { Data.CurFile.Root[0][1], Data.CurFile.Root[1] });
		Assert.Equal("Src[C2,D]", TestApp.Outline(Out.Root));
		C2 = (StdItem)Out.Root[0];
		Assert.Equal("http://example.com", C2.GetLink(0));
		Assert.Equal("Src[P[C1]]", TestApp.Outline(Data.CurFile.Root));
	}

	/// <summary>
	/// Drains the enumerator into a string array; a non-string element would make ToArray throw.
	/// </summary>
	static string[] ToArray(IEnumerator Enum)
	{
		ArrayList List = new ArrayList();
		while (Enum.MoveNext()) List.Add(Enum.Current);
		return (string[])List.ToArray(typeof(string));
	}
}
