// Stand-in for the Infragistics WinForms controls (not the original library): a toolbar of
// UltraToolbarsManager, shown as a ToolStrip (or a MenuStrip for the main menu bar) inside the
// UltraToolbarsDockArea of its DockedPosition.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>Base of the toolbars: holds the tool instances.</summary>
    public abstract partial class UltraToolbarBase
    {
        protected UltraToolbarBase()
        {
            Tools = new ToolsCollection(this);
        }

        public ToolsCollection Tools { get; }
    }

    public partial class UltraToolbar : UltraToolbarBase
    {
        private string text;
        private bool visible = true;
        private DockedPosition dockedPosition = DockedPosition.Top;
        private int dockedRow;
        private int dockedColumn;
        private bool isMainMenuBar;
        private ToolStrip strip;

        public UltraToolbar(string key)
        {
            Key = key ?? string.Empty;
            Settings = new ToolbarSettings();
        }

        public string Key { get; }

        /// <summary>The same as Tools.</summary>
        public ToolsCollection NonInheritedTools => Tools;

        public bool ShowInToolbarList { get; set; } = true;

        public System.Drawing.Size FloatingSize { get; set; }

        public System.Drawing.Point FloatingLocation { get; set; }

        public ToolbarSettings Settings { get; }

        public object Tag { get; set; }

        internal ToolbarsCollection Collection { get; set; }

        public UltraToolbarsManager ToolbarsManager => Collection?.ToolbarsManager;

        public string Text
        {
            get => text ?? Key;
            set { text = value; Changed(); }
        }

        public bool Visible
        {
            get => visible;
            set { visible = value; Changed(); }
        }

        public DockedPosition DockedPosition
        {
            get => dockedPosition;
            set { dockedPosition = value; Changed(); }
        }

        public int DockedRow
        {
            get => dockedRow;
            set { dockedRow = value; Changed(); }
        }

        public int DockedColumn
        {
            get => dockedColumn;
            set { dockedColumn = value; Changed(); }
        }

        /// <summary>Shown as a MenuStrip, its popup tools as menus.</summary>
        public bool IsMainMenuBar
        {
            get => isMainMenuBar;
            set { isMainMenuBar = value; strip = null; Changed(); }
        }

        /// <summary>The dock area this toolbar shows in (a floating toolbar shows at the top).</summary>
        internal DockedPosition AreaPosition => DockedPosition == DockedPosition.Floating ? DockedPosition.Top : DockedPosition;

        /// <summary>The WinForms strip that shows this toolbar (null until it is first shown).</summary>
        internal ToolStrip Strip => strip;

        private void Changed() => ToolbarsManager?.OnStructureChanged();

        /// <summary>Fills the strip with one item per tool instance.</summary>
        internal ToolStrip BuildStrip(DockStyle dock)
        {
            if (strip == null)
            {
                strip = IsMainMenuBar ? new MenuStrip() : new ToolStrip();
                strip.GripStyle = ToolStripGripStyle.Hidden;
                strip.Tag = this;
            }
            strip.SuspendLayout();
            strip.Dock = dock;
            strip.Text = Text;
            strip.Items.Clear();
            var owner = ToolbarsManager;
            strip.Enabled = owner == null || owner.Enabled;
            if (owner?.Cursor != null)
                strip.Cursor = owner.Cursor;
            var place = IsMainMenuBar ? ToolPlace.MenuBar : ToolPlace.Toolbar;
            foreach (var tool in Tools.ToList())
            {
                if (tool.InstanceProps.IsFirstInGroup && strip.Items.Count > 0)
                    strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(tool.BuildItem(place));
            }
            var manager = ToolbarsManager;
            ToolAppearances.ApplyTo(strip, manager?.AppearanceOrNull, manager?.ToolbarSettings.AppearanceOrNull, Settings.AppearanceOrNull);
            if (manager != null && !IsMainMenuBar)
                strip.ImageScalingSize = manager.UseLargeImagesOnToolbar ? manager.ImageSizeLarge : manager.ImageSizeSmall;
            var padding = strip.Padding;
            strip.Padding = new Padding(Settings.PaddingLeft > 0 ? Settings.PaddingLeft : padding.Left,
                                        Settings.PaddingTop > 0 ? Settings.PaddingTop : padding.Top,
                                        Settings.PaddingRight > 0 ? Settings.PaddingRight : padding.Right,
                                        Settings.PaddingBottom > 0 ? Settings.PaddingBottom : padding.Bottom);
            // Deep enough for its tools' images (each inset 2 and with its margin): Mono's strip keeps its default depth and squeezes larger ones.
            bool images = !IsMainMenuBar && strip.Items.Cast<ToolStripItem>().Any(i => i.Image != null && i.DisplayStyle != ToolStripItemDisplayStyle.Text);
            strip.MinimumSize = new System.Drawing.Size(0, images ? strip.ImageScalingSize.Height + 4 + strip.Items[0].Margin.Vertical + strip.Padding.Vertical : 0);
            strip.ResumeLayout(true);
            return strip;
        }
    }

    /// <summary>The toolbars of a manager, by index or key.</summary>
    public partial class ToolbarsCollection : IEnumerable<UltraToolbar>
    {
        private readonly List<UltraToolbar> list = new List<UltraToolbar>();

        internal ToolbarsCollection(UltraToolbarsManager manager)
        {
            ToolbarsManager = manager;
        }

        public UltraToolbarsManager ToolbarsManager { get; }

        public int Count => list.Count;

        public UltraToolbar this[int index] => list[index];

        public UltraToolbar GetItem(int index) => list[index];

        public void Clear()
        {
            foreach (var toolbar in list.ToList())
                Remove(toolbar);
        }

        public UltraToolbar this[string key]
        {
            get
            {
                var toolbar = list.FirstOrDefault(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase));
                if (toolbar == null)
                    throw new KeyNotFoundException("No toolbar has the key '" + key + "'.");
                return toolbar;
            }
        }

        public bool Exists(string key) => list.Any(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase));

        public int Add(UltraToolbar toolbar)
        {
            if (Exists(toolbar.Key))
                throw new ArgumentException("A toolbar with the key '" + toolbar.Key + "' already exists.");
            toolbar.Collection = this;
            list.Add(toolbar);
            ToolbarsManager.OnStructureChanged();
            return list.Count - 1;
        }

        public void AddRange(UltraToolbar[] toolbars)
        {
            foreach (var toolbar in toolbars)
                Add(toolbar);
        }

        public UltraToolbar AddToolbar(string key)
        {
            var toolbar = new UltraToolbar(key);
            Add(toolbar);
            return toolbar;
        }

        public void Remove(UltraToolbar toolbar)
        {
            if (!list.Remove(toolbar))
                return;
            toolbar.Collection = null;
            toolbar.Strip?.Parent?.Controls.Remove(toolbar.Strip);
            ToolbarsManager.OnStructureChanged();
        }

        public IEnumerator<UltraToolbar> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
