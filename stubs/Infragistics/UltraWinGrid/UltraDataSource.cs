// Stand-in for the Infragistics WinForms data source (not the original library): UltraDataSource, an
// in-memory data source of keyed columns and rows (with child bands of child rows) that grids bind to.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.Win.UltraWinDataSource
{
    public partial class UltraDataSource : Component, IListSource, ISupportInitialize
    {
        public UltraDataSource()
        {
            Band = new UltraDataBand("Band 0");
            Rows = new UltraDataRowsCollection(Band, null);
        }

        public UltraDataSource(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>The root band: its columns and child bands describe the rows.</summary>
        public UltraDataBand Band { get; }
        public UltraDataRowsCollection Rows { get; }

        bool IListSource.ContainsListCollection => false;
        IList IListSource.GetList() => Rows;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>One level of an UltraDataSource: its columns and the bands of its child rows.</summary>
    public partial class UltraDataBand
    {
        public UltraDataBand(string key)
        {
            Key = key;
            Columns = new UltraDataColumnsCollection();
            ChildBands = new UltraDataBandsCollection();
        }

        public string Key { get; set; }
        public UltraDataColumnsCollection Columns { get; }
        public UltraDataBandsCollection ChildBands { get; }
        public override string ToString() => Key;
    }

    public partial class UltraDataColumn
    {
        public UltraDataColumn(string key)
        {
            Key = key;
        }

        public string Key { get; set; }
        public Type DataType { get; set; } = typeof(string);
        public object DefaultValue { get; set; }
        public DefaultableBoolean AllowDBNull { get; set; }
        public override string ToString() => Key;
    }

    public partial class UltraDataColumnsCollection : IEnumerable<UltraDataColumn>, IEnumerable
    {
        private readonly List<UltraDataColumn> items = new List<UltraDataColumn>();

        public int Count => items.Count;
        public UltraDataColumn this[int index] => items[index];
        public UltraDataColumn this[string key] => items.First(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        public int IndexOf(string key) => items.FindIndex(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));

        public void AddRange(object[] columns)
        {
            foreach (UltraDataColumn column in columns)
                items.Add(column);
        }

        public IEnumerator<UltraDataColumn> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public partial class UltraDataBandsCollection : IEnumerable<UltraDataBand>, IEnumerable
    {
        private readonly List<UltraDataBand> items = new List<UltraDataBand>();

        public int Count => items.Count;
        public UltraDataBand this[int index] => items[index];

        public void AddRange(object[] bands)
        {
            foreach (UltraDataBand band in bands)
                items.Add(band);
        }

        public IEnumerator<UltraDataBand> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>A row: one value per column of its band, and a rows collection per child band.</summary>
    public partial class UltraDataRow
    {
        private readonly object[] values;
        private UltraDataRowsCollection[] childRows;

        internal UltraDataRow(UltraDataRowsCollection parentCollection)
        {
            ParentCollection = parentCollection;
            values = Band.Columns.Select(c => c.DefaultValue).ToArray();
        }

        internal UltraDataRowsCollection ParentCollection { get; }
        public UltraDataBand Band => ParentCollection.Band;
        public UltraDataRow ParentRow => ParentCollection.ParentRow;
        public int Index => ParentCollection.IndexOf(this);

        public object this[int index]
        {
            get => GetCellValue(index);
            set => SetCellValue(index, value);
        }

        public object this[string key]
        {
            get => GetCellValue(Band.Columns.IndexOf(key));
            set => SetCellValue(Band.Columns.IndexOf(key), value);
        }

        public object GetCellValue(int index) => values[index];

        public void SetCellValue(int index, object value)
        {
            values[index] = value;
            ParentCollection.OnItemChanged(this);
        }

        internal void SetValues(object[] rowValues)
        {
            for (var i = 0; i < rowValues.Length && i < values.Length; i++)
                values[i] = rowValues[i];
        }

        /// <summary>The child rows of the child band at the index.</summary>
        public UltraDataRowsCollection GetChildRows(int childBandIndex)
        {
            if (childRows == null)
                childRows = Band.ChildBands.Select(b => new UltraDataRowsCollection(b, this)).ToArray();
            return childRows[childBandIndex];
        }
    }

    /// <summary>The rows of one band under one parent row (or the root rows); grids bind to it as a list.</summary>
    public partial class UltraDataRowsCollection : IBindingList, ITypedList
    {
        private readonly List<UltraDataRow> items = new List<UltraDataRow>();

        internal UltraDataRowsCollection(UltraDataBand band, UltraDataRow parentRow)
        {
            Band = band;
            ParentRow = parentRow;
        }

        internal UltraDataBand Band { get; }
        internal UltraDataRow ParentRow { get; }
        public int Count => items.Count;
        public UltraDataRow this[int index] => items[index];
        public int IndexOf(UltraDataRow row) => items.IndexOf(row);

        public UltraDataRow Add() => Add(true);

        /// <summary>Adds a row of the columns' default values.</summary>
        public UltraDataRow Add(bool fireEvents)
        {
            var row = new UltraDataRow(this);
            items.Add(row);
            if (fireEvents)
                ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, items.Count - 1));
            return row;
        }

        /// <summary>Adds a row with the given values, in column order.</summary>
        public UltraDataRow Add(params object[] values)
        {
            var row = new UltraDataRow(this);
            row.SetValues(values);
            items.Add(row);
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, items.Count - 1));
            return row;
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
        }

        public void Clear()
        {
            items.Clear();
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        internal void OnItemChanged(UltraDataRow row)
        {
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemChanged, items.IndexOf(row)));
        }

        public event ListChangedEventHandler ListChanged;

        // ---- binding ----

        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            var band = Band;
            if (listAccessors != null)
                foreach (var accessor in listAccessors)
                    band = (accessor as ChildRowsProperty)?.ChildBand ?? band;
            return Properties(band);
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors) => Band.Key;

        internal static PropertyDescriptorCollection Properties(UltraDataBand band)
        {
            var properties = new List<PropertyDescriptor>();
            for (var i = 0; i < band.Columns.Count; i++)
                properties.Add(new CellProperty(band.Columns[i], i));
            for (var i = 0; i < band.ChildBands.Count; i++)
                properties.Add(new ChildRowsProperty(band.ChildBands[i], i));
            return new PropertyDescriptorCollection(properties.ToArray());
        }

        private sealed class CellProperty : PropertyDescriptor
        {
            private readonly UltraDataColumn column;
            private readonly int index;

            internal CellProperty(UltraDataColumn column, int index) : base(column.Key, null)
            {
                this.column = column;
                this.index = index;
            }

            public override Type ComponentType => typeof(UltraDataRow);
            public override bool IsReadOnly => false;
            public override Type PropertyType => column.DataType ?? typeof(object);
            public override bool CanResetValue(object component) => false;
            public override object GetValue(object component) => ((UltraDataRow)component).GetCellValue(index);
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) => ((UltraDataRow)component).SetCellValue(index, value);
            public override bool ShouldSerializeValue(object component) => false;
        }

        private sealed class ChildRowsProperty : PropertyDescriptor
        {
            private readonly int index;

            internal ChildRowsProperty(UltraDataBand band, int index) : base(band.Key, null)
            {
                ChildBand = band;
                this.index = index;
            }

            internal UltraDataBand ChildBand { get; }
            public override Type ComponentType => typeof(UltraDataRow);
            public override bool IsReadOnly => true;
            public override Type PropertyType => typeof(UltraDataRowsCollection);
            public override bool CanResetValue(object component) => false;
            public override object GetValue(object component) => ((UltraDataRow)component).GetChildRows(index);
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { }
            public override bool ShouldSerializeValue(object component) => false;
        }

        // ---- IList / IBindingList ----

        object IList.this[int index] { get => items[index]; set => throw new NotSupportedException(); }
        bool IList.IsReadOnly => false;
        bool IList.IsFixedSize => false;
        int IList.Add(object value) => throw new NotSupportedException();
        bool IList.Contains(object value) => items.Contains(value as UltraDataRow);
        int IList.IndexOf(object value) => items.IndexOf(value as UltraDataRow);
        void IList.Insert(int index, object value) => throw new NotSupportedException();

        void IList.Remove(object value)
        {
            var index = items.IndexOf(value as UltraDataRow);
            if (index >= 0)
                RemoveAt(index);
        }

        object ICollection.SyncRoot => this;
        bool ICollection.IsSynchronized => false;
        void ICollection.CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
        public IEnumerator GetEnumerator() => items.GetEnumerator();

        bool IBindingList.AllowNew => true;
        bool IBindingList.AllowEdit => true;
        bool IBindingList.AllowRemove => true;
        bool IBindingList.SupportsChangeNotification => true;
        bool IBindingList.SupportsSearching => false;
        bool IBindingList.SupportsSorting => false;
        bool IBindingList.IsSorted => false;
        PropertyDescriptor IBindingList.SortProperty => null;
        ListSortDirection IBindingList.SortDirection => ListSortDirection.Ascending;
        object IBindingList.AddNew() => Add(true);
        void IBindingList.AddIndex(PropertyDescriptor property) { }
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) => throw new NotSupportedException();
        int IBindingList.Find(PropertyDescriptor property, object key) => throw new NotSupportedException();
        void IBindingList.RemoveIndex(PropertyDescriptor property) { }
        void IBindingList.RemoveSort() { }
    }
}
