// Stand-in for the Infragistics WinForms controls (not the original library): UltraTab, one keyed
// tab of an UltraTabControl, and UltraTabsCollection, the control's tabs in display order.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTabControl
{
    public partial class UltraTab
    {
        private UltraTabPageControl tabPage;
        private string text = string.Empty;
        private bool visible = true;
        private bool enabled = true;

        public UltraTab()
        {
        }

        public UltraTab(string key, string text)
        {
            Key = key;
            Text = text;
        }

        public string Key { get; set; }
        public object Tag { get; set; }

        /// <summary>The tab control the tab belongs to, null until added.</summary>
        public UltraTabControl Control { get; internal set; }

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
                }
                Control?.SyncPages();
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
                Control?.SyncPages();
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

        public int Index => Control == null ? -1 : Control.Tabs.IndexOf(this);

        public bool Selected
        {
            get => Control != null && Control.SelectedTab == this;
            set
            {
                if (value)
                    Control?.SelectTab(this);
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

    public partial class UltraTabsCollection : IEnumerable
    {
        private readonly List<UltraTab> items = new List<UltraTab>();
        private readonly UltraTabControl owner;

        internal UltraTabsCollection(UltraTabControl owner)
        {
            this.owner = owner;
        }

        public int Count => items.Count;

        public UltraTab this[int index] => items[index];

        public UltraTab this[string key]
        {
            get
            {
                foreach (var tab in items)
                {
                    if (string.Equals(tab.Key, key, StringComparison.OrdinalIgnoreCase))
                        return tab;
                }
                throw new ArgumentException("No tab has the key '" + key + "'.", nameof(key));
            }
        }

        public bool Exists(string key)
        {
            foreach (var tab in items)
            {
                if (string.Equals(tab.Key, key, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        public UltraTab Add(string key, string text)
        {
            var tab = new UltraTab(key, text);
            Attach(tab);
            owner.SyncPages();
            return tab;
        }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (var tab in tabs)
                Attach(tab);
            owner.SyncPages();
        }

        public int IndexOf(UltraTab tab) => items.IndexOf(tab);

        public void Remove(UltraTab tab)
        {
            if (!items.Remove(tab))
                return;
            tab.Control = null;
            if (tab.TabPage != null && owner.TabPages.Contains(tab.TabPage))
                owner.TabPages.Remove(tab.TabPage);
            owner.SyncPages();
        }

        public void Clear()
        {
            foreach (var tab in items.ToArray())
                Remove(tab);
        }

        private void Attach(UltraTab tab)
        {
            if (tab.Control != null && tab.Control != owner)
                tab.Control.Tabs.Remove(tab);
            if (items.Contains(tab))
                return;
            items.Add(tab);
            tab.Control = owner;
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
