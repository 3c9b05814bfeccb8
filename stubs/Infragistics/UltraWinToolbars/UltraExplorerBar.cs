// Stand-in for the Infragistics WinForms controls (not the original library): UltraExplorerBar,
// a control listing groups (header buttons) of items (buttons) in a scrolling column. Clicking an
// item makes it the active item, checks it (one checked item at a time) and raises ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum UltraExplorerBarStyle
    {
        ExplorerBar,
        Listbar,
        Office2007Taskbar
    }

    public enum UltraExplorerBarViewStyle
    {
        Default,
        OutlookNavigationPane
    }

    public enum ItemStyle
    {
        Default,
        Button,
        StateButton,
        ImageWithTextTile
    }

    public enum GroupStyle
    {
        Default,
        Office2007,
        Office2007ButtonForm
    }

    public enum StateButtonCheckStyle
    {
        Check,
        ShowCheckAndHighlight
    }

    public enum ItemSortType
    {
        None,
        SortDescending
    }

    public enum AnimationSpeed
    {
        Medium
    }

    public enum ItemDragStyle
    {
        Default,
        Disable
    }

    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);
    public delegate void ActiveItemChangedEventHandler(object sender, ItemEventArgs e);
    public delegate void ItemCheckStateChangedEventHandler(object sender, ItemEventArgs e);
    public delegate void ItemCheckStateChangingEventHandler(object sender, CancelableItemEventArgs e);
    public delegate void ItemDraggingEventHandler(object sender, CancelableItemEventArgs e);

    public partial class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item)
        {
            Item = item;
        }

        public UltraExplorerBarItem Item { get; }
    }

    public partial class CancelableItemEventArgs : CancelEventArgs
    {
        public CancelableItemEventArgs(UltraExplorerBarItem item)
        {
            Item = item;
        }

        public UltraExplorerBarItem Item { get; }
    }

    /// <summary>Space around the groups.</summary>
    public partial class ExplorerBarMargins
    {
        public int Left { get; set; }

        public int Top { get; set; }

        public int Right { get; set; }

        public int Bottom { get; set; }
    }

    /// <summary>The normal, hot-tracked and active looks of an item.</summary>
    public partial class ExplorerBarAppearances
    {
        private Appearance appearance;
        private Appearance hotTrackAppearance;
        private Appearance activeAppearance;

        public Appearance Appearance
        {
            get => appearance ?? (appearance = new Appearance());
            set => appearance = value;
        }

        public Appearance HotTrackAppearance
        {
            get => hotTrackAppearance ?? (hotTrackAppearance = new Appearance());
            set => hotTrackAppearance = value;
        }

        public Appearance ActiveAppearance
        {
            get => activeAppearance ?? (activeAppearance = new Appearance());
            set => activeAppearance = value;
        }

        internal Appearance AppearanceOrNull => appearance;
    }

    /// <summary>Settings of the items (of the bar, or of one item).</summary>
    public partial class ExplorerBarItemSettings
    {
        public ItemStyle Style { get; set; }

        public DefaultableBoolean AllowEdit { get; set; }

        public ItemDragStyle AllowDragCopy { get; set; }

        public ItemDragStyle AllowDragMove { get; set; }

        public int Height { get; set; }

        public int MaxLines { get; set; }

        public DefaultableBoolean ShowToolTips { get; set; }

        public ExplorerBarAppearances AppearancesLarge { get; } = new ExplorerBarAppearances();

        public ExplorerBarAppearances AppearancesSmall { get; } = new ExplorerBarAppearances();
    }

    /// <summary>Settings of the groups (of the bar, or of one group).</summary>
    public partial class ExplorerBarGroupSettings
    {
        public DefaultableBoolean AllowDrag { get; set; }

        public DefaultableBoolean HotTracking { get; set; }

        public DefaultableBoolean AllowEdit { get; set; }

        public DefaultableBoolean AllowItemDrop { get; set; }

        public DefaultableBoolean AllowItemUncheck { get; set; }

        public UIElementButtonStyle HeaderButtonStyle { get; set; }

        public ExplorerBarMargins ItemAreaOuterMargins { get; } = new ExplorerBarMargins();

        public ItemSortType ItemSort { get; set; }

        public DefaultableBoolean NavigationAllowHide { get; set; }

        public DefaultableBoolean ShowExpansionIndicator { get; set; }

        public GroupStyle Style { get; set; }
    }

    public partial class UltraExplorerBar : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel panel;
        private readonly System.Windows.Forms.ToolTip tips = new System.Windows.Forms.ToolTip();
        private readonly AppearanceHolder appearance;
        private UltraExplorerBarItem activeItem;
        private UltraExplorerBarGroup selectedGroup;
        private UltraExplorerBarViewStyle viewStyle;
        private int initCount;
        private bool dirty;

        public UltraExplorerBar()
        {
            Groups = new UltraExplorerBarGroupsCollection(this);
            appearance = new AppearanceHolder(Rebuild);
            panel = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                AutoScroll = true
            };
            panel.ClientSizeChanged += (s, e) => FitWidths();
            Controls.Add(panel);
        }

        public UltraExplorerBarGroupsCollection Groups { get; }

        public ExplorerBarGroupSettings GroupSettings { get; } = new ExplorerBarGroupSettings();

        public ExplorerBarItemSettings ItemSettings { get; } = new ExplorerBarItemSettings();

        public ExplorerBarMargins Margins { get; } = new ExplorerBarMargins();

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        public UltraExplorerBarStyle Style { get; set; }

        /// <summary>OutlookNavigationPane shows the items of the selected group only.</summary>
        public UltraExplorerBarViewStyle ViewStyle
        {
            get => viewStyle;
            set { viewStyle = value; Rebuild(); }
        }

        public bool AnimationEnabled { get; set; }

        public AnimationSpeed AnimationSpeed { get; set; }

        public UIElementBorderStyle BorderStyle { get; set; }

        public int ColumnSpacing { get; set; }

        public int GroupSpacing { get; set; }

        public bool NavigationAllowGroupReorder { get; set; }

        public bool NavigationCurrentGroupAreaHeaderVisible { get; set; }

        public bool ShowDefaultContextMenu { get; set; }

        public StateButtonCheckStyle StateButtonCheckStyle { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        public UltraExplorerBarGroup SelectedGroup
        {
            get => selectedGroup ?? Groups.FirstOrDefault();
            set { selectedGroup = value; Rebuild(); }
        }

        /// <summary>The item last activated; setting it raises ActiveItemChanged.</summary>
        public UltraExplorerBarItem ActiveItem
        {
            get => activeItem;
            set
            {
                if (activeItem == value)
                    return;
                activeItem = value;
                if (value?.Group != null && viewStyle == UltraExplorerBarViewStyle.OutlookNavigationPane)
                    selectedGroup = value.Group;
                RefreshItems();
                if (value != null)
                    ActiveItemChanged?.Invoke(this, new ItemEventArgs(value));
            }
        }

        public event ItemClickEventHandler ItemClick;

        public event ActiveItemChangedEventHandler ActiveItemChanged;

        public event ItemCheckStateChangingEventHandler ItemCheckStateChanging;

        public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;

        public event ItemDraggingEventHandler ItemDragging;

        public void BeginInit() => initCount++;

        public void EndInit()
        {
            if (initCount > 0)
                initCount--;
            if (initCount == 0 && dirty)
                Rebuild();
        }

        /// <summary>Checks or unchecks an item as the user or the code asks; false when ItemCheckStateChanging cancels.</summary>
        internal bool ChangeChecked(UltraExplorerBarItem item, bool value)
        {
            var changing = new CancelableItemEventArgs(item);
            ItemCheckStateChanging?.Invoke(this, changing);
            if (changing.Cancel)
                return false;
            if (value)
            {
                foreach (var other in Groups.SelectMany(g => g.Items).Where(i => i != item && i.Checked).ToList())
                    other.SetChecked(false);
            }
            item.SetChecked(value);
            RefreshItems();
            ItemCheckStateChanged?.Invoke(this, new ItemEventArgs(item));
            return true;
        }

        /// <summary>The user clicked an item: it becomes active and checked, then ItemClick is raised.</summary>
        internal void OnItemClicked(UltraExplorerBarItem item)
        {
            ActiveItem = item;
            if (!item.Checked || GroupSettings.AllowItemUncheck != DefaultableBoolean.False && ItemSettings.Style == ItemStyle.StateButton)
                ChangeChecked(item, !item.Checked);
            ItemClick?.Invoke(this, new ItemEventArgs(item));
        }

        /// <summary>Shows the groups and items again after they changed.</summary>
        internal void Rebuild()
        {
            if (initCount > 0)
            {
                dirty = true;
                return;
            }
            dirty = false;
            panel.SuspendLayout();
            panel.Controls.Clear();
            tips.RemoveAll();
            if (appearance.HasValue)
            {
                if (!appearance.Value.BackColor.IsEmpty)
                    panel.BackColor = appearance.Value.BackColor;
                if (appearance.Value.ImageBackground != null)
                    panel.BackgroundImage = appearance.Value.ImageBackground;
            }
            foreach (var group in Groups)
            {
                if (!group.Visible)
                    continue;
                var header = new Button { Text = group.Text, Tag = group, FlatStyle = FlatStyle.Flat, Height = 26, TextAlign = ContentAlignment.MiddleLeft };
                var clicked = group;
                header.Click += (s, e) =>
                {
                    if (viewStyle == UltraExplorerBarViewStyle.OutlookNavigationPane)
                        SelectedGroup = clicked;
                    else
                        clicked.Expanded = !clicked.Expanded;
                };
                panel.Controls.Add(header);
                bool showItems = viewStyle == UltraExplorerBarViewStyle.OutlookNavigationPane ? group == SelectedGroup : group.Expanded;
                if (!showItems)
                    continue;
                var items = group.Items.ToList();
                if (GroupSettings.ItemSort == ItemSortType.SortDescending)
                    items = items.OrderByDescending(i => i.Text, StringComparer.CurrentCulture).ToList();
                foreach (var item in items.Where(i => i.Visible))
                    panel.Controls.Add(item.CreateButton(ItemSettings, tips));
            }
            panel.ResumeLayout(true);
            FitWidths();
            RefreshItems();
        }

        /// <summary>Shows which item is checked and active.</summary>
        private void RefreshItems()
        {
            foreach (Control control in panel.Controls)
                if (control.Tag is UltraExplorerBarItem item && control is CheckBox box)
                {
                    box.Checked = item.Checked;
                    box.Font = new Font(Font, item == activeItem ? FontStyle.Bold : FontStyle.Regular);
                }
        }

        private void FitWidths()
        {
            int width = Math.Max(20, panel.ClientSize.Width - panel.Padding.Horizontal - 6);
            foreach (Control control in panel.Controls)
                control.Width = width;
        }
    }

    public partial class UltraExplorerBarGroupsCollection : IEnumerable<UltraExplorerBarGroup>
    {
        private readonly List<UltraExplorerBarGroup> list = new List<UltraExplorerBarGroup>();
        private readonly UltraExplorerBar owner;

        internal UltraExplorerBarGroupsCollection(UltraExplorerBar owner)
        {
            this.owner = owner;
        }

        public int Count => list.Count;

        public UltraExplorerBarGroup this[int index] => list[index];

        public UltraExplorerBarGroup this[string key]
        {
            get
            {
                var group = list.FirstOrDefault(g => string.Equals(g.Key, key, StringComparison.OrdinalIgnoreCase));
                if (group == null)
                    throw new KeyNotFoundException("No group has the key '" + key + "'.");
                return group;
            }
        }

        public bool Exists(string key) => list.Any(g => string.Equals(g.Key, key, StringComparison.OrdinalIgnoreCase));

        public UltraExplorerBarGroup Add(UltraExplorerBarGroup group)
        {
            group.ExplorerBar = owner;
            list.Add(group);
            owner.Rebuild();
            return group;
        }

        public UltraExplorerBarGroup Add(string key, string text) => Add(new UltraExplorerBarGroup { Key = key, Text = text });

        public void AddRange(UltraExplorerBarGroup[] groups)
        {
            foreach (var group in groups)
                Add(group);
        }

        public void Clear()
        {
            list.Clear();
            owner.Rebuild();
        }

        public IEnumerator<UltraExplorerBarGroup> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class UltraExplorerBarGroup : KeyedSubObjectBase
    {
        private string text;
        private bool expanded = true;
        private bool visible = true;

        public UltraExplorerBarGroup()
        {
            Items = new UltraExplorerBarItemsCollection(this);
        }

        public UltraExplorerBar ExplorerBar { get; internal set; }

        public UltraExplorerBarItemsCollection Items { get; }

        public ExplorerBarGroupSettings Settings { get; } = new ExplorerBarGroupSettings();

        public string Text
        {
            get => text ?? Key;
            set { text = value; ExplorerBar?.Rebuild(); }
        }

        public bool Expanded
        {
            get => expanded;
            set { expanded = value; ExplorerBar?.Rebuild(); }
        }

        public bool Visible
        {
            get => visible;
            set { visible = value; ExplorerBar?.Rebuild(); }
        }
    }

    public partial class UltraExplorerBarItemsCollection : IEnumerable<UltraExplorerBarItem>
    {
        private readonly List<UltraExplorerBarItem> list = new List<UltraExplorerBarItem>();
        private readonly UltraExplorerBarGroup owner;

        internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup owner)
        {
            this.owner = owner;
        }

        public int Count => list.Count;

        public UltraExplorerBarItem this[int index] => list[index];

        public UltraExplorerBarItem this[string key]
        {
            get
            {
                var item = list.FirstOrDefault(i => string.Equals(i.Key, key, StringComparison.OrdinalIgnoreCase));
                if (item == null)
                    throw new KeyNotFoundException("No item has the key '" + key + "'.");
                return item;
            }
        }

        public bool Exists(string key) => list.Any(i => string.Equals(i.Key, key, StringComparison.OrdinalIgnoreCase));

        public UltraExplorerBarItem Add(UltraExplorerBarItem item)
        {
            item.Group = owner;
            list.Add(item);
            owner.ExplorerBar?.Rebuild();
            return item;
        }

        public UltraExplorerBarItem Add(string key, string text) => Add(new UltraExplorerBarItem(key) { Text = text });

        public void Clear()
        {
            list.Clear();
            owner.ExplorerBar?.Rebuild();
        }

        public IEnumerator<UltraExplorerBarItem> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class UltraExplorerBarItem : KeyedSubObjectBase
    {
        private string text;
        private bool isChecked;
        private bool visible = true;

        public UltraExplorerBarItem()
        {
        }

        public UltraExplorerBarItem(string key)
        {
            Key = key;
        }

        public UltraExplorerBarGroup Group { get; internal set; }

        public ExplorerBarItemSettings Settings { get; } = new ExplorerBarItemSettings();

        public string Text
        {
            get => text ?? Key;
            set { text = value; Group?.ExplorerBar?.Rebuild(); }
        }

        public string ToolTipText { get; set; }

        public bool Visible
        {
            get => visible;
            set { visible = value; Group?.ExplorerBar?.Rebuild(); }
        }

        /// <summary>Checking an item unchecks the others of the bar and raises ItemCheckStateChanging / ItemCheckStateChanged.</summary>
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                var bar = Group?.ExplorerBar;
                if (bar != null)
                    bar.ChangeChecked(this, value);
                else
                    isChecked = value;
            }
        }

        /// <summary>True when this is the bar's active item; setting it makes it so.</summary>
        public bool Active
        {
            get => Group?.ExplorerBar?.ActiveItem == this;
            set
            {
                var bar = Group?.ExplorerBar;
                if (bar == null)
                    return;
                if (value)
                    bar.ActiveItem = this;
                else if (bar.ActiveItem == this)
                    bar.ActiveItem = null;
            }
        }

        internal void SetChecked(bool value) => isChecked = value;

        internal Control CreateButton(ExplorerBarItemSettings barSettings, System.Windows.Forms.ToolTip tips)
        {
            var box = new CheckBox
            {
                Appearance = System.Windows.Forms.Appearance.Button,
                AutoCheck = false,
                Text = Text,
                Tag = this,
                TextAlign = ContentAlignment.MiddleLeft,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                FlatStyle = FlatStyle.Flat,
                Height = Settings.Height > 0 ? Settings.Height : barSettings.Height > 0 ? barSettings.Height : 24
            };
            box.FlatAppearance.BorderSize = 0;
            var look = Settings.AppearancesSmall.AppearanceOrNull ?? Settings.AppearancesLarge.AppearanceOrNull
                       ?? barSettings.AppearancesSmall.AppearanceOrNull ?? barSettings.AppearancesLarge.AppearanceOrNull;
            if (look != null)
            {
                if (look.Image is Image image)
                    box.Image = image;
                if (!look.ForeColor.IsEmpty)
                    box.ForeColor = look.ForeColor;
                var font = look.FontData.CreateFont(box.Font);
                if (font != null)
                    box.Font = font;
            }
            if (!string.IsNullOrEmpty(ToolTipText))
                tips.SetToolTip(box, ToolTipText);
            box.Click += (s, e) => Group?.ExplorerBar?.OnItemClicked(this);
            return box;
        }
    }
}
