using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace FannSoft.FavIconControl
{
	/// <summary>
	/// A scrollable grid of small images to pick one from. The first FavouriteEndIndex items are the
	/// favourites: they fill the first rows, and a line sets them apart from the rest, which start on
	/// a new row below it.
	/// </summary>
	public class FavIconList : ScrollableControl
	{
		/// <summary>
		/// Space around each image inside its cell, in pixels.
		/// </summary>
		private const int CellPad = 6;
		/// <summary>
		/// Height of the band between the favourites and the rest; the line is drawn in its middle.
		/// </summary>
		private const int FavGap = 9;

		private FavIconItemCollection mItems;
		private int mSelectedIndex = -1;
		private int mFavouriteEndIndex;
		private int mColumns = 1;

		/// <summary>
		/// Raised by a click on an item and whenever code changes SelectedIndex.
		/// </summary>
		public event EventHandler IconSelected;

		public FavIconList()
		{
			mItems = new FavIconItemCollection(this);
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			AutoScroll = true;
		}

		public FavIconItemCollection Items
		{
			get { return mItems; }
		}

		/// <summary>
		/// The selected item's index, -1 for none. Setting a new value shows it, scrolls it into view
		/// and raises IconSelected.
		/// </summary>
		public int SelectedIndex
		{
			get { return mSelectedIndex; }
			set
			{
				if (value != mSelectedIndex)
					ChooseIcon(value);
			}
		}

		/// <summary>
		/// The number of favourites at the start of Items.
		/// </summary>
		public int FavouriteEndIndex
		{
			get { return mFavouriteEndIndex; }
			set
			{
				mFavouriteEndIndex = value;
				UpdateLayout();
			}
		}

		/// <summary>
		/// Scrolls the item at index into view; -1 does nothing.
		/// </summary>
		public void EnsureVisible(int index)
		{
			if (index < 0 || index >= mItems.Count)
				return;
			Rectangle Cell = CellRect(index);
			int Top = -AutoScrollPosition.Y;
			if (Cell.Top < Top)
				AutoScrollPosition = new Point(0, Cell.Top);
			else if (Cell.Bottom > Top + ClientSize.Height)
				AutoScrollPosition = new Point(0, Cell.Bottom - ClientSize.Height);
			Invalidate();
		}

		/// <summary>
		/// The cell size: the first image's size (16x16 when there is none) plus the padding.
		/// </summary>
		private Size CellSize
		{
			get
			{
				Size Img = mItems.Count > 0 ? mItems[0].IconImage.Size : new Size(16, 16);
				return new Size(Img.Width + CellPad, Img.Height + CellPad);
			}
		}

		private int FavCount
		{
			get { return Math.Max(0, Math.Min(mFavouriteEndIndex, mItems.Count)); }
		}

		/// <summary>
		/// The item's cell in unscrolled coordinates.
		/// </summary>
		private Rectangle CellRect(int index)
		{
			Size Cell = CellSize;
			int Fav = FavCount, Pos = index, Top = 0;
			if (index >= Fav && Fav > 0)
			{
				Pos = index - Fav;
				Top = (Fav + mColumns - 1) / mColumns * Cell.Height + FavGap;
			}
			return new Rectangle(Pos % mColumns * Cell.Width, Top + Pos / mColumns * Cell.Height, Cell.Width, Cell.Height);
		}

		/// <summary>
		/// Recomputes the columns, which always leave room for the vertical scroll bar, and the
		/// scrolled height.
		/// </summary>
		internal void UpdateLayout()
		{
			mColumns = Math.Max(1, (Width - 2 - SystemInformation.VerticalScrollBarWidth) / CellSize.Width);
			AutoScrollMinSize = new Size(0, mItems.Count > 0 ? CellRect(mItems.Count - 1).Bottom : 0);
			Invalidate();
		}

		private void ChooseIcon(int index)
		{
			mSelectedIndex = index;
			EnsureVisible(index);
			Invalidate();
			if (IconSelected != null)
				IconSelected(this, EventArgs.Empty);
		}

		protected override CreateParams CreateParams
		{
			get
			{
				// WS_BORDER: a single line frame.
				CreateParams Params = base.CreateParams;
				Params.Style |= 0x00800000;
				return Params;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateLayout();
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			base.OnScroll(se);
			Invalidate();
		}

		/// <summary>
		/// Selects on the button press, so the first click of a double click has chosen the item before
		/// DoubleClick is raised.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			if (e.Button != MouseButtons.Left)
				return;
			Point Pt = new Point(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y);
			int Hit = -1;
			for (int i = 0; i < mItems.Count && Hit == -1; i++)
				if (CellRect(i).Contains(Pt))
					Hit = i;
			if (Hit != -1)
				ChooseIcon(Hit);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
			Rectangle Clip = e.ClipRectangle;
			Clip.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
			int Fav = FavCount;
			if (Fav > 0 && Fav < mItems.Count)
			{
				int y = CellRect(Fav).Top - (FavGap + 1) / 2;
				g.DrawLine(SystemPens.ControlDark, 2, y, mColumns * CellSize.Width - 2, y);
			}
			for (int i = 0; i < mItems.Count; i++)
			{
				Rectangle Cell = CellRect(i);
				if (!Cell.IntersectsWith(Clip))
					continue;
				if (i == mSelectedIndex)
				{
					using (Brush Fill = new SolidBrush(Color.FromArgb(70, SystemColors.Highlight)))
						g.FillRectangle(Fill, Cell.X + 1, Cell.Y + 1, Cell.Width - 2, Cell.Height - 2);
					g.DrawRectangle(SystemPens.Highlight, Cell.X + 1, Cell.Y + 1, Cell.Width - 3, Cell.Height - 3);
				}
				Bitmap Img = mItems[i].IconImage;
				g.DrawImage(Img, Cell.X + CellPad / 2, Cell.Y + CellPad / 2, Img.Width, Img.Height);
			}
		}
	}

	/// <summary>
	/// The items of a FavIconList, in display order.
	/// </summary>
	public class FavIconItemCollection
	{
		private ArrayList mList = new ArrayList();
		private FavIconList mOwner;

		internal FavIconItemCollection(FavIconList Owner)
		{
			mOwner = Owner;
		}

		public int Count
		{
			get { return mList.Count; }
		}

		public FavIconItem this[int index]
		{
			get { return (FavIconItem)mList[index]; }
		}

		public void Add(FavIconItem item)
		{
			mList.Add(item);
			mOwner.UpdateLayout();
		}

		/// <summary>
		/// Adds a collection of FavIconItem.
		/// </summary>
		public void AddRange(ICollection items)
		{
			mList.AddRange(items);
			mOwner.UpdateLayout();
		}

		/// <summary>
		/// The index of the item whose ExtraData is id, or -1.
		/// </summary>
		public int FindIcon(int id)
		{
			for (int i = 0; i < mList.Count; i++)
				if (this[i].ExtraData == id)
					return i;
			return -1;
		}
	}
}
