// Stands in for the Infragistics UltraWinTree control (the tree control itself), written from this program's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// A custom drawn, scrollable tree: one row per visible node with its expander, check box,
	/// left images, text and right images; single selection and in-place label editing.
	/// </summary>
	public class UltraTree : ScrollableControl
	{
		private const int CheckWidth = 18;
		private const TextFormatFlags LineFlags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoClipping;

		private TreeNodesCollection mNodes;
		private UltraTreeNode mSelected;
		private UltraTreeNode mActive;
		private UltraTreeNode mEditNode;
		private UltraTreeNode mScrollTarget;
		private TextBox mEditBox;
		private int mIndent = 16;
		private Size mLeftImagesSize = new Size(16, 16);
		private Size mRightImagesSize = new Size(40, 16);
		private int mUpdateCount;
		private bool mLayoutValid;
		private int mStamp;
		private Size mScrollSize;
		private List<UltraTreeNode> mRows = new List<UltraTreeNode>();
		private Dictionary<FontStyle, Font> mFonts = new Dictionary<FontStyle, Font>();

		public event AfterNodeSelectEventHandler AfterSelect;
		public event AfterNodeUpdateEventHandler AfterLabelEdit;
		public event NodeEventHandler AfterCheck;
		public event NodeEventHandler AfterExpand;
		public event NodeEventHandler AfterCollapse;

		public UltraTree()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			mNodes = new TreeNodesCollection(this, null);
			BackColor = SystemColors.Window;
			AutoScroll = true;
			TabStop = true;
		}

		/// <summary>Gives the control a sunken border.</summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams Params = base.CreateParams;
				Params.ExStyle |= 0x200;
				return Params;
			}
		}

		public TreeNodesCollection Nodes { get { return mNodes; } }
		/// <summary>
		/// Gives a new collection holding at most the one selected node, whereas the Infragistics
		/// tree can hold several selected nodes when its selection type allows it.
		/// </summary>
		public SelectedNodesCollection SelectedNodes { get { return new SelectedNodesCollection(mSelected); } }
		internal UltraTreeNode SelectedNode { get { return mSelected; } }
		public bool LabelEdit { get; set; }

		public UltraTreeNode ActiveNode
		{
			get { return mActive; }
			set { mActive = value; Invalidate(); }
		}

		/// <summary>Pixels each level is indented by.</summary>
		public int Indent
		{
			get { return mIndent; }
		}

		public Size LeftImagesSize
		{
			get { return mLeftImagesSize; }
		}

		public Size RightImagesSize
		{
			get { return mRightImagesSize; }
		}

		public void BeginUpdate()
		{
			mUpdateCount++;
		}

		public void EndUpdate()
		{
			if (mUpdateCount == 0 || --mUpdateCount > 0) return;
			Dirty();
		}

		/// <summary>The first node, depth first, with that key; null if none.</summary>
		public UltraTreeNode GetNodeByKey(string key)
		{
			return FindKey(mNodes, key);
		}

		private static UltraTreeNode FindKey(TreeNodesCollection Nodes, string Key)
		{
			foreach (UltraTreeNode Node in Nodes.mList)
			{
				if (Node.Key == Key) return Node;
				UltraTreeNode Found = FindKey(Node.Nodes, Key);
				if (Found != null) return Found;
			}
			return null;
		}

		/// <summary>Marks the layout stale and, unless updates are suspended, asks for a redraw.</summary>
		internal void Dirty()
		{
			mLayoutValid = false;
			if (mUpdateCount == 0) Invalidate();
		}

		/// <summary>Drops the selection and the active node when they left the tree with Node.</summary>
		internal void NodeRemoved(UltraTreeNode Node)
		{
			if (mSelected != null && (mSelected == Node || Node.IsAncestorOf(mSelected))) mSelected = null;
			if (mActive != null && (mActive == Node || Node.IsAncestorOf(mActive))) mActive = null;
			if (mEditNode != null && (mEditNode == Node || Node.IsAncestorOf(mEditNode))) EndEdit(false);
			Dirty();
		}

		/// <summary>Selects Node alone (null clears the selection), raising AfterSelect when it changes.</summary>
		internal void SelectNode(UltraTreeNode Node)
		{
			if (Node == mSelected) return;
			mSelected = Node;
			if (Node != null) mActive = Node;
			Invalidate();
			// Raised with empty arguments in this stub, whereas the Infragistics SelectEventArgs
			// carries the new selection.
			AfterSelect?.Invoke(this, new SelectEventArgs());
		}

		// ---- Layout ----

		/// <summary>The tree's font with the node appearance's font styles.</summary>
		private Font NodeFont(UltraTreeNode Node)
		{
			// Only the Italic and Strikeout settings of the font data are applied here; the
			// Infragistics tree also applies bold, underline, font name and size.
			FontData Data = Node.Override.NodeAppearance.FontData;
			FontStyle Style = Font.Style;
			if (Data.Italic != DefaultableBoolean.Default) Style = Data.Italic == DefaultableBoolean.True ? Style | FontStyle.Italic : Style & ~FontStyle.Italic;
			if (Data.Strikeout != DefaultableBoolean.Default) Style = Data.Strikeout == DefaultableBoolean.True ? Style | FontStyle.Strikeout : Style & ~FontStyle.Strikeout;
			return StyledFont(Style);
		}

		/// <summary>The tree's font in that style, kept for reuse.</summary>
		private Font StyledFont(FontStyle Style)
		{
			if (Style == Font.Style) return Font;
			Font Result;
			if (!mFonts.TryGetValue(Style, out Result))
			{
				Result = new Font(Font, Style);
				mFonts[Style] = Result;
			}
			return Result;
		}

		private int WrapWidth(UltraTreeNode Node)
		{
			return Node.MultilineResolved ? Node.Override.MaxLabelWidth : 0;
		}

		/// <summary>Splits the text into the lines drawn: one line, or the text's own lines wrapped at word breaks within Wrap pixels.</summary>
		private static List<string> SplitLines(string Text, Font NFont, bool Multiline, int Wrap)
		{
			List<string> Lines = new List<string>();
			if (!Multiline)
			{
				Lines.Add(Text);
				return Lines;
			}
			foreach (string Para in Text.Replace("\r", "").Split('\n'))
			{
				string Line = null;
				foreach (string Word in Para.Split(' '))
				{
					string Longer = Line == null ? Word : Line + " " + Word;
					if (Line != null && Wrap > 0 && TextRenderer.MeasureText(Longer, NFont, Size.Empty, LineFlags).Width > Wrap)
					{
						Lines.Add(Line);
						Line = Word;
					}
					else
						Line = Longer;
				}
				Lines.Add(Line);
			}
			return Lines;
		}

		/// <summary>Sets the node's text lines and size (made again only when text, font or wrap width changed), label width and row height.</summary>
		private void Measure(UltraTreeNode Node)
		{
			Font NFont = NodeFont(Node);
			string Text = Node.Text ?? "";
			int Wrap = WrapWidth(Node);
			if (Node.mMFont != NFont || Node.mMText != Text || Node.mMWrap != Wrap)
			{
				List<string> Lines = SplitLines(Text, NFont, Node.MultilineResolved, Wrap);
				Node.mLines = Lines.ToArray();
				Node.mLineWidths = new int[Lines.Count];
				int Width = 0;
				for (int i = 0; i < Lines.Count; i++)
				{
					Node.mLineWidths[i] = TextRenderer.MeasureText(Lines[i], NFont, Size.Empty, LineFlags).Width;
					Width = Math.Max(Width, Node.mLineWidths[i]);
				}
				// An italic line leans past its measured width.
				if (NFont.Italic) Width += 2;
				if (Wrap > 0 && Width > Wrap) Width = Wrap;
				Node.mTextSize = new Size(Width, Lines.Count * NFont.Height);
				Node.mMFont = NFont;
				Node.mMText = Text;
				Node.mMWrap = Wrap;
			}
			Node.mLabelWidth = Node.LeftImages.Count * mLeftImagesSize.Width + 2 + Node.mTextSize.Width +
				(Node.RightImages.Count > 0 ? 2 + Node.RightImages.Count * mRightImagesSize.Width : 0);
			if (Node.MultilineResolved)
			{
				int ImgHeight = Math.Max(Node.LeftImages.Count > 0 ? mLeftImagesSize.Height : 0, Node.RightImages.Count > 0 ? mRightImagesSize.Height : 0);
				Node.mH = Math.Max(Node.mTextSize.Height, ImgHeight) + 2;
			}
			else
				Node.mH = Math.Max(Font.Height, Math.Max(mLeftImagesSize.Height, mRightImagesSize.Height)) + 2;
		}

		/// <summary>X of the node's label (images and text) in content coordinates.</summary>
		private int LabelX(UltraTreeNode Node, int Level)
		{
			return (Level + 1) * mIndent + (Node.NodeStyleResolved == NodeStyle.CheckBox ? CheckWidth : 0);
		}

		/// <summary>Places every visible node on its row; the scrolled area is applied by ApplyScrollSize.</summary>
		private void DoLayout()
		{
			mLayoutValid = true;
			mStamp++;
			mRows.Clear();
			int Y = 0, Width = 0;
			AddRows(mNodes, 0, ref Y, ref Width);
			mScrollSize = new Size(Width + 2, Y);
		}

		private void ApplyScrollSize()
		{
			if (AutoScrollMinSize != mScrollSize) AutoScrollMinSize = mScrollSize;
		}

		private void AddRows(TreeNodesCollection Nodes, int Level, ref int Y, ref int Width)
		{
			foreach (UltraTreeNode Node in Nodes.mList)
			{
				Measure(Node);
				Node.mStamp = mStamp;
				Node.mY = Y;
				Y += Node.mH;
				mRows.Add(Node);
				Width = Math.Max(Width, LabelX(Node, Level) + Node.mLabelWidth);
				if (Node.Expanded && Node.HasNodes) AddRows(Node.Nodes, Level + 1, ref Y, ref Width);
			}
		}

		private void EnsureLayout()
		{
			if (!mLayoutValid) DoLayout();
		}

		private bool IsLaidOut(UltraTreeNode Node)
		{
			return Node.mStamp == mStamp && mLayoutValid;
		}

		/// <summary>
		/// The node's label rectangle in client coordinates; y is 0 for a node that is not shown, and
		/// while updates are suspended it comes from the last layout.
		/// </summary>
		internal Rectangle NodeBounds(UltraTreeNode Node)
		{
			if (mUpdateCount == 0) EnsureLayout();
			bool Shown = Node.mStamp == mStamp;
			if (!Shown || !mLayoutValid) Measure(Node);
			Point Offset = AutoScrollPosition;
			return new Rectangle(LabelX(Node, Node.Level) + Offset.X, Shown ? Node.mY + Offset.Y : 0, Node.mLabelWidth, Node.mH);
		}

		/// <summary>The rectangle of the node's text in client coordinates.</summary>
		private Rectangle TextBounds(UltraTreeNode Node)
		{
			Rectangle Label = NodeBounds(Node);
			int X = Label.X + Node.LeftImages.Count * mLeftImagesSize.Width + 2;
			return new Rectangle(X, Label.Y + (Label.Height - Node.mTextSize.Height) / 2, Node.mTextSize.Width, Node.mTextSize.Height);
		}

		/// <summary>
		/// Scrolls so the node's row is in the client area, when the node is shown; while updates are
		/// suspended or before the control has a window, when it is next drawn.
		/// </summary>
		internal void ScrollIntoView(UltraTreeNode Node)
		{
			if (mUpdateCount > 0 || !IsHandleCreated)
			{
				mScrollTarget = Node;
				return;
			}
			EnsureLayout();
			ApplyScrollSize();
			if (!IsLaidOut(Node)) return;
			int Top = -AutoScrollPosition.Y, Height = ClientSize.Height;
			if (Node.mY < Top)
				AutoScrollPosition = new Point(-AutoScrollPosition.X, Node.mY);
			else if (Node.mY + Node.mH > Top + Height)
				AutoScrollPosition = new Point(-AutoScrollPosition.X, Math.Min(Node.mY, Node.mY + Node.mH - Height));
			Invalidate();
		}

		private UltraTreeNode NodeAtY(int ClientY)
		{
			EnsureLayout();
			int Y = ClientY - AutoScrollPosition.Y;
			foreach (UltraTreeNode Node in mRows)
				if (Y >= Node.mY && Y < Node.mY + Node.mH) return Node;
			return null;
		}

		// ---- Painting ----

		protected override void OnPaint(PaintEventArgs e)
		{
			if (mScrollTarget != null && mUpdateCount == 0)
			{
				UltraTreeNode Target = mScrollTarget;
				mScrollTarget = null;
				if (Target.Control == this) ScrollIntoView(Target);
			}
			if (mUpdateCount == 0) DoLayout();
			else EnsureLayout();
			ApplyScrollSize();
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			Point Offset = AutoScrollPosition;
			int Top = e.ClipRectangle.Top - Offset.Y, Bottom = e.ClipRectangle.Bottom - Offset.Y;
			foreach (UltraTreeNode Node in mRows)
			{
				if (Node.mY + Node.mH < Top) continue;
				if (Node.mY > Bottom) break;
				DrawNode(g, Node, Offset);
			}
			base.OnPaint(e);
		}

		private void DrawNode(Graphics g, UltraTreeNode Node, Point Offset)
		{
			// No connecting lines are drawn between nodes here, whereas the Infragistics tree
			// shows them by default.
			int Y = Node.mY + Offset.Y, H = Node.mH, X = Node.Level * mIndent + Offset.X;
			if (Node.HasNodes)
			{
				Rectangle Box = new Rectangle(X + (mIndent - 9) / 2, Y + (H - 9) / 2, 8, 8);
				g.FillRectangle(SystemBrushes.Window, Box);
				g.DrawRectangle(SystemPens.GrayText, Box);
				g.DrawLine(SystemPens.WindowText, Box.Left + 2, Box.Top + 4, Box.Right - 2, Box.Top + 4);
				if (!Node.Expanded) g.DrawLine(SystemPens.WindowText, Box.Left + 4, Box.Top + 2, Box.Left + 4, Box.Bottom - 2);
			}
			X += mIndent;
			if (Node.NodeStyleResolved == NodeStyle.CheckBox)
			{
				ButtonState State = Node.CheckedState == CheckState.Checked ? ButtonState.Checked
					: Node.CheckedState == CheckState.Indeterminate ? ButtonState.Checked | ButtonState.Inactive : ButtonState.Normal;
				ControlPaint.DrawCheckBox(g, new Rectangle(X + 2, Y + (H - 13) / 2, 13, 13), State | ButtonState.Flat);
				X += CheckWidth;
			}
			int ImgY = Node.LeftImagesAlignment == VAlign.Top ? Y + 1 : Y + (H - mLeftImagesSize.Height) / 2;
			foreach (object Obj in Node.LeftImages)
			{
				Image Img = Obj as Image;
				if (Img != null) g.DrawImage(Img, new Rectangle(new Point(X, ImgY), mLeftImagesSize));
				X += mLeftImagesSize.Width;
			}
			X += 2;
			Rectangle TextRect = new Rectangle(X, Y + (H - Node.mTextSize.Height) / 2, Node.mTextSize.Width, Node.mTextSize.Height);
			Appearance App = Node.Override.NodeAppearance;
			// The node appearance's back colour is drawn only for the selected node's own
			// appearance; an unselected node's BackColor is ignored here, unlike in the
			// Infragistics tree.
			Color Fore = App.ForeColor.IsEmpty ? ForeColor : App.ForeColor;
			Rectangle Back = new Rectangle(TextRect.X - 1, Y, TextRect.Width + 2, H);
			if (Node == mSelected)
			{
				Appearance Sel = Node.Override.SelectedNodeAppearance;
				using (SolidBrush Brush = new SolidBrush(Sel.BackColor.IsEmpty ? SystemColors.Highlight : Sel.BackColor))
					g.FillRectangle(Brush, Back);
				Fore = Sel.ForeColor.IsEmpty ? SystemColors.HighlightText : Sel.ForeColor;
			}
			DrawLines(g, Node, TextRect, Fore);
			if (Focused && Node == (mActive ?? mSelected)) ControlPaint.DrawFocusRectangle(g, Back);
			X += TextRect.Width + 2;
			foreach (object Obj in Node.RightImages)
			{
				Image Img = Obj as Image;
				if (Img != null) g.DrawImage(Img, new Rectangle(new Point(X, Y + (H - mRightImagesSize.Height) / 2), mRightImagesSize));
				X += mRightImagesSize.Width;
			}
		}

		/// <summary>Draws the node's text lines, striking each through by hand when the font is struck out.</summary>
		private void DrawLines(Graphics g, UltraTreeNode Node, Rectangle TextRect, Color Fore)
		{
			Font NFont = NodeFont(Node);
			Font Plain = NFont.Strikeout ? StyledFont(NFont.Style & ~FontStyle.Strikeout) : NFont;
			int Y = TextRect.Y;
			using (Pen Strike = new Pen(Fore))
				for (int i = 0; i < Node.mLines.Length; i++, Y += NFont.Height)
				{
					TextRenderer.DrawText(g, Node.mLines[i], Plain, new Point(TextRect.X, Y), Fore, LineFlags);
					if (NFont.Strikeout)
					{
						int Mid = Y + NFont.Height * 11 / 20;
						g.DrawLine(Strike, TextRect.X, Mid, TextRect.X + Math.Min(Node.mLineWidths[i], TextRect.Width), Mid);
					}
				}
		}

		protected override void OnFontChanged(EventArgs e)
		{
			foreach (Font F in mFonts.Values) F.Dispose();
			mFonts.Clear();
			Dirty();
			base.OnFontChanged(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			Invalidate();
			base.OnGotFocus(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			Invalidate();
			base.OnLostFocus(e);
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			Invalidate();
			base.OnScroll(se);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			int Step = Math.Max(Font.Height, mLeftImagesSize.Height) + 2;
			int Y = Math.Max(0, -AutoScrollPosition.Y - e.Delta / 120 * 3 * Step);
			AutoScrollPosition = new Point(-AutoScrollPosition.X, Y);
			Invalidate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (Font F in mFonts.Values) F.Dispose();
				mFonts.Clear();
			}
			base.Dispose(disposing);
		}

		// ---- Mouse and keys ----

		/// <summary>Expands or collapses the node as the user asked, raising AfterExpand or AfterCollapse.</summary>
		private void Toggle(UltraTreeNode Node)
		{
			Node.Expanded = !Node.Expanded;
			if (!Node.Expanded && Node.IsAncestorOf(mSelected)) SelectNode(Node);
			if (Node.Expanded) AfterExpand?.Invoke(this, new NodeEventArgs(Node));
			else AfterCollapse?.Invoke(this, new NodeEventArgs(Node));
		}

		/// <summary>Ticks or clears the node's check box as the user asked, raising AfterCheck.</summary>
		private void ToggleCheck(UltraTreeNode Node)
		{
			Node.CheckedState = Node.CheckedState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
			AfterCheck?.Invoke(this, new NodeEventArgs(Node));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (!Focused) Focus();
			UltraTreeNode Node = NodeAtY(e.Y);
			if (Node != null)
			{
				int X = e.X - AutoScrollPosition.X, Left = Node.Level * mIndent;
				if (Node.HasNodes && X >= Left && X < Left + mIndent)
					Toggle(Node);
				else if (Node.NodeStyleResolved == NodeStyle.CheckBox && X >= Left + mIndent && X < Left + mIndent + CheckWidth)
					ToggleCheck(Node);
				else
				{
					// Ctrl and Shift are ignored, so a click always selects the one node, whereas
					// the Infragistics tree can extend the selection with them when multiple
					// selection is on.
					SelectNode(Node);
					if (e.Clicks == 2 && e.Button == MouseButtons.Left && Node.HasNodes) Toggle(Node);
				}
			}
			base.OnMouseDown(e);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		private void GoTo(UltraTreeNode Node)
		{
			if (Node == null) return;
			SelectNode(Node);
			ScrollIntoView(Node);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled) return;
			UltraTreeNode Node = mActive ?? mSelected;
			if (Node == null)
			{
				if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && mNodes.Count > 0) GoTo(mNodes[0]);
				return;
			}
			// Only the arrows, Space and F2 act here; Home, End, Page Up and Page Down do nothing
			// in this stub, unlike in the Infragistics tree, which moves through the nodes with
			// them.
			switch (e.KeyCode)
			{
				case Keys.Up:
					GoTo(Node.PrevVisibleNode);
					break;
				case Keys.Down:
					GoTo(Node.NextVisibleNode);
					break;
				case Keys.Left:
					if (Node.Expanded && Node.HasNodes) Toggle(Node);
					else GoTo(Node.Parent);
					break;
				case Keys.Right:
					if (!Node.Expanded && Node.HasNodes) Toggle(Node);
					break;
				case Keys.Space:
					if (Node.NodeStyleResolved != NodeStyle.CheckBox) return;
					ToggleCheck(Node);
					break;
				case Keys.F2:
					if (!LabelEdit) return;
					BeginEdit(Node);
					break;
				default:
					return;
			}
			e.Handled = true;
		}

		// ---- Label editing ----

		/// <summary>A text box that keeps Enter and Escape for itself.</summary>
		private class EditBox : TextBox
		{
			protected override bool IsInputKey(Keys keyData)
			{
				Keys Key = keyData & Keys.KeyCode;
				return Key == Keys.Enter || Key == Keys.Escape || base.IsInputKey(keyData);
			}
		}

		/// <summary>Puts a text box over the node's text, when LabelEdit allows it.</summary>
		internal void BeginEdit(UltraTreeNode Node)
		{
			if (!LabelEdit || mEditBox != null || Node.Control != this) return;
			ScrollIntoView(Node);
			Rectangle Text = TextBounds(Node);
			mEditNode = Node;
			mEditBox = new EditBox();
			mEditBox.BorderStyle = BorderStyle.FixedSingle;
			mEditBox.Font = NodeFont(Node);
			mEditBox.Text = Node.Text;
			int Width = Math.Max(Math.Min(Math.Max(Text.Width + 30, 100), ClientSize.Width - Text.X), 40);
			mEditBox.SetBounds(Text.X - 2, Node.mY + AutoScrollPosition.Y + (Node.mH - mEditBox.PreferredHeight) / 2, Width, mEditBox.PreferredHeight);
			mEditBox.KeyDown += EditKeyDown;
			mEditBox.LostFocus += EditLostFocus;
			Controls.Add(mEditBox);
			mEditBox.Focus();
			mEditBox.SelectAll();
		}

		private void EditKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				EndEdit(e.KeyCode == Keys.Enter);
			}
		}

		private void EditLostFocus(object sender, EventArgs e)
		{
			EndEdit(true);
		}

		/// <summary>Removes the text box; when Commit, sets the node's text and raises AfterLabelEdit.</summary>
		private void EndEdit(bool Commit)
		{
			if (mEditBox == null) return;
			TextBox Box = mEditBox;
			UltraTreeNode Node = mEditNode;
			mEditBox = null;
			mEditNode = null;
			string Text = Box.Text;
			if (Box.Focused) Focus();
			Controls.Remove(Box);
			Box.Dispose();
			if (Commit && Node.Control == this)
			{
				Node.Text = Text;
				AfterLabelEdit?.Invoke(this, new NodeEventArgs(Node));
			}
		}
	}
}
