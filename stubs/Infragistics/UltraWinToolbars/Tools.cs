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
            item.Click += (s, e) =>
            {
                // A menu item's click comes from within the menu's mouse handling, which holds the
                // pointer until it returns: the tool's click is raised after it, so a window the
                // click opens (and any loop it waits in) gets the user's next click.
                var container = ToolbarsManager?.DockWithinContainer;
                if (place != ToolPlace.Toolbar && container != null && container.IsHandleCreated)
                    container.BeginInvoke(new MethodInvoker(PerformClick));
                else
                    PerformClick();
            };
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

        public StateButtonTool(string key, string customizerCaption) : base(key)
        {
            if (!string.IsNullOrEmpty(customizerCaption))
                SharedProps.CustomizerCaption = customizerCaption;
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
        public override ToolsCollection Tools => Root is PopupMenuTool root ? root.tools : tools;

        public event BeforeToolDropdownEventHandler BeforeToolDropdown;

        /// <summary>Shows the menu at the mouse position.</summary>
        public void ShowPopup() => ShowPopup(Cursor.Position);

        /// <summary>Shows the menu at a screen position.</summary>
        public void ShowPopup(Point screenLocation)
        {
            var menu = CreateContextMenu();
            if (menu != null)
                menu.Show(screenLocation);
        }

        /// <summary>A context menu with this popup's tools, filled again (after BeforeToolDropdown) each time it opens.</summary>
        internal ContextMenuStrip CreateContextMenu()
        {
            var holder = new ToolStripMenuItem();
            var menu = new ContextMenuStrip();
            menu.Opening += (s, e) =>
            {
                if (!RaiseBeforeDropdown())
                {
                    e.Cancel = true;
                    return;
                }
                FillDropDown(holder);
                menu.Items.Clear();
                foreach (var item in holder.DropDownItems.Cast<ToolStripItem>().ToList())
                    menu.Items.Add(item);
                e.Cancel = menu.Items.Count == 0;
                if (!e.Cancel)
                    ToolbarsManager?.DropDownOpened();
            };
            menu.Closed += (s, e) => ToolbarsManager?.RaiseAfterToolCloseup(this);
            // An empty strip does not open; a hidden item lets Opening fill it.
            menu.Items.Add(new ToolStripMenuItem { Visible = false });
            return menu;
        }

        internal override void ClearInstanceEvents() => BeforeToolDropdown = null;

        internal override ToolStripItem CreateItem(ToolPlace place)
        {
            ToolStripDropDownItem item = place == ToolPlace.Toolbar ? new ToolStripDropDownButton() : (ToolStripDropDownItem)new ToolStripMenuItem();
            FillDropDown(item);
            item.DropDown.Opening += (s, e) =>
            {
                if (!RaiseBeforeDropdown())
                {
                    e.Cancel = true;
                    return;
                }
                FillDropDown(item);
                e.Cancel = !item.DropDownItems.Cast<ToolStripItem>().Any(i => i.Available || i.Visible);
                if (!e.Cancel)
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

        [ThreadStatic]
        private static int fillDepth;

        /// <summary>Fills a drop-down with one item per tool of the menu (nested menus too, to a limited depth).</summary>
        internal void FillDropDown(ToolStripDropDownItem item)
        {
            item.DropDownItems.Clear();
            if (fillDepth > 16)
                return;
            fillDepth++;
            try
            {
                foreach (var tool in Tools.ToList())
                {
                    if (tool is MdiWindowListTool listTool)
                    {
                        listTool.AddWindowItems(item);
                        continue;
                    }
                    if (tool.InstanceProps.IsFirstInGroup && item.DropDownItems.Count > 0)
                        item.DropDownItems.Add(new ToolStripSeparator());
                    item.DropDownItems.Add(tool.BuildItem(ToolPlace.Menu));
                }
            }
            finally
            {
                fillDepth--;
            }
            // Keeps the drop-down openable when its tools show nothing yet (a window list, tools
            // filled by BeforeToolDropdown), so that opening it fills it again.
            if (item.DropDownItems.Count == 0 && Tools.Count > 0)
                item.DropDownItems.Add(new ToolStripMenuItem { Visible = false });
        }
    }

    /// <summary>A drop-down list of a ValueList's items: ToolStripComboBox; picking one sets Value and raises ToolValueChanged.</summary>
    public partial class ComboBoxTool : ToolBase
    {
        private ValueList valueList;
        private object value;

        public ComboBoxTool(string key) : base(key)
        {
        }

        /// <summary>The items, shared by every instance of the key.</summary>
        public ValueList ValueList
        {
            get
            {
                var root = (ComboBoxTool)Root;
                return root.valueList ?? (root.valueList = new ValueList());
            }
            set
            {
                ((ComboBoxTool)Root).valueList = value;
                ToolbarsManager?.OnStructureChanged();
            }
        }

        /// <summary>The DataValue of the selected item (shared by every instance of the key).</summary>
        public object Value
        {
            get => ((ComboBoxTool)Root).value;
            set
            {
                var root = (ComboBoxTool)Root;
                if (Equals(root.value, value))
                    return;
                root.value = value;
                NotifyChanged();
                ToolbarsManager?.RaiseToolValueChanged(this);
            }
        }

        /// <summary>The index of Value in the ValueList, -1 when none.</summary>
        public int SelectedIndex
        {
            get
            {
                int index = 0;
                foreach (ValueListItem item in ValueList.ValueListItems)
                {
                    if (Equals(item.DataValue, Value))
                        return index;
                    index++;
                }
                return -1;
            }
            set => Value = value >= 0 && value < ValueList.ValueListItems.Count ? ValueList.ValueListItems[value].DataValue : null;
        }

        internal override ToolStripItem CreateItem(ToolPlace place)
        {
            var combo = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (combo.Tag == null || combo.ComboBox.Tag != null)
                    return;
                SelectedIndex = combo.SelectedIndex;
            };
            return combo;
        }

        internal override void UpdateItem(ToolStripItem item, ToolPlace place)
        {
            var combo = (ToolStripComboBox)item;
            // ComboBox.Tag marks an update from here, so the combo's own event does not set the value back.
            combo.ComboBox.Tag = this;
            try
            {
                combo.Items.Clear();
                foreach (ValueListItem listItem in ValueList.ValueListItems)
                    combo.Items.Add(listItem.DisplayText ?? Convert.ToString(listItem.DataValue));
                combo.SelectedIndex = SelectedIndex;
            }
            finally
            {
                combo.ComboBox.Tag = null;
            }
            combo.Visible = SharedProps.Visible;
            combo.Enabled = SharedProps.Enabled;
            combo.ToolTipText = SharedProps.ToolTipText;
            int width = InstanceProps.Width > 0 ? InstanceProps.Width : SharedProps.Width;
            if (width > 0)
            {
                combo.AutoSize = false;
                combo.Width = width;
            }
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

        /// <summary>
        /// The hosted control: this instance's, else the root's, else the control named ControlName
        /// inside the container the manager docks within.
        /// </summary>
        public Control Control
        {
            get
            {
                var root = Root as ControlContainerTool;
                var found = control ?? root?.control;
                if (found != null)
                    return found;
                string name = !string.IsNullOrEmpty(ControlName) ? ControlName : root?.ControlName;
                var container = ToolbarsManager?.DockWithinContainer;
                if (string.IsNullOrEmpty(name) || container == null)
                    return null;
                return container.Controls.Find(name, true).FirstOrDefault();
            }
            set { control = value; ToolbarsManager?.OnStructureChanged(); }
        }

        public bool CanSetWidth { get; set; }

        /// <summary>The Name of the hosted control, as the designer records it.</summary>
        public string ControlName { get; set; }

        public VerticalDisplayStyle VerticalDisplayStyle { get; set; }

        internal override ToolStripItem CreateItem(ToolPlace place)
        {
            var hosted = Control;
            if (hosted == null)
                return new ToolStripLabel();
            // The designer leaves a hosted control hidden on its form; the tool shows it.
            hosted.Visible = true;
            var host = new Host(hosted);
            // Mono's host disposes its control when finalized: one dropped by a rebuild would take the control along.
            GC.SuppressFinalize(host);
            return host;
        }

        /// <summary>Mono's strip lays a hosted control out at its preferred size (a text box's is 4 wide): the tool's width is kept.</summary>
        private sealed class Host : ToolStripControlHost
        {
            public Host(Control control) : base(control)
            {
            }

            public override Size GetPreferredSize(Size constrainingSize) =>
                AutoSize ? base.GetPreferredSize(constrainingSize) : Size;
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
            // Only the windows shown: a window made and never shown (077's spare phone history screen) is not listed.
            foreach (var child in form.MdiChildren.Where(c => c.Visible))
            {
                var window = child;
                var item = new ToolStripMenuItem(window.Text) { Checked = window == form.ActiveMdiChild, Tag = this };
                item.Click += (s, e) => window.Activate();
                menu.DropDownItems.Add(item);
            }
        }
    }
}
