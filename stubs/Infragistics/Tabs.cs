// Stand-in for the Infragistics NetAdvantage controls of namespace Infragistics.Win.UltraWinTabControl:
// only the members this program calls, written from its callers.
using System.Collections;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>A tab control whose tabs are known by key.</summary>
	public class UltraTabControl : TabControl
	{
		private UltraTabsCollection mTabs;

		public UltraTabControl()
		{
			mTabs = new UltraTabsCollection(this);
		}

		public UltraTabsCollection Tabs { get { return mTabs; } }

		/// <summary>The tab whose page is shown.</summary>
		public new UltraTab SelectedTab
		{
			get
			{
				foreach (UltraTab Tab in mTabs)
					if (Tab.TabPage != null && Tab.TabPage == base.SelectedTab)
						return Tab;
				return null;
			}
			set
			{
				if (value != null && value.TabPage != null)
					base.SelectedTab = value.TabPage;
			}
		}

		/// <summary>The shared controls page is never shown as a tab of its own.</summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control is UltraTabSharedControlsPage)
				TabPages.Remove((TabPage)e.Control);
		}
	}

	/// <summary>A tab: its key, its text and the page it shows.</summary>
	public class UltraTab
	{
		private UltraTabControl mOwner;
		private string mText;
		private UltraTabPageControl mTabPage;

		internal UltraTab(UltraTabControl Owner, string key, string text)
		{
			mOwner = Owner;
			Key = key;
			mText = text;
		}

		public string Key { get; }

		/// <summary>The page shown for this tab; setting it titles the page and puts it in the control.</summary>
		public UltraTabPageControl TabPage
		{
			get { return mTabPage; }
			set
			{
				mTabPage = value;
				if (value == null)
					return;
				value.Text = mText;
				if (!mOwner.TabPages.Contains(value))
					mOwner.TabPages.Add(value);
			}
		}
	}

	/// <summary>The tabs of an UltraTabControl.</summary>
	public class UltraTabsCollection : IEnumerable
	{
		private UltraTabControl mOwner;
		private ArrayList mTabs = new ArrayList();

		internal UltraTabsCollection(UltraTabControl Owner)
		{
			mOwner = Owner;
		}

		public UltraTab Add(string key, string text)
		{
			UltraTab Tab = new UltraTab(mOwner, key, text);
			mTabs.Add(Tab);
			return Tab;
		}

		/// <summary>The tab of that key, null if none.</summary>
		public UltraTab this[string Key]
		{
			get
			{
				foreach (UltraTab Tab in mTabs)
					if (Tab.Key == Key)
						return Tab;
				return null;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return mTabs.GetEnumerator();
		}
	}

	/// <summary>The page of a tab.</summary>
	public class UltraTabPageControl : TabPage
	{
	}

	/// <summary>The page of controls shared by all tabs; never shown as a tab.</summary>
	public class UltraTabSharedControlsPage : TabPage
	{
	}
}
