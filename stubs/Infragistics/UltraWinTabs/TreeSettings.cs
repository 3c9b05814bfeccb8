// Stand-in for the Infragistics WinForms controls (not the original library): the node settings
// (Override) of UltraTree, its events and its enums.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>Settings of the nodes of a tree, of one level of it or of one node.</summary>
    public partial class Override
    {
        private SelectType selectionType;
        private SortType sort;
        private NodeStyle nodeStyle;
        private Appearance nodeAppearance;
        private Appearance selectedNodeAppearance;

        /// <summary>The tree or node the settings belong to.</summary>
        internal object Owner { get; set; }

        private UltraTree Tree => Owner as UltraTree ?? (Owner as UltraTreeNode)?.Control;

        public SelectType SelectionType
        {
            get => selectionType;
            set => selectionType = value;
        }

        public SortType Sort
        {
            get => sort;
            set => sort = value;
        }

        public NodeStyle NodeStyle
        {
            get => nodeStyle;
            set
            {
                nodeStyle = value;
                Tree?.OnOverrideChanged(Owner as UltraTreeNode);
            }
        }

        public ShowExpansionIndicator ShowExpansionIndicator { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowCopy { get; set; }
        public DefaultableBoolean AllowCut { get; set; }
        public DefaultableBoolean AllowPaste { get; set; }

        public Appearance NodeAppearance
        {
            get => nodeAppearance ?? (NodeAppearance = new Appearance());
            set => Watch(ref nodeAppearance, value);
        }

        public Appearance SelectedNodeAppearance
        {
            get => selectedNodeAppearance ?? (SelectedNodeAppearance = new Appearance());
            set => Watch(ref selectedNodeAppearance, value);
        }

        private void Watch(ref Appearance field, Appearance value)
        {
            if (field != null)
                field.Changed -= OnAppearanceChanged;
            field = value;
            if (field != null)
                field.Changed += OnAppearanceChanged;
            OnAppearanceChanged(this, EventArgs.Empty);
        }

        private void OnAppearanceChanged(object sender, EventArgs e)
        {
            var tree = Tree;
            if (tree == null)
                return;
            if (Owner is UltraTreeNode node)
                tree.ShowImage(node);
            tree.OnAppearanceChanged();
        }
    }

    public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);
    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
    public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);
    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);
    public delegate void BeforeCheckEventHandler(object sender, BeforeCheckEventArgs e);
    public delegate void BeforeNodeDeleteChangedEventHandler(object sender, BeforeNodesDeletedEventArgs e);

    public partial class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode node)
        {
            TreeNode = node;
        }

        public UltraTreeNode TreeNode { get; }
    }

    public partial class CancelableNodeEventArgs : CancelEventArgs
    {
        public CancelableNodeEventArgs(UltraTreeNode node)
        {
            TreeNode = node;
        }

        public UltraTreeNode TreeNode { get; }
    }

    public partial class BeforeCheckEventArgs : CancelableNodeEventArgs
    {
        public BeforeCheckEventArgs(UltraTreeNode node, CheckState newValue) : base(node)
        {
            NewValue = newValue;
        }

        public CheckState NewValue { get; }
    }

    public partial class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection newSelections)
        {
            NewSelections = newSelections;
        }

        public SelectedNodesCollection NewSelections { get; }
    }

    public partial class BeforeSelectEventArgs : CancelEventArgs
    {
        public BeforeSelectEventArgs(SelectedNodesCollection newSelections)
        {
            NewSelections = newSelections;
        }

        public SelectedNodesCollection NewSelections { get; }
    }

    public partial class BeforeNodesDeletedEventArgs : CancelEventArgs
    {
        public BeforeNodesDeletedEventArgs(SelectedNodesCollection nodes)
        {
            Nodes = nodes;
        }

        public SelectedNodesCollection Nodes { get; }

        /// <summary>Whether the tree asks the user before deleting.</summary>
        public bool DisplayPromptMsg { get; set; } = true;
    }

    public enum SelectType
    {
        Default,
        None,
        Single,
        Extended,
        ExtendedAutoDrag
    }

    public enum SelectionBehavior
    {
        Default,
        None,
        Select
    }

    public enum SortType
    {
        Default,
        Ascending,
        Descending
    }

    public enum ShowExpansionIndicator
    {
        Default,
        Never,
        CheckOnExpand
    }

    public enum ExpandAllType
    {
        Always
    }

    public enum NodeStyle
    {
        Default,
        CheckBox
    }

    public enum AllowCellEdit
    {
        Default,
        ReadOnly
    }

    public enum ViewStyle
    {
        Default,
        Standard
    }
}
