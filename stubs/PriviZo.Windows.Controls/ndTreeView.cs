// Stand-in for the program's PriviZo.Windows.Controls tree: a scrolling list of top-level nodes,
// each with its child nodes below it; clicking a node selects it.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace PriviZo.Windows.Controls
{
    public class ndTreeView_SelectedIndexChanged_EventArgs : EventArgs
    {
        public ndTreeView_SelectedIndexChanged_EventArgs(ndTreeNode node) { Node = node; }
        public ndTreeNode Node { get; private set; }
    }

    /// <summary>One row of the tree.</summary>
    public class ndTreeNode : Control
    {
        internal ndTreeView tree;
        internal ndTreeNode parentNode;

        public ndTreeNode(string name, string text, int imageIndex)
        {
            Name = name;
            Text = text;
            ImageIndex = imageIndex;
            ChildNodes = new ndTreeNodeCollection(this);
            Height = 22;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        public ndTreeNodeCollection ChildNodes { get; private set; }
        public int ImageIndex { get; set; }

        internal ndTreeView Tree { get { return tree ?? (parentNode == null ? null : parentNode.Tree); } }

        /// <summary>Makes this the tree's selected node.</summary>
        public void Select()
        {
            if (Tree != null)
                Tree.SelectedNode = this;
        }

        protected override void OnTextChanged(EventArgs e) { Invalidate(); base.OnTextChanged(e); }
        protected override void OnClick(EventArgs e) { Select(); base.OnClick(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            bool selected = Tree != null && Tree.SelectedNode == this;
            e.Graphics.Clear(selected ? SystemColors.Highlight : Parent == null ? BackColor : Parent.BackColor);
            int x = parentNode == null ? 4 : 20;
            ImageList images = Tree == null ? null : Tree.ImageList;
            if (images != null && ImageIndex >= 0 && ImageIndex < images.Images.Count)
            {
                e.Graphics.DrawImage(images.Images[ImageIndex], x, (Height - images.ImageSize.Height) / 2);
                x += images.ImageSize.Width + 2;
            }
            Font font = parentNode == null ? new Font(Font, FontStyle.Bold) : Font;
            TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(x, 0, Width - x, Height),
                selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>The nodes of a tree or of a node, also found by name.</summary>
    public class ndTreeNodeCollection : Collection<ndTreeNode>
    {
        private readonly ndTreeView tree;
        private readonly ndTreeNode owner;

        internal ndTreeNodeCollection(ndTreeView tree) { this.tree = tree; }
        internal ndTreeNodeCollection(ndTreeNode owner) { this.owner = owner; }

        public ndTreeNode this[string key]
        {
            get
            {
                foreach (ndTreeNode node in this)
                    if (string.Equals(node.Name, key, StringComparison.OrdinalIgnoreCase))
                        return node;
                return null;
            }
        }

        /// <summary>Adds a top-level node.</summary>
        public void Add(string name, string text, bool expanded)
        {
            Add(new ndTreeNode(name, text, -1));
        }

        /// <summary>Adds a child node with an image of the tree's ImageList.</summary>
        public ndTreeNode Add(string name, string text, int imageIndex, bool expanded)
        {
            var node = new ndTreeNode(name, text, imageIndex);
            Add(node);
            return node;
        }

        private ndTreeView Tree { get { return tree ?? owner.Tree; } }

        protected override void InsertItem(int index, ndTreeNode item)
        {
            item.tree = tree;
            item.parentNode = owner;
            base.InsertItem(index, item);
            if (Tree != null) Tree.RefreshUI();
        }

        protected override void RemoveItem(int index)
        {
            ndTreeNode node = this[index];
            base.RemoveItem(index);
            if (Tree != null) Tree.Forget(node);
        }

        protected override void ClearItems()
        {
            var nodes = new ndTreeNode[Count];
            CopyTo(nodes, 0);
            base.ClearItems();
            foreach (ndTreeNode node in nodes)
                if (Tree != null) Tree.Forget(node);
        }
    }

    public class ndTreeView : Panel
    {
        public delegate void SelectedIndexChangedEventHandler(object sender, ndTreeView_SelectedIndexChanged_EventArgs e);
        public event SelectedIndexChangedEventHandler SelectedIndexChanged;

        private ndTreeNode selected;
        private bool suspend;

        public ndTreeView()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Nodes = new ndTreeNodeCollection(this);
            AutoScroll = true;
        }

        public ndTreeNodeCollection Nodes { get; private set; }
        public ImageList ImageList { get; set; }

        /// <summary>While true, adding nodes does not lay the tree out again.</summary>
        public bool SuspendRefreshUI
        {
            get { return suspend; }
            set { suspend = value; if (!value) RefreshUI(); }
        }

        public ndTreeNode SelectedNode
        {
            get { return selected; }
            set
            {
                ndTreeNode old = selected;
                selected = value;
                if (old != null) old.Invalidate();
                if (value != null) value.Invalidate();
                if (SelectedIndexChanged != null)
                    SelectedIndexChanged(this, new ndTreeView_SelectedIndexChanged_EventArgs(value));
            }
        }

        internal void Forget(ndTreeNode node)
        {
            if (selected == node || (selected != null && selected.parentNode == node))
                selected = null;
            RefreshUI();
        }

        /// <summary>Lays the rows out: each top-level node, then its children.</summary>
        internal void RefreshUI()
        {
            if (suspend)
                return;
            SuspendLayout();
            Controls.Clear();
            int y = 0;
            foreach (ndTreeNode top in Nodes)
            {
                y = Place(top, y);
                foreach (ndTreeNode child in top.ChildNodes)
                    y = Place(child, y);
            }
            ResumeLayout();
        }

        private int Place(ndTreeNode node, int y)
        {
            node.SetBounds(0, y + AutoScrollPosition.Y, ClientSize.Width, node.Height);
            node.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            Controls.Add(node);
            return y + node.Height;
        }
    }
}
