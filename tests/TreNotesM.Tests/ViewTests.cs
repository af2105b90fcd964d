/*
 * Builds small item trees, displays them in an UltraTree through ViewDisplay, and reads back node
 * texts, styles and images; the last test calls ItemComparer directly. Node texts carry statistics
 * badges when ShowStat is on. Texts reads one level of a node collection, so each assertion checks
 * a single level. Grouped views put one group node per category or priority under the root, each
 * holding its matching items flat and ordered by the file's OtherSort settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace TreNotesM.Tests;

/// <summary>
/// Tree display, grouped views, and the sort rules the views use.
/// </summary>
public class ViewTests
{
	static UltraTree NewTree() => new UltraTree { Size = new Size(300, 400) };

	static List<string> Texts(TreeNodesCollection Nodes)
	{
		List<string> List = new List<string>();
		foreach (UltraTreeNode Node in Nodes) List.Add(Node.Text);
		return List;
	}

	[Fact]
	public void DefaultViewShowsStatusStylesBadgesStatisticsAndFilters()
	{
		CommonData Data = TestApp.NewData();
		Data.AppConf.UseNormFont = false;
		Data.AppConf.UseGrayColour = false;
		DataFile File = Data.CurFile;
		File.ShowStat = true;
		File.ShowDueDate = true;
		File.HideNoStatus = true;
		StdItem Box = TestApp.Add(File.Root, "Box", 100);
		StdItem Bar = TestApp.Add(File.Root, "Bar", 50, ItemStatusType.ProgressBar);
		Bar.Colour = 5; Bar.Italic = true; Bar.DueDate = new DateTime(2030, 1, 2);
		TestApp.Add(Bar, "Plain", 0, ItemStatusType.None);
		TestApp.Add(Bar, "Auto", 0).AutoStatus = true;

		UltraTree Tree = NewTree();
		ViewDisplay View = new ViewDisplay(Data);
		View.DisplayAltView(Tree, File.Root, ViewType.DefaultView);

		UltraTreeNode RootNode = Tree.Nodes[0];
		// The badges follow the children's progress: Bar at 50 and Box at 100 give Root [0,1,1],
		// and two children at 0 give Bar [2,0,0].
		Assert.Equal(new[] { "Root[0,1,1]" }, Texts(Tree.Nodes));
		Assert.Equal(new[] { "Box", "Bar[2,0,0]" }, Texts(RootNode.Nodes));
		UltraTreeNode BoxNode = RootNode.Nodes[0], BarNode = RootNode.Nodes[1];
		Assert.Equal(NodeStyle.CheckBox, BoxNode.Override.NodeStyle);
		Assert.Equal(CheckState.Checked, BoxNode.CheckedState);
		Assert.Equal(DefaultableBoolean.True, BoxNode.Override.NodeAppearance.FontData.Strikeout);
		Assert.Equal(1, BoxNode.LeftImages.Count);
		Assert.Equal(2, BarNode.LeftImages.Count);
		// The one right image is gone after the reset below, which clears the due date.
		Assert.Equal(1, BarNode.RightImages.Count);
		Assert.Equal(Color.FromArgb(StdColours.StdColourValues[5]).ToArgb(), BarNode.Override.NodeAppearance.ForeColor.ToArgb());
		Assert.Equal(DefaultableBoolean.True, BarNode.Override.NodeAppearance.FontData.Italic);
		Assert.NotEqual(DefaultableBoolean.True, BarNode.Override.NodeAppearance.FontData.Strikeout);
		// The item with no status is filtered out; the automatic check box is an image.
		Assert.Equal(new[] { "Auto" }, Texts(BarNode.Nodes));
		Assert.Equal(2, BarNode.Nodes[0].LeftImages.Count);
		Assert.NotEqual(NodeStyle.CheckBox, BarNode.Nodes[0].Override.NodeStyle);

		// A changed item is refreshed; once hidden, its node goes.
		Bar.Colour = 0; Bar.Italic = false; Bar.DueDate = DateTime.MinValue; Bar.Name = "Bar2";
		// UpdateStdItem gives true while the node stays; once HideCompleted is on it gives false
		// for Box, at 100, and removes its node.
		Assert.True(View.UpdateStdItem(Tree, BarNode));
		Assert.Equal("Bar2[2,0,0]", BarNode.Text);
		Assert.Equal(Color.Empty, BarNode.Override.NodeAppearance.ForeColor);
		Assert.NotEqual(DefaultableBoolean.True, BarNode.Override.NodeAppearance.FontData.Italic);
		Assert.Equal(0, BarNode.RightImages.Count);
		File.HideCompleted = true;
		Assert.False(View.UpdateStdItem(Tree, BoxNode));
		Assert.Equal(new[] { "Bar2[2,0,0]" }, Texts(RootNode.Nodes));
	}

	[Fact]
	public void GroupedViewsGiveGroupNodesWithTheirItemsInOrder()
	{
		CommonData Data = TestApp.NewData();
		DataFile File = Data.CurFile;
		File.OtherSort = (int)SortType.SortName;
		File.OtherSortAsc = true;
		StdItem Zed = TestApp.Add(File.Root, "Zed");
		Zed.Category = "Work"; Zed.Priority = 10;
		StdItem Kid = TestApp.Add(Zed, "Kid");
		Kid.Category = "Home"; Kid.Priority = 9;
		StdItem Alpha = TestApp.Add(File.Root, "Alpha");
		Alpha.Category = "Work"; Alpha.Priority = 9;
		TestApp.Add(File.Root, "Loose").Priority = 2;

		UltraTree Tree = NewTree();
		ViewDisplay View = new ViewDisplay(Data);
		// Although Kid is passed, the top node is the file's Root. Kid is grouped under Home
		// rather than shown beneath Zed, whose node in its group has no children.
		View.DisplayAltView(Tree, Kid, ViewType.CategoryView);
		Assert.Equal(new[] { "Root" }, Texts(Tree.Nodes));
		UltraTreeNode Top = Tree.Nodes[0];
		// Loose has no category and goes to "(No Category)"; groups and their items are ascending
		// by name because OtherSortAsc is true.
		Assert.Equal(new[] { "(No Category)", "Home", "Work" }, Texts(Top.Nodes));
		Assert.Equal(new[] { "Loose" }, Texts(Top.Nodes[0].Nodes));
		Assert.Equal(new[] { "Kid" }, Texts(Top.Nodes[1].Nodes));
		Assert.Equal(new[] { "Alpha", "Zed" }, Texts(Top.Nodes[2].Nodes));
		Assert.Equal("Work", ((ViewFolderItem)Top.Nodes[2].Tag).Category);
		Assert.Empty(Top.Nodes[2].Nodes[1].Nodes);

		File.OtherSortAsc = false;
		View.DisplayAltView(Tree, File.Root, ViewType.PriorityView);
		Top = Tree.Nodes[0];
		// Descending, the priorities run 10, 9, 2, and the two priority 9 items run Kid before
		// Alpha.
		Assert.Equal(new[] { "Priority 10", "Priority 9", "Priority 2" }, Texts(Top.Nodes));
		Assert.Equal(new[] { "Kid", "Alpha" }, Texts(Top.Nodes[1].Nodes));
	}

	[Fact]
	public void ItemComparerOrdersByEachKeyThenCreatedTime()
	{
		DateTime T = new DateTime(2020, 1, 1);
		StdItem X = new StdItem(0, "a") { Priority = 2, Category = null, DueDate = T, CreatedTime = T };
		X.Progress = 10;
		StdItem Y = new StdItem(0, "b") { Priority = 10, Category = "x", DueDate = T.AddDays(1), CreatedTime = T.AddDays(1) };
		Y.Progress = 20;
		// X has the lower value in every field set here: priority 2 against 10, no category
		// against "x", earlier due and created times, progress 10 against 20, and name "a" against
		// "b". Descending flips each result.
		for (int Key = 0; Key <= 5; Key++)
		{
			Assert.True(new ItemComparer(Key, true).Compare(X, Y) < 0, "key " + Key);
			Assert.True(new ItemComparer(Key, false).Compare(X, Y) > 0, "key " + Key);
		}
		// Equal keys, and the manual order, fall back to the created time.
		StdItem Early = new StdItem(0, "same") { CreatedTime = T }, Late = new StdItem(0, "same") { CreatedTime = T.AddSeconds(1) };
		// Both names are the same, so the created time decides, and descending reverses that
		// fallback too.
		Assert.True(new ItemComparer((int)SortType.SortName, true).Compare(Late, Early) > 0);
		Assert.True(new ItemComparer((int)SortType.SortName, false).Compare(Late, Early) < 0);
		Assert.True(new ItemComparer((int)SortType.SortManual, true).Compare(Y, X) > 0);
	}
}
