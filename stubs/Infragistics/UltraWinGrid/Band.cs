// Stand-in for the Infragistics WinForms grid (not the original library): UltraGridBand (one level of the
// bound data: the root list or a child relation), the bands collection and the sorted-columns list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridBand : KeyedSubObjectBase
    {
        private bool hidden;

        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            ParentIndex = parentIndex;
            Columns = new ColumnsCollection(this);
            SortedColumns = new SortedColumnsCollection(this);
            Override = new UltraGridOverride();
            ColumnFilters = new ColumnFiltersCollection(this);
        }

        internal int ParentIndex { get; set; }
        public UltraGridLayout Layout { get; internal set; }
        public int Index => Layout == null ? 0 : Layout.Bands.IndexOf(this);
        public ColumnsCollection Columns { get; }
        public SortedColumnsCollection SortedColumns { get; }
        public UltraGridOverride Override { get; }
        internal UltraGridBand ParentBand => Layout != null && ParentIndex >= 0 && ParentIndex < Layout.Bands.Count ? Layout.Bands[ParentIndex] : null;

        /// <summary>The column of the parent band whose values are this band's child lists.</summary>
        internal PropertyDescriptor ParentProperty { get; set; }

        public bool Hidden
        {
            get => hidden;
            set { if (hidden != value) { hidden = value; Layout?.Grid?.LayoutChanged(); } }
        }

        public bool ColHeadersVisible { get; set; } = true;
        public bool GroupHeadersVisible { get; set; }
        public bool UseRowLayout { get; set; }
        public RowLayoutStyle RowLayoutStyle { get; set; }
        public string AddButtonCaption { get; set; }
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public string SummaryFooterCaption { get; set; }
        public bool CardView { get; set; }
        public CardSettings CardSettings { get; } = new CardSettings();
        public BandHeader Header { get; } = new BandHeader();
        public ExcludeFromColumnChooser ExcludeFromColumnChooser { get; set; }
        public int ColHeaderLines { get; set; } = 1;
        public ColumnFiltersCollection ColumnFilters { get; }

        /// <summary>Adds a row to the band's list (the root list of the grid) and makes it the active row.</summary>
        public UltraGridRow AddNew()
        {
            return Layout?.Grid?.AddNewRow(this);
        }

        /// <summary>Binds the band's columns to the item properties of its list: matching keys are kept, new ones added.</summary>
        internal void Bind(PropertyDescriptorCollection properties, bool hideNewColumns)
        {
            foreach (UltraGridColumn column in Columns)
                column.Property = null;
            foreach (PropertyDescriptor property in properties)
            {
                if (IsChildList(property))
                {
                    // A child list's chaptered column is one of the band's columns too (hidden here).
                    var chaptered = Columns.Find(property.Name);
                    if (chaptered == null)
                        Columns.Attach(chaptered = new UltraGridColumn(property.Name));
                    chaptered.Hidden = true;
                    continue;
                }
                var column = Columns.Find(property.Name);
                if (column == null)
                {
                    column = new UltraGridColumn(property.Name);
                    column.Header.VisiblePosition = Columns.Count;
                    column.Hidden = hideNewColumns;
                    Columns.Attach(column);
                }
                column.Property = property;
            }
        }

        internal static bool IsChildList(PropertyDescriptor property)
        {
            return typeof(IList).IsAssignableFrom(property.PropertyType) && property.PropertyType != typeof(byte[])
                || typeof(IListSource).IsAssignableFrom(property.PropertyType);
        }

        internal IEnumerable<UltraGridBand> ChildBands()
        {
            if (Layout == null)
                yield break;
            foreach (var band in Layout.Bands)
                if (band.ParentIndex == Index && band != this)
                    yield return band;
        }

        public override string ToString() => Key;
    }

    /// <summary>The bands of a layout; band 0 is the root list.</summary>
    public partial class BandsCollection : IEnumerable<UltraGridBand>, IEnumerable
    {
        private readonly List<UltraGridBand> items = new List<UltraGridBand>();

        internal BandsCollection(UltraGridLayout layout)
        {
            Layout = layout;
        }

        public UltraGridLayout Layout { get; }
        public int Count => items.Count;
        /// <summary>A grid's root band is there before it binds (its settings are kept when it binds).</summary>
        public UltraGridBand this[int index] => index == 0 && items.Count == 0 && Layout.Grid != null ? Layout.Grid.RootBand() : items[index];

        public UltraGridBand this[string key]
        {
            get
            {
                var band = Find(key);
                if (band == null)
                    throw new ArgumentException("Key not found: " + key, nameof(key));
                return band;
            }
        }

        internal UltraGridBand Find(string key)
        {
            foreach (var band in items)
                if (string.Equals(band.Key, key, StringComparison.OrdinalIgnoreCase))
                    return band;
            return null;
        }

        public bool Exists(string key) => Find(key) != null;
        public int IndexOf(UltraGridBand band) => items.IndexOf(band);

        /// <summary>Adds a band laid out in the designer (its columns are matched to the data when the grid binds).</summary>
        public void Add(UltraGridBand band)
        {
            band.Layout = Layout;
            items.Add(band);
        }

        public void AddRange(UltraGridBand[] bands)
        {
            foreach (var band in bands)
                Add(band);
        }

        internal void Clear() => items.Clear();

        public IEnumerator<UltraGridBand> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>The columns a band is sorted by, in order.</summary>
    public partial class SortedColumnsCollection : IEnumerable<UltraGridColumn>, IEnumerable
    {
        private readonly List<UltraGridColumn> items = new List<UltraGridColumn>();
        private readonly UltraGridBand band;

        internal SortedColumnsCollection(UltraGridBand band)
        {
            this.band = band;
        }

        public int Count => items.Count;
        public UltraGridColumn this[int index] => items[index];

        public void Add(UltraGridColumn column, bool descending)
        {
            column.sortIndicator = descending ? SortIndicator.Descending : SortIndicator.Ascending;
            if (!items.Contains(column))
                items.Add(column);
            band.Layout?.Grid?.SortChanged(band);
        }

        public void Add(UltraGridColumn column, bool descending, bool groupBy) => Add(column, descending);

        public void Add(string key, bool descending) => Add(band.Columns[key], descending);

        public void Clear()
        {
            foreach (var column in items)
                column.sortIndicator = SortIndicator.None;
            items.Clear();
            band.Layout?.Grid?.SortChanged(band);
        }

        public void Remove(UltraGridColumn column)
        {
            column.sortIndicator = SortIndicator.None;
            items.Remove(column);
            band.Layout?.Grid?.SortChanged(band);
        }

        internal void SetSort(UltraGridColumn column, SortIndicator indicator)
        {
            if (indicator == SortIndicator.Ascending || indicator == SortIndicator.Descending)
                Add(column, indicator == SortIndicator.Descending);
            else if (items.Contains(column))
                Remove(column);
        }

        public IEnumerator<UltraGridColumn> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The caption of a band.</summary>
    public partial class BandHeader
    {
        public string Caption { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }

    /// <summary>How a band in card view shows its cards.</summary>
    public partial class CardSettings
    {
        public int Width { get; set; }
        public int MaxCardAreaCols { get; set; }
        public bool ShowCaption { get; set; } = true;
        public CardScrollbars CardScrollbars { get; set; }
    }
}
