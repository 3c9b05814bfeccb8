// Stand-in for the Infragistics WinForms controls (not the original library): UltraTreeNode, a keyed
// System.Windows.Forms.TreeNode of an UltraTree, and TreeNodesCollection, the child nodes of a tree
// or node (hidden nodes stay in the collection but leave the TreeView).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public partial class UltraTreeNode : TreeNode
    {
        private TreeNodesCollection nodes;
        private Override nodeOverride;
        private bool visible = true;
        private bool enabled = true;
        private CheckState checkedState;

        public UltraTreeNode()
        {
            LeftImages = new LeftImagesCollection(this);
        }

        public UltraTreeNode(string key) : this()
        {
            Key = key;
        }

        public UltraTreeNode(string key, string text) : this()
        {
            Key = key;
            Text = text;
        }

        /// <summary>The key the node is found by in its collection and in the tree.</summary>
        public string Key
        {
            get => Name;
            set => Name = value ?? string.Empty;
        }

        /// <summary>Any value the application keeps with the node.</summary>
        public object DataKey { get; set; }

        /// <summary>Whether the node is in the TreeView's collection (not hidden).</summary>
        internal bool Shown { get; set; }

        /// <summary>The collection the node is in (also while hidden).</summary>
        internal TreeNodesCollection ParentCollection { get; set; }

        /// <summary>The tree the node is in, null until added.</summary>
        public UltraTree Control => TreeView as UltraTree ?? ParentCollection?.Tree;

        public new TreeNodesCollection Nodes => nodes ?? (nodes = new TreeNodesCollection(base.Nodes, this, null));

        public bool HasNodes => Nodes.Count > 0;

        public new UltraTreeNode Parent => ParentCollection?.ParentNode;

        /// <summary>The top-level node this node is under (itself at the root level).</summary>
        public UltraTreeNode RootNode
        {
            get
            {
                UltraTreeNode node = this;
                while (node.Parent != null)
                    node = node.Parent;
                return node;
            }
        }

        public bool IsRootLevelNode => Parent == null;

        /// <summary>The images shown left of the text; the first one is shown.</summary>
        public LeftImagesCollection LeftImages { get; }

        /// <summary>Settings of this node; they win over the level's and the tree's.</summary>
        public Override Override
        {
            get
            {
                if (nodeOverride == null)
                    Override = new Override();
                return nodeOverride;
            }
            set
            {
                nodeOverride = value;
                if (value != null)
                    value.Owner = this;
                Control?.OnOverrideChanged(this);
            }
        }

        internal bool HasOverride => nodeOverride != null;

        public AllowCellEdit AllowCellEdit { get; set; }

        public bool Expanded
        {
            get => IsExpanded;
            set
            {
                if (value)
                    Expand();
                else
                    Collapse();
            }
        }

        public void CollapseAll()
        {
            Collapse(false);
        }

        public bool Selected
        {
            get => Control != null && Control.SelectedNodes.Contains(this);
            set => Control?.SetSelected(this, value);
        }

        /// <summary>A hidden node stays in its collection but is not shown.</summary>
        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value)
                    return;
                visible = value;
                ParentCollection?.UpdateShown(this);
            }
        }

        /// <summary>A disabled node is shown grey and cannot be selected or checked.</summary>
        public bool Enabled
        {
            get => enabled;
            set
            {
                enabled = value;
                TreeView?.Invalidate();
            }
        }

        public CheckState CheckedState
        {
            get => Checked ? CheckState.Checked : checkedState == CheckState.Indeterminate ? CheckState.Indeterminate : CheckState.Unchecked;
            set
            {
                checkedState = value;
                Checked = value == CheckState.Checked;
            }
        }

        /// <summary>The element that shows the node; its control element tells what the mouse last entered.</summary>
        public UltraTreeNodeUIElement UIElement => new UltraTreeNodeUIElement(this);

        /// <summary>Removes the node from its collection.</summary>
        public new void Remove()
        {
            if (ParentCollection != null)
                ParentCollection.Remove(this);
            else
                base.Remove();
        }

        internal void RefreshImage()
        {
            Control?.ShowImage(this);
        }

        public override string ToString() => Text;
    }

    /// <summary>The images left of a node's text.</summary>
    public partial class LeftImagesCollection
    {
        private readonly List<object> items = new List<object>();
        private readonly UltraTreeNode owner;

        internal LeftImagesCollection(UltraTreeNode owner)
        {
            this.owner = owner;
        }

        public int Count => items.Count;

        public object this[int index] => items[index];

        public int Add(object image)
        {
            items.Add(image);
            owner.RefreshImage();
            return items.Count - 1;
        }

        public void Clear()
        {
            items.Clear();
            owner.RefreshImage();
        }
    }

    /// <summary>The nodes directly under a tree or a node, found by index or key; hidden ones included.</summary>
    public partial class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly TreeNodeCollection inner;
        private readonly List<UltraTreeNode> all = new List<UltraTreeNode>();
        private readonly UltraTree tree;

        internal TreeNodesCollection(TreeNodeCollection inner, UltraTreeNode parentNode, UltraTree tree)
        {
            this.inner = inner;
            ParentNode = parentNode;
            this.tree = tree;
        }

        /// <summary>The node that owns the collection; null for the tree's root nodes.</summary>
        internal UltraTreeNode ParentNode { get; }

        internal UltraTree Tree => tree ?? ParentNode?.Control;

        /// <summary>The tree the nodes are in.</summary>
        public UltraTree Control => Tree;

        /// <summary>The settings of the nodes at this level, made when first asked for.</summary>
        public Override Override
        {
            get
            {
                var owner = Tree;
                int level = ParentNode == null ? 0 : ParentNode.Level + 1;
                return owner != null ? owner.NodeLevelOverrides[level] : ParentNode?.Override;
            }
        }

        public int Count => all.Count;

        public UltraTreeNode this[int index] => all[index];

        public UltraTreeNode this[string key]
        {
            get
            {
                int index = IndexOf(key);
                if (index < 0)
                    throw new ArgumentException("No node has the key '" + key + "'.", nameof(key));
                return all[index];
            }
        }

        public UltraTreeNode Add(UltraTreeNode node)
        {
            return Insert(SortedIndex(node), node);
        }

        public UltraTreeNode Add(string key, string text)
        {
            return Add(new UltraTreeNode(key, text));
        }

        public UltraTreeNode Add(string key)
        {
            return Add(new UltraTreeNode(key, key));
        }

        public UltraTreeNode Add()
        {
            return Add(new UltraTreeNode());
        }

        public void AddRange(UltraTreeNode[] nodes)
        {
            foreach (var node in nodes)
                Add(node);
        }

        internal UltraTreeNode Insert(int index, UltraTreeNode node)
        {
            node.ParentCollection?.Remove(node);
            if (index < 0 || index > all.Count)
                index = all.Count;
            all.Insert(index, node);
            node.ParentCollection = this;
            UpdateShown(node);
            Tree?.OnNodeAdded(node);
            return node;
        }

        public bool Exists(string key) => IndexOf(key) >= 0;

        public int IndexOf(string key)
        {
            for (int i = 0; i < all.Count; i++)
            {
                if (string.Equals(all[i].Key, key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        /// <summary>The node's position (by reference: nodes may override Equals).</summary>
        public int IndexOf(UltraTreeNode node)
        {
            for (int i = 0; i < all.Count; i++)
            {
                if (ReferenceEquals(all[i], node))
                    return i;
            }
            return -1;
        }

        public void Remove(UltraTreeNode node)
        {
            int index = IndexOf(node);
            if (index < 0)
                return;
            all.RemoveAt(index);
            node.ParentCollection = null;
            Hide(node);
            Tree?.OnNodeRemoved(node);
        }

        public void RemoveAt(int index)
        {
            Remove(all[index]);
        }

        public void Clear()
        {
            foreach (var node in all.ToArray())
            {
                node.ParentCollection = null;
                node.Shown = false;
            }
            all.Clear();
            inner.Clear();
            Tree?.OnNodeRemoved(null);
        }

        /// <summary>Shows or hides the node in the TreeView, keeping the collection's order.</summary>
        internal void UpdateShown(UltraTreeNode node)
        {
            if (node.Visible == node.Shown)
                return;
            if (!node.Visible)
            {
                Hide(node);
                return;
            }
            int position = 0;
            foreach (var other in all)
            {
                if (ReferenceEquals(other, node))
                    break;
                if (other.Shown)
                    position++;
            }
            inner.Insert(Math.Min(position, inner.Count), node);
            node.Shown = true;
        }

        private void Hide(UltraTreeNode node)
        {
            if (!node.Shown)
                return;
            for (int i = 0; i < inner.Count; i++)
            {
                if (ReferenceEquals(inner[i], node))
                {
                    inner.RemoveAt(i);
                    break;
                }
            }
            node.Shown = false;
        }

        private int SortedIndex(UltraTreeNode node)
        {
            var owner = Tree;
            if (owner == null)
                return all.Count;
            int level = ParentNode == null ? 0 : ParentNode.Level + 1;
            SortType sort = owner.ResolveSort(ParentNode, level);
            if (sort != SortType.Ascending && sort != SortType.Descending)
                return all.Count;
            int sign = sort == SortType.Ascending ? 1 : -1;
            for (int i = 0; i < all.Count; i++)
            {
                if (sign * string.Compare(node.Text, all[i].Text, StringComparison.CurrentCultureIgnoreCase) < 0)
                    return i;
            }
            return all.Count;
        }

        public IEnumerator<UltraTreeNode> GetEnumerator() => ((IEnumerable<UltraTreeNode>)all.ToArray()).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The element of one node.</summary>
    public partial class UltraTreeNodeUIElement : UIElement
    {
        internal UltraTreeNodeUIElement(UltraTreeNode node)
            : base(null, node.TreeView, node.Bounds, node)
        {
            Node = node;
        }

        internal UltraTreeNode Node { get; }

        /// <summary>The element of the whole tree control.</summary>
        public UltraTreeUIElement ControlElement => new UltraTreeUIElement(Node.Control);
    }

    /// <summary>The element of the whole tree control.</summary>
    public partial class UltraTreeUIElement : UIElement
    {
        internal UltraTreeUIElement(UltraTree tree)
            : base(null, tree, tree == null ? Rectangle.Empty : tree.ClientRectangle, tree)
        {
        }

        /// <summary>The element under the mouse: the node's text, its image, or the tree itself.</summary>
        public UIElement LastElementEntered
        {
            get
            {
                var tree = Control as UltraTree;
                if (tree == null || tree.IsDisposed)
                    return null;
                Point point = tree.PointToClient(Cursor.Position);
                if (!tree.ClientRectangle.Contains(point))
                    return null;
                var node = tree.GetNodeAt(point) as UltraTreeNode;
                if (node == null)
                    return this;
                Rectangle text = node.Bounds;
                if (text.Contains(point))
                    return new NodeTextUIElement(this, text, node);
                var images = tree.NodeImages;
                int imageWidth = images?.ImageSize.Width ?? 0;
                if (imageWidth > 0 && !string.IsNullOrEmpty(node.ImageKey) && point.X < text.Left && point.X >= text.Left - imageWidth - 4)
                    return new ImageUIElement(this, images.Images[node.ImageKey]);
                return this;
            }
        }
    }

    /// <summary>The element that shows a node's text.</summary>
    public partial class NodeTextUIElement : UIElement
    {
        internal NodeTextUIElement(UIElement parent, Rectangle rect, UltraTreeNode node)
            : base(parent, parent.Control, rect, node)
        {
        }
    }
}
