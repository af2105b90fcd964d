// Stand-in for the shared types of the Infragistics NetAdvantage library (namespace
// Infragistics.Win): only the members this program calls, written from its callers.
using System;
using System.Collections;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>A boolean that may also be left to its default.</summary>
	public enum DefaultableBoolean { Default, True, False }

	/// <summary>Vertical alignment.</summary>
	public enum VAlign { Default, Top }

	/// <summary>Font styles of an appearance, each left to its default until set.</summary>
	public class FontData
	{
		public DefaultableBoolean Italic;
		public DefaultableBoolean Strikeout;
	}

	/// <summary>Colours, font styles and an image; an empty colour means the default.</summary>
	public class Appearance
	{
		public Color ForeColor = Color.Empty;
		public Color BackColor = Color.Empty;
		public FontData FontData = new FontData();
		public Image Image;
	}

	/// <summary>An entry of a value list: the value kept and the text shown.</summary>
	public class ValueListItem
	{
		public object DataValue;
		public string DisplayText;

		public ValueListItem(object dataValue, string displayText)
		{
			DataValue = dataValue;
			DisplayText = displayText;
		}

		public override string ToString()
		{
			return DisplayText ?? Convert.ToString(DataValue);
		}
	}

	/// <summary>The items of an option set or a combo editor.</summary>
	public class ValueListItemsCollection : IEnumerable
	{
		private ArrayList mItems = new ArrayList();

		/// <summary>Raised after the list changes, so the owning control can redraw it.</summary>
		public event EventHandler Changed;

		public int Count { get { return mItems.Count; } }

		public ValueListItem this[int Index] { get { return (ValueListItem)mItems[Index]; } }

		public ValueListItem Add(object DataValue)
		{
			return Add(DataValue, Convert.ToString(DataValue));
		}

		public ValueListItem Add(object DataValue, string DisplayText)
		{
			ValueListItem Item = new ValueListItem(DataValue, DisplayText);
			mItems.Add(Item);
			Changed?.Invoke(this, EventArgs.Empty);
			return Item;
		}

		public IEnumerator GetEnumerator()
		{
			return mItems.GetEnumerator();
		}
	}
}
