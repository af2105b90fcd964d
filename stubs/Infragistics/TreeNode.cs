// Stands in for the Infragistics UltraWinTree control (its nodes, collections and event types), written from this program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>How a node is drawn: plain or with a check box.</summary>
	public enum NodeStyle { Default, Standard, CheckBox }

	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
	public delegate void AfterNodeUpdateEventHandler(object sender, NodeEventArgs e);
	public delegate void NodeEventHandler(object sender, NodeEventArgs e);

	/// <summary>Tells that the selection changed.</summary>
	public class SelectEventArgs : EventArgs
	{
	}

	/// <summary>The node an event is about.</summary>
	public class NodeEventArgs : EventArgs
	{
		private UltraTreeNode mNode;
		public NodeEventArgs(UltraTreeNode Node) { mNode = Node; }
		public UltraTreeNode TreeNode { get { return mNode; } }
	}

	/// <summary>The selected nodes: the one selected node or none.</summary>
	public class SelectedNodesCollection
	{
		private UltraTreeNode mNode;
		internal SelectedNodesCollection(UltraTreeNode Node) { mNode = Node; }

		public int Count { get { return mNode == null ? 0 : 1; } }

		public UltraTreeNode this[int Index]
		{
			get
			{
				if (Index != 0 || mNode == null) throw new ArgumentOutOfRangeException("Index");
				return mNode;
			}
		}
	}

	/// <summary>Goes through a snapshot of a node collection, so nodes may be moved or removed meanwhile.</summary>
	public class NodeEnumerator : IEnumerator
	{
		private UltraTreeNode[] mNodes;
		private int mIndex = -1;
		internal NodeEnumerator(UltraTreeNode[] Nodes) { mNodes = Nodes; }

		public bool MoveNext() { return ++mIndex < mNodes.Length; }
		public UltraTreeNode Current { get { return mNodes[mIndex]; } }
		object IEnumerator.Current { get { return Current; } }
		public void Reset() { mIndex = -1; }
	}

	/// <summary>The child nodes of a node, or the top-level nodes of a tree.</summary>
	public class TreeNodesCollection : IEnumerable
	{
		internal List<UltraTreeNode> mList = new List<UltraTreeNode>();
		private UltraTree mTree;
		private UltraTreeNode mParent;

		internal TreeNodesCollection(UltraTree Tree, UltraTreeNode Parent)
		{
			mTree = Tree;
			mParent = Parent;
		}

		internal UltraTreeNode ParentNode { get { return mParent; } }
		internal UltraTree Tree { get { return mParent != null ? mParent.Control : mTree; } }

		public int Count { get { return mList.Count; } }

		public UltraTreeNode this[int Index] { get { return mList[Index]; } }

		public UltraTreeNode this[string Key]
		{
			get
			{
				foreach (UltraTreeNode Node in mList)
					if (Node.Key == Key) return Node;
				throw new ArgumentException("No node has the key " + Key, "Key");
			}
		}

		public UltraTreeNode Add(UltraTreeNode Node)
		{
			Insert(int.MaxValue, Node);
			return Node;
		}

		/// <summary>Puts the node at Index (or at the end when Index is past it), taking it out of any collection it is in.</summary>
		public void Insert(int Index, UltraTreeNode Node)
		{
			if (Node.mOwner != null) Node.mOwner.Remove(Node);
			mList.Insert(Math.Min(Index, mList.Count), Node);
			Node.mOwner = this;
			UltraTree Tree = this.Tree;
			if (Tree != null) Tree.Dirty();
		}

		public void Remove(UltraTreeNode Node)
		{
			if (!mList.Remove(Node)) return;
			Node.mOwner = null;
			UltraTree Tree = this.Tree;
			if (Tree != null) Tree.NodeRemoved(Node);
		}

		public int IndexOf(UltraTreeNode Node)
		{
			return mList.IndexOf(Node);
		}

		public void Clear()
		{
			foreach (UltraTreeNode Node in mList.ToArray())
				Remove(Node);
		}

		public NodeEnumerator GetEnumerator()
		{
			return new NodeEnumerator(mList.ToArray());
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>The images drawn beside a node's text.</summary>
	public class ImagesCollection : IEnumerable
	{
		private ArrayList mList = new ArrayList();
		private UltraTreeNode mNode;
		internal ImagesCollection(UltraTreeNode Node) { mNode = Node; }

		public int Count { get { return mList.Count; } }

		public object this[int Index]
		{
			get { return mList[Index]; }
			set { mList[Index] = value; mNode.Changed(); }
		}

		public int Add(Image Image)
		{
			int Index = mList.Add(Image);
			mNode.Changed();
			return Index;
		}

		public void Clear()
		{
			mList.Clear();
			mNode.Changed();
		}

		public IEnumerator GetEnumerator()
		{
			return mList.GetEnumerator();
		}
	}

	/// <summary>A node's own style, line wrapping and appearances.</summary>
	public class Override
	{
		private UltraTreeNode mNode;
		private NodeStyle mNodeStyle;
		private DefaultableBoolean mMultiline;
		private int mMaxLabelWidth;
		private Appearance mNodeAppearance = new Appearance();
		private Appearance mSelectedNodeAppearance = new Appearance();

		internal Override(UltraTreeNode Node) { mNode = Node; }

		public NodeStyle NodeStyle
		{
			get { return mNodeStyle; }
			set { mNodeStyle = value; mNode.Changed(); }
		}

		public DefaultableBoolean Multiline
		{
			get { return mMultiline; }
			set { mMultiline = value; mNode.Changed(); }
		}

		/// <summary>The width the text wraps in when the node is multiline; 0 for none.</summary>
		public int MaxLabelWidth
		{
			get { return mMaxLabelWidth; }
			set { mMaxLabelWidth = value; mNode.Changed(); }
		}

		public Appearance NodeAppearance { get { return mNodeAppearance; } }
		public Appearance SelectedNodeAppearance { get { return mSelectedNodeAppearance; } }

		/// <summary>Clears the colours, font styles and images of the node and selected node appearances.</summary>
		public void ResetNodeAppearance()
		{
			foreach (Appearance App in new Appearance[] { mNodeAppearance, mSelectedNodeAppearance })
			{
				App.ForeColor = Color.Empty;
				App.BackColor = Color.Empty;
				App.FontData = new FontData();
				App.Image = null;
			}
			mNode.Changed();
		}
	}

	/// <summary>A node of an UltraTree: text, images, check box and child nodes.</summary>
	public class UltraTreeNode
	{
		private string mKey;
		private string mText;
		private bool mExpanded;
		private CheckState mCheckedState;
		private VAlign mLeftImagesAlignment;
		private TreeNodesCollection mNodes;
		private ImagesCollection mLeftImages;
		private ImagesCollection mRightImages;
		private Override mOverride;
		internal TreeNodesCollection mOwner;

		// Layout kept by the tree: row top and height, stamp of the layout that placed the node,
		// the text lines, their widths and size, the label width (images and text), and what the
		// text was measured with.
		internal int mY, mH, mStamp;
		internal string[] mLines;
		internal int[] mLineWidths;
		internal Size mTextSize;
		internal int mLabelWidth;
		internal string mMText;
		internal Font mMFont;
		internal int mMWrap = -1;

		public UltraTreeNode(string key, string text)
		{
			mKey = key;
			mText = text;
			mNodes = new TreeNodesCollection(null, this);
			mLeftImages = new ImagesCollection(this);
			mRightImages = new ImagesCollection(this);
			mOverride = new Override(this);
		}

		/// <summary>Tells the tree holding the node that it must be laid out and drawn again.</summary>
		internal void Changed()
		{
			UltraTree Tree = Control;
			if (Tree != null) Tree.Dirty();
		}

		public string Key { get { return mKey; } set { mKey = value; } }
		public string Text { get { return mText; } set { mText = value; Changed(); } }
		public object Tag { get; set; }
		public TreeNodesCollection Nodes { get { return mNodes; } }
		public UltraTreeNode Parent { get { return mOwner == null ? null : mOwner.ParentNode; } }
		public int Index { get { return mOwner == null ? -1 : mOwner.IndexOf(this); } }
		public int Level { get { UltraTreeNode P = Parent; return P == null ? 0 : P.Level + 1; } }
		public UltraTree Control { get { return mOwner == null ? null : mOwner.Tree; } }
		public bool HasNodes { get { return mNodes.Count > 0; } }
		public ImagesCollection LeftImages { get { return mLeftImages; } }
		public ImagesCollection RightImages { get { return mRightImages; } }
		public Override Override { get { return mOverride; } }
		public NodeStyle NodeStyleResolved { get { return mOverride.NodeStyle == NodeStyle.Default ? NodeStyle.Standard : mOverride.NodeStyle; } }
		public bool MultilineResolved { get { return mOverride.Multiline == DefaultableBoolean.True; } }

		public VAlign LeftImagesAlignment
		{
			get { return mLeftImagesAlignment; }
			set { mLeftImagesAlignment = value; Changed(); }
		}

		public bool Expanded
		{
			get { return mExpanded; }
			set
			{
				if (mExpanded == value) return;
				mExpanded = value;
				Changed();
			}
		}

		public CheckState CheckedState
		{
			get { return mCheckedState; }
			set { mCheckedState = value; Changed(); }
		}

		/// <summary>Setting true makes this node the tree's only selected node.</summary>
		public bool Selected
		{
			get { UltraTree Tree = Control; return Tree != null && Tree.SelectedNode == this; }
			set
			{
				UltraTree Tree = Control;
				if (Tree == null) return;
				if (value) Tree.SelectNode(this);
				else if (Tree.SelectedNode == this) Tree.SelectNode(null);
			}
		}

		public bool IsAncestorOf(UltraTreeNode node)
		{
			for (UltraTreeNode P = node == null ? null : node.Parent; P != null; P = P.Parent)
				if (P == this) return true;
			return false;
		}

		/// <summary>The node drawn just above this one when all its ancestors are expanded.</summary>
		public UltraTreeNode PrevVisibleNode
		{
			get
			{
				int i = Index;
				if (i < 0) return null;
				if (i == 0) return Parent;
				UltraTreeNode Node = mOwner[i - 1];
				while (Node.Expanded && Node.HasNodes)
					Node = Node.Nodes[Node.Nodes.Count - 1];
				return Node;
			}
		}

		/// <summary>The node drawn just below this one when all its ancestors are expanded.</summary>
		public UltraTreeNode NextVisibleNode
		{
			get
			{
				if (mOwner == null) return null;
				if (Expanded && HasNodes) return mNodes[0];
				for (UltraTreeNode Node = this; Node != null && Node.mOwner != null; Node = Node.Parent)
				{
					int i = Node.Index;
					if (i + 1 < Node.mOwner.Count) return Node.mOwner[i + 1];
				}
				return null;
			}
		}

		/// <summary>Moves the node, with its children, to the end of Nodes.</summary>
		public void Reposition(TreeNodesCollection nodes)
		{
			nodes.Add(this);
		}

		/// <summary>Moves the node, with its children, to position index of Nodes.</summary>
		public void Reposition(TreeNodesCollection nodes, int index)
		{
			nodes.Insert(index, this);
		}

		public void Remove()
		{
			if (mOwner != null) mOwner.Remove(this);
		}

		/// <summary>Expands the node's ancestors, then scrolls the node into view.</summary>
		public void BringIntoView()
		{
			for (UltraTreeNode Ancestor = Parent; Ancestor != null; Ancestor = Ancestor.Parent)
				Ancestor.Expanded = true;
			UltraTree Tree = Control;
			if (Tree != null) Tree.ScrollIntoView(this);
		}

		public void BringIntoView(bool b)
		{
			BringIntoView();
		}

		public void BeginEdit()
		{
			UltraTree Tree = Control;
			if (Tree != null) Tree.BeginEdit(this);
		}

		/// <summary>The images and text of the node, at its level's indent, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get
			{
				UltraTree Tree = Control;
				return Tree == null ? Rectangle.Empty : Tree.NodeBounds(this);
			}
		}
	}
}
