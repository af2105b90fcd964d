using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace TreNotesM
{
	/// <summary>
	/// Shows the open file's tree to pick items from: one item or a file or web address for a link
	/// (ItemSelection), or any number of checked items (CheckSelection).
	/// </summary>
	internal partial class ItemChooseForm : System.Windows.Forms.Form
	{
		CommonData AppData;
		ViewDisplay.DisplayModes mMode;

		public ItemChooseForm(CommonData AppData, ViewDisplay.DisplayModes Mode)
		{
			this.AppData = AppData;
			mMode = Mode;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Only a link has an address box; without it the tree takes its place.
			if (Mode != ViewDisplay.DisplayModes.ItemSelection)
			{
				AddrLabel.Visible = false;
				LinkBox.Visible = false;
				ItemTree.SetBounds(ItemTree.Left, AddrLabel.Top, ItemTree.Width, ItemTree.Bottom - AddrLabel.Top);
				Text = "Select Items";
			}
		}

		/// <summary>
		/// The file or web address typed in.
		/// </summary>
		public string LinkText
		{
			get { return LinkBox.Text; }
		}

		/// <summary>
		/// The selected item; null when nothing or the file's root is selected.
		/// </summary>
		public StdItem SelectedItem
		{
			get
			{
				if (ItemTree.SelectedNodes.Count == 0)
					return null;
				return ItemTree.SelectedNodes[0].Tag as StdItem;
			}
		}

		/// <summary>
		/// The checked items, depth first.
		/// </summary>
		public ArrayList CheckedItems
		{
			get
			{
				ArrayList Items = new ArrayList();
				AddChecked(ItemTree.Nodes, Items);
				return Items;
			}
		}

		private static void AddChecked(TreeNodesCollection Nodes, ArrayList Items)
		{
			foreach (UltraTreeNode Node in Nodes)
			{
				if (Node.CheckedState == CheckState.Checked && Node.Tag is StdItem)
					Items.Add(Node.Tag);
				AddChecked(Node.Nodes, Items);
			}
		}

		private void ItemChooseForm_Load(object sender, EventArgs e)
		{
			ViewDisplay Disp = new ViewDisplay(AppData);
			Disp.ForSelection = mMode;
			Disp.DisplayAltView(ItemTree, AppData.CurFile.Root, ViewType.DefaultView);
		}
	}
}
