// Stand-in for the Infragistics WinForms controls (not the original library): UltraTree, a
// System.Windows.Forms.TreeView of keyed UltraTreeNodes with the node events of the original; node
// colours come from the node's, level's and tree's Override and are painted by the tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public partial class UltraTree : TreeView, ISupportInitialize
    {
        private TreeNodesCollection nodes;
        private readonly SelectedNodesCollection selectedNodes = new SelectedNodesCollection();
        private Override treeOverride;
        private Appearance appearance;
        private ImageList nodeImages;
        private readonly Dictionary<Image, string> imageKeys = new Dictionary<Image, string>();

        public UltraTree()
        {
            HideSelection = false;
            DrawMode = TreeViewDrawMode.OwnerDrawText;
            NodeLevelOverrides = new NodeLevelOverridesCollection(this);
            Override = new Override();
        }

        public event BeforeNodeSelectEventHandler BeforeSelect;
        public event AfterNodeSelectEventHandler AfterSelect;
        public new event BeforeNodeChangedEventHandler BeforeExpand;
        public new event AfterNodeChangedEventHandler AfterExpand;
        public new event AfterNodeChangedEventHandler AfterCollapse;
        public event BeforeNodeChangedEventHandler BeforeActivate;
        public new event BeforeCheckEventHandler BeforeCheck;
        public new event AfterNodeChangedEventHandler AfterCheck;
        public event BeforeNodeDeleteChangedEventHandler BeforeDelete;
        public event EventHandler SelectionDragStart;

        public new TreeNodesCollection Nodes => nodes ?? (nodes = new TreeNodesCollection(base.Nodes, null, this));

        public SelectedNodesCollection SelectedNodes => selectedNodes;

        /// <summary>The node with the focus (the TreeView's selected node).</summary>
        public UltraTreeNode ActiveNode
        {
            get => SelectedNode as UltraTreeNode;
            set => SelectedNode = value;
        }

        /// <summary>Settings of every node, unless a level or node says otherwise.</summary>
        public Override Override
        {
            get => treeOverride;
            set
            {
                treeOverride = value ?? new Override();
                treeOverride.Owner = this;
                OnOverrideChanged(null);
            }
        }

        /// <summary>Settings per node level (0 = root nodes).</summary>
        public NodeLevelOverridesCollection NodeLevelOverrides { get; }

        /// <summary>Named appearances the application shares between levels and nodes.</summary>
        public AppearancesCollection Appearances { get; } = new AppearancesCollection();

        /// <summary>Any border but None shows as the TreeView's single line.</summary>
        public new UIElementBorderStyle BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
        private UIElementBorderStyle borderStyle;

        /// <summary>Colours and font of the tree's background and text.</summary>
        public Appearance Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set
            {
                if (appearance != null)
                    appearance.Changed -= OnOwnAppearanceChanged;
                appearance = value;
                if (appearance != null)
                    appearance.Changed += OnOwnAppearanceChanged;
                appearance?.ApplyTo(this);
            }
        }

        private void OnOwnAppearanceChanged(object sender, EventArgs e)
        {
            appearance?.ApplyTo(this);
        }

        /// <summary>The application's images, which appearances name by index or key.</summary>
        public new ImageList ImageList { get; set; }

        /// <summary>The images the TreeView shows beside nodes (made by the tree).</summary>
        internal ImageList NodeImages => nodeImages;

        public UltraTreeColumnSettings ColumnSettings { get; } = new UltraTreeColumnSettings();
        public SelectionBehavior SelectionBehavior { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public AlphaBlendMode AlphaBlendMode { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public bool FlatMode { get; set; }
        public bool AllowKeyboardSearch { get; set; } = true;
        public int ImagePadding { get; set; }

        /// <summary>The size node images are shown at.</summary>
        public Size LeftImagesSize
        {
            get => nodeImages?.ImageSize ?? new Size(16, 16);
            set
            {
                EnsureImages();
                nodeImages.ImageSize = value;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Removes every node.</summary>
        public void ResetNodes()
        {
            Nodes.Clear();
        }

        public void ExpandAll(ExpandAllType expandAllType)
        {
            ExpandAll();
        }

        public UltraTreeNode GetNodeFromPoint(Point point)
        {
            return GetNodeAt(point) as UltraTreeNode;
        }

        public UltraTreeNode GetNodeFromPoint(int x, int y)
        {
            return GetNodeAt(x, y) as UltraTreeNode;
        }

        /// <summary>The node with the key anywhere in the tree (hidden nodes included), or null.</summary>
        public UltraTreeNode GetNodeByKey(string key)
        {
            return Find(Nodes, key);
        }

        private static UltraTreeNode Find(TreeNodesCollection nodes, string key)
        {
            foreach (var node in nodes)
            {
                if (string.Equals(node.Key, key, StringComparison.OrdinalIgnoreCase))
                    return node;
                var found = Find(node.Nodes, key);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal SortType ResolveSort(UltraTreeNode parent, int level)
        {
            if (parent != null && parent.HasOverride && parent.Override.Sort != SortType.Default)
                return parent.Override.Sort;
            if (NodeLevelOverrides.TryGet(level, out var levelOverride) && levelOverride.Sort != SortType.Default)
                return levelOverride.Sort;
            return Override.Sort;
        }

        private Appearance ResolveNodeAppearance(UltraTreeNode node, Func<Override, Appearance> pick, Func<Appearance, bool> has)
        {
            if (node.HasOverride && pick(node.Override) is Appearance own && has(own))
                return own;
            if (NodeLevelOverrides.TryGet(node.Level, out var levelOverride) && pick(levelOverride) is Appearance level && has(level))
                return level;
            var all = pick(Override);
            return all != null && has(all) ? all : null;
        }

        private bool AllowsDelete(UltraTreeNode node)
        {
            if (node.HasOverride && node.Override.AllowDelete != DefaultableBoolean.Default)
                return node.Override.AllowDelete == DefaultableBoolean.True;
            if (NodeLevelOverrides.TryGet(node.Level, out var levelOverride) && levelOverride.AllowDelete != DefaultableBoolean.Default)
                return levelOverride.AllowDelete == DefaultableBoolean.True;
            return Override.AllowDelete == DefaultableBoolean.True;
        }

        internal void OnOverrideChanged(UltraTreeNode node)
        {
            bool checkBoxes = Override.NodeStyle == NodeStyle.CheckBox || NodeLevelOverrides.AnyCheckBox();
            if (!checkBoxes && node != null && node.HasOverride && node.Override.NodeStyle == NodeStyle.CheckBox)
                checkBoxes = true;
            if (checkBoxes && !CheckBoxes)
                CheckBoxes = true;
            if (node != null)
                ShowImage(node);
            Invalidate();
        }

        internal void OnAppearanceChanged()
        {
            Invalidate();
        }

        internal void OnNodeAdded(UltraTreeNode node)
        {
            if (node.HasOverride)
                OnOverrideChanged(node);
            ShowImage(node);
            foreach (var child in node.Nodes)
                OnNodeAdded(child);
        }

        internal void OnNodeRemoved(UltraTreeNode node)
        {
            if (node == null)
            {
                selectedNodes.Clear();
                return;
            }
            selectedNodes.Remove(node);
        }

        private void EnsureImages()
        {
            if (nodeImages != null)
                return;
            nodeImages = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            base.ImageList = nodeImages;
        }

        /// <summary>Shows the node's first left image, or its appearance's image.</summary>
        internal void ShowImage(UltraTreeNode node)
        {
            Image image = null;
            if (node.LeftImages.Count > 0)
            {
                object first = node.LeftImages[0];
                if (first is Image own)
                    image = own;
                else if (ImageList != null && first is int index && index >= 0 && index < ImageList.Images.Count)
                    image = ImageList.Images[index];
                else if (ImageList != null && first is string imageKey && ImageList.Images.ContainsKey(imageKey))
                    image = ImageList.Images[imageKey];
            }
            if (image == null)
            {
                var look = ResolveNodeAppearance(node, o => o.NodeAppearance, a => a.Image != null);
                image = look?.GetImage(ImageList);
            }
            if (image == null)
            {
                if (!string.IsNullOrEmpty(node.ImageKey))
                {
                    node.ImageKey = "(none)";
                    node.SelectedImageKey = "(none)";
                }
                return;
            }
            EnsureImages();
            if (!imageKeys.TryGetValue(image, out string key))
            {
                if (nodeImages.Images.Count == 0)
                    nodeImages.Images.Add("(none)", new Bitmap(nodeImages.ImageSize.Width, nodeImages.ImageSize.Height));
                key = "img" + imageKeys.Count;
                imageKeys[image] = key;
                nodeImages.Images.Add(key, image);
            }
            node.ImageKey = key;
            node.SelectedImageKey = key;
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            base.OnDrawNode(e);
            var node = e.Node as UltraTreeNode;
            if (node == null || e.Bounds.IsEmpty)
            {
                e.DrawDefault = true;
                return;
            }
            bool selected = ((e.State & TreeNodeStates.Selected) != 0 || selectedNodes.Contains(node)) && (Focused || !HideSelection);
            var look = ResolveNodeAppearance(node, o => o.NodeAppearance, a => !a.ForeColor.IsEmpty || !a.BackColor.IsEmpty);
            var selectedLook = selected ? ResolveNodeAppearance(node, o => o.SelectedNodeAppearance, a => !a.ForeColor.IsEmpty || !a.BackColor.IsEmpty) : null;
            Color fore = selected ? SystemColors.HighlightText : node.ForeColor.IsEmpty ? ForeColor : node.ForeColor;
            Color back = selected ? SystemColors.Highlight : node.BackColor.IsEmpty ? BackColor : node.BackColor;
            if (!selected && look != null)
            {
                if (!look.ForeColor.IsEmpty)
                    fore = look.ForeColor;
                if (!look.BackColor.IsEmpty)
                    back = look.BackColor;
            }
            if (selectedLook != null)
            {
                if (!selectedLook.ForeColor.IsEmpty)
                    fore = selectedLook.ForeColor;
                if (!selectedLook.BackColor.IsEmpty)
                    back = selectedLook.BackColor;
            }
            if (!node.Enabled || !Enabled)
                fore = SystemColors.GrayText;
            using (var brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, e.Bounds);
            TextRenderer.DrawText(e.Graphics, node.Text, node.NodeFont ?? Font, e.Bounds, fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
        }

        internal void SetSelected(UltraTreeNode node, bool selected)
        {
            bool multi = Override.SelectionType == SelectType.Extended || Override.SelectionType == SelectType.ExtendedAutoDrag;
            if (selected)
            {
                if (selectedNodes.Contains(node))
                    return;
                if (!multi)
                {
                    SelectedNode = node;
                    return;
                }
                var now = new SelectedNodesCollection();
                now.AddRange(selectedNodes);
                now.Add(node);
                ChangeSelection(now);
            }
            else if (selectedNodes.Contains(node))
            {
                var now = new SelectedNodesCollection();
                now.AddRange(selectedNodes);
                now.Remove(node);
                ChangeSelection(now);
            }
        }

        private void ChangeSelection(SelectedNodesCollection now)
        {
            var before = new BeforeSelectEventArgs(now);
            BeforeSelect?.Invoke(this, before);
            if (before.Cancel)
                return;
            selectedNodes.Clear();
            selectedNodes.AddRange(now);
            Invalidate();
            AfterSelect?.Invoke(this, new SelectEventArgs(now));
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            if (e.Cancel || !(e.Node is UltraTreeNode node))
                return;
            if (!node.Enabled || SelectionBehavior == SelectionBehavior.None)
            {
                e.Cancel = true;
                return;
            }
            bool multi = Override.SelectionType == SelectType.Extended || Override.SelectionType == SelectType.ExtendedAutoDrag;
            if (multi && e.Action == TreeViewAction.ByMouse && (ModifierKeys & Keys.Control) != 0)
            {
                // Ctrl+click adds the node to (or takes it from) the selection.
                e.Cancel = true;
                SetSelected(node, !selectedNodes.Contains(node));
                return;
            }
            var activating = new CancelableNodeEventArgs(node);
            BeforeActivate?.Invoke(this, activating);
            if (activating.Cancel)
            {
                e.Cancel = true;
                return;
            }
            var now = new SelectedNodesCollection();
            now.Add(node);
            var before = new BeforeSelectEventArgs(now);
            BeforeSelect?.Invoke(this, before);
            e.Cancel = before.Cancel;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            selectedNodes.Clear();
            if (e.Node is UltraTreeNode node)
                selectedNodes.Add(node);
            var now = new SelectedNodesCollection();
            now.AddRange(selectedNodes);
            AfterSelect?.Invoke(this, new SelectEventArgs(now));
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            var args = new CancelableNodeEventArgs(e.Node as UltraTreeNode);
            BeforeExpand?.Invoke(this, args);
            e.Cancel |= args.Cancel;
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            AfterExpand?.Invoke(this, new NodeEventArgs(e.Node as UltraTreeNode));
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            AfterCollapse?.Invoke(this, new NodeEventArgs(e.Node as UltraTreeNode));
        }

        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            base.OnBeforeCheck(e);
            var node = e.Node as UltraTreeNode;
            if (node != null && !node.Enabled)
            {
                e.Cancel = true;
                return;
            }
            var args = new BeforeCheckEventArgs(node, node != null && !node.Checked ? CheckState.Checked : CheckState.Unchecked);
            BeforeCheck?.Invoke(this, args);
            e.Cancel |= args.Cancel;
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            AfterCheck?.Invoke(this, new NodeEventArgs(e.Node as UltraTreeNode));
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            SelectionDragStart?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The Delete key deletes the selected nodes, after BeforeDelete and a confirmation.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || e.KeyCode != Keys.Delete || selectedNodes.Count == 0 || !AllowsDelete(selectedNodes[0]))
                return;
            var doomed = new SelectedNodesCollection();
            doomed.AddRange(selectedNodes);
            var args = new BeforeNodesDeletedEventArgs(doomed);
            BeforeDelete?.Invoke(this, args);
            if (args.Cancel)
                return;
            if (args.DisplayPromptMsg && MessageBox.Show(this, "Delete the selected node(s)?", "Delete",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            foreach (UltraTreeNode node in doomed)
                node.Remove();
            e.Handled = true;
        }
    }

    /// <summary>The selected nodes of a tree, in the order they were selected.</summary>
    public partial class SelectedNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly List<UltraTreeNode> items = new List<UltraTreeNode>();

        public int Count => items.Count;

        public UltraTreeNode this[int index] => items[index];

        /// <summary>A copy of the selected nodes.</summary>
        public object[] All => items.ToArray();

        internal bool Contains(UltraTreeNode node) => items.Exists(n => ReferenceEquals(n, node));

        /// <summary>Forgets the selection (the nodes stay in the tree).</summary>
        public void Clear() => items.Clear();

        internal void Add(UltraTreeNode node) => items.Add(node);

        internal void AddRange(IEnumerable<UltraTreeNode> nodes) => items.AddRange(nodes);

        internal void Remove(UltraTreeNode node) => items.RemoveAll(n => ReferenceEquals(n, node));

        public IEnumerator<UltraTreeNode> GetEnumerator() => ((IEnumerable<UltraTreeNode>)items.ToArray()).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The Override of each node level, made when first asked for.</summary>
    public partial class NodeLevelOverridesCollection
    {
        private readonly Dictionary<int, Override> levels = new Dictionary<int, Override>();
        private readonly UltraTree tree;

        internal NodeLevelOverridesCollection(UltraTree tree)
        {
            this.tree = tree;
        }

        public Override this[int level]
        {
            get
            {
                if (!levels.TryGetValue(level, out var settings))
                {
                    settings = new Override { Owner = tree };
                    levels[level] = settings;
                }
                return settings;
            }
        }

        internal bool TryGet(int level, out Override settings) => levels.TryGetValue(level, out settings);

        internal bool AnyCheckBox()
        {
            foreach (var settings in levels.Values)
            {
                if (settings.NodeStyle == NodeStyle.CheckBox)
                    return true;
            }
            return false;
        }
    }

    /// <summary>The column settings of a tree (its root column set).</summary>
    public partial class UltraTreeColumnSettings
    {
        public UltraTreeColumnSet RootColumnSet { get; set; }
    }

    /// <summary>A set of columns nodes show their cells in.</summary>
    public partial class UltraTreeColumnSet
    {
    }
}
