/*
 * Drives MainForm through its public methods, and through protected ones by reflection. Each test
 * checks both the item tree in Data.CurFile and the UltraTree nodes the window shows, which the
 * Nodes and TestApp.Outline strings make comparable. Most tests save a small tree with Save and
 * open the window on that file through With, so the window loads its own copy and tests take their
 * items from Data.CurFile.Root. Message boxes are answered by TestApp.AnswerBoxes, whose returned
 * texts show which questions were asked. Messages reach the window by calling WndProc or
 * Application.FilterMessage directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace TreNotesM.Tests;

/// <summary>
/// The main window's jobs through its own methods: start, files, items, views, import, export,
/// notes, reminders, hot key, hand-over and links.
/// </summary>
public class WindowTests
{
	/// <summary>
	/// Shows the window on File (a new file when null and no last file), runs Test, then stops its
	/// scheduler and disposes it without the closing questions.
	/// </summary>
	static void With(CommonData Data, string File, Action<MainForm> Test)
	{
		MainForm Win = new MainForm(Data, File);
		try
		{
			Win.Show();
			Test(Win);
		}
		finally
		{
			// Clearing Modified first lets Dispose close the window with no save question; the
			// scheduler is stopped and closed before the window goes.
			Data.CurFile.Modified = false;
			Win.Scheduler.Stop();
			Win.Scheduler.Close();
			Win.Dispose();
		}
	}

	static CommonData NoLast()
	{
		CommonData Data = TestApp.NewData();
		Data.AppConf.LastFile = null;
		return Data;
	}

	static string Save(FolderItem Root)
	{
		string Name = TestApp.TempFile(".tnx");
		// The file is saved as RichTextFormat, and the window reads it back, so the FolderItem
		// passed in is not the one the window edits.
		Assert.True(new DataFile(Name, NoteTypes.RichTextFormat, Root).Save());
		return Name;
	}

	/// <summary>
	/// The nodes as text, e.g. "Root[A[A1],B]".
	/// </summary>
	static string Nodes(UltraTreeNode Node)
	{
		List<string> Children = new List<string>();
		foreach (UltraTreeNode Child in Node.Nodes) Children.Add(Nodes(Child));
		return Node.Text + (Children.Count > 0 ? "[" + string.Join(",", Children) + "]" : "");
	}

	static UltraTreeNode Find(TreeNodesCollection Nodes, object Tag)
	{
		foreach (UltraTreeNode Node in Nodes)
		{
			// The search is depth-first and matches Tag by reference; it gives null when no node
			// holds the item.
			UltraTreeNode Found = Node.Tag == Tag ? Node : Find(Node.Nodes, Tag);
			if (Found != null) return Found;
		}
		return null;
	}

	static UltraTreeNode Select(MainForm Win, BasicItem Item)
	{
		// Find gives null for an item with no node, so Select needs the item to be shown.
		UltraTreeNode Node = Find(Win.Tree.Nodes, Item);
		Node.Selected = true;
		return Node;
	}

	/// <summary>
	/// Calls a protected method, such as the OnClick behind a click or the window's WndProc.
	/// </summary>
	static void Call(object Obj, string Method, object Arg) =>
		Obj.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Obj, new[] { Arg });

	/// <summary>
	/// WndProc runs the message at once on this thread rather than queuing it; before the handle
	/// exists the message carries IntPtr.Zero.
	/// </summary>
	static void Send(MainForm Win, int Msg) =>
		Call(Win, "WndProc", Message.Create(Win.IsHandleCreated ? Win.Handle : IntPtr.Zero, Msg, IntPtr.Zero, IntPtr.Zero));

	[Fact]
	public void StartOpensTheFileArgumentElseTheLastFileElseANewFile()
	{
		FolderItem Last = new FolderItem("Last");
		TestApp.Add(TestApp.Add(Last, "A"), "A1");
		TestApp.Add(Last, "B");
		FolderItem Arg = new FolderItem("Arg");
		TestApp.Add(Arg, "C");
		string LastName = Save(Last), ArgName = Save(Arg);
		CommonData Data = TestApp.NewData();
		Data.AppConf.LastFile = LastName;
		// With no argument, a last file that exists is opened, and its name goes into the title.
		With(Data, null, Win => {
			Assert.Equal("TreNotes - " + Path.GetFileName(LastName), Win.Text);
			Assert.Equal("Last[A[A1],B]", Nodes(Win.Tree.Nodes[0]));
		});
		With(Data, ArgName, Win => Assert.Equal("Arg[C]", Nodes(Win.Tree.Nodes[0])));
		// This temporary name was never written, so the last file is missing and the window falls
		// back to an unsaved New Notes.
		Data.AppConf.LastFile = TestApp.TempFile(".tnx");
		With(Data, null, Win => {
			Assert.Equal("TreNotes - New Notes", Win.Text);
			Assert.Null(Data.CurFile.FileName);
			Assert.Equal("New Notes", Nodes(Win.Tree.Nodes[0]));
		});
	}

	[Fact]
	public void NewFileSavedOpensInAnotherWindowAndAFailedOpenKeepsTheFile()
	{
		string Name = TestApp.TempFile(".tnx");
		CommonData Data = NoLast();
		With(Data, null, Win => {
			Win.NewFile(NoteTypes.PlainText);
			// These two calls give A at the top level and A1 under it, as the reopened tree below
			// shows.
			Win.AddItem(2, new StdItem { Name = "A" });
			Win.AddItem(1, new StdItem { Name = "A1" });
			Assert.True(Win.SaveFile(Name));
			Assert.False(Data.CurFile.Modified);
			Assert.Equal("TreNotes - " + Path.GetFileName(Name), Win.Text);
		});
		Data = NoLast();
		With(Data, Name, Win => {
			Assert.Equal(NoteTypes.PlainText, Data.CurFile.NoteType);
			Assert.Equal("New Notes[A[A1]]", Nodes(Win.Tree.Nodes[0]));
			// A parent that got a child is kept expanded.
			Assert.True(Win.Tree.Nodes[0].Nodes[0].Expanded);
			bool Opened = true;
			// The temporary name was never written, so the open fails. Opened starts true, so the
			// assertion shows OpenFile returned false, and exactly one box is shown.
			var Shown = TestApp.AnswerBoxes(() => Opened = Win.OpenFile(TestApp.TempFile(".tnx")));
			Assert.False(Opened);
			Assert.Single(Shown);
			// The failed open leaves the current file and its tree as they were.
			Assert.Equal(Name, Data.CurFile.FileName);
			Assert.Equal("New Notes[A[A1]]", Nodes(Win.Tree.Nodes[0]));
		});
	}

	[Fact]
	public void AddedItemsLandAsSiblingChildOrTopLevelAndRenameRenames()
	{
		CommonData Data = NoLast();
		With(Data, null, Win => {
			FolderItem Root = Data.CurFile.Root;
			// After the top folder an item goes to the top level; the user edits its name in place.
			Win.AddItem(0);
			TextBox Edit = Win.Tree.Controls.OfType<TextBox>().Single();
			Assert.Equal("New Item", Edit.Text);
			Edit.Text = "First";
			StdItem First = (StdItem)Root[0];
			// An item added while the edit is open moves the selection; the edit still names its own item.
			Win.AddItem(1, new StdItem { Name = "A1" });
			// Enter on the edit commits "First"; the outline shows the name went to First, not to
			// A1, which was selected at that point.
			Call(Edit, "OnKeyDown", new KeyEventArgs(Keys.Enter));
			// With A1 selected, kind 0 puts A3 after it. With A1 selected again, A2 lands between
			// A1 and A3, and kind 2 puts B at the top level.
			Win.AddItem(0, new StdItem { Name = "A3" });
			Select(Win, First[0]);
			Win.AddItem(0, new StdItem { Name = "A2" });
			Win.AddItem(2, new StdItem { Name = "B" });
			Assert.Equal("New Notes[First[A1,A2,A3],B]", TestApp.Outline(Root));
			Assert.Equal("New Notes[First[A1,A2,A3],B]", Nodes(Win.Tree.Nodes[0]));
			Assert.True(Data.CurFile.Modified);

			// The selection is still B from the last add, so B becomes Bee.
			Win.RenameNode(Win.Tree.SelectedNodes[0], "Bee");
			// An empty name keeps the old one.
			Win.RenameNode(Win.Tree.SelectedNodes[0], "");
			Select(Win, Root);
			Win.RenameNode(Win.Tree.SelectedNodes[0], "Plan");
			Assert.Equal("Plan[First[A1,A2,A3],Bee]", TestApp.Outline(Root));
			Assert.Equal("Plan[First[A1,A2,A3],Bee]", Nodes(Win.Tree.Nodes[0]));
		});
	}

	[Fact]
	public void CutPasteMovesABranchCopyPasteCopiesItButNotIntoItself()
	{
		FolderItem Root = new FolderItem("Root");
		TestApp.Add(TestApp.Add(Root, "A"), "A1");
		TestApp.Add(Root, "B");
		CommonData Data = NoLast();
		With(Data, Save(Root), Win => {
			FolderItem R = Data.CurFile.Root;
			StdItem A = (StdItem)R[0], B = (StdItem)R[1];
			Select(Win, A);
			// Cutting takes A's node out at once; pasting with B selected then moves the whole
			// branch, A1 included, under B.
			Win.CutSelected();
			Assert.Equal("Root[B]", Nodes(Win.Tree.Nodes[0]));
			Select(Win, B);
			Win.Paste();
			Assert.Equal("Root[B[A[A1]]]", TestApp.Outline(R));
			Assert.Equal("Root[B[A[A1]]]", Nodes(Win.Tree.Nodes[0]));
			// The pasted node is shown: its new parent is expanded.
			Assert.True(Find(Win.Tree.Nodes, B).Expanded);

			A.TaskTime = "3";
			// The time fields are set so that the copy can be checked for them below.
			A.TimeType = 2;
			Select(Win, A);
			Win.CopySelected();
			Select(Win, A[0]);
			MenuItem EditMenu = TestApp.Field<MenuItem>(Win, "EditMenu");
			// Raising the menu's popup sets Paste's state: with A1, inside the copied A, selected,
			// Paste is disabled.
			Call(EditMenu, "OnPopup", EventArgs.Empty);
			Assert.False(TestApp.Field<MenuItem>(Win, "PasteMenu").Enabled);
			Select(Win, R);
			// Pasting on the root asks AskPaste first. Yes adds a new A[A1] after B, a separate
			// object that keeps TimeType 2.
			var Shown = TestApp.AnswerBoxes(Win.Paste, DialogResult.Yes);
			Assert.Equal(new[] { new AppRes().GetString("AskPaste") }, Shown);
			Assert.Equal("Root[B[A[A1]],A[A1]]", TestApp.Outline(R));
			Assert.Equal("Root[B[A[A1]],A[A1]]", Nodes(Win.Tree.Nodes[0]));
			Assert.NotSame(A, R[1]);
			Assert.Equal((short)2, ((StdItem)R[1]).TimeType);
		});
	}

	[Fact]
	public void SortedBranchKeepsNodesInItemOrderThenManualKeepsIt()
	{
		FolderItem Root = new FolderItem("Root");
		StdItem P = TestApp.Add(Root, "P");
		foreach (string Name in new[] { "b", "c", "a" }) TestApp.Add(P, Name);
		CommonData Data = NoLast();
		With(Data, Save(Root), Win => {
			StdItem OP = (StdItem)Data.CurFile.Root[0];
			UltraTreeNode Node = Select(Win, OP);
			// Descending by name turns b, c, a into c, b, a.
			Win.SortSelected((int)SortType.SortName, false);
			Assert.Equal("P[c,b,a]", Nodes(Node));
			// New and renamed items take their places in the sorted branch.
			Win.AddItem(1, new StdItem { Name = "bb" });
			Select(Win, OP[3]);
			Win.RenameNode(Win.Tree.SelectedNodes[0], "d");
			Assert.Equal("P[d,c,bb,b]", TestApp.Outline(OP));
			Assert.Equal("P[d,c,bb,b]", Nodes(Node));

			Select(Win, OP);
			// With the manual order back, the new aa is simply added at the end.
			Win.SortSelected((int)SortType.SortManual, true);
			Win.AddItem(1, new StdItem { Name = "aa" });
			Assert.Equal("P[d,c,bb,b,aa]", TestApp.Outline(OP));
			Assert.Equal("P[d,c,bb,b,aa]", Nodes(Node));
		});
	}

	[Fact]
	public void TickingAChildDoneRaisesItsAutomaticParent()
	{
		FolderItem Root = new FolderItem("Root");
		StdItem P = TestApp.Add(Root, "P", 0, ItemStatusType.ProgressBar);
		P.AutoStatus = true;
		TestApp.Add(P, "C1");
		TestApp.Add(P, "C2");
		CommonData Data = NoLast();
		Data.AppConf.UseNormFont = false;
		With(Data, Save(Root), Win => {
			StdItem OP = (StdItem)Data.CurFile.Root[0], C1 = (StdItem)OP[0];
			UltraTreeNode Node = Find(Win.Tree.Nodes, C1), PNode = Find(Win.Tree.Nodes, OP);
			object Bar = PNode.LeftImages[0];
			// C1 goes to 100 and P to 50, half of its two children being done; P's progress image
			// is replaced, not changed in place.
			Win.SetDone(Node, true);
			Assert.Equal(new short[] { 100, 50 }, new[] { C1.Progress, OP.Progress });
			Assert.Equal(CheckState.Checked, Node.CheckedState);
			Assert.Equal(DefaultableBoolean.True, Node.Override.NodeAppearance.FontData.Strikeout);
			Assert.NotSame(Bar, PNode.LeftImages[0]);
			Assert.True(Data.CurFile.Modified);
			Win.SetDone(Node, false);
			Assert.Equal(new short[] { 0, 0 }, new[] { C1.Progress, OP.Progress });
			Assert.NotEqual(DefaultableBoolean.True, Node.Override.NodeAppearance.FontData.Strikeout);
		});
	}

	[Fact]
	public void IconAttributesAndTemplateReachTheItemsAndNodes()
	{
		FolderItem Root = new FolderItem("Root");
		StdItem Br = TestApp.Add(Root, "Br");
		TestApp.Add(TestApp.Add(Br, "X"), "Y");
		CommonData Data = NoLast();
		With(Data, Save(Root), Win => {
			StdItem OBr = (StdItem)Data.CurFile.Root[0], X = (StdItem)OBr[0], Y = (StdItem)X[0];
			UltraTreeNode Node = Select(Win, OBr);
			object Icon = Node.LeftImages[0];
			// The selected Br takes icon 905, and its node gets a new image object.
			Win.ChangeIcon(905);
			Assert.Equal((short)905, OBr.Icon);
			Assert.NotSame(Icon, Node.LeftImages[0]);

			// Recursive carries colour 5 down to the grandchild Y.
			Win.ApplyAttributes(new ApplyAttr { Colour = 5, Recursive = true });
			Assert.Equal(System.Drawing.Color.FromArgb(StdColours.StdColourValues[5]).ToArgb(),
				Find(Win.Tree.Nodes, Y).Override.NodeAppearance.ForeColor.ToArgb());

			TplItem Tpl = new TplItem { TemplateName = "T", Name = "Party", Category = "Fun", Priority = 2 };
			// The note is made as RichTextFormat, the same note type Save gives the file.
			byte[] Note = TestApp.Note(NoteTypes.RichTextFormat, "Bring cake");
			Tpl.SetNote(Note.Length, Note);
			Select(Win, X);
			// With X selected, the new item goes after X under Br and becomes the selection. Its
			// category, priority and note come from the template, and Fun becomes the file's first
			// category.
			StdItem New = Win.NewItemFromTemplate(Tpl);
			Assert.Equal("Br[X[Y],Party]", TestApp.Outline(OBr));
			Assert.Same(New, Win.Tree.SelectedNodes[0].Tag);
			Assert.Equal(new object[] { "Fun", (short)2 }, new object[] { New.Category, New.Priority });
			Assert.Equal("Bring cake", TestApp.NoteText(Data.CurFile, New));
			IEnumerator Cats = Data.CurFile.GetCategoryEnumerator();
			Assert.True(Cats.MoveNext() && (string)Cats.Current == "Fun");
		});
	}

	[Fact]
	public void CategoryViewGroupsItemsAndHidingCompletedDropsDoneItems()
	{
		FolderItem Root = new FolderItem("Root");
		TestApp.Add(Root, "A", 100).Category = "Work";
		TestApp.Add(Root, "B").Category = "Home";
		TestApp.Add(Root, "C").Category = "Work";
		CommonData Data = NoLast();
		With(Data, Save(Root), Win => {
			Win.SetView(ViewType.CategoryView);
			Assert.True(Data.CurFile.Modified);
			Win.SetOtherSort((int)SortType.SortName, false);
			// The groups follow the same descending order.
			Assert.Equal("Root[Work[C,A],Home[B]]", Nodes(Win.Tree.Nodes[0]));
			Win.SetView(ViewType.DefaultView);
			// These filter flags drop A, the only item at 100, from the default view.
			Win.SetFilters(true, false, false, false, false, true);
			Assert.Equal("Root[B,C]", Nodes(Win.Tree.Nodes[0]));
		});
	}

	[Fact]
	public void NoteTypedInThePaneIsKeptWhenTheSelectionMovesAndSaved()
	{
		FolderItem Root = new FolderItem("Root");
		TestApp.Add(Root, "A");
		TestApp.Add(Root, "B");
		string Name = Save(Root);
		CommonData Data = NoLast();
		With(Data, Name, Win => {
			StdItem A = (StdItem)Data.CurFile.Root[0], B = (StdItem)Data.CurFile.Root[1];
			Select(Win, A);
			// With Modified set, moving the selection stores A's note and marks the file modified.
			Win.NoteBox.Text = "Buy milk";
			Win.NoteBox.Modified = true;
			Select(Win, B);
			Assert.Equal("", Win.NoteBox.Text);
			Assert.True(Data.CurFile.Modified);
			Select(Win, A);
			// The rich text pane may end with a newline, which is trimmed before comparing.
			Assert.Equal("Buy milk", Win.NoteBox.Text.TrimEnd('\n'));

			Win.NoteBox.Text = "Buy bread";
			Win.NoteBox.Modified = true;
			// Saving while A is still selected stores the pane's newer text; reloading the file
			// from disk below confirms it.
			Assert.True(Win.SaveFile(Name));
			Select(Win, Data.CurFile.Root);
			Assert.True(Win.NoteBox.ReadOnly);
		});
		DataFile File = new DataFile(Name);
		Assert.True(File.Load());
		Assert.Equal("Buy bread", TestApp.NoteText(File, (StdItem)File.Root[0]));
	}

	[Fact]
	public void PlainNoteKeepsItsLinesBracesAndBackslashWords()
	{
		const string Note = "Dos plain note\nline 2 with {braces} and \\par";
		CommonData Data = NoLast();
		With(Data, null, Win => {
			Win.NewFile(NoteTypes.PlainText);
			Win.AddItem(2, new StdItem { Name = "A" });
			Win.AddItem(2, new StdItem { Name = "B" });
			Select(Win, Data.CurFile.Root[0]);
			Win.NoteBox.Text = Note;
			Win.NoteBox.Modified = true;
			Select(Win, Data.CurFile.Root[1]);
			Select(Win, Data.CurFile.Root[0]);
			// A plain text file keeps the note exactly, braces and \par included, with no trailing
			// newline to trim.
			Assert.Equal(Note, Win.NoteBox.Text);
		});
	}

	[Fact]
	public void DueRemindersOfTheFileAndTheWindowShowAndOpenSelectsTheItem()
	{
		FolderItem Root = new FolderItem("Root");
		TestApp.Add(Root, "A")[DateTime.Today.AddDays(-2)] = DateTime.Now;
		TestApp.Add(Root, "B");
		CommonData Data = NoLast();
		With(Data, Save(Root), Win => {
			StdItem A = (StdItem)Data.CurFile.Root[0], B = (StdItem)Data.CurFile.Root[1];
			Func<ListView> List = () => TestApp.OpenForms().OfType<RemindForm>().Select(F => TestApp.Field<ListView>(F, "ItemList")).FirstOrDefault();
			Select(Win, B);
			// B's reminder one day back joins A's two days back, so the reminder list fills to two
			// rows.
			Win.SetReminder(DateTime.Today.AddDays(-1), DateTime.Now);
			Assert.True(B.ReminderSet);
			Assert.True(TestApp.PumpUntil(() => List()?.Items.Count == 2));

			Select(Win, A);
			// Row 1 is B, so clicking it and then Open moves the selection from A to B in both the
			// file and the tree.
			List().Items[1].Selected = true;
			Call(List(), "OnClick", EventArgs.Empty);
			TestApp.Click(List().FindForm(), "OpenBtn");
			Assert.Same(B, Data.CurFile.CurSel);
			Assert.Same(B, Win.Tree.SelectedNodes[0].Tag);

			Data.CurFile.Modified = false;
			// ClearReminder acts on the selected item, which is B after Open.
			Win.ClearReminder();
			Assert.False(B.ReminderSet);
			Assert.True(Data.CurFile.Modified);
		});
	}

	[Fact]
	public void HotKeyMessageOfTheThreadRestoresTheWindowUntilItCloses()
	{
		// Without a window manager a shown window cannot be minimized, so this one is only loaded.
		MainForm Win = new MainForm(NoLast(), null);
		// With no window handle this is a thread message, which Application.FilterMessage hands to
		// the message filters.
		Message HotKey = Message.Create(IntPtr.Zero, 0x0312, (IntPtr)1, IntPtr.Zero);
		try
		{
			Call(Win, "OnLoad", EventArgs.Empty);
			Win.WindowState = FormWindowState.Minimized;
			// After OnLoad, a filter takes the message and brings the window back to Normal; once
			// the window is disposed, no filter takes it.
			Assert.True(Application.FilterMessage(ref HotKey));
			Assert.Equal(FormWindowState.Normal, Win.WindowState);
		}
		finally
		{
			Win.Scheduler.Stop();
			Win.Dispose();
		}
		Assert.False(Application.FilterMessage(ref HotKey));
	}

	[Fact]
	public void HandedOverFileOpensAfterTheSaveQuestionOrAnAutomaticSave()
	{
		FolderItem Other = new FolderItem("Other");
		TestApp.Add(Other, "C");
		string Name = Save(Other);
		CommonData Data = NoLast();
		Data.AppConf.AutoSave = true;
		With(Data, null, Win => {
			RegTalk Talk = new RegTalk(@"Software\TreNotes\Talk", "TreNotesTalk");
			Win.AddItem(2, new StdItem { Name = "A" });
			// The file name is written through RegTalk before each TalkMsg, and the window opens
			// that name when the message arrives.
			Talk.WriteData(Name);
			// The new file has no name, so the save question is asked despite AutoSave, and Cancel
			// keeps the new file open.
			var Shown = TestApp.AnswerBoxes(() => Send(Win, RegTalk.TalkMsg), DialogResult.Cancel);
			Assert.Equal(new[] { "Save the changes to New Notes?" }, Shown);
			Assert.Null(Data.CurFile.FileName);

			Data.CurFile.Modified = false;
			Talk.WriteData(Name);
			// With nothing modified, the file opens without a question.
			Send(Win, RegTalk.TalkMsg);
			Assert.Equal(Name, Data.CurFile.FileName);
			Assert.Equal("Other[C]", Nodes(Win.Tree.Nodes[0]));

			// A named file is saved unasked with AutoSave before the hand-over opens.
			Win.AddItem(2, new StdItem { Name = "D" });
			Talk.WriteData(Name);
			Assert.Empty(TestApp.AnswerBoxes(() => Send(Win, RegTalk.TalkMsg)));
			Talk.Close();
			// The reopened Other shows D, so the change was saved before the file was read again.
			Assert.Equal("Other[C,D]", Nodes(Win.Tree.Nodes[0]));
		});
	}

	[Fact]
	public void LinksAddedInTheWindowAreShownAndCleared()
	{
		FolderItem Root = new FolderItem("Root");
		TestApp.Add(Root, "A");
		TestApp.Add(Root, "B");
		CommonData Data = NoLast();
		With(Data, Save(Root), Win => {
			StdItem A = (StdItem)Data.CurFile.Root[0], B = (StdItem)Data.CurFile.Root[1];
			UltraTreeNode Node = Select(Win, A);
			foreach (object Link in new object[] { "http://example.com", B })
			{
				object Icon = Node.LeftImages[0];
				// Modified is cleared on each pass, so each AddLink is shown to mark the file on
				// its own.
				Data.CurFile.Modified = false;
				if (Link is string Text) Win.AddLink(Text);
				else Win.AddLink((StdItem)Link);
				Assert.NotSame(Icon, Node.LeftImages[0]);
				Assert.Equal(1, Node.LeftImages.Count);
				Assert.True(Data.CurFile.Modified);
			}
			// GetLink gives back the text for a URL link and the item itself for an item link.
			Assert.Equal(new object[] { "http://example.com", B }, new[] { A.GetLink(0), A.GetLink(1) });

			Win.ClearLinks();
			Assert.False(A.HasLinks());
		});
	}

	[Fact]
	public void ExportedSelectedItemsLeaveTheTreeUnlessKept()
	{
		FolderItem Root = new FolderItem("Root");
		foreach (string Name in new[] { "A", "B", "C" }) TestApp.Add(Root, Name);
		CommonData Data = NoLast();
		With(Data, Save(Root), Win => {
			FolderItem R = Data.CurFile.Root;
			Data.AppConf.NoDeleteAfterExport = true;
			// ExportItems gives the number of items exported; with NoDeleteAfterExport set, the
			// tree and Modified are left untouched.
			Assert.Equal(1, Win.ExportItems(3, TestApp.TempFile(".tnx"), new ArrayList { R[1] }));
			Assert.Equal("Root[A,B,C]", Nodes(Win.Tree.Nodes[0]));
			Assert.False(Data.CurFile.Modified);

			Data.AppConf.NoDeleteAfterExport = false;
			// Without it, A and C leave the tree, and the file is marked modified.
			Assert.Equal(2, Win.ExportItems(3, TestApp.TempFile(".tnx"), new ArrayList { R[0], R[2] }));
			Assert.Equal("Root[B]", Nodes(Win.Tree.Nodes[0]));
			Assert.True(Data.CurFile.Modified);
		});
	}

	[Fact]
	public void ImportedListOpensInTheWindow()
	{
		string List = TestApp.TempFile(".txt");
		// Each tab of indent puts a line one level deeper: Plan at the top, A and B under it, and
		// A1 under A.
		File.WriteAllText(List, "Plan\n\tA\n\t\tA1\n\tB\n");
		CommonData Data = NoLast();
		With(Data, null, Win => {
			// ImportTextList gives the name of the file it made, which becomes the open file and
			// goes into the title.
			string Made = Win.ImportTextList(List);
			Assert.Equal(Made, Data.CurFile.FileName);
			Assert.Equal("TreNotes - " + Path.GetFileName(Made), Win.Text);
			Assert.Equal("Plan[A[A1],B]", Nodes(Win.Tree.Nodes[0]));
		});
	}
}
