using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TreNotesM.Tests;

/// <summary>
/// Shared test set-up: the program's CommonData built as its start builds it, message boxes
/// answered, temporary files and private fields.
/// </summary>
static class TestApp
{
	static readonly string OutDir = Path.GetDirectoryName(typeof(TestApp).Assembly.Location);
	static readonly string TempRoot = Path.Combine(Path.GetTempPath(), "trenotes-tests");
	static readonly string TempDir = Path.Combine(TempRoot, System.Diagnostics.Process.GetCurrentProcess().Id.ToString());

	static TestApp()
	{
		// ItemIcons reads its files from Application.StartupPath, the test host's folder here; a copy
		// is only rewritten when it differs, since another run may have the library loaded.
		foreach (string Name in new[] { "TreNotesIcon.dll", "TreNotesIcon.grp" })
		{
			byte[] Data = File.ReadAllBytes(Path.Combine(OutDir, Name));
			string Target = Path.Combine(Application.StartupPath, Name);
			if (!File.Exists(Target) || !File.ReadAllBytes(Target).SequenceEqual(Data))
				File.WriteAllBytes(Target, Data);
		}
		// Each run keeps its files in a folder named by its process id; folders of ended runs go.
		Directory.CreateDirectory(TempDir);
		foreach (string Dir in Directory.GetDirectories(TempRoot))
			if (!System.Diagnostics.Process.GetProcesses().Any(P => P.Id.ToString() == Path.GetFileName(Dir)))
				Directory.Delete(Dir, true);
	}

	/// <summary>
	/// Settings, icons, colours and templates as the program's start makes them, with File open.
	/// </summary>
	public static CommonData NewData(DataFile File = null)
	{
		CommonData Data = new CommonData();
		Data.AppConf = new Configs();
		Data.AppConf.Load();
		Data.Icons = new ItemIcons();
		Data.Icons.LoadIconGroups();
		Data.Icons.PreloadFavIcons(Data.AppConf);
		Data.Colours = new StdColours();
		Data.Templates = new ItemTemplates();
		Data.InkCtrlLoaded = false;
		Data.CurFile = File ?? new DataFile(TempFile(".tnx"), NoteTypes.PlainText, new FolderItem("Root"));
		return Data;
	}

	public static string TempFile(string Ext) => Path.Combine(TempDir, Guid.NewGuid().ToString("N") + Ext);

	/// <summary>
	/// Runs Act while a timer hands each form that it shows (modal ones included) to Handle once,
	/// posted so that Handle may itself open dialogs.
	/// </summary>
	public static void OnForms(Action Act, Action<Form> Handle)
	{
		HashSet<Form> Seen = new HashSet<Form>(OpenForms());
		Timer Tick = new Timer { Interval = 50 };
		Tick.Tick += (s, e) => {
			foreach (Form F in OpenForms())
				if (F.Visible && Seen.Add(F))
					F.BeginInvoke((MethodInvoker)(() => Handle(F)));
		};
		Tick.Start();
		try { Act(); }
		finally { Tick.Dispose(); }
	}

	/// <summary>
	/// Runs Act while every message box it shows is closed with Answer; gives their texts.
	/// </summary>
	public static List<string> AnswerBoxes(Action Act, DialogResult Answer = DialogResult.OK)
	{
		List<string> Texts = new List<string>();
		OnForms(Act, F => {
			if (F.GetType().Name != "MessageBoxForm") return;
			Texts.Add((string)Field(F, "msgbox_text"));
			F.DialogResult = Answer;
		});
		return Texts;
	}

	public static List<Form> OpenForms()
	{
		List<Form> List = new List<Form>();
		foreach (Form F in Application.OpenForms) List.Add(F);
		return List;
	}

	/// <summary>
	/// Pumps messages until Done holds or the time runs out.
	/// </summary>
	public static bool PumpUntil(Func<bool> Done, int Ms = 10000)
	{
		DateTime End = DateTime.Now.AddMilliseconds(Ms);
		while (!Done() && DateTime.Now < End)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(10);
		}
		return Done();
	}

	public static object Field(object Obj, string Name)
	{
		for (Type T = Obj.GetType(); T != null; T = T.BaseType)
		{
			FieldInfo F = T.GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			if (F != null) return F.GetValue(Obj);
		}
		throw new MissingFieldException(Obj.GetType().Name, Name);
	}

	public static T Field<T>(object Obj, string Name) => (T)Field(Obj, Name);

	public static void Click(Form F, string Button) => Field<Button>(F, Button).PerformClick();

	/// <summary>
	/// A note as the note pane stores it: the text saved by a RichTextBox, then ConvertNoteForSave.
	/// </summary>
	public static byte[] Note(NoteTypes Type, string Text)
	{
		using RichTextBox Box = new RichTextBox { Text = Text };
		MemoryStream Stream = new MemoryStream();
		Box.SaveFile(Stream, StreamType(Type));
		Stream.Close();
		return DataFile.ConvertNoteForSave(Type, Stream);
	}

	/// <summary>
	/// An item's note text as the note pane shows it, through the file's ConvertNoteForEdit.
	/// </summary>
	public static string NoteText(DataFile File, StdItem Item)
	{
		using RichTextBox Box = new RichTextBox();
		RichTextHelpers.LoadNote(Box, File.ConvertNoteForEdit(Item.GetNote()), StreamType(File.NoteType));
		return Box.Text.TrimEnd('\n');
	}

	static RichTextBoxStreamType StreamType(NoteTypes Type) =>
		Type == NoteTypes.PlainText ? RichTextBoxStreamType.UnicodePlainText : RichTextBoxStreamType.RichText;

	/// <summary>
	/// The tree as text, e.g. "Root[A[A1],B]".
	/// </summary>
	public static string Outline(BasicItem Item)
	{
		List<string> Children = new List<string>();
		foreach (BasicItem Child in Item) Children.Add(Outline(Child));
		return Item.Name + (Children.Count > 0 ? "[" + string.Join(",", Children) + "]" : "");
	}

	/// <summary>
	/// A StdItem with the given name, progress and status type, added under Parent.
	/// </summary>
	public static StdItem Add(BasicItem Parent, string Name, short Progress = 0, ItemStatusType Status = ItemStatusType.CheckBox)
	{
		StdItem Item = new StdItem(BasicItem.DefaultIcon, Name) { StatusType = (short)Status };
		Parent.Add(Item);
		Item.Progress = Progress;
		return Item;
	}
}
