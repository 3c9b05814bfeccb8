// Stand-in for the Infragistics WinForms controls (not the original library): the tools of
// UltraToolbarsManager. A tool is known by its key; the manager's Tools hold the "root" tool of
// each key, and toolbars and popup menus hold instances that share the root's SharedProps.
// Each instance shows as a ToolStripItem on the ToolStrip / MenuStrip of its toolbar.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>Where a tool instance is shown: on a toolbar, on the main menu bar, or in a drop-down menu.</summary>
    internal enum ToolPlace
    {
        Toolbar,
        MenuBar,
        Menu
    }

    public abstract partial class ToolBase : KeyedSubObjectBase
    {
        private readonly SharedProps sharedProps;

        protected ToolBase(string key)
        {
            Key = key ?? string.Empty;
            sharedProps = new SharedProps(this);
            InstanceProps = new InstanceProps(this);
        }

        /// <summary>The properties shared by every instance of this key: the root tool's when there is one.</summary>
        public SharedProps SharedProps => Root.sharedProps;

        /// <summary>The same as SharedProps.</summary>
        public SharedProps SharedPropsInternal => SharedProps;

        /// <summary>The same as SharedProps.AppearancesSmall.</summary>
        public ToolAppearances SharedPropsAppearancesSmall => SharedProps.AppearancesSmall;

        public InstanceProps InstanceProps { get; private set; }

        /// <summary>The tools of a popup menu tool; null for other tools.</summary>
        public virtual ToolsCollection Tools => null;

        public bool IsActiveTool { get; set; }

        internal ToolsCollectionBase Collection { get; set; }

        public UltraToolbarsManager ToolbarsManager => Collection?.ToolbarsManager;

        /// <summary>The toolbar, popup menu or manager whose Tools hold this instance.</summary>
        public object Owner => Collection?.Owner;

        public int Index => Collection?.IndexOf(this) ?? -1;

        /// <summary>The tool of this key in the manager's Tools (this one when it is the root or there is none).</summary>
        internal ToolBase Root
        {
            get
            {
                var manager = ToolbarsManager;
                if (manager == null || ReferenceEquals(Collection, manager.Tools))
                    return this;
                var root = manager.Tools.Find(Key);
                return root != null && root.GetType() == GetType() ? root : this;
            }
        }

        internal string EffectiveCaption => InstanceProps.Caption ?? SharedProps.Caption ?? string.Empty;

        internal ToolDisplayStyle EffectiveDisplayStyle
        {
            get
            {
                if (InstanceProps.DisplayStyle != ToolDisplayStyle.DefaultForToolType)
                    return InstanceProps.DisplayStyle;
                return SharedProps.DisplayStyle;
            }
        }

        /// <summary>A copy of this tool, for when an instance is added to a second collection.</summary>
        internal ToolBase CloneInstance()
        {
            var copy = (ToolBase)MemberwiseClone();
            copy.Collection = null;
            copy.InstanceProps = new InstanceProps(copy);
            copy.ClearInstanceEvents();
            return copy;
        }

        internal virtual void ClearInstanceEvents()
        {
        }

        /// <summary>Makes and fills the item that shows this instance; pointing at it makes the tool active.</summary>
        internal ToolStripItem BuildItem(ToolPlace place)
        {
            var item = CreateItem(place);
            item.Tag = this;
            item.MouseEnter += (s, e) =>
            {
                IsActiveTool = true;
                ToolbarsManager?.RaiseAfterToolActivate(this);
            };
            item.MouseLeave += (s, e) => IsActiveTool = false;
            UpdateItem(item, place);
            return item;
        }

        /// <summary>Makes the WinForms item that shows this instance.</summary>
        internal abstract ToolStripItem CreateItem(ToolPlace place);

        /// <summary>Copies caption, image, visibility and the rest onto an item made by CreateItem.</summary>
        internal virtual void UpdateItem(ToolStripItem item, ToolPlace place)
        {
            var manager = ToolbarsManager;
            item.Text = EffectiveCaption;
            item.ToolTipText = SharedProps.ToolTipText;
            if (manager != null && manager.ShowShortcutsInToolTips && SharedProps.Shortcut != Shortcut.None)
                item.ToolTipText = (string.IsNullOrEmpty(item.ToolTipText) ? EffectiveCaption.Replace("&", "") : item.ToolTipText)
                                   + " (" + new KeysConverter().ConvertToString((Keys)SharedProps.Shortcut) + ")";
            item.Visible = SharedProps.Visible;
            item.Enabled = SharedProps.Enabled;
            int width = InstanceProps.Width > 0 ? InstanceProps.Width : SharedProps.Width;
            if (width > 0 && !(item is ToolStripMenuItem))
            {
                item.AutoSize = false;
                item.Width = width;
            }

            bool large = place == ToolPlace.Toolbar && manager != null && manager.UseLargeImagesOnToolbar;
            Image image = ToolImage(large);
            var style = EffectiveDisplayStyle;
            var toolbar = Collection?.Owner as UltraToolbar;
            if (style == ToolDisplayStyle.DefaultForToolType && toolbar != null)
                style = toolbar.Settings.ToolDisplayStyle;
            if (style == ToolDisplayStyle.DefaultForToolType && manager != null)
                style = place == ToolPlace.Menu ? manager.MenuSettings.ToolDisplayStyle : manager.ToolbarSettings.ToolDisplayStyle;

            item.Image = image;
            switch (style)
            {
                case ToolDisplayStyle.ImageOnly:
                    item.DisplayStyle = image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
                    break;
                case ToolDisplayStyle.ImageOnlyOnToolbars:
                    item.DisplayStyle = place == ToolPlace.Menu || image == null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
                    break;
                case ToolDisplayStyle.TextOnlyAlways:
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    break;
                case ToolDisplayStyle.TextOnlyInMenus:
                    item.DisplayStyle = place == ToolPlace.Menu ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
                    break;
                default:
                    item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    break;
            }

            if (toolbar != null && toolbar.Settings.CaptionPlacement == TextPlacement.BelowImage)
                item.TextImageRelation = TextImageRelation.ImageAboveText;

            if (item is ToolStripMenuItem menuItem && SharedProps.Shortcut != Shortcut.None)
                menuItem.ShortcutKeyDisplayString = new KeysConverter().ConvertToString((Keys)SharedProps.Shortcut);

            ToolAppearances.ApplyTo(item, toolbar?.Settings.ToolAppearanceOrNull,
                                    place == ToolPlace.Menu ? manager?.MenuSettings.ToolAppearanceOrNull : null,
                                    (large ? SharedProps.AppearancesLarge : SharedProps.AppearancesSmall).AppearanceOrNull,
                                    InstanceProps.AppearancesSmall.AppearanceOrNull);
        }

        internal virtual Image ToolImage(bool large)
        {
            var first = large ? SharedProps.AppearancesLarge : SharedProps.AppearancesSmall;
            var second = large ? SharedProps.AppearancesSmall : SharedProps.AppearancesLarge;
            var manager = ToolbarsManager;
            var firstList = large ? manager?.ImageListLarge : manager?.ImageListSmall;
            var secondList = large ? manager?.ImageListSmall : manager?.ImageListLarge;
            return ToolAppearances.ImageOf(InstanceProps.AppearancesSmall.AppearanceOrNull, manager?.ImageListSmall)
                   ?? ToolAppearances.ImageOf(first.AppearanceOrNull, firstList ?? secondList)
                   ?? ToolAppearances.ImageOf(second.AppearanceOrNull, secondList ?? firstList);
        }

        /// <summary>Called when the user clicks this instance's item.</summary>
        internal virtual void PerformClick()
        {
            var manager = ToolbarsManager;
            if (manager != null)
                manager.RaiseToolClick(this);
            else
                RaiseOwnToolClick(new ToolClickEventArgs(this));
        }

        /// <summary>Raises the tool-level click events of this instance and of its root.</summary>
        internal virtual void RaiseOwnToolClick(ToolClickEventArgs e)
        {
        }

        internal void NotifyChanged()
        {
            ToolbarsManager?.OnToolPropertiesChanged(Key);
        }

        public override string ToString() => Key;
    }

    /// <summary>The properties every instance of a key shares (held by the root tool).</summary>
    public partial class SharedProps
    {
        private readonly ToolBase tool;
        private string caption;
        private string toolTipText = string.Empty;
        private bool visible = true;
        private bool enabled = true;
        private ToolDisplayStyle displayStyle;
        private Shortcut shortcut;
        private int width;

        internal SharedProps(ToolBase tool)
        {
            this.tool = tool;
            AppearancesSmall = new ToolAppearances(tool);
            AppearancesLarge = new ToolAppearances(tool);
        }

        public string Caption
        {
            get => caption;
            set { caption = value; tool.NotifyChanged(); }
        }

        public string ToolTipText
        {
            get => toolTipText;
            set { toolTipText = value; tool.NotifyChanged(); }
        }

        public bool Visible
        {
            get => visible;
            set { visible = value; tool.NotifyChanged(); }
        }

        public bool Enabled
        {
            get => enabled;
            set { enabled = value; tool.NotifyChanged(); }
        }

        public ToolDisplayStyle DisplayStyle
        {
            get => displayStyle;
            set { displayStyle = value; tool.NotifyChanged(); }
        }

        public Shortcut Shortcut
        {
            get => shortcut;
            set { shortcut = value; tool.NotifyChanged(); }
        }

        public int Width
        {
            get => width;
            set { width = value; tool.NotifyChanged(); }
        }

        public object Tag { get; set; }

        public string Category { get; set; }

        public string CustomizerCaption { get; set; }

        public string StatusText { get; set; }

        public bool Spring { get; set; }

        public int MinWidth { get; set; }

        public int MaxWidth { get; set; }

        public ToolAppearances AppearancesSmall { get; }

        public ToolAppearances AppearancesLarge { get; }
    }

    /// <summary>The properties of one instance of a tool (on one toolbar or menu).</summary>
    public partial class InstanceProps
    {
        private readonly ToolBase tool;
        private string caption;
        private bool isFirstInGroup;
        private int width;
        private ToolDisplayStyle displayStyle;

        internal InstanceProps(ToolBase tool)
        {
            this.tool = tool;
            AppearancesSmall = new ToolAppearances(tool);
        }

        /// <summary>When set, shown instead of SharedProps.Caption on this instance.</summary>
        public string Caption
        {
            get => caption;
            set { caption = value; tool.NotifyChanged(); }
        }

        /// <summary>A separator goes before this instance.</summary>
        public bool IsFirstInGroup
        {
            get => isFirstInGroup;
            set { isFirstInGroup = value; tool.ToolbarsManager?.OnStructureChanged(); }
        }

        public int Width
        {
            get => width;
            set { width = value; tool.NotifyChanged(); }
        }

        public ToolDisplayStyle DisplayStyle
        {
            get => displayStyle;
            set { displayStyle = value; tool.NotifyChanged(); }
        }

        public ToolAppearances AppearancesSmall { get; }
    }
}
