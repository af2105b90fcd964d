// Stand-in for the Infragistics NetAdvantage controls of namespace Infragistics.Win.UltraWinToolbars:
// only the members this program calls, written from its callers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Keeps the tools and toolbars of a form, shows the visible toolbars as ToolStrips in its top
	/// dock area and builds context menus of its popup menu tools.
	/// </summary>
	public class UltraToolbarsManager : Component
	{
		private ToolsCollection mTools;
		private UltraToolbarsCollection mToolbars;
		private ArrayList mAreas = new ArrayList();
		private ArrayList mBars = new ArrayList();
		private ArrayList mMenus = new ArrayList();

		/// <summary>Raised when a tool is clicked or a state button tool's Checked changes.</summary>
		public event ToolClickEventHandler ToolClick;

		/// <summary>Never raised: the stand-in has no customize dialog.</summary>
		public event BeforeDisplayCustomizeDialogEventHandler BeforeDisplayCustomizeDialog { add { } remove { } }

		public UltraToolbarsManager(IContainer container)
		{
			container.Add(this);
			mTools = new ToolsCollection(this);
			mToolbars = new UltraToolbarsCollection(this);
		}

		public Form DockWithinContainer { get; set; }

		public ToolsCollection Tools { get { return mTools; } }

		public UltraToolbarsCollection Toolbars { get { return mToolbars; } }

		/// <summary>Gives the control a context menu of the tools of that popup menu tool.</summary>
		public void SetContextMenuUltra(Control control, string popupMenuKey)
		{
			ContextMenuStrip Menu = new ContextMenuStrip();
			BuildItems(Menu.Items, ((PopupMenuTool)mTools[popupMenuKey]).Tools, true);
			mMenus.Add(Menu);
			control.ContextMenuStrip = Menu;
		}

		internal void Register(UltraToolbarsDockArea Area)
		{
			if (!mAreas.Contains(Area))
				mAreas.Add(Area);
			Refresh();
		}

		/// <summary>Rebuilds the ToolStrips of the visible toolbars in the top dock area.</summary>
		internal void Refresh()
		{
			foreach (ToolStrip Bar in mBars)
				Bar.Dispose();
			mBars.Clear();
			foreach (UltraToolbarsDockArea Area in mAreas)
			{
				if (Area.DockedPosition != DockedPosition.Top)
					continue;
				int Height = 0;
				foreach (UltraToolbar Toolbar in mToolbars)
				{
					if (!Toolbar.Visible)
						continue;
					ToolStrip Bar = new ToolStrip();
					Bar.GripStyle = ToolStripGripStyle.Hidden;
					Bar.Dock = DockStyle.Top;
					Bar.Text = Toolbar.Text;
					BuildItems(Bar.Items, Toolbar.Tools, false);
					Area.Controls.Add(Bar);
					// Docking takes the controls from the last one, so each new bar goes to the front to stay below the others.
					Bar.BringToFront();
					mBars.Add(Bar);
					Height += Bar.Height;
				}
				Area.Height = Height;
			}
		}

		private void BuildItems(ToolStripItemCollection Items, ToolsCollection Tools, bool Menu)
		{
			foreach (ToolBase Tool in Tools)
			{
				ToolStripItem Item = Menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
				Item.Click += delegate { Clicked(Tool); };
				if (Tool.Manager == null)
					Tool.Manager = this;
				Item.Tag = Tool;
				Items.Add(Item);
			}
			SyncItems(Items);
		}

		private void Clicked(ToolBase Tool)
		{
			if (Tool is StateButtonTool StateTool)
				StateTool.Checked = !StateTool.Checked;
			else
				RaiseToolClick(Tool);
		}

		internal void RaiseToolClick(ToolBase Tool)
		{
			ToolClick?.Invoke(this, new ToolClickEventArgs(Tool));
		}

		/// <summary>Brings the captions, Enabled and Checked of every shown item in step with their tools.</summary>
		internal void Sync()
		{
			foreach (ToolStrip Strip in mBars)
				SyncItems(Strip.Items);
			foreach (ToolStrip Strip in mMenus)
				SyncItems(Strip.Items);
		}

		private static void SyncItems(ToolStripItemCollection Items)
		{
			foreach (ToolStripItem Item in Items)
			{
				ToolBase Tool = (ToolBase)Item.Tag;
				bool Checked = Tool is StateButtonTool StateTool && StateTool.Checked;
				Item.Text = Tool.Caption ?? Tool.Key;
				Item.Enabled = Tool.Enabled;
				if (Item is ToolStripButton Button)
					Button.Checked = Checked;
				if (Item is ToolStripMenuItem MenuItem)
					MenuItem.Checked = Checked;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				foreach (ContextMenuStrip Menu in mMenus)
					Menu.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>A tool, known by its key.</summary>
	public abstract class ToolBase
	{
		private string mCaption;
		private bool mEnabled = true;
		/// <summary>The manager showing this tool, once it has one.</summary>
		internal UltraToolbarsManager Manager;

		protected ToolBase(string key)
		{
			Key = key;
		}

		public string Key { get; }

		/// <summary>The text shown for the tool; the key when null.</summary>
		public string Caption
		{
			get { return mCaption; }
			set { mCaption = value; Manager?.Sync(); }
		}

		public bool Enabled
		{
			get { return mEnabled; }
			set { mEnabled = value; Manager?.Sync(); }
		}
	}

	/// <summary>A push button tool.</summary>
	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key)
		{
		}
	}

	/// <summary>A tool that stays down or up.</summary>
	public class StateButtonTool : ToolBase
	{
		private bool mChecked;

		public StateButtonTool(string key) : base(key)
		{
		}

		/// <summary>A change raises the manager's ToolClick, as a click does.</summary>
		public bool Checked
		{
			get { return mChecked; }
			set
			{
				if (value == mChecked)
					return;
				mChecked = value;
				if (Manager != null)
				{
					Manager.Sync();
					Manager.RaiseToolClick(this);
				}
			}
		}
	}

	/// <summary>A menu of tools.</summary>
	public class PopupMenuTool : ToolBase
	{
		private ToolsCollection mTools = new ToolsCollection(null);

		public PopupMenuTool(string key) : base(key)
		{
		}

		public ToolsCollection Tools { get { return mTools; } }
	}

	/// <summary>
	/// The tools of the manager, of a toolbar or of a menu. A toolbar's or menu's entry stands for
	/// the manager's tool of the same key when there is one.
	/// </summary>
	public class ToolsCollection : IEnumerable
	{
		private ArrayList mEntries = new ArrayList();
		private UltraToolbarsManager mRootOf;
		/// <summary>The manager whose tools the entries stand for.</summary>
		internal UltraToolbarsManager Manager;

		/// <summary>RootOf is the manager when this is its own collection, else null.</summary>
		internal ToolsCollection(UltraToolbarsManager RootOf)
		{
			mRootOf = RootOf;
			Manager = RootOf;
		}

		public void AddRange(ToolBase[] Tools)
		{
			foreach (ToolBase Tool in Tools)
				Add(Tool);
		}

		public void Add(ToolBase Tool)
		{
			mEntries.Add(Tool);
			if (mRootOf == null)
				return;
			Tool.Manager = mRootOf;
			if (Tool is PopupMenuTool Popup)
				Popup.Tools.Manager = mRootOf;
			mRootOf.Refresh();
		}

		/// <summary>The tool of that key, null if none.</summary>
		public ToolBase this[string Key]
		{
			get
			{
				foreach (ToolBase Tool in this)
					if (Tool.Key == Key)
						return Tool;
				return null;
			}
		}

		public IEnumerator GetEnumerator()
		{
			ArrayList Tools = new ArrayList();
			foreach (ToolBase Entry in mEntries)
			{
				ToolBase Tool = mRootOf == null && Manager != null ? Manager.Tools[Entry.Key] : null;
				Tools.Add(Tool ?? Entry);
			}
			return Tools.GetEnumerator();
		}
	}

	/// <summary>A toolbar: its tools shown as a ToolStrip while Visible.</summary>
	public class UltraToolbar
	{
		private bool mVisible;
		/// <summary>The manager holding this toolbar, once added.</summary>
		internal UltraToolbarsManager Manager;

		public string Key;
		public string Text;

		public UltraToolbar(string key)
		{
			Key = key;
			Tools = new ToolsCollection(null);
		}

		public ToolsCollection Tools { get; }

		public bool Visible
		{
			get { return mVisible; }
			set
			{
				mVisible = value;
				Manager?.Refresh();
			}
		}
	}

	/// <summary>The toolbars of a manager.</summary>
	public class UltraToolbarsCollection : IEnumerable
	{
		private UltraToolbarsManager mManager;
		private ArrayList mToolbars = new ArrayList();

		internal UltraToolbarsCollection(UltraToolbarsManager Manager)
		{
			mManager = Manager;
		}

		public void AddRange(UltraToolbar[] Toolbars)
		{
			foreach (UltraToolbar Toolbar in Toolbars)
			{
				Toolbar.Manager = mManager;
				Toolbar.Tools.Manager = mManager;
				mToolbars.Add(Toolbar);
			}
			mManager.Refresh();
		}

		/// <summary>The toolbar of that key, null if none.</summary>
		public UltraToolbar this[string Key]
		{
			get
			{
				foreach (UltraToolbar Toolbar in mToolbars)
					if (Toolbar.Key == Key)
						return Toolbar;
				return null;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return mToolbars.GetEnumerator();
		}
	}

	public enum DockedPosition { Left, Right, Top, Bottom }

	/// <summary>An edge of the form where the manager's toolbars dock.</summary>
	public class UltraToolbarsDockArea : Panel
	{
		private UltraToolbarsManager mToolbarsManager;
		private DockedPosition mDockedPosition;

		public UltraToolbarsDockArea()
		{
			DockedPosition = DockedPosition.Top;
		}

		/// <summary>Setting it registers this area with the manager.</summary>
		public UltraToolbarsManager ToolbarsManager
		{
			get { return mToolbarsManager; }
			set
			{
				mToolbarsManager = value;
				value?.Register(this);
			}
		}

		/// <summary>The form edge; sets Dock.</summary>
		public DockedPosition DockedPosition
		{
			get { return mDockedPosition; }
			set
			{
				mDockedPosition = value;
				Dock = value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right
					: value == DockedPosition.Bottom ? DockStyle.Bottom : DockStyle.Top;
				mToolbarsManager?.Refresh();
			}
		}
	}

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	/// <summary>Tells which tool was clicked.</summary>
	public class ToolClickEventArgs : EventArgs
	{
		internal ToolClickEventArgs(ToolBase Tool)
		{
			this.Tool = Tool;
		}

		public ToolBase Tool { get; }
	}

	public delegate void BeforeDisplayCustomizeDialogEventHandler(object sender, BeforeDisplayCustomizeDialogEventArgs e);

	/// <summary>Lets a handler refuse the customize dialog.</summary>
	public class BeforeDisplayCustomizeDialogEventArgs : CancelEventArgs
	{
	}
}
