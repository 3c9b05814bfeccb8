// Stand-in for the Infragistics WinForms controls (not the original library): UltraDockManager,
// a component that shows control panes docked at an edge of its host. A dock area's panes show
// as tabs (TabControl) in the WindowDockingArea / DockableWindow the code creates; unpinned panes
// fold away into buttons on the UnpinnedTabArea of that edge and fly out when one is clicked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation
    {
        DockedLeft,
        DockedRight,
        DockedTop,
        DockedBottom,
        Floating
    }

    public enum ChildPaneStyle
    {
        TabGroup
    }

    public enum DragWindowStyle
    {
        SemiTransparent
    }

    public enum NavigatorStyle
    {
        Buttons
    }

    public delegate void CancelablePaneEventHandler(object sender, CancelablePaneEventArgs e);

    public partial class CancelablePaneEventArgs : CancelEventArgs
    {
        public CancelablePaneEventArgs(DockablePaneBase pane)
        {
            Pane = pane;
        }

        public DockablePaneBase Pane { get; }
    }

    /// <summary>Per-pane permissions and looks.</summary>
    public partial class PaneSettings
    {
        public DefaultableBoolean AllowResize { get; set; }

        public DefaultableBoolean AllowDragging { get; set; }

        public DefaultableBoolean AllowFloating { get; set; }

        public DefaultableBoolean AllowClose { get; set; }

        public DefaultableBoolean AllowDockBottom { get; set; }

        public DefaultableBoolean AllowDockLeft { get; set; }

        public DefaultableBoolean AllowDockTop { get; set; }

        public DefaultableBoolean AllowDockRight { get; set; }

        public Appearance CaptionAppearance { get; set; }

        public Appearance ActiveCaptionAppearance { get; set; }

        public Appearance TabAppearance { get; set; }

        public Appearance PaneAppearance { get; set; }
    }

    public partial class NavigatorSettings
    {
        public NavigatorStyle NavigatorStyle { get; set; }
    }

    public partial class GroupSettings
    {
        public UIElementButtonStyle SlidingGroupButtonStyle { get; set; }
    }

    public abstract partial class DockablePaneBase
    {
        public string Text { get; set; }

        public Size Size { get; set; }

        public PaneSettings Settings { get; } = new PaneSettings();
    }

    /// <summary>A pane showing one control.</summary>
    public partial class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex)
        {
            Id = id;
        }

        public Guid Id { get; }

        public Control Control { get; set; }

        public Rectangle OriginalControlBounds { get; set; }

        public Size FlyoutSize { get; set; }

        /// <summary>Unpinned panes fold into the edge's unpinned tab area.</summary>
        public bool Pinned { get; set; } = true;
    }

    /// <summary>The panes docked at one edge.</summary>
    public partial class DockAreaPane : DockablePaneBase
    {
        public DockAreaPane(DockedLocation location, Guid id)
        {
            DockedLocation = location;
            Id = id;
        }

        public DockedLocation DockedLocation { get; }

        public Guid Id { get; }

        public ChildPaneStyle ChildPaneStyle { get; set; }

        public DockablePanesCollection Panes { get; } = new DockablePanesCollection();
    }

    public partial class DockablePanesCollection : IEnumerable<DockablePaneBase>
    {
        private readonly List<DockablePaneBase> list = new List<DockablePaneBase>();

        public int Count => list.Count;

        public DockablePaneBase this[int index] => list[index];

        public void Add(DockablePaneBase pane) => list.Add(pane);

        public void AddRange(DockablePaneBase[] panes) => list.AddRange(panes);

        public IEnumerator<DockablePaneBase> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class DockAreasCollection : IEnumerable<DockAreaPane>
    {
        private readonly List<DockAreaPane> list = new List<DockAreaPane>();

        public int Count => list.Count;

        public DockAreaPane this[int index] => list[index];

        public void AddRange(DockAreaPane[] areas) => list.AddRange(areas);

        public IEnumerator<DockAreaPane> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Base of the controls the dock manager arranges.</summary>
    public abstract partial class DockControlBase : Control
    {
        private UltraDockManager owner;

        public UltraDockManager Owner
        {
            get => owner;
            set
            {
                owner = value;
                owner?.Register(this);
            }
        }
    }

    /// <summary>The docked strip at an edge holding the dockable windows.</summary>
    public partial class WindowDockingArea : DockControlBase
    {
    }

    /// <summary>The window inside a docking area that shows the panes' controls.</summary>
    public partial class DockableWindow : DockControlBase
    {
    }

    /// <summary>The edge strip where unpinned panes show as buttons.</summary>
    public partial class UnpinnedTabArea : DockControlBase
    {
    }

    /// <summary>Holds a flown-out unpinned pane.</summary>
    public partial class AutoHideControl : DockControlBase
    {
    }

    public partial class UltraDockManager : Component, ISupportInitialize
    {
        private readonly List<DockControlBase> controls = new List<DockControlBase>();
        private readonly Dictionary<DockAreaPane, TabControl> tabs = new Dictionary<DockAreaPane, TabControl>();
        private int initCount;
        private bool hidden;
        private bool visible = true;
        private bool enabled = true;
        private bool flownOut;

        public UltraDockManager()
        {
        }

        public UltraDockManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public DockAreasCollection DockAreas { get; } = new DockAreasCollection();

        public ContainerControl HostControl { get; set; }

        public NavigatorSettings NavigatorSettings { get; } = new NavigatorSettings();

        public GroupSettings DefaultGroupSettings { get; } = new GroupSettings();

        public bool CompressUnpinnedTabs { get; set; }

        public DragWindowStyle DragWindowStyle { get; set; }

        public bool ShowCloseButton { get; set; }

        public UIElementBorderStyle BorderStyleUnpinnedTabArea { get; set; }

        public UIElementBorderStyle BorderStyleSplitterBars { get; set; }

        public UIElementButtonStyle CaptionButtonStyle { get; set; }

        public int SplitterBarWidth { get; set; }

        public Appearance UnpinnedTabAreaAppearance { get; set; }

        public Appearance SplitterBarAppearance { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        public bool UseAppStyling { get; set; }

        public bool AnimationEnabled { get; set; }

        /// <summary>Shows or hides every pane.</summary>
        public bool Visible
        {
            get => visible;
            set { visible = value; Arrange(); }
        }

        /// <summary>When false the panes cannot be pinned, unpinned or flown out by the user.</summary>
        public bool Enabled
        {
            get => enabled;
            set { enabled = value; Arrange(); }
        }

        public event CancelablePaneEventHandler BeforeToggleDockState;

        public void BeginInit() => initCount++;

        public void EndInit()
        {
            if (initCount > 0)
                initCount--;
            if (initCount == 0)
                Arrange();
        }

        public void PinAll() => SetPinned(true);

        public void UnpinAll() => SetPinned(false);

        public void HideAll()
        {
            hidden = true;
            Arrange();
        }

        public void ShowAll()
        {
            hidden = false;
            Arrange();
        }

        /// <summary>Folds a flown-out unpinned pane back into its tab area.</summary>
        public void FlyIn()
        {
            flownOut = false;
            Arrange();
        }

        internal void Register(DockControlBase control)
        {
            if (!controls.Contains(control))
                controls.Add(control);
            if (initCount == 0)
                Arrange();
        }

        private IEnumerable<DockableControlPane> ControlPanes => DockAreas.SelectMany(a => a.Panes).OfType<DockableControlPane>();

        private bool AllPinned => ControlPanes.All(p => p.Pinned);

        private void SetPinned(bool pinned)
        {
            foreach (var pane in ControlPanes)
            {
                if (pane.Pinned == pinned)
                    continue;
                var e = new CancelablePaneEventArgs(pane);
                BeforeToggleDockState?.Invoke(this, e);
                if (!e.Cancel)
                    pane.Pinned = pinned;
            }
            flownOut = false;
            Arrange();
        }

        private void FlyOut(DockableControlPane pane)
        {
            if (!enabled)
                return;
            flownOut = true;
            Arrange();
            foreach (var tab in tabs.Values)
                foreach (TabPage page in tab.TabPages)
                    if (page.Tag == pane)
                        tab.SelectedTab = page;
        }

        /// <summary>Puts the panes' controls in tabs of the dockable window and shows or folds the docking area.</summary>
        private void Arrange()
        {
            if (initCount > 0)
                return;
            var window = controls.OfType<DockableWindow>().FirstOrDefault();
            var area = controls.OfType<WindowDockingArea>().FirstOrDefault();
            foreach (var dockArea in DockAreas)
            {
                if (window == null)
                    break;
                if (!tabs.TryGetValue(dockArea, out var tab))
                {
                    tab = new TabControl { Dock = DockStyle.Fill };
                    tabs[dockArea] = tab;
                    foreach (var pane in dockArea.Panes.OfType<DockableControlPane>())
                    {
                        var page = new TabPage(pane.Text ?? string.Empty) { Tag = pane };
                        if (pane.Control != null)
                        {
                            pane.Control.Dock = DockStyle.Fill;
                            page.Controls.Add(pane.Control);
                        }
                        tab.TabPages.Add(page);
                    }
                    window.Controls.Add(tab);
                    window.Dock = DockStyle.Fill;
                }
            }

            bool show = visible && !hidden;
            bool expanded = show && (AllPinned || flownOut);
            if (area != null)
            {
                // The dock area pane's size is the docked strip's width, whatever the area was designed at.
                if (DockAreas.Count > 0 && DockAreas[0].Size.Width > 0 && (area.Dock == DockStyle.Left || area.Dock == DockStyle.Right))
                    area.Width = DockAreas[0].Size.Width;
                area.Visible = expanded;
                area.Enabled = enabled;
            }
            var side = DockAreas.Count > 0 ? DockAreas[0].DockedLocation : DockedLocation.DockedRight;
            foreach (var tabArea in controls.OfType<UnpinnedTabArea>())
                ShowUnpinnedButtons(tabArea, show && !AllPinned && SideOf(tabArea) == side);
        }

        private static DockedLocation SideOf(Control control)
        {
            switch (control.Dock)
            {
                case DockStyle.Left: return DockedLocation.DockedLeft;
                case DockStyle.Top: return DockedLocation.DockedTop;
                case DockStyle.Bottom: return DockedLocation.DockedBottom;
                default: return DockedLocation.DockedRight;
            }
        }

        /// <summary>One button per unpinned pane on the tab area; clicking it flies the pane out (or back in).</summary>
        private void ShowUnpinnedButtons(UnpinnedTabArea tabArea, bool show)
        {
            tabArea.Controls.Clear();
            bool vertical = tabArea.Dock == DockStyle.Left || tabArea.Dock == DockStyle.Right;
            if (!show)
            {
                if (vertical)
                    tabArea.Width = 0;
                else
                    tabArea.Height = 0;
                return;
            }
            var strip = new ToolStrip
            {
                Dock = DockStyle.Fill,
                GripStyle = ToolStripGripStyle.Hidden,
                LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow,
                Enabled = enabled
            };
            foreach (var pane in ControlPanes.Where(p => !p.Pinned))
            {
                var target = pane;
                var button = new ToolStripButton(pane.Text ?? string.Empty)
                {
                    TextDirection = vertical ? ToolStripTextDirection.Vertical90 : ToolStripTextDirection.Horizontal,
                    Tag = pane
                };
                button.Click += (s, e) =>
                {
                    if (flownOut)
                        FlyIn();
                    else
                        FlyOut(target);
                };
                strip.Items.Add(button);
            }
            tabArea.Controls.Add(strip);
            if (vertical)
                tabArea.Width = 26;
            else
                tabArea.Height = 26;
        }
    }
}
