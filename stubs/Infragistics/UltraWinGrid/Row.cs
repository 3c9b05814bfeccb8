// Stand-in for the Infragistics WinForms grid (not the original library): UltraGridRow (one item of a
// bound list), UltraGridCell (a row's value of one column, read and written through the bound item) and
// the rows and cells collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridRow : Infragistics.Shared.ISelectableItem
    {
        private CellsCollection cells;
        private ChildBandsCollection childBands;
        private bool hidden;

        internal UltraGridRow(RowsCollection parentCollection, object listObject)
        {
            ParentCollection = parentCollection;
            ListObject = listObject;
        }

        internal RowsCollection ParentCollection { get; }
        public UltraGridBand Band => ParentCollection.Band;
        public UltraGridRow ParentRow => ParentCollection.ParentRow;
        public object ListObject { get; internal set; }
        internal UltraGridBase Grid => Band.Layout?.Grid;
        internal bool Initializing { get; set; }

        public int Index => ParentCollection.IndexOf(this);
        public int ListIndex => ParentCollection.List == null ? -1 : ParentCollection.List.IndexOf(ListObject);
        public CellsCollection Cells => cells ?? (cells = new CellsCollection(this));
        public ChildBandsCollection ChildBands => childBands ?? (childBands = new ChildBandsCollection(this));

        public bool IsAddRow { get; internal set; }
        public bool IsTemplateAddRow => ListObject == null;
        public bool IsUnmodifiedTemplateAddRow => false;
        public bool IsFilterRow => false;
        public bool IsEmptyRow => false;
        public bool IsFilteredOut => !Band.ColumnFilters.Accepts(this);
        /// <summary>True once the row's item was removed from the bound list.</summary>
        public bool IsDeleted { get; internal set; }
        public bool IsExpanded => Expanded;
        public int RowSpacingAfter { get; set; }
        public int RowSpacingBefore { get; set; }
        public string ToolTipText { get; set; }

        /// <summary>The activation of the row's cells that set none of their own.</summary>
        public Activation Activation
        {
            get => activation ?? Activation.AllowEdit;
            set { activation = value; Grid?.RowChanged(this); }
        }
        internal Activation? activation;
        public bool IsActiveRow => Grid != null && Grid.ActiveRow == this;
        public bool DataChanged { get; internal set; }
        /// <summary>Whether the row's child rows are shown under it (multi-band view).</summary>
        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value)
                    return;
                expanded = value;
                Grid?.RowsChanged();
            }
        }
        private bool expanded;

        internal bool HasChildRows => Band.ChildBands().Any() && ChildBands.Cast<UltraGridChildBand>().Any(b => !b.Band.Hidden && b.Rows.Count > 0);

        /// <summary>How many bands down from the root the row is.</summary>
        internal int Depth => ParentRow == null ? 0 : ParentRow.Depth + 1;
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance RowSelectorAppearance { get; set; } = new Appearance();
        public int Height { get; set; }
        public string Description { get; set; }
        public object Tag { get; set; }

        public bool Hidden
        {
            get => hidden;
            set { hidden = value; Grid?.RowsChanged(); }
        }

        public bool Selected
        {
            get => Grid != null && Grid.Selected.Rows.Contains(this);
            set
            {
                if (Grid == null)
                    return;
                if (value)
                    Grid.Selected.Rows.Add(this);
                else
                    Grid.Selected.Rows.Remove(this);
            }
        }

        public bool Activated
        {
            get => IsActiveRow;
            set { if (value) Activate(); }
        }

        public bool Activate()
        {
            if (Grid == null)
                return false;
            Grid.ActiveRow = this;
            return Grid.ActiveRow == this;
        }

        public UltraGridRow GetChild(ChildRow child, UltraGridBand band)
        {
            foreach (UltraGridChildBand childBand in ChildBands)
                if (childBand.Band == band && childBand.Rows.Count > 0)
                    return childBand.Rows[0];
            return null;
        }

        public UltraGridRow GetChild(ChildRow child)
        {
            foreach (UltraGridChildBand band in ChildBands)
                if (band.Rows.Count > 0)
                    return band.Rows[0];
            return null;
        }

        /// <summary>The first, next or previous row of the same rows collection (null past the ends).</summary>
        public UltraGridRow GetSibling(SiblingRow sibling) => GetSibling(sibling, false);

        public UltraGridRow GetSibling(SiblingRow sibling, bool spanBands)
        {
            var index = ParentCollection.IndexOf(this);
            switch (sibling)
            {
                case SiblingRow.First:
                    return ParentCollection.Count > 0 ? ParentCollection[0] : null;
                case SiblingRow.Next:
                    return index >= 0 && index + 1 < ParentCollection.Count ? ParentCollection[index + 1] : null;
                default:
                    return index > 0 ? ParentCollection[index - 1] : null;
            }
        }

        public UIElement GetUIElement() => Grid?.GridUIElement.RowElement(this);

        public void ExpandAll() => Expanded = true;
        public void CollapseAll() => Expanded = false;

        /// <summary>Removes the row's item from the bound list, after BeforeRowsDeleted.</summary>
        public bool Delete() => Delete(false);

        public bool Delete(bool displayPrompt)
        {
            if (Grid != null)
                return Grid.DeleteRows(new[] { this }, displayPrompt);
            ParentCollection.RemoveItem(this);
            return true;
        }

        /// <summary>Commits pending edits of the row to its bound item.</summary>
        public bool Update()
        {
            if (DataChanged && Grid != null && !Grid.OnRowUpdating(this))
                return false;
            if (ListObject is IEditableObject editable)
                editable.EndEdit();
            var wasChanged = DataChanged;
            DataChanged = false;
            IsAddRow = false;
            if (wasChanged)
                Grid?.OnRowUpdated(this);
            return true;
        }

        public void Refresh() => Grid?.RowChanged(this);

        /// <summary>ReloadData: reads the bound item again and raises InitializeRow.</summary>
        public void Refresh(RefreshRow action)
        {
            Grid?.FireInitializeRow(this, true);
            Grid?.RowChanged(this);
        }

        /// <summary>The value of a column for this row.</summary>
        public object GetCellValue(UltraGridColumn column) => Cells[column].Value;

        public object GetCellValue(string key) => Cells[key].Value;

        internal bool HasCell(UltraGridColumn column) => cells != null && cells.Created(column);

        public override string ToString() => ListObject?.ToString() ?? base.ToString();
    }

    /// <summary>The value of one column in one row.</summary>
    public partial class UltraGridCell : Infragistics.Shared.ISelectableItem
    {
        private object unboundValue;
        private Activation? activation;
        private Appearance appearance;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
            unboundValue = column.IsBound ? null : column.DefaultValue();
        }

        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        public UltraGridBand Band => Column.Band;
        public object Tag { get; set; }
        public bool Hidden { get; set; }
        public bool Disposed => Row.IsDeleted;
        public CellDisplayStyle CellDisplayStyle { get; set; }
        public Appearance ButtonAppearance { get; set; } = new Appearance();
        public IValueList ValueListResolved => (IValueList)ValueList ?? Column.ValueList;
        public Component EditorComponentResolved => EditorComponent ?? Column.EditorComponent;
        public Component EditorComponent { get; set; }

        /// <summary>The style of this cell; the column's unless one was set for the cell.</summary>
        public ColumnStyle Style
        {
            get => style ?? Column.Style;
            set { style = value; Row.Grid?.RowChanged(Row); }
        }
        private ColumnStyle? style;

        /// <summary>The editor the cell edits with: its own, its editor component's, or the column's.</summary>
        public EmbeddableEditorBase EditorResolved
        {
            get
            {
                var editor = Editor ?? (EditorComponent as IProvidesEmbeddableEditor)?.Editor ?? Column.Editor;
                editor.EditCell = this;
                Row.Grid?.Host(editor);
                return editor;
            }
        }

        public bool CanEnterEditMode => Activation == Activation.AllowEdit && !Hidden && !Column.Hidden
            && Row.Grid != null && !Row.Grid.View.ReadOnly;

        public int SelStart
        {
            get => Row.Grid?.EditTextBox?.SelectionStart ?? 0;
            set { var box = Row.Grid?.EditTextBox; if (box != null) box.SelectionStart = value; }
        }

        public int SelLength
        {
            get => Row.Grid?.EditTextBox?.SelectionLength ?? 0;
            set { var box = Row.Grid?.EditTextBox; if (box != null) box.SelectionLength = value; }
        }

        public void SelectAll() => Row.Grid?.EditTextBox?.SelectAll();

        public UIElement GetUIElement() => Row.Grid?.GridUIElement.CellElement(this);

        public UIElement GetUIElement(RowScrollRegion rowScrollRegion, ColScrollRegion colScrollRegion) => GetUIElement();
        public string ToolTipText { get; set; }
        public ValueList ValueList { get; set; }
        public EmbeddableEditorBase Editor { get; set; }
        public object OriginalValue { get; private set; }
        public bool DataChanged { get; private set; }

        public Appearance Appearance
        {
            get => appearance ?? (appearance = new Appearance());
            set { appearance = value; Row.Grid?.RowChanged(Row); }
        }

        internal bool HasAppearance => appearance != null;

        public Activation Activation
        {
            get => activation ?? Row.activation ?? Column.CellActivation;
            set { activation = value; Row.Grid?.RowChanged(Row); }
        }

        /// <summary>Reads the bound item's property (or the unbound value); writing stores it through the property.</summary>
        public object Value
        {
            get
            {
                if (Column.IsBound && Row.ListObject != null)
                    return Column.Property.GetValue(Row.ListObject) ?? DBNull.Value;
                return unboundValue;
            }
            set => Store(value);
        }

        /// <summary>The value as the grid shows it: the value list's display text or the value formatted with the column's Format.</summary>
        public string Text
        {
            get
            {
                var value = Value;
                if (IsInEditMode && Row.Grid.EditText != null)
                    return Row.Grid.EditText;
                if (value == null || value is DBNull)
                    return Column.NullText ?? string.Empty;
                var list = ValueList ?? Column.ValueList;
                if (list != null)
                {
                    var index = -1;
                    var text = list.GetText(value, ref index);
                    if (text != null)
                        return text;
                }
                if (!string.IsNullOrEmpty(Column.Format) && value is IFormattable formattable)
                    return formattable.ToString(Column.Format, null);
                return Convert.ToString(value);
            }
        }

        public bool Selected
        {
            get => Row.Grid != null && Row.Grid.Selected.Cells.Contains(this);
            set
            {
                if (Row.Grid == null)
                    return;
                if (value)
                    Row.Grid.Selected.Cells.Add(this);
                else
                    Row.Grid.Selected.Cells.Remove(this);
            }
        }

        public bool Activated
        {
            get => Row.Grid != null && Row.Grid.ActiveCell == this;
            set { if (value) Activate(); }
        }

        public void Activate()
        {
            if (Row.Grid != null)
                Row.Grid.ActiveCell = this;
        }

        public bool IsInEditMode => Row.Grid != null && Row.Grid.IsCellInEdit(this);

        public void Refresh() => Row.Grid?.RowChanged(Row);

        /// <summary>Sets the value as the user does: BeforeCellUpdate (cancelable), store, AfterCellUpdate.</summary>
        public void SetValue(object value, bool storeInUndoStatck)
        {
            Row.Grid?.UpdateCell(this, value);
            if (Row.Grid == null)
                Store(value);
        }

        internal void Store(object value)
        {
            if (value == null && Column.IsBound)
                value = DBNull.Value;
            if (!DataChanged)
                OriginalValue = Value;
            if (Column.IsBound && Row.ListObject != null)
            {
                var type = Column.Property.PropertyType;
                var underlying = System.Nullable.GetUnderlyingType(type);
                object converted = value;
                if (value is DBNull && (Row.ListObject is DataRowView) == false)
                    converted = null;
                else if (value != null && !(value is DBNull) && !type.IsInstanceOfType(value))
                    converted = ConvertTo(value, underlying ?? type);
                Column.Property.SetValue(Row.ListObject, converted);
            }
            else
            {
                unboundValue = value;
            }
            DataChanged = true;
            Row.DataChanged = true;
            Row.Grid?.RowChanged(Row);
        }

        internal static object ConvertTo(object value, Type type)
        {
            if (value is string text && text.Length == 0 && type != typeof(string))
                return null;
            if (type.IsEnum)
                return value is string name ? Enum.Parse(type, name) : Enum.ToObject(type, value);
            var converter = TypeDescriptor.GetConverter(type);
            if (converter.CanConvertFrom(value.GetType()))
                return converter.ConvertFrom(null, System.Globalization.CultureInfo.CurrentCulture, value);
            return Convert.ChangeType(value, type, System.Globalization.CultureInfo.CurrentCulture);
        }

        internal void AcceptChanges()
        {
            DataChanged = false;
            OriginalValue = null;
        }

        public override string ToString() => Text;
    }

    /// <summary>The cells of a row, one for each column of its band, created on first use.</summary>
    public partial class CellsCollection : IEnumerable<UltraGridCell>, IEnumerable
    {
        private readonly UltraGridRow row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal CellsCollection(UltraGridRow row)
        {
            this.row = row;
        }

        public int Count => row.Band.Columns.Count;
        public UltraGridCell this[int index] => this[row.Band.Columns[index]];
        public UltraGridCell this[string key] => this[row.Band.Columns[key]];

        public UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                if (!cells.TryGetValue(column, out var cell))
                {
                    if (column.Band != row.Band)
                        throw new ArgumentException("The column " + column.Key + " is not a column of the row's band.", nameof(column));
                    cell = new UltraGridCell(row, column);
                    cells[column] = cell;
                }
                return cell;
            }
        }

        public bool Exists(string key) => row.Band.Columns.Exists(key);
        public object[] All => this.Cast<object>().ToArray();
        public bool HasCell(string key) => row.Band.Columns.Exists(key);
        public int IndexOf(string key) => row.Band.Columns.IndexOf(key);
        public int IndexOf(UltraGridCell cell) => cell.Row == row ? row.Band.Columns.IndexOf(cell.Column) : -1;
        internal bool Created(UltraGridColumn column) => cells.ContainsKey(column);
        internal IEnumerable<UltraGridCell> CreatedCells => cells.Values;

        public IEnumerator<UltraGridCell> GetEnumerator()
        {
            foreach (var column in row.Band.Columns)
                yield return this[column];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The rows of one band under one parent row (or the root rows), kept in step with the bound list.</summary>
    public partial class RowsCollection : IEnumerable<UltraGridRow>, IEnumerable
    {
        private readonly List<UltraGridRow> items = new List<UltraGridRow>();

        internal RowsCollection(UltraGridBand band, UltraGridRow parentRow, IList list)
        {
            Band = band;
            ParentRow = parentRow;
            List = list;
        }

        public UltraGridBand Band { get; }
        public UltraGridRow ParentRow { get; }
        internal IList List { get; private set; }
        public int Count => items.Count;
        public UltraGridRow this[int index] => items[index];
        public int IndexOf(UltraGridRow row) => items.IndexOf(row);
        public bool Contains(UltraGridRow row) => items.Contains(row);
        // The root rows count the add row the grid shows, as the callers expect ("first row is always AddNewRow").
        public int VisibleRowCount => items.Count(r => !r.Hidden && !r.IsFilteredOut) + (ParentRow == null && Grid != null && Grid.ViewShowsAddRow ? 1 : 0);
        public int FilteredInRowCount => items.Count(r => !r.IsFilteredOut);
        public ColumnFiltersCollection ColumnFilters => Band.ColumnFilters;
        public UltraGridRow GetItem(int index) => items[index];
        // The template add row the root view shows, a row of no item whose cells keep what is set on them.
        public UltraGridRow TemplateAddRow => ParentRow == null && Grid != null && Grid.ViewShowsTemplateAddRow ? templateAddRow ?? (templateAddRow = new UltraGridRow(this, null)) : null;
        private UltraGridRow templateAddRow;
        // The filter row a band with a filter row UI shows (its cells only keep what is set on them).
        public UltraGridFilterRow FilterRow => Band.Override.FilterUIType != FilterUIType.FilterRow && Band.Layout?.Override.FilterUIType != FilterUIType.FilterRow ? null : filterRow ?? (filterRow = new UltraGridFilterRow(this));
        private UltraGridFilterRow filterRow;
        internal UltraGridBase Grid => Band.Layout?.Grid;

        internal UltraGridRow GetRowWithListIndex(int listIndex)
        {
            if (List == null || listIndex < 0 || listIndex >= List.Count)
                return null;
            var item = List[listIndex];
            return items.FirstOrDefault(r => SameItem(r.ListObject, item));
        }

        public UltraGridRow[] All => items.ToArray();

        public UltraGridRow GetRowAtVisibleIndex(int visibleIndex)
        {
            var visible = items.Where(r => !r.Hidden && !r.IsFilteredOut).ToList();
            return visibleIndex >= 0 && visibleIndex < visible.Count ? visible[visibleIndex] : null;
        }

        /// <summary>Moves a row to another position among its siblings.</summary>
        public void Move(UltraGridRow row, int newIndex, bool refresh)
        {
            if (!items.Remove(row))
                return;
            items.Insert(Math.Max(0, Math.Min(newIndex, items.Count)), row);
            if (refresh)
                Grid?.RowsChanged();
        }

        public void ExpandAll(bool recursive)
        {
            foreach (var row in items)
            {
                row.Expanded = true;
                if (recursive)
                    foreach (UltraGridChildBand child in row.ChildBands)
                        child.Rows.ExpandAll(true);
            }
        }

        public void CollapseAll(bool recursive)
        {
            foreach (var row in items)
                row.Expanded = false;
        }

        public void Refresh(RefreshRow action)
        {
            if (action == RefreshRow.ReloadData)
                Sync();
            foreach (var row in items.ToArray())
                row.Refresh(action);
            Grid?.RowsChanged();
        }

        public void Refresh(RefreshRow action, bool recursive) => Refresh(action);

        internal void SetList(IList list)
        {
            List = list;
            items.Clear();
            Sync();
        }

        /// <summary>Brings the rows in step with the list: kept rows keep their state, new ones raise InitializeRow.</summary>
        internal void Sync()
        {
            if (List == null)
            {
                items.Clear();
                return;
            }
            var old = new Dictionary<object, UltraGridRow>(IdentityComparer.Instance);
            foreach (var row in items)
                if (row.ListObject != null)
                    old[Identity(row.ListObject)] = row;
            var added = new List<UltraGridRow>();
            items.Clear();
            foreach (var item in List)
            {
                var identity = Identity(item);
                if (identity != null && old.TryGetValue(identity, out var row))
                {
                    old.Remove(identity);
                    row.ListObject = item;
                }
                else
                {
                    row = new UltraGridRow(this, item);
                    added.Add(row);
                }
                items.Add(row);
            }
            foreach (var row in old.Values)
                row.IsDeleted = true;
            ApplySort();
            foreach (var row in added)
                Grid?.FireInitializeRow(row, false);
        }

        private static object Identity(object item) => item is DataRowView view ? view.Row : item;

        private sealed class IdentityComparer : IEqualityComparer<object>
        {
            internal static readonly IdentityComparer Instance = new IdentityComparer();
            public new bool Equals(object x, object y) => ReferenceEquals(x, y);
            public int GetHashCode(object obj) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }

        internal void ApplySort()
        {
            var sorted = Band.SortedColumns.ToList();
            if (sorted.Count == 0)
                return;
            var ordered = items.Select((row, position) => new { row, position }).ToList();
            ordered.Sort((a, b) =>
            {
                foreach (var column in sorted)
                {
                    var result = CompareValues(a.row.Cells[column].Value, b.row.Cells[column].Value);
                    if (column.SortIndicator == SortIndicator.Descending)
                        result = -result;
                    if (result != 0)
                        return result;
                }
                return a.position.CompareTo(b.position);
            });
            items.Clear();
            items.AddRange(ordered.Select(o => o.row));
        }

        internal static int CompareValues(object a, object b)
        {
            var aNull = a == null || a is DBNull;
            var bNull = b == null || b is DBNull;
            if (aNull || bNull)
                return aNull == bNull ? 0 : aNull ? -1 : 1;
            if (a is IComparable comparable && a.GetType() == b.GetType())
                return comparable.CompareTo(b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }

        internal static bool SameItem(object a, object b)
        {
            if (a is DataRowView va && b is DataRowView vb)
                return va.Row == vb.Row;
            return ReferenceEquals(a, b);
        }

        internal void RemoveItem(UltraGridRow row)
        {
            if (row.ListObject is DataRowView view)
                view.Delete();
            else if (List != null && !List.IsFixedSize && !List.IsReadOnly)
                List.Remove(row.ListObject);
            items.Remove(row);
            row.IsDeleted = true;
        }

        internal void AddRow(UltraGridRow row) => items.Add(row);

        public IEnumerator<UltraGridRow> GetEnumerator() => items.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The child bands of a row, each with the child rows of that relation.</summary>
    public partial class ChildBandsCollection : IEnumerable<UltraGridChildBand>, IEnumerable
    {
        private readonly List<UltraGridChildBand> items = new List<UltraGridChildBand>();

        internal ChildBandsCollection(UltraGridRow row)
        {
            foreach (var band in row.Band.ChildBands())
                items.Add(new UltraGridChildBand(row, band));
        }

        public int Count => items.Count;
        public UltraGridChildBand this[int index] => items[index];
        public UltraGridChildBand this[string key] => items.First(b => string.Equals(b.Band.Key, key, StringComparison.OrdinalIgnoreCase));
        public UltraGridChildBand this[UltraGridBand band] => items.First(b => b.Band == band);
        public IEnumerator<UltraGridChildBand> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>One child band under one parent row.</summary>
    public partial class UltraGridChildBand
    {
        private RowsCollection rows;

        internal UltraGridChildBand(UltraGridRow parentRow, UltraGridBand band)
        {
            ParentRow = parentRow;
            Band = band;
        }

        public UltraGridRow ParentRow { get; }
        public UltraGridBand Band { get; }

        public RowsCollection Rows
        {
            get
            {
                if (rows == null)
                {
                    rows = new RowsCollection(Band, ParentRow, null);
                    rows.SetList(UltraGridBase.ResolveChildList(Band.ParentProperty?.GetValue(ParentRow.ListObject)));
                    // The child rows follow their list's rows added or removed after they were first read.
                    if (rows.List is IBindingList list)
                        list.ListChanged += (s, e) =>
                        {
                            if (e.ListChangedType == ListChangedType.ItemChanged)
                                return;
                            rows.Sync();
                            ParentRow.Grid?.RowsChanged();
                        };
                }
                return rows;
            }
        }
    }

    /// <summary>The filter row of a rows collection (the stand-in does not show it).</summary>
    public partial class UltraGridFilterRow : UltraGridRow
    {
        internal UltraGridFilterRow(RowsCollection parentCollection) : base(parentCollection, null)
        {
        }
    }
}
