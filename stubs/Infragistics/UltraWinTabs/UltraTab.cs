// Stand-in for the Infragistics WinForms controls (not the original library): UltraTab, one keyed
// tab of an UltraTabControl, and UltraTabsCollection, the control's tabs in display order.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTabControl
{
    public partial class UltraTab : KeyedSubObjectBase
    {
        private UltraTabPageControl tabPage;
        private string text = string.Empty;
        private bool visible = true;
        private bool enabled = true;
        private Appearance appearance;

        public UltraTab()
        {
        }

        /// <summary>Makes the tab with its own page when <paramref name="createTabPage"/> is true.</summary>
        public UltraTab(bool createTabPage)
        {
            if (createTabPage)
                TabPage = new UltraTabPageControl();
        }

        /// <summary>The tab control the tab belongs to, null until added.</summary>
        public UltraTabControl TabControl { get; internal set; }

        /// <summary>How the tab's header looks; its page takes the colours and font.</summary>
        public Appearance Appearance
        {
            get => appearance ?? (appearance = new Appearance());
            set
            {
                if (appearance != null)
                    appearance.Changed -= OnAppearanceChanged;
                appearance = value;
                if (appearance != null)
                    appearance.Changed += OnAppearanceChanged;
                appearance?.ApplyTo(tabPage);
            }
        }

        private void OnAppearanceChanged(object sender, EventArgs e)
        {
            appearance?.ApplyTo(tabPage);
        }

        public string Text
        {
            get => text;
            set
            {
                text = value ?? string.Empty;
                if (tabPage != null)
                    tabPage.Text = text;
            }
        }

        public UltraTabPageControl TabPage
        {
            get => tabPage;
            set
            {
                if (tabPage == value)
                    return;
                if (tabPage != null && tabPage.Tab == this)
                    tabPage.Tab = null;
                tabPage = value;
                if (tabPage != null)
                {
                    tabPage.Tab = this;
                    tabPage.Text = text;
                    tabPage.Enabled = enabled;
                    appearance?.ApplyTo(tabPage);
                }
                TabControl?.SyncPages();
            }
        }

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value)
                    return;
                visible = value;
                TabControl?.SyncPages();
            }
        }

        public bool Enabled
        {
            get => enabled;
            set
            {
                enabled = value;
                if (tabPage != null)
                    tabPage.Enabled = value;
            }
        }

        public int Index => TabControl == null ? -1 : TabControl.Tabs.IndexOf(this);

        public bool Selected
        {
            get => TabControl != null && TabControl.SelectedTab == this;
            set
            {
                if (value)
                    TabControl?.SelectTab(this);
            }
        }

        public bool Active
        {
            get => Selected;
            set => Selected = value;
        }

        internal UltraTabPageControl EnsurePage()
        {
            if (tabPage == null)
                TabPage = new UltraTabPageControl();
            return tabPage;
        }

        public override string ToString() => text;
    }

    public partial class UltraTabsCollection : KeyedSubObjectsCollectionBase, IEnumerable<UltraTab>
    {
        private readonly UltraTabControl owner;

        internal UltraTabsCollection(UltraTabControl owner)
        {
            this.owner = owner;
        }

        public UltraTab this[int index] => (UltraTab)Items[index];

        public UltraTab this[string key]
        {
            get
            {
                int index = IndexOf(key);
                if (index < 0)
                    throw new ArgumentException("No tab has the key '" + key + "'.", nameof(key));
                return (UltraTab)Items[index];
            }
        }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (var tab in tabs)
                Attach(tab);
            owner.SyncPages();
        }

        public void Remove(UltraTab tab)
        {
            if (!Items.Remove(tab))
                return;
            tab.TabControl = null;
            if (tab.TabPage != null && owner.TabPages.Contains(tab.TabPage))
                owner.TabPages.Remove(tab.TabPage);
            owner.SyncPages();
        }

        public void RemoveAt(int index)
        {
            Remove(this[index]);
        }

        public void Clear()
        {
            foreach (UltraTab tab in Items.ToArray())
                Remove(tab);
        }

        private void Attach(UltraTab tab)
        {
            if (tab.TabControl != null && tab.TabControl != owner)
                tab.TabControl.Tabs.Remove(tab);
            if (Items.Contains(tab))
                return;
            Items.Add(tab);
            tab.TabControl = owner;
        }

        public new IEnumerator<UltraTab> GetEnumerator()
        {
            foreach (UltraTab tab in Items.ToArray())
                yield return tab;
        }
    }
}
