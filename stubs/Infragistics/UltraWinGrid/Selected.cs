// Stand-in for the Infragistics WinForms grid (not the original library): the grid's selection (rows,
// cells, columns) and the key-to-action mappings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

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
            Rows.Items.Clear();
            Cells.Items.Clear();
            Columns.Items.Clear();
        }

        internal void RemoveMissing()
        {
            Rows.Items.RemoveAll(r => !r.ParentCollection.Contains(r));
            Cells.Items.RemoveAll(c => !c.Row.ParentCollection.Contains(c.Row));
        }
    }

    /// <summary>Base of the selected-object collections.</summary>
    public abstract partial class SelectedCollectionBase<T> : IEnumerable<T>, IEnumerable
    {
        internal readonly List<T> Items = new List<T>();
        internal readonly UltraGridBase Grid;

        internal SelectedCollectionBase(UltraGridBase grid)
        {
            Grid = grid;
        }

        internal abstract Type ItemType { get; }

        public int Count => Items.Count;
        public T this[int index] => Items[index];
        public T[] All => Items.ToArray();
        public bool Contains(T item) => Items.Contains(item);
        public T GetItem(int index) => Items[index];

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

        public IEnumerator<T> GetEnumerator() => Items.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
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
            Items.Clear();
            Items.AddRange(rows);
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
