// Stand-in for the Infragistics WinForms controls (not the original library): the tool kinds of
// UltraToolbarsManager, each shown by the ToolStripItem that matches it.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>A push button: ToolStripButton on a toolbar, ToolStripMenuItem in a menu.</summary>
    public partial class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }

        /// <summary>Image of this instance, shown instead of the appearance image.</summary>
        public Image CustomizedImage { get; set; }

        public event ToolClickEventHandler ToolClick;

        internal override void ClearInstanceEvents() => ToolClick = null;

        internal override ToolStripItem CreateItem(ToolPlace place)
        {
            ToolStripItem item = place == ToolPlace.Toolbar ? new ToolStripButton() : (ToolStripItem)new ToolStripMenuItem();
            item.Click += (s, e) => PerformClick();
            return item;
        }

        internal override Image ToolImage(bool large) => CustomizedImage ?? base.ToolImage(large);

        internal override void RaiseOwnToolClick(ToolClickEventArgs e)
        {
            ToolClick?.Invoke(this, e);
            var root = Root as ButtonTool;
            if (root != null && root != this)
                root.ToolClick?.Invoke(root, e);
        }
    }

    /// <summary>A two-state button: checked ToolStripButton / ToolStripMenuItem.</summary>
    public partial class StateButtonTool : ButtonTool
    {
        private bool isChecked;

        public StateButtonTool(string key) : base(key)
        {
        }

        /// <summary>Shared by every instance of the key.</summary>
        public bool Checked
        {
            get => ((StateButtonTool)Root).isChecked;
            set
            {
                var root = (StateButtonTool)Root;
                if (root.isChecked == value)
                    return;
                root.isChecked = value;
                NotifyChanged();
            }
        }

        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

        internal override void UpdateItem(ToolStripItem item, ToolPlace place)
        {
            base.UpdateItem(item, place);
            if (item is ToolStripButton button)
                button.Checked = Checked;
            else if (item is ToolStripMenuItem menuItem)
                menuItem.Checked = Checked;
        }

        internal override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }
    }

    /// <summary>A drop-down menu of tools: ToolStripMenuItem / ToolStripDropDownButton.</summary>
    public partial class PopupMenuTool : ToolBase
    {
        private readonly ToolsCollection tools;

        public PopupMenuTool(string key) : base(key)
        {
            tools = new ToolsCollection(this);
        }

        /// <summary>The tools of the menu, shared by every instance of the key (the root's).</summary>
        public ToolsCollection Tools => Root is PopupMenuTool root ? root.tools : tools;

        public event BeforeToolDropdownEventHandler BeforeToolDropdown;

        internal override void ClearInstanceEvents() => BeforeToolDropdown = null;

        internal override ToolStripItem CreateItem(ToolPlace place)
        {
            ToolStripDropDownItem item = place == ToolPlace.Toolbar ? new ToolStripDropDownButton() : (ToolStripDropDownItem)new ToolStripMenuItem();
            FillDropDown(item, 0);
            item.DropDown.Opening += (s, e) =>
            {
                if (!RaiseBeforeDropdown())
                {
                    e.Cancel = true;
                    return;
                }
                FillDropDown(item, 0);
                e.Cancel = !item.DropDownItems.Cast<ToolStripItem>().Any(i => i.Available || i.Visible);
                ToolbarsManager?.DropDownOpened();
            };
            item.DropDown.Closed += (s, e) => ToolbarsManager?.RaiseAfterToolCloseup(this);
            // A menu with no items opens no drop-down; its click still tells the code it was asked to drop down.
            item.Click += (s, e) =>
            {
                if (item.DropDownItems.Count == 0)
                    RaiseBeforeDropdown();
            };
            return item;
        }

        /// <summary>Raises BeforeToolDropdown on the tool and on the manager; false when a handler cancels it.</summary>
        private bool RaiseBeforeDropdown()
        {
            var e = new BeforeToolDropdownEventArgs(this);
            BeforeToolDropdown?.Invoke(this, e);
            var root = Root as PopupMenuTool;
            if (root != null && root != this)
                root.BeforeToolDropdown?.Invoke(root, e);
            ToolbarsManager?.RaiseBeforeToolDropdown(e);
            return !e.Cancel;
        }

        internal void FillDropDown(ToolStripDropDownItem item, int depth)
        {
            item.DropDownItems.Clear();
            if (depth > 16)
                return;
            foreach (var tool in Tools.ToList())
            {
                if (tool is MdiWindowListTool listTool)
                {
                    listTool.AddWindowItems(item);
                    continue;
                }
                if (tool.InstanceProps.IsFirstInGroup && item.DropDownItems.Count > 0)
                    item.DropDownItems.Add(new ToolStripSeparator());
                var child = tool.CreateItem(ToolPlace.Menu);
                child.Tag = tool;
                if (child is ToolStripDropDownItem childDropDown && tool is PopupMenuTool popup)
                    popup.FillDropDown(childDropDown, depth + 1);
                tool.UpdateItem(child, ToolPlace.Menu);
                item.DropDownItems.Add(child);
            }
            // Keeps the drop-down openable when its tools show nothing yet (a window list, tools
            // filled by BeforeToolDropdown), so that opening it fills it again.
            if (item.DropDownItems.Count == 0 && Tools.Count > 0)
                item.DropDownItems.Add(new ToolStripMenuItem { Visible = false });
        }
    }

    /// <summary>Text shown on a toolbar: ToolStripLabel.</summary>
    public partial class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key)
        {
        }

        internal override ToolStripItem CreateItem(ToolPlace place) => new ToolStripLabel();
    }

    /// <summary>Hosts a control on a toolbar: ToolStripControlHost.</summary>
    public partial class ControlContainerTool : ToolBase
    {
        private Control control;

        public ControlContainerTool(string key) : base(key)
        {
        }

        /// <summary>The hosted control (the root's when this instance has none).</summary>
        public Control Control
        {
            get => control ?? (Root is ControlContainerTool root && root != this ? root.control : null);
            set { control = value; ToolbarsManager?.OnStructureChanged(); }
        }

        public bool CanSetWidth { get; set; }

        public VerticalDisplayStyle VerticalDisplayStyle { get; set; }

        internal override ToolStripItem CreateItem(ToolPlace place)
        {
            var hosted = Control;
            return hosted != null ? new ToolStripControlHost(hosted) : (ToolStripItem)new ToolStripLabel();
        }

        internal override void UpdateItem(ToolStripItem item, ToolPlace place)
        {
            item.Visible = SharedProps.Visible;
            item.Enabled = SharedProps.Enabled;
            item.ToolTipText = SharedProps.ToolTipText;
            int width = InstanceProps.Width > 0 ? InstanceProps.Width : SharedProps.Width;
            if (width > 0)
            {
                item.AutoSize = false;
                item.Width = width;
            }
        }
    }

    /// <summary>In a menu, lists the MDI child windows of the form the manager docks in, and activates the one picked.</summary>
    public partial class MdiWindowListTool : ToolBase
    {
        public MdiWindowListTool(string key) : base(key)
        {
        }

        internal override ToolStripItem CreateItem(ToolPlace place) => new ToolStripMenuItem();

        internal void AddWindowItems(ToolStripDropDownItem menu)
        {
            var form = ToolbarsManager?.DockWithinContainer?.FindForm();
            if (form == null || !form.IsMdiContainer)
                return;
            foreach (var child in form.MdiChildren)
            {
                var window = child;
                var item = new ToolStripMenuItem(window.Text) { Checked = window == form.ActiveMdiChild, Tag = this };
                item.Click += (s, e) => window.Activate();
                menu.DropDownItems.Add(item);
            }
        }
    }
}
