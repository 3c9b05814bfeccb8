// Stand-in for the Infragistics WinForms grid (not the original library): the grid's selection (rows,
// cells, columns) and the key-to-action mappings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>What is selected in a grid; changes show in the grid and raise AfterSelectChange.</summary>
    public partial class Selected
    {
        internal Selected(UltraGridBase grid)
        {
            Rows = new SelectedRowsCollection(grid);
            Cells = new SelectedCellsCollection(grid);
            Columns = new SelectedColsCollection(grid);
        }

        public SelectedRowsCollection Rows { get; }
        public SelectedCellsCollection Cells { get; }
        public SelectedColsCollection Columns { get; }

        internal void ClearAll()
        {
            Rows.SetItems(new UltraGridRow[0]);
            Cells.SetItems(new UltraGridCell[0]);
            Columns.SetItems(new ColumnHeader[0]);
        }

        internal void RemoveMissing()
        {
            Rows.RemoveAll(r => r.IsDeleted);
            Cells.RemoveAll(c => c.Row.IsDeleted);
        }
    }

    /// <summary>Base of the selected-object collections.</summary>
    public abstract partial class SelectedCollectionBase<T> : SparseCollectionBase, IEnumerable<T>
    {
        internal readonly UltraGridBase Grid;

        internal SelectedCollectionBase(UltraGridBase grid)
        {
            Grid = grid;
        }

        internal abstract Type ItemType { get; }

        public T this[int index] => (T)Items[index];
        public new T[] All => Items.Cast<T>().ToArray();
        public bool Contains(T item) => Items.Contains(item);
        public new T GetItem(int index) => (T)Items[index];

        public void Add(T item)
        {
            if (item == null || Items.Contains(item))
                return;
            Items.Add(item);
            Grid.OnSelectionChanged(ItemType);
        }

        public void AddRange(T[] items)
        {
            var changed = false;
            foreach (var item in items)
                if (item != null && !Items.Contains(item))
                {
                    Items.Add(item);
                    changed = true;
                }
            if (changed)
                Grid.OnSelectionChanged(ItemType);
        }

        public void Remove(T item)
        {
            if (Items.Remove(item))
                Grid.OnSelectionChanged(ItemType);
        }

        internal void RemoveSilently(T item) => Items.Remove(item);

        public void Clear()
        {
            if (Items.Count == 0)
                return;
            Items.Clear();
            Grid.OnSelectionChanged(ItemType);
        }

        internal void RemoveAll(Predicate<T> match) => Items.RemoveAll(o => match((T)o));
        internal void SetItems(IEnumerable<T> items)
        {
            Items.Clear();
            Items.AddRange(items.Cast<object>());
        }

        public new IEnumerator<T> GetEnumerator() => Items.Cast<T>().ToList().GetEnumerator();
        IEnumerator<T> IEnumerable<T>.GetEnumerator() => GetEnumerator();
    }

    public partial class SelectedRowsCollection : SelectedCollectionBase<UltraGridRow>
    {
        internal SelectedRowsCollection(UltraGridBase grid) : base(grid)
        {
        }

        internal override Type ItemType => typeof(UltraGridRow);

        /// <summary>Takes the rows the user selected in the view; true when the selection changed.</summary>
        internal bool SetFromView(List<UltraGridRow> rows)
        {
            if (rows.Count == Items.Count && rows.All(Items.Contains))
                return false;
            SetItems(rows);
            return true;
        }
    }

    public partial class SelectedCellsCollection : SelectedCollectionBase<UltraGridCell>
    {
        internal SelectedCellsCollection(UltraGridBase grid) : base(grid)
        {
        }

        internal override Type ItemType => typeof(UltraGridCell);
    }

    public partial class SelectedColsCollection : SelectedCollectionBase<ColumnHeader>
    {
        internal SelectedColsCollection(UltraGridBase grid) : base(grid)
        {
        }

        internal override Type ItemType => typeof(ColumnHeader);
    }

    /// <summary>A key that does a grid action when the grid is (and is not) in the given states.</summary>
    public partial class GridKeyActionMapping : KeyActionMappingBase
    {
        public GridKeyActionMapping(Keys keyCode, UltraGridAction actionCode, UltraGridState stateDisallowed, UltraGridState stateRequired,
            SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired) : base(keyCode, specialKeysRequired)
        {
            ActionCode = actionCode;
            StateDisallowed = stateDisallowed;
            StateRequired = stateRequired;
            SpecialKeysDisallowed = specialKeysDisallowed;
        }

        public GridKeyActionMapping(Keys keyCode, UltraGridAction actionCode) : this(keyCode, actionCode, 0, 0, 0, 0)
        {
        }

        public void Dispose()
        {
        }

        public UltraGridAction ActionCode { get; set; }
        public UltraGridState StateDisallowed { get; set; }
        public UltraGridState StateRequired { get; set; }
        public SpecialKeys SpecialKeysDisallowed { get; set; }
    }

    /// <summary>The grid's key mappings, looked up in order when a key is pressed in the grid.</summary>
    public partial class GridKeyActionMappings : IEnumerable<GridKeyActionMapping>, IEnumerable
    {
        private readonly List<GridKeyActionMapping> items = new List<GridKeyActionMapping>();

        public int Count => items.Count;
        public GridKeyActionMapping this[int index] => items[index];
        public void Add(GridKeyActionMapping mapping) => items.Add(mapping);
        public void Remove(GridKeyActionMapping mapping) => items.Remove(mapping);
        public void Clear() => items.Clear();
        public IEnumerator<GridKeyActionMapping> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}
