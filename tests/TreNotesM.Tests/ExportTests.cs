/*
 * Checks the three exporters against the small tree built by Source. TextExport writes four
 * layouts into the same file: the plain outline, links per item path, notes per item path, and a
 * category-grouped view. XmlExport writes a document that is read back with XPath. RtfExport
 * output is read back as plain text through a RichTextBox, once for each note type. Each export
 * overwrites the file, so each check reads the file right after its own call.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace TreNotesM.Tests;

/// <summary>
/// Text, XML and RTF export of names, links and notes.
/// </summary>
public class ExportTests
{
	/// <summary>
	/// Root[A[A1], B]: A has a note, a web link and category Work; A1 links to B.
	/// </summary>
	static CommonData Source(NoteTypes Type)
	{
		// The note type given to the file is also passed to TestApp.Note below, so the stored note
		// bytes match the file's note type.
		CommonData Data = TestApp.NewData(new DataFile(TestApp.TempFile(".tnx"), Type, new FolderItem("Root")));
		// Separator and encoding settings are fixed so the expected lines do not depend on
		// whatever the configuration held before.
		Data.AppConf.ExportViewSeparator = 1;
		Data.AppConf.ExportOtherSeparator = 0;
		Data.AppConf.XmlEncoding = 0;
		StdItem A = TestApp.Add(Data.CurFile.Root, "A");
		A.Category = "Work";
		byte[] Note = TestApp.Note(Type, "Alpha note");
		A.SetNote(Note.Length, Note);
		A.AddLink("http://a.example");
		StdItem B = TestApp.Add(Data.CurFile.Root, "B");
		B.Category = "Home";
		// A1 gets an item link to B, not a text link, and the exports show it by B's name.
		TestApp.Add(A, "A1").AddLink(B);
		return Data;
	}

	/// <summary>
	/// Trailing whitespace is trimmed and carriage returns are removed, so "Root\r\n\tA\r\n"
	/// becomes ["Root", "\tA"], while blank lines between entries remain.
	/// </summary>
	static string[] Lines(string Name) => File.ReadAllText(Name).TrimEnd().Replace("\r", "").Split('\n');

	[Fact]
	public void TextExportWritesOutlineLinksNotesAndGroupedView()
	{
		CommonData Data = Source(NoteTypes.PlainText);
		BasicItem Root = Data.CurFile.Root;
		string Name = TestApp.TempFile(".txt");
		TextExport Export = new TextExport(Data, Name, true, true);

		Assert.True(Export.ExportView(Root));
		Assert.Equal(new[] { "Root", "\tA", "\t\tA1", "\tB" }, Lines(Name));
		Assert.True(Export.ExportViewLinks(Root));
		// Each entry is the item's path joined with colons, then its links, then a blank line. B
		// has no links and shows "None". The final blank line is gone because Lines trims the end.
		Assert.Equal(new[] { "Root:A", "http://a.example", "", "Root:A:A1", "B", "", "Root:B", "None" }, Lines(Name));
		Assert.True(Export.ExportViewNotes(Root));
		Assert.Equal(new[] { "Root:A", "Alpha note", "", "Root:A:A1", "None", "", "Root:B", "None" }, Lines(Name));
		Assert.True(Export.ExportView(Root, ViewType.CategoryView));
		// Categories become headings under the root, with each item indented below its category;
		// A1 has none and falls under "(No Category)".
		Assert.Equal(new[] { "Root", "\tWork", "\t\tA", "\t(No Category)", "\t\tA1", "\tHome", "\t\tB" }, Lines(Name));
		// None of the exports changed the tree.
		Assert.Equal("Root[A[A1],B]", TestApp.Outline(Root));
	}

	[Fact]
	public void XmlExportHoldsItemsLinksAndNotes()
	{
		CommonData Data = Source(NoteTypes.RichTextFormat);
		// B's note contains "]]>", the sequence that closes an XML CDATA section; the last
		// assertion checks that it reads back unchanged.
		byte[] Closing = TestApp.Note(NoteTypes.RichTextFormat, "x ]]> y");
		((StdItem)Data.CurFile.Root[1]).SetNote(Closing.Length, Closing);
		string Name = TestApp.TempFile(".xml");
		Assert.True(new XmlExport(Data).ToXml(Name, Data.CurFile.Root));

		XmlDocument Doc = new XmlDocument();
		Doc.Load(Name);
		Assert.Equal("Root", Doc.SelectSingleNode("/ROOT/@Name").Value);
		XmlNode A = Doc.SelectSingleNode("/ROOT/ITEM[NAME='A']");
		Assert.Equal("Alpha note", A.SelectSingleNode("NOTE").InnerText.Trim());
		Assert.Equal("http://a.example", A.SelectSingleNode("LINKS/LINK").InnerText);
		Assert.Equal("Work", A.SelectSingleNode("CATEGORY").InnerText);
		// Inside SUBITEMS, A1's item link is written as the target's name.
		Assert.Equal("B", A.SelectSingleNode("SUBITEMS/ITEM[NAME='A1']/LINKS/LINK").InnerText);
		Assert.Equal("x ]]> y", Doc.SelectSingleNode("/ROOT/ITEM[NAME='B']/NOTE").InnerText.Trim());
	}

	[Fact]
	public void RtfExportHoldsOutlineLinksAndNotesOfEachNoteType()
	{
		foreach (NoteTypes Type in new[] { NoteTypes.RichTextFormat, NoteTypes.PlainText })
		{
			CommonData Data = Source(Type);
			string Name = TestApp.TempFile(".rtf");
			RtfExport Export = new RtfExport(Data) { DefaultFont = new Font("Tahoma", 10), IncludeLinks = true, IncludeNotes = true };
			Assert.True(Export.ToRtf(Name, Data.CurFile.Root));
			// Each link and note follows its item's line, and A1's item link appears as "B".
			Assert.Equal(new[] { "Root", "\tA", "http://a.example", "Alpha note", "\t\tA1", "B", "\tB" }, RtfLines(Name));

			Assert.True(Export.ExportViewNotes(Name, Data.CurFile.Root));
			Assert.Equal(new[] { "Root:A", "Alpha note", "Root:A:A1", "None", "Root:B", "None" }, RtfLines(Name));
		}
	}

	/// <summary>
	/// Loads the RTF into a RichTextBox to get its plain text, which is split on '\n' with empty
	/// pieces dropped, so blank separator lines never take part in comparisons.
	/// </summary>
	static string[] RtfLines(string Name)
	{
		using RichTextBox Box = new RichTextBox();
		Box.LoadFile(Name, RichTextBoxStreamType.RichText);
		return System.Array.FindAll(Box.Text.Split('\n'), s => s.Length > 0);
	}
}
