// Stand-in for the Infragistics WinForms controls (not the original library): UltraToolbarsManager,
// a component holding tools and toolbars; its toolbars show as ToolStrips / MenuStrips in the
// UltraToolbarsDockAreas of the container it docks within, and clicking a tool raises ToolClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    public partial interface IUltraComponent
    {
        bool Visible { get; set; }
    }

    /// <summary>The manager's mini toolbar: its tools and row count are kept.</summary>
    public partial class MiniToolbar
    {
        public MiniToolbar()
        {
            Tools = new ToolsCollection(this);
        }

        public ToolsCollection Tools { get; }

        /// <summary>The same as Tools.</summary>
        public ToolsCollection NonInheritedTools => Tools;

        public int ToolRowCount { get; set; }
    }

    public partial class UltraToolbarsManager : Component, ISupportInitialize, IUltraComponent, IPopupItemProvider
    {
        private static readonly List<UltraToolbarsManager> live = new List<UltraToolbarsManager>();
        private readonly List<UltraToolbarsDockArea> areas = new List<UltraToolbarsDockArea>();
        private Appearance appearance;
        private Control dockWithinContainer;
        private ShortcutFilter shortcutFilter;
        private int suspendCount;
        private int openDropDowns;
        private bool dirty;
        private bool rebuildPosted;
        private bool componentVisible = true;
        private bool visible = true;
        private bool enabled = true;
        private Cursor cursor;
        private readonly Dictionary<Control, ContextMenuStrip> contextMenus = new Dictionary<Control, ContextMenuStrip>();

        public UltraToolbarsManager()
        {
            Tools = new ToolsCollection(this);
            Toolbars = new ToolbarsCollection(this);
            lock (live)
                live.Add(this);
            ToolbarSettings = new ToolbarSettings();
            MenuSettings = new MenuSettings();
        }

        public UltraToolbarsManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>The root tool of each key.</summary>
        public ToolsCollection Tools { get; }

        public ToolbarsCollection Toolbars { get; }

        public ToolbarSettings ToolbarSettings { get; }

        public MenuSettings MenuSettings { get; }

        public Appearance Appearance
        {
            get => appearance ?? (appearance = new Appearance());
            set { appearance = value; OnStructureChanged(); }
        }

        internal Appearance AppearanceOrNull => appearance;

        /// <summary>The form or control whose edges the toolbars dock to.</summary>
        public Control DockWithinContainer
        {
            get => dockWithinContainer;
            set
            {
                if (dockWithinContainer != null)
                {
                    dockWithinContainer.HandleCreated -= ContainerHandleCreated;
                    dockWithinContainer.ControlAdded -= ContainerControlAdded;
                }
                dockWithinContainer = value;
                if (value != null)
                {
                    value.HandleCreated += ContainerHandleCreated;
                    value.ControlAdded += ContainerControlAdded;
                    if (shortcutFilter == null)
                    {
                        shortcutFilter = new ShortcutFilter(this);
                        Application.AddMessageFilter(shortcutFilter);
                    }
                }
                OnStructureChanged();
            }
        }

        public Type DockWithinContainerBaseType { get; set; }

        public ImageList ImageListSmall { get; set; }

        public ImageList ImageListLarge { get; set; }

        public Size ImageSizeSmall { get; set; } = new Size(16, 16);

        public Size ImageSizeLarge { get; set; } = new Size(32, 32);

        public bool UseLargeImagesOnToolbar { get; set; }

        public bool LockToolbars { get; set; }

        public bool MdiMergeable { get; set; }

        public bool ShowQuickCustomizeButton { get; set; }

        public int ShowFullMenusDelay { get; set; }

        public int DesignerFlags { get; set; }

        public AlphaBlendMode AlphaBlendMode { get; set; }

        public ToolbarStyle Style { get; set; }

        public bool ShowShortcutsInToolTips { get; set; }

        public bool AlwaysShowFullMenus { get; set; }

        public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }

        public bool UseLargeImagesOnMenu { get; set; }

        public bool Office2007UICompatibility { get; set; }

        /// <summary>Names where customized settings would be kept.</summary>
        public string SettingsKey { get; set; }

        public MiniToolbar MiniToolbar { get; } = new MiniToolbar();

        /// <summary>Shows or hides every toolbar of the manager.</summary>
        public bool Visible
        {
            get => visible;
            set { visible = value; OnStructureChanged(); }
        }

        /// <summary>Enables or disables every toolbar of the manager.</summary>
        public bool Enabled
        {
            get => enabled;
            set { enabled = value; OnStructureChanged(); }
        }

        public Cursor Cursor
        {
            get => cursor;
            set { cursor = value; OnStructureChanged(); }
        }

        /// <summary>Shows the popup menu tool of this key at a screen point (for a drop-down button); false when there is none.</summary>
        public bool ShowPopup(string popupItemKey, Control owner, Point screenLocation)
        {
            if (string.IsNullOrEmpty(popupItemKey) || !(Tools.Find(popupItemKey) is PopupMenuTool popup))
                return false;
            popup.ShowPopup(screenLocation);
            return true;
        }

        /// <summary>Makes the popup menu tool of this key the control's context menu (none for an empty key).</summary>
        public void SetContextMenuUltra(Control control, string popupMenuKey)
        {
            if (control == null)
                return;
            if (contextMenus.TryGetValue(control, out var old))
            {
                if (control.ContextMenuStrip == old)
                    control.ContextMenuStrip = null;
                contextMenus.Remove(control);
            }
            if (string.IsNullOrEmpty(popupMenuKey) || !(Tools.Find(popupMenuKey) is PopupMenuTool popup))
                return;
            var menu = popup.CreateContextMenu();
            contextMenus[control] = menu;
            control.ContextMenuStrip = menu;
        }

        bool IUltraComponent.Visible
        {
            get => componentVisible;
            set => componentVisible = value;
        }

        public event ToolClickEventHandler ToolClick;

        public event BeforeToolDropdownEventHandler BeforeToolDropdown;

        public event ToolDropdownEventHandler AfterToolCloseup;

        public event ToolEventHandler ToolValueChanged;

        public event ToolEventHandler AfterToolActivate;

        public event PropertyChangedEventHandler PropertyChanged;

        public event BeforeToolbarListDropdownEventHandler BeforeToolbarListDropdown;

        public event CancelableToolEventHandler BeforeDisplayMoreItemsDialog;

        public event EventHandler AfterCustomizeDialogClosed;

        public void BeginInit() => suspendCount++;

        public void EndInit()
        {
            if (suspendCount > 0)
                suspendCount--;
            if (suspendCount == 0)
                Rebuild();
        }

        public void BeginUpdate() => suspendCount++;

        public void EndUpdate() => EndInit();
        public void EndUpdate(bool invalidate) => EndUpdate();

        /// <summary>Raises the click events of a tool instance: the tool's own, then the manager's.</summary>
        internal void RaiseToolClick(ToolBase tool)
        {
            var e = new ToolClickEventArgs(tool);
            tool.RaiseOwnToolClick(e);
            ToolClick?.Invoke(this, e);
        }

        internal void RaiseBeforeToolDropdown(BeforeToolDropdownEventArgs e) => BeforeToolDropdown?.Invoke(this, e);

        internal void RaiseAfterToolCloseup(ToolBase tool)
        {
            if (openDropDowns > 0)
                openDropDowns--;
            AfterToolCloseup?.Invoke(this, new ToolDropdownEventArgs(tool));
            if (openDropDowns == 0 && dirty)
                PostRebuild();
        }

        internal void RaiseToolValueChanged(ToolBase tool) => ToolValueChanged?.Invoke(this, new ToolEventArgs(tool));

        internal void RaiseAfterToolActivate(ToolBase tool) => AfterToolActivate?.Invoke(this, new ToolEventArgs(tool));

        internal void DropDownOpened() => openDropDowns++;

        internal void AddArea(UltraToolbarsDockArea area)
        {
            if (!areas.Contains(area))
                areas.Add(area);
            OnStructureChanged();
        }

        internal void RemoveArea(UltraToolbarsDockArea area) => areas.Remove(area);

        /// <summary>
        /// Tools were added, removed or moved: the strips are built again once the code is done
        /// (posted to the message loop), or when the dock areas get their window handles.
        /// </summary>
        internal void OnStructureChanged()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(new PropChangeInfo(this, "Toolbars")));
            dirty = true;
            if (suspendCount > 0)
                return;
            if (areas.Any(a => a.IsHandleCreated) || (dockWithinContainer != null && dockWithinContainer.IsHandleCreated))
                PostRebuild();
        }

        /// <summary>Properties of the tools of a key (all keys when null) changed: their items are updated in place.</summary>
        internal void OnToolPropertiesChanged(string key)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(new PropChangeInfo(key != null ? (object)Tools.Find(key) ?? this : this, "Tools")));
            if (suspendCount > 0 || dirty)
                return;
            foreach (var area in areas)
                foreach (Control control in area.Controls)
                    // Mono's strip can leave an item that a tool shown or hidden brought back from its overflow where it stood
                    // in the overflow (over its first tools): the strip is laid out once more.
                    if (control is ToolStrip strip && UpdateItems(strip.Items, key, strip is MenuStrip ? ToolPlace.MenuBar : ToolPlace.Toolbar))
                        strip.PerformLayout();
        }

        /// <summary>Updates the items of the key's tools (all with null); true when one was shown or hidden.</summary>
        private static bool UpdateItems(ToolStripItemCollection items, string key, ToolPlace place)
        {
            var shownOrHidden = false;
            foreach (ToolStripItem item in items)
            {
                if (item.Tag is ToolBase tool && (key == null || string.Equals(tool.Key, key, StringComparison.OrdinalIgnoreCase)))
                {
                    var available = item.Available;
                    tool.UpdateItem(item, place);
                    shownOrHidden |= item.Available != available;
                }
                if (item is ToolStripDropDownItem dropDown && dropDown.HasDropDownItems)
                    UpdateItems(dropDown.DropDownItems, key, ToolPlace.Menu);
            }
            return shownOrHidden;
        }

        private void PostRebuild()
        {
            if (rebuildPosted || openDropDowns > 0)
                return;
            var control = areas.FirstOrDefault(a => a.IsHandleCreated) ?? (dockWithinContainer?.IsHandleCreated == true ? dockWithinContainer : null);
            if (control == null)
                return;
            rebuildPosted = true;
            control.BeginInvoke((Action)(() =>
            {
                rebuildPosted = false;
                if (dirty && openDropDowns == 0)
                    Rebuild();
            }));
        }

        private void ContainerHandleCreated(object sender, EventArgs e) => RebuildIfDirty();

        /// <summary>
        /// A control filling the container that is added after the dock areas (087's DetailsGridControl adds its grid
        /// so) fills what they leave: docking lays it out last, as the toolbars stay at the container's edges.
        /// </summary>
        private void ContainerControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control.Dock == DockStyle.Fill && !(e.Control is UltraToolbarsDockArea) && areas.Any(a => a.Parent == dockWithinContainer))
                e.Control.BringToFront();
        }

        internal void RebuildIfDirty()
        {
            if (dirty)
                Rebuild();
        }

        /// <summary>Builds every toolbar's strip into the dock area of its position.</summary>
        internal void Rebuild()
        {
            if (suspendCount > 0 || IsDisposed)
                return;
            dirty = false;
            EnsureAreas();
            foreach (var area in areas.ToList())
                area.Rebuild();
        }

        internal bool IsDisposed { get; private set; }

        /// <summary>Adds a dock area to the container for each position that has visible toolbars but no area.</summary>
        private void EnsureAreas()
        {
            if (dockWithinContainer == null)
                return;
            foreach (var position in Toolbars.Where(t => t.Visible).Select(t => t.AreaPosition).Distinct().ToList())
            {
                if (areas.Any(a => a.DockedPosition == position))
                    continue;
                var area = new UltraToolbarsDockArea { DockedPosition = position };
                areas.Add(area);
                area.Manager = this;
                dockWithinContainer.Controls.Add(area);
            }
        }

        internal IEnumerable<UltraToolbar> ToolbarsAt(DockedPosition position) =>
            Toolbars.Where(t => visible && t.Visible && t.AreaPosition == position).OrderBy(t => t.DockedRow).ThenBy(t => t.DockedColumn);

        /// <summary>Clicks the enabled, visible tool whose Shortcut is these keys, when the container's form has the focus.</summary>
        private bool ProcessShortcut(Keys keys)
        {
            var form = dockWithinContainer?.FindForm();
            if (form == null || !form.ContainsFocus || !form.Enabled)
                return false;
            // The active MDI child's own toolbars come first.
            var child = form.IsMdiContainer ? form.ActiveMdiChild : null;
            if (child != null && child.ContainsFocus)
            {
                UltraToolbarsManager[] others;
                lock (live)
                    others = live.Where(m => m != this && m.dockWithinContainer?.FindForm() == child).ToArray();
                if (others.Any(m => m.ShortcutTool(keys) != null))
                    return false;
            }
            var tool = ShortcutTool(keys);
            if (tool == null)
                return false;
            tool.PerformClick();
            return true;
        }

        private ToolBase ShortcutTool(Keys keys) =>
            Tools.FirstOrDefault(t => t.SharedProps.Shortcut != Shortcut.None && (Keys)t.SharedProps.Shortcut == keys
                                      && t.SharedProps.Enabled && t.SharedProps.Visible);

        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                IsDisposed = true;
                lock (live)
                    live.Remove(this);
                if (shortcutFilter != null)
                    Application.RemoveMessageFilter(shortcutFilter);
                if (dockWithinContainer != null)
                    dockWithinContainer.HandleCreated -= ContainerHandleCreated;
            }
            base.Dispose(disposing);
        }

        /// <summary>Sees key presses before the focused control, for the tools' shortcuts.</summary>
        private sealed class ShortcutFilter : IMessageFilter
        {
            private const int WmKeyDown = 0x100;
            private const int WmSysKeyDown = 0x104;
            private readonly UltraToolbarsManager manager;

            public ShortcutFilter(UltraToolbarsManager manager)
            {
                this.manager = manager;
            }

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != WmKeyDown && m.Msg != WmSysKeyDown)
                    return false;
                var keys = (Keys)(m.WParam.ToInt64() & 0xFFFF) | Control.ModifierKeys;
                return manager.ProcessShortcut(keys);
            }
        }
    }
}
