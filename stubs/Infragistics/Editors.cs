// Stand-in for the Infragistics NetAdvantage controls of namespace Infragistics.Win.UltraWinEditors:
// only the members this program calls, written from its callers.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>A check box.</summary>
	public class UltraCheckEditor : CheckBox
	{
	}

	/// <summary>One radio button per item, stacked when they fit in the height, else side by side.</summary>
	public class UltraOptionSet : Control
	{
		private ValueListItemsCollection mItems = new ValueListItemsCollection();
		private int mCheckedIndex = -1;

		/// <summary>Raised when the checked item changes.</summary>
		public event EventHandler ValueChanged;

		public UltraOptionSet()
		{
			mItems.Changed += delegate { BuildButtons(); };
		}

		public ValueListItemsCollection Items { get { return mItems; } }

		/// <summary>The index of the checked item, -1 for none.</summary>
		public int CheckedIndex
		{
			get { return mCheckedIndex; }
			set
			{
				if (value == mCheckedIndex)
					return;
				mCheckedIndex = value;
				for (int i = 0; i < Controls.Count; i++)
					((RadioButton)Controls[i]).Checked = (i == value);
				ValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>The checked item's DataValue; set checks the first item whose DataValue reads the same.</summary>
		public object Value
		{
			get { return mCheckedIndex >= 0 && mCheckedIndex < mItems.Count ? mItems[mCheckedIndex].DataValue : null; }
			set
			{
				int Index = -1;
				for (int i = 0; i < mItems.Count && Index == -1; i++)
					if (Convert.ToString(mItems[i].DataValue) == Convert.ToString(value))
						Index = i;
				CheckedIndex = Index;
			}
		}

		private void BuildButtons()
		{
			SuspendLayout();
			while (Controls.Count > 0)
				Controls[0].Dispose();
			foreach (ValueListItem Item in mItems)
			{
				RadioButton Btn = new RadioButton();
				Btn.Text = Item.DisplayText;
				Controls.Add(Btn);
				Btn.Checked = (Controls.IndexOf(Btn) == mCheckedIndex);
				Btn.CheckedChanged += delegate { if (Btn.Checked) CheckedIndex = Controls.IndexOf(Btn); };
			}
			ResumeLayout();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int Count = Controls.Count, Row = Font.Height + 6;
			bool Stacked = Count * Row <= Height || Width <= Height;
			for (int i = 0; i < Count; i++)
				Controls[i].Bounds = Stacked ? new Rectangle(0, i * Row, Width, Row)
					: new Rectangle(i * Width / Count, 0, Width / Count, Height);
		}
	}

	/// <summary>A numeric up-down box whose limits are given as objects.</summary>
	public class UltraNumericEditor : NumericUpDown
	{
		public object MinValue
		{
			get { return Minimum; }
			set { Minimum = Convert.ToDecimal(value); }
		}

		public object MaxValue
		{
			get { return Maximum; }
			set { Maximum = Convert.ToDecimal(value); }
		}
	}

	/// <summary>A drop-down list of value list items with editor buttons on its right.</summary>
	public class UltraComboEditor : Control
	{
		private ComboBox mCombo = new ComboBox();
		private ValueListItemsCollection mItems = new ValueListItemsCollection();
		private EditorButtonsCollection mButtonsRight = new EditorButtonsCollection();

		/// <summary>Raised when one of the editor buttons is clicked.</summary>
		public event EditorButtonEventHandler EditorButtonClick;

		public UltraComboEditor()
		{
			mCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			Controls.Add(mCombo);
			mItems.Changed += delegate { FillCombo(); };
			mButtonsRight.Changed += delegate { AddButton(mButtonsRight[mButtonsRight.Count - 1]); };
		}

		public ValueListItemsCollection Items { get { return mItems; } }

		public EditorButtonsCollection ButtonsRight { get { return mButtonsRight; } }

		/// <summary>The selected item, null for none.</summary>
		public ValueListItem SelectedItem
		{
			get { return (ValueListItem)mCombo.SelectedItem; }
			set { mCombo.SelectedIndex = value == null ? -1 : mCombo.Items.IndexOf(value); }
		}

		/// <summary>Adds the items added to Items since the last call (Items only grows).</summary>
		private void FillCombo()
		{
			for (int i = mCombo.Items.Count; i < mItems.Count; i++)
				mCombo.Items.Add(mItems[i]);
		}

		private void AddButton(EditorButton EdBtn)
		{
			Button Btn = new Button();
			// The caption is drawn here, centred without padding, so it shows on a button as low as the combo box.
			Btn.Paint += (s, e) => TextRenderer.DrawText(e.Graphics, ButtonText(EdBtn), Font, Btn.ClientRectangle,
				Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
			Btn.Click += delegate { EditorButtonClick?.Invoke(this, new EditorButtonEventArgs(EdBtn)); };
			Controls.Add(Btn);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int Right = Width;
			for (int i = Controls.Count - 1; i > 0; i--)
			{
				int ButtonWidth = Math.Max(22, TextRenderer.MeasureText(ButtonText(mButtonsRight[i - 1]), Font).Width + 10);
				Right -= ButtonWidth;
				Controls[i].Bounds = new Rectangle(Right, 0, ButtonWidth, mCombo.Height);
			}
			mCombo.Bounds = new Rectangle(0, 0, Right, mCombo.Height);
		}

		private static string ButtonText(EditorButton EdBtn)
		{
			return string.IsNullOrEmpty(EdBtn.Text) ? "..." : EdBtn.Text;
		}
	}

	/// <summary>A button of an editor, known by its key.</summary>
	public class EditorButton
	{
		public string Key;
		public string Text;

		public EditorButton(string key)
		{
			Key = key;
		}
	}

	/// <summary>The editor buttons on one side of an editor.</summary>
	public class EditorButtonsCollection
	{
		private ArrayList mButtons = new ArrayList();

		/// <summary>Raised after a button is added, so the editor shows it.</summary>
		internal event EventHandler Changed;

		public int Add(EditorButton Button)
		{
			int Index = mButtons.Add(Button);
			Changed?.Invoke(this, EventArgs.Empty);
			return Index;
		}

		public int Count { get { return mButtons.Count; } }

		public EditorButton this[int Index] { get { return (EditorButton)mButtons[Index]; } }
	}

	public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

	/// <summary>Tells which editor button was clicked.</summary>
	public class EditorButtonEventArgs : EventArgs
	{
		public EditorButtonEventArgs(EditorButton Button)
		{
			this.Button = Button;
		}

		public EditorButton Button { get; }
	}
}
