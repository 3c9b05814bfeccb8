// Stand-in for the Infragistics WinForms controls (not the original library): UltraTabControl,
// a System.Windows.Forms.TabControl whose keyed UltraTabs show UltraTabPageControls, with the
// controls of a shared page shown on whichever page is selected.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public partial class UltraTabControl : TabControl, ISupportInitialize
    {
        private readonly UltraTabsCollection tabs;
        private UltraTabSharedControlsPage sharedControlsPage;
        private UltraTabControlStyle style;
        private UltraTab lastSelected;
        private int initLevel;
        private bool syncing;
        private bool selectingFromCode;
        private Appearance clientAreaAppearance;
        private Infragistics.Win.UltraWinTabs.TabOrientation tabOrientation;
        private Infragistics.Win.UltraWinTabs.TabLayoutStyle tabLayoutStyle;

        public UltraTabControl()
        {
            tabs = new UltraTabsCollection(this);
        }

        public event SelectedTabChangingEventHandler SelectedTabChanging;
        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event ActiveTabChangingEventHandler ActiveTabChanging;
        public event ActiveTabChangedEventHandler ActiveTabChanged;

        public UltraTabsCollection Tabs => tabs;

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get => sharedControlsPage;
            set
            {
                var previous = sharedControlsPage;
                sharedControlsPage = value;
                if (value != null)
                    value.Owner = this;
                if (previous != null && value != null && previous != value)
                {
                    // Controls given to the page made before this one move to this one.
                    foreach (Control control in previous.SharedList.ToArray())
                    {
                        if (!control.IsDisposed)
                            value.Controls.Add(control);
                    }
                }
                ShowSharedControls();
            }
        }

        /// <summary>The controls shown on every page (those of the shared page, made when first needed).</summary>
        public Control.ControlCollection SharedControls
        {
            get
            {
                if (sharedControlsPage == null)
                    SharedControlsPage = new UltraTabSharedControlsPage();
                return sharedControlsPage.Controls;
            }
        }

        public UltraTabControlStyle Style
        {
            get => style;
            set
            {
                style = value;
                if (value == UltraTabControlStyle.Wizard || value == UltraTabControlStyle.ExcelLike || value == UltraTabControlStyle.IE8 || value == UltraTabControlStyle.Visio2003)
                {
                    // A wizard shows no tab headers; pages are chosen by code. So do the styles
                    // whose pages the designers lay over the whole control (no tab row above them).
                    base.Appearance = TabAppearance.FlatButtons;
                    ItemSize = new Size(0, 1);
                    SizeMode = TabSizeMode.Fixed;
                }
            }
        }

        public new UltraTab SelectedTab
        {
            get
            {
                var page = base.SelectedTab as UltraTabPageControl;
                return page?.Tab;
            }
            set => SelectTab(value);
        }

        public UltraTab ActiveTab
        {
            get => SelectedTab;
            set => SelectTab(value);
        }

        public ViewStyle ViewStyle { get; set; }
        public bool SupportThemes { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        /// <summary>The control's own appearance; the pages take ClientAreaAppearance.</summary>
        public new Appearance Appearance { get; set; } = new Appearance();
        public DefaultableBoolean ShowTabListButton { get; set; }
        public UIElementButtonStyle TabButtonStyle { get; set; }
        public AlphaBlendMode AlphaBlendMode { get; set; }
        public Infragistics.Win.UltraWinTabs.TabLayoutStyle TabLayoutStyle
        {
            get => tabLayoutStyle;
            set
            {
                tabLayoutStyle = value;
                Multiline = value == Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowSizeToFit;
            }
        }
        public int TabsPerRow { get; set; }

        /// <summary>Colours and font of the page area; applied to every page.</summary>
        public Appearance ClientAreaAppearance
        {
            get => clientAreaAppearance ?? (clientAreaAppearance = new Appearance());
            set
            {
                if (clientAreaAppearance != null)
                    clientAreaAppearance.Changed -= OnClientAreaAppearanceChanged;
                clientAreaAppearance = value;
                if (clientAreaAppearance != null)
                    clientAreaAppearance.Changed += OnClientAreaAppearanceChanged;
                OnClientAreaAppearanceChanged(this, EventArgs.Empty);
            }
        }

        private void OnClientAreaAppearanceChanged(object sender, EventArgs e)
        {
            foreach (TabPage page in TabPages)
                clientAreaAppearance?.ApplyTo(page);
        }

        public Appearance TabHeaderAreaAppearance { get; set; } = new Appearance();
        public Appearance ActiveTabAppearance { get; set; } = new Appearance();

        /// <summary>The key-to-action mappings; Ctrl+Tab and Ctrl+Shift+Tab go to the next and previous tab.</summary>
        public List<KeyActionMappingBase> KeyActionMappings { get; } = new List<KeyActionMappingBase>
        {
            new TabKeyActionMapping(Keys.Tab, SpecialKeys.Ctrl, 1),
            new TabKeyActionMapping(Keys.Tab, SpecialKeys.CtrlShift, -1),
            new TabKeyActionMapping(Keys.PageDown, SpecialKeys.Ctrl, 1),
            new TabKeyActionMapping(Keys.PageUp, SpecialKeys.Ctrl, -1)
        };

        /// <summary>The visible tabs, in display order.</summary>
        public List<UltraTab> VisibleTabs
        {
            get
            {
                var visible = new List<UltraTab>();
                foreach (UltraTab tab in tabs)
                {
                    if (tab.Visible)
                        visible.Add(tab);
                }
                return visible;
            }
        }

        /// <summary>The first tab shown in the header row.</summary>
        public UltraTab FirstDisplayedTab
        {
            get
            {
                var visible = VisibleTabs;
                return visible.Count > 0 ? visible[0] : null;
            }
        }
        public Margins TabPageMargins { get; } = new Margins();
        public Size TabPadding { get; set; }
        public Size TabSize { get; set; }
        public Infragistics.Win.UltraWinTabs.TabOrientation TabOrientation
        {
            get => tabOrientation;
            set
            {
                tabOrientation = value;
                Alignment = value == Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft ? TabAlignment.Bottom : TabAlignment.Top;
            }
        }

        public void BeginInit()
        {
            initLevel++;
        }

        public void EndInit()
        {
            if (initLevel > 0)
                initLevel--;
            if (initLevel == 0)
                SyncPages();
        }

        /// <summary>Ctrl+Tab, Ctrl+PageDown and their reverse do what KeyActionMappings says, nothing when unmapped.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            if ((keyData & Keys.Control) != 0 && (key == Keys.Tab || key == Keys.PageDown || key == Keys.PageUp))
            {
                var special = SpecialKeys.Ctrl;
                if ((keyData & Keys.Shift) != 0)
                    special |= SpecialKeys.Shift;
                if ((keyData & Keys.Alt) != 0)
                    special |= SpecialKeys.Alt;
                foreach (var mapping in KeyActionMappings)
                {
                    if (mapping is TabKeyActionMapping tabMapping && mapping.KeyCode == key && mapping.SpecialKeysRequired == special)
                    {
                        SelectNeighbour(tabMapping.Step);
                        break;
                    }
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void SelectNeighbour(int step)
        {
            var visible = VisibleTabs;
            if (visible.Count == 0)
                return;
            int at = visible.IndexOf(SelectedTab);
            int next = ((at < 0 ? 0 : at + step) % visible.Count + visible.Count) % visible.Count;
            SelectTab(visible[next]);
        }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new UltraTabControlControls(this);
        }

        internal void SelectTab(UltraTab tab)
        {
            if (tab == null || tab.TabControl != this || SelectedTab == tab)
                return;
            if (!RaiseChanging(tab))
                return;
            if (!tab.Visible)
                return;
            selectingFromCode = true;
            try
            {
                base.SelectedTab = tab.TabPage;
            }
            finally
            {
                selectingFromCode = false;
            }
        }

        private bool RaiseChanging(UltraTab tab)
        {
            if (syncing)
                return true;
            var changing = new SelectedTabChangingEventArgs(tab);
            SelectedTabChanging?.Invoke(this, changing);
            if (changing.Cancel)
                return false;
            var activeChanging = new ActiveTabChangingEventArgs(tab);
            ActiveTabChanging?.Invoke(this, activeChanging);
            return !activeChanging.Cancel;
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            if (!syncing && !selectingFromCode && e.TabPage is UltraTabPageControl page && page.Tab != null)
            {
                if (!RaiseChanging(page.Tab))
                    e.Cancel = true;
            }
            base.OnSelecting(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (syncing)
                return;
            base.OnSelectedIndexChanged(e);
            ShowSharedControls();
            RaiseChanged();
        }

        private void RaiseChanged()
        {
            var tab = SelectedTab;
            if (tab == lastSelected)
                return;
            lastSelected = tab;
            SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(tab));
            ActiveTabChanged?.Invoke(this, new ActiveTabChangedEventArgs(tab));
        }

        /// <summary>Shows the pages of the visible tabs, in the order of Tabs.</summary>
        internal void SyncPages()
        {
            if (initLevel > 0 || syncing)
                return;
            var wanted = new List<TabPage>();
            foreach (UltraTab tab in tabs)
            {
                if (tab.Visible)
                {
                    wanted.Add(tab.EnsurePage());
                    clientAreaAppearance?.ApplyTo(tab.TabPage);
                }
            }
            bool same = wanted.Count == TabPages.Count;
            for (int i = 0; same && i < wanted.Count; i++)
                same = TabPages[i] == wanted[i];
            if (!same)
            {
                var selected = SelectedTab;
                syncing = true;
                SuspendLayout();
                try
                {
                    for (int i = TabPages.Count - 1; i >= 0; i--)
                    {
                        if (!wanted.Contains(TabPages[i]))
                            TabPages.RemoveAt(i);
                    }
                    for (int i = 0; i < wanted.Count; i++)
                    {
                        int at = TabPages.IndexOf(wanted[i]);
                        if (at == i)
                            continue;
                        if (at >= 0)
                            TabPages.RemoveAt(at);
                        TabPages.Insert(i, wanted[i]);
                    }
                    if (selected != null && selected.Visible)
                        base.SelectedTab = selected.TabPage;
                    else if (TabPages.Count > 0)
                        base.SelectedIndex = 0;
                }
                finally
                {
                    syncing = false;
                    ResumeLayout();
                }
            }
            ShowSharedControls();
            // The first selection (while the control is set up, or before it is first made) is
            // no change the handlers hear of.
            if (lastSelected == null || !IsHandleCreated)
                lastSelected = SelectedTab;
            else
                RaiseChanged();
        }

        /// <summary>Moves the controls of the shared page onto the selected page.</summary>
        internal void ShowSharedControls()
        {
            if (sharedControlsPage == null)
                return;
            var page = base.SelectedTab;
            foreach (Control control in sharedControlsPage.SharedList)
            {
                if (control.IsDisposed)
                    continue;
                if (page == null)
                {
                    if (control.Parent != sharedControlsPage)
                        sharedControlsPage.Controls.Add(control);
                }
                else if (control.Parent != page && (control.Parent == sharedControlsPage || control.Parent is UltraTabPageControl))
                {
                    page.Controls.Add(control);
                    control.BringToFront();
                }
            }
        }

        /// <summary>Accepts the shared controls page besides the tab pages.</summary>
        private sealed class UltraTabControlControls : TabControl.ControlCollection
        {
            private readonly UltraTabControl owner;

            public UltraTabControlControls(UltraTabControl owner) : base(owner)
            {
                this.owner = owner;
            }

            public override void Add(Control value)
            {
                if (value is UltraTabSharedControlsPage shared)
                {
                    if (owner.SharedControlsPage == null)
                        owner.SharedControlsPage = shared;
                    return;
                }
                if (value is UltraTabPageControl page)
                {
                    if (page.Parent == owner)
                        return;
                    base.Add(value);
                    // A page whose tab is already in the control goes where Tabs says (or away if hidden).
                    if (page.Tab != null && page.Tab.TabControl == owner)
                        owner.SyncPages();
                    return;
                }
                base.Add(value);
            }
        }
    }

    internal sealed class TabKeyActionMapping : KeyActionMappingBase
    {
        public TabKeyActionMapping(Keys keyCode, SpecialKeys specialKeysRequired, int step) : base(keyCode, specialKeysRequired)
        {
            Step = step;
        }

        /// <summary>+1 for the next tab, -1 for the previous one.</summary>
        public int Step { get; }
    }
}
