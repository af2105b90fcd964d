/*
 * Drives forms without a modal loop. Each form is shown, its private controls are reached by name
 * through TestApp.Field, buttons are clicked by name, and the result is read. Child dialogs opened
 * during an action are handled by TestApp.OnForms, and message boxes are collected by
 * TestApp.AnswerBoxes. The tests cover the icon order in ChgIconForm and the ApplyAttr built by
 * ApplyAttrForm. They also cover templates made, saved, loaded and listed through TemplateForm and
 * TemplatesForm, and OptionForm settings kept through Configs, restored at the end.
 */
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FannSoft.FavIconControl;
using Xunit;

namespace TreNotesM.Tests;

/// <summary>
/// Icon choice, attributes for a branch, templates and options.
/// </summary>
public class FormTests
{
	[Fact]
	public void ChgIconFormListsFavouritesFirstAndGivesTheChosenIcon()
	{
		CommonData Data = TestApp.NewData();
		// The favourites are replaced so the start of the list is known.
		Data.AppConf.FavouriteIcons.Clear();
		Data.AppConf.FavouriteIcons.AddRange(new[] { (short)811, (short)900 });
		using ChgIconForm Form = new ChgIconForm(Data.Icons, Data.AppConf) { Selection = 826 };
		Form.Show();
		FavIconList List = TestApp.Field<FavIconList>(Form, "IconList");
		short[] Ids = new short[List.Items.Count];
		for (int i = 0; i < Ids.Length; i++) Ids[i] = List.Items[i].ExtraData;
		// Favourites come first in their given order, then the other icons. FavouriteEndIndex 2 is
		// the number of favourites, and the preset Selection 826 is the selected entry at index 2.
		Assert.Equal(new short[] { 811, 900, 826, 810, 817, 820, 905, 928 }, Ids);
		Assert.Equal(2, List.FavouriteEndIndex);
		Assert.Equal(2, List.SelectedIndex);

		// In the order above, index 6 holds 905, which OK returns as Selection.
		List.SelectedIndex = 6;
		TestApp.Click(Form, "OKBtn");
		Assert.Equal(905, Form.Selection);
	}

	[Fact]
	public void ApplyAttrFormGivesOnlyTheChangedAttributesForTheBranch()
	{
		CommonData Data = TestApp.NewData();
		StdItem Br = TestApp.Add(Data.CurFile.Root, "Br");
		StdItem X = TestApp.Add(Br, "X");
		// X's colour must survive because the colour choice in the form is left alone.
		X.Colour = 7;
		StdItem Y = TestApp.Add(X, "Y");
		using ApplyAttrForm Form = new ApplyAttrForm(Data.Icons, Data);
		Form.SetDefaultItem(Br);
		Form.Show();
		// Priority index 2 gives priority 3 once applied.
		TestApp.Field<ComboBox>(Form, "PriorityCombo").SelectedIndex = 2;
		TestApp.Field<ComboBox>(Form, "CategoryCombo").Text = "Errands";
		FavIconList Icons = TestApp.Field<FavIconList>(Form, "FavIconList");
		Icons.SelectedIndex = Icons.Items.FindIcon(905);
		// Not recursive: only Br's direct children change, as the checks below show.
		TestApp.Field<CheckBox>(Form, "OptRecursive").Checked = false;
		// The automatic colour is white with a dark "A".
		Bitmap Auto = TestApp.Field<FavIconList>(Form, "ColourList").Items[0].IconImage;
		Assert.Equal(Color.White.ToArgb(), Auto.GetPixel(2, 2).ToArgb());
		Assert.Contains(Enumerable.Range(2, Auto.Width - 4), x => Auto.GetPixel(x, Auto.Height / 2).GetBrightness() < 0.5);
		TestApp.Click(Form, "OKBtn");

		ApplyAttr Attr = Form.Attributes;
		Assert.False(Attr.Recursive);
		// X takes priority 3, Errands and icon 905 and keeps colour 7. Y, one level down, and Br
		// itself keep priority 10 and no category.
		Attr.ApplyBranch(Br);
		Assert.Equal(new object[] { (short)3, "Errands", (short)905, (short)7 }, new object[] { X.Priority, X.Category, X.Icon, X.Colour });
		Assert.Equal(new object[] { (short)10, null }, new object[] { Y.Priority, Y.Category });
		Assert.Equal(new object[] { (short)10, null }, new object[] { Br.Priority, Br.Category });
		IEnumerator Cats = Data.CurFile.GetCategoryEnumerator();
		// Applying also added "Errands" to the file's categories, as their only entry.
		Assert.True(Cats.MoveNext() && (string)Cats.Current == "Errands" && !Cats.MoveNext());

		Attr.Recursive = true;
		// With Recursive set, the same attributes now reach Y.
		Attr.ApplyBranch(Br);
		Assert.Equal(new object[] { (short)3, "Errands", (short)905 }, new object[] { Y.Priority, Y.Category, Y.Icon });
	}

	[Fact]
	public void TemplateMadeThroughItsFormsIsSavedLoadedAndApplied()
	{
		CommonData Data = TestApp.NewData();
		using TemplateForm Form = new TemplateForm(null, Data);
		Form.Show();
		// The note type is chosen before the note editor is opened.
		TestApp.Field<Infragistics.Win.UltraWinEditors.UltraOptionSet>(Form, "NoteTypeBox").CheckedIndex = (int)NoteTypes.RichTextFormat;
		// DetailBtn opens TplItemForm and NoteBtn opens TplNoteForm; OnForms passes each opened
		// form to the handler, which fills it in and clicks OK.
		TestApp.OnForms(() => { TestApp.Click(Form, "DetailBtn"); TestApp.Click(Form, "NoteBtn"); }, F => {
			if (F is TplItemForm)
			{
				TestApp.Field<ComboBox>(F, "NameBox").Text = "Party";
				TestApp.Field<ComboBox>(F, "PriorityBox").SelectedIndex = 2;
				TestApp.Field<ComboBox>(F, "CateBox").Text = "Fun";
				TestApp.Field<TextBox>(F, "TaskTimeBox").Text = "3";
				// Time type index 2 gives TimeType 2, together with TaskTime "3".
				TestApp.Field<ComboBox>(F, "TimeTypeBox").SelectedIndex = 2;
				TestApp.Click(F, "OKBtn");
			}
			else if (F is TplNoteForm)
			{
				TestApp.Field<RichTextBox>(F, "NoteBox").Text = "Bring cake";
				TestApp.Click(F, "OKBtn");
			}
		});

		// OK with no name leaves the form open.
		TestApp.Click(Form, "OKBtn");
		// Clicking OK without a template name leaves the form open and sets no result.
		Assert.True(Form.Visible);
		TestApp.Field<TextBox>(Form, "NameBox").Text = "Birthday";
		TestApp.Click(Form, "OKBtn");
		Assert.Equal(DialogResult.OK, Form.DialogResult);
		StdItem Made = new StdItem();
		Form.Template.ApplyTemplate(Made);
		Assert.Equal(new object[] { "3", (short)2 }, new object[] { Made.TaskTime, Made.TimeType });

		Data.Templates.Templates.Add(Form.Template);
		string Name = TestApp.TempFile(".ttp");
		// The template is saved to a .ttp file and loaded into a fresh ItemTemplates, so the
		// checks below see only what the file kept.
		Assert.True(Data.Templates.Save(Name));
		ItemTemplates Loaded = new ItemTemplates();
		Assert.True(Loaded.Load(Name));
		TplItem Tpl = Loaded.GetTemplate(0);
		Assert.Equal(new object[] { 1, "Birthday", (short)NoteTypes.RichTextFormat }, new object[] { Loaded.Templates.Count, Tpl.TemplateName, Tpl.NoteType });

		StdItem Item = new StdItem();
		Tpl.ApplyTemplate(Item);
		// The name, the priority (index 2 gives 3) and the category come from the item form.
		Assert.Equal(new object[] { "Party", (short)3, "Fun" }, new object[] { Item.Name, Item.Priority, Item.Category });
		// NoteText needs a DataFile for its note type, so a throwaway rich-text file is made.
		Assert.Equal("Bring cake", TestApp.NoteText(new DataFile("", NoteTypes.RichTextFormat, new FolderItem("")), Item));
		IEnumerator Cats = Data.CurFile.GetCategoryEnumerator();
		// The category typed in the item form was added to the current file's categories.
		Assert.True(Cats.MoveNext() && (string)Cats.Current == "Fun");
	}

	[Fact]
	public void TemplatesFormListsByNoteTypeAddsFiltersAndDeletes()
	{
		CommonData Data = TestApp.NewData(new DataFile(TestApp.TempFile(".tnx"), NoteTypes.RichTextFormat, new FolderItem("Root")));
		// The current file is rich text, and a plain-text template exists before the form opens.
		Data.Templates.Templates.Add(new TplItem { TemplateName = "Plain", NoteType = (short)NoteTypes.PlainText });
		using TemplatesForm Form = new TemplatesForm(Data.Templates, Data);
		Form.Show();
		ListView List = TestApp.Field<ListView>(Form, "TplList");
		// The list starts filtered, so the plain-text template is not shown, while the rich-text
		// one added below is.
		Assert.Empty(List.Items);

		TestApp.OnForms(() => TestApp.Click(Form, "AddBtn"), F => {
			if (!(F is TemplateForm)) return;
			TestApp.Field<TextBox>(F, "NameBox").Text = "Rich";
			TestApp.Field<Infragistics.Win.UltraWinEditors.UltraOptionSet>(F, "NoteTypeBox").CheckedIndex = (int)NoteTypes.RichTextFormat;
			TestApp.Click(F, "OKBtn");
		});
		Assert.Equal(new[] { "Rich" }, new[] { List.Items[0].Text });
		// A template added through the form also goes into Data.Templates.
		Assert.Equal(2, Data.Templates.Templates.Count);

		// A new filter reloads the list with nothing selected: Modify and Delete wait for a selection.
		ComboBox Filter = TestApp.Field<ComboBox>(Form, "FilterBox");
		// Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
		// protected OnSelectionChangeCommitted is invoked by reflection to run the form's filter
		// handler. Index 0 lists both templates.
		Filter.SelectedIndex = 0;
		typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
			.Invoke(Filter, new object[] { System.EventArgs.Empty });
		Button Edit = TestApp.Field<Button>(Form, "EditBtn"), Del = TestApp.Field<Button>(Form, "DelBtn");
		Assert.Equal(new[] { "Plain", "Rich" }, new[] { List.Items[0].Text, List.Items[1].Text });
		Assert.False(Edit.Enabled || Del.Enabled);
		List.Items[1].Selected = true;
		Assert.True(Edit.Enabled && Del.Enabled);
		// Another format, then the note editor and the template dialog both cancelled: the format stays.
		TestApp.OnForms(() => TestApp.Click(Form, "EditBtn"), F => {
			if (F is TplNoteForm) { TestApp.Click(F, "CancelBtn"); return; }
			if (!(F is TemplateForm)) return;
			// The format is switched to plain text and the note editor opened, then both dialogs
			// are cancelled. The template must keep RichTextFormat.
			TestApp.Field<Infragistics.Win.UltraWinEditors.UltraOptionSet>(F, "NoteTypeBox").CheckedIndex = (int)NoteTypes.PlainText;
			TestApp.Click(F, "NoteBtn");
			TestApp.Click(F, "CancelBtn");
		});
		Assert.Equal((short)NoteTypes.RichTextFormat, ((TplItem)List.Items[1].Tag).NoteType);
		// Delete asks one question, answered Yes, and removes Rich from both the list and the
		// collection.
		var Shown = TestApp.AnswerBoxes(() => TestApp.Click(Form, "DelBtn"), DialogResult.Yes);
		Assert.Single(Shown);
		Assert.Equal("Plain", List.Items[0].Text);
		Assert.Single(List.Items);
		Assert.Equal("Plain", ((TplItem)Data.Templates.Templates[0]).TemplateName);
		Assert.Single(Data.Templates.Templates);
	}

	[Fact]
	public void OptionFormChangesAreKeptInTheRegistryAndABadHotKeyChangesNothing()
	{
		// The configuration is saved before the test and restored in finally, so the test leaves
		// the stored settings as it found them.
		Configs Saved = new Configs();
		Saved.Load();
		try
		{
			CommonData Data = TestApp.NewData();
			// UseGrayColour starts false, so checking the box is a change.
			Data.AppConf.UseGrayColour = false;
			using (OptionForm Form = new OptionForm(Data))
			{
				Form.Show();
				TestApp.Field<CheckBox>(Form, "HotAlt").Checked = true;
				TestApp.Field<CheckBox>(Form, "HotControl").Checked = false;
				TestApp.Field<CheckBox>(Form, "HotShift").Checked = true;
				TestApp.Field<CheckBox>(Form, "HotWindows").Checked = false;
				// With Alt and Shift checked and the others clear, the modifier is saved as 5 and
				// the key as "K".
				TestApp.Field<ComboBox>(Form, "HotKeyBox").SelectedItem = "K";
				// Size index 3 and colour index 7 give FontSize 3 and ProgressColour 7.
				TestApp.Field<ComboBox>(Form, "SizeBox").SelectedIndex = 3;
				TestApp.Field<CheckBox>(Form, "AttrGrayColour").Checked = true;
				TestApp.Field<FavIconList>(Form, "ColourList").SelectedIndex = 7;
				foreach (ListViewItem Item in TestApp.Field<ListView>(Form, "IconList").Items)
					Item.Checked = (short)Item.Tag == 810 || (short)Item.Tag == 905;
				TestApp.Click(Form, "OKBtn");
			}
			// The settings are saved and read into a new Configs, and both objects must hold the
			// values.
			Data.AppConf.Save();
			Configs Again = new Configs();
			Again.Load();
			foreach (Configs Conf in new[] { Data.AppConf, Again })
			{
				Assert.Equal(new object[] { 5, "K", (short)3, true, (short)7 },
					new object[] { Conf.HotkeyModifier, Conf.HotkeyCode, Conf.FontSize, Conf.UseGrayColour, Conf.ProgressColour });
				Assert.Equal(new object[] { (short)810, (short)905 }, Conf.FavouriteIcons.ToArray());
			}

			using (OptionForm Form = new OptionForm(Data))
			{
				Form.Show();
				// Unchecking Alt makes OK show the BadHotkey message and keep the form open.
				TestApp.Field<CheckBox>(Form, "HotAlt").Checked = false;
				TestApp.Field<ComboBox>(Form, "SizeBox").SelectedIndex = 0;
				var Shown = TestApp.AnswerBoxes(() => TestApp.Click(Form, "OKBtn"));
				Assert.Equal(new[] { new AppRes().GetString("BadHotkey") }, Shown);
				Assert.True(Form.Visible);
			}
			// The rejected OK changed nothing, not even the font size set to index 0.
			Assert.Equal(new object[] { 5, (short)3 }, new object[] { Data.AppConf.HotkeyModifier, Data.AppConf.FontSize });
		}
		finally
		{
			// Puts back the configuration saved before the test.
			Saved.Save();
		}
	}
}
