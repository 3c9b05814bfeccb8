// Stand-in for the Infragistics WinForms grid (not the original library): UltraGridColumn, its header
// and the keyed column collection of a band.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;
using System.Drawing;
using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A column of a band: bound to a property of the band's list items, or unbound (values kept by the cells).</summary>
    public partial class UltraGridColumn : KeyedSubObjectBase
    {
        private bool hidden;
        private int width = 100;
        private string format;
        private ColumnStyle style;
        private Activation cellActivation = Activation.AllowEdit;
        private IValueList valueList;
        private readonly int? valueListId;

        public UltraGridColumn(string key)
        {
            Key = key;
            Header = new ColumnHeader(this);
        }

        public UltraGridColumn(string key, int index) : this(key)
        {
        }

        /// <summary>The designer's form: key, position, value list number, sort position, sort direction and hidden.</summary>
        public UltraGridColumn(string key, int index, object valueList) : this(key)
        {
            valueListId = valueList as int?;
        }

        public UltraGridColumn(string key, int index, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden) : this(key, index, valueList)
        {
            sortIndicator0 = sortIndicator;
            this.hidden = hidden;
        }

        internal SortIndicator sortIndicator0;
        public UltraGridBand Band { get; internal set; }
        public UltraGridLayout Layout => Band?.Layout;
        public int Index => Band == null ? -1 : Band.Columns.IndexOf(this);
        public ColumnHeader Header { get; }

        /// <summary>The property of the list items the column reads and writes; null for an unbound column.</summary>
        internal PropertyDescriptor Property { get; set; }
        public bool IsBound => Property != null;

        public Type DataType
        {
            get => dataType ?? Property?.PropertyType ?? typeof(string);
            set => dataType = value;
        }
        private Type dataType;

        public bool Hidden
        {
            get => hidden;
            set { if (!Equals(hidden, value)) { hidden = value; Changed(); } }
        }

        public int Width
        {
            get => width;
            set { if (!Equals(width, value)) { width = value; Changed(); } }
        }

        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }

        public string Format
        {
            get => format;
            set { if (!Equals(format, value)) { format = value; Changed(); } }
        }


        public ColumnStyle Style
        {
            get => style;
            set { if (!Equals(style, value)) { style = value; Changed(); } }
        }

        public Activation CellActivation
        {
            get => cellActivation;
            set { if (!Equals(cellActivation, value)) { cellActivation = value; Changed(); } }
        }

        /// <summary>The value list set, else the layout's list built with the designer's number the column was built with.</summary>
        public IValueList ValueList
        {
            get => valueList ?? (valueListId == null ? null : Layout?.ValueLists.FirstOrDefault(l => l.ContextID == valueListId));
            set { valueList = value; Changed(); }
        }

        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance CellButtonAppearance { get; set; } = new Appearance();
        public CellDisplayStyle CellDisplayStyle { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public bool AutoEdit { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public string MaskInput { get; set; }
        public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskDisplayMode { get; set; }
        public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskDataMode { get; set; }
        public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskClipMode { get; set; }
        public bool UseEditorMaskSettings { get; set; }
        public int MaxLength { get; set; }
        public Nullable Nullable { get; set; }
        public string NullText { get; set; }
        public object DefaultCellValue { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public System.Windows.Forms.CharacterCasing CharacterCasing { get; set; }
        public ExcludeFromColumnChooser ExcludeFromColumnChooser { get; set; }
        public int TabIndex { get; set; }
        public Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public bool ProportionalResize { get; set; }
        public DefaultableBoolean FilterClearButtonVisible { get; set; }
        public RowLayoutColumnInfo RowLayoutColumnInfo { get; } = new RowLayoutColumnInfo();
        /// <summary>The editor the column's cells edit with: the one set, its editor component's, or the column's text editor.</summary>
        public EmbeddableEditorBase Editor
        {
            get => editor ?? (EditorComponent as IProvidesEmbeddableEditor)?.Editor ?? (textEditor ?? (textEditor = new EditorWithText()));
            set => editor = value;
        }
        private EmbeddableEditorBase editor;
        private EditorWithText textEditor;
        public Component EditorComponent { get; set; }
        public System.Windows.Forms.Control EditorControl { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public FilterOperatorDropDownItems FilterOperatorDropDownItems { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public IComparer SortComparer { get; set; }
        public int MinLength { get; set; }
        public char PromptChar { get; set; } = '_';
        public string Formula { get; set; }
        public Case Case { get; set; }

        public SortIndicator SortIndicator
        {
            get => sortIndicator;
            set
            {
                sortIndicator = value;
                Band?.SortedColumns.SetSort(this, value);
            }
        }
        internal SortIndicator sortIndicator;

        public bool IsVisibleInLayout => !Hidden && (Band == null || !Band.Hidden);

        public void PerformAutoResize()
        {
            Band?.Layout?.Grid?.AutoSizeColumn(this);
        }

        public void PerformAutoResize(PerformAutoSizeType type)
        {
            PerformAutoResize();
        }

        internal object DefaultValue()
        {
            if (DefaultCellValue != null)
                return DefaultCellValue;
            return null;
        }

        internal void Changed()
        {
            Band?.Layout?.Grid?.LayoutChanged();
        }

        public override string ToString() => Key;
    }

    /// <summary>The header of a column: caption and position.</summary>
    public partial class ColumnHeader
    {
        private string caption;
        private int visiblePosition;

        internal ColumnHeader(UltraGridColumn column)
        {
            Column = column;
        }

        public UltraGridColumn Column { get; }
        public UltraGridBand Band => Column.Band;

        public string Caption
        {
            get => caption ?? Column.Key;
            set { if (!Equals(caption, value)) { caption = value; Column.Changed(); } }
        }

        public int VisiblePosition
        {
            get => visiblePosition;
            set { if (!Equals(visiblePosition, value)) { visiblePosition = value; Column.Changed(); } }
        }

        public bool Fixed { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public string ToolTipText { get; set; }
        public HeaderCheckBoxVisibility CheckBoxVisibility { get; set; }
        public HeaderCheckBoxSynchronization CheckBoxSynchronization { get; set; }
        public HeaderCheckBoxAlignment CheckBoxAlignment { get; set; }
    }

    /// <summary>Position and span of a column in a row layout (kept for the layout designer settings).</summary>
    public partial class RowLayoutColumnInfo
    {
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public Size PreferredCellSize { get; set; }
        public Size PreferredLabelSize { get; set; }
        public LabelPosition LabelPosition { get; set; }
    }

    /// <summary>The columns of a band, by index and key.</summary>
    public partial class ColumnsCollection : IEnumerable<UltraGridColumn>, IEnumerable
    {
        private readonly List<UltraGridColumn> items = new List<UltraGridColumn>();

        internal ColumnsCollection(UltraGridBand band)
        {
            Band = band;
        }

        public UltraGridBand Band { get; }
        public int Count => items.Count;
        public object[] All => items.ToArray();
        public UltraGridColumn this[int index] => items[index];

        public UltraGridColumn this[string key]
        {
            get
            {
                var column = Find(key);
                if (column == null)
                    throw new ArgumentException("Key not found: " + key, nameof(key));
                return column;
            }
        }

        internal UltraGridColumn Find(string key)
        {
            foreach (var column in items)
                if (string.Equals(column.Key, key, StringComparison.OrdinalIgnoreCase))
                    return column;
            return null;
        }

        public bool Exists(string key) => Find(key) != null;
        public int IndexOf(UltraGridColumn column) => items.IndexOf(column);
        public int IndexOf(string key) => items.IndexOf(Find(key));
        public bool Contains(UltraGridColumn column) => items.Contains(column);

        public UltraGridColumn Add(string key)
        {
            return Add(key, key);
        }

        public UltraGridColumn Add(string key, string caption)
        {
            var column = new UltraGridColumn(key);
            column.Header.Caption = caption;
            column.Header.VisiblePosition = items.Count;
            Attach(column);
            Band?.Layout?.Grid?.ColumnAdded(Band);
            return column;
        }

        public UltraGridColumn Add(UltraGridColumn column)
        {
            Attach(column);
            return column;
        }

        public UltraGridColumn Insert(int index, string key)
        {
            var column = new UltraGridColumn(key) { Band = Band };
            column.Header.VisiblePosition = index;
            items.Insert(Math.Min(Math.Max(index, 0), items.Count), column);
            column.Changed();
            return column;
        }

        public bool Contains(string key) => Exists(key);

        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn column in columns)
                Attach(column);
        }

        internal void Attach(UltraGridColumn column)
        {
            column.Band = Band;
            items.Add(column);
            if (column.sortIndicator0 == SortIndicator.Ascending || column.sortIndicator0 == SortIndicator.Descending)
                Band.SortedColumns.Add(column, column.sortIndicator0 == SortIndicator.Descending);
            column.sortIndicator0 = SortIndicator.None;
            column.Changed();
        }

        public void Remove(UltraGridColumn column)
        {
            if (items.Remove(column))
                column.Changed();
        }

        public void Remove(string key) => Remove(Find(key));

        public ColumnEnumerator GetEnumerator() => new ColumnEnumerator(items);
        IEnumerator<UltraGridColumn> IEnumerable<UltraGridColumn>.GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>Walks the columns of a band.</summary>
    public class ColumnEnumerator : IEnumerator<UltraGridColumn>
    {
        private readonly List<UltraGridColumn> items;
        private int index = -1;

        internal ColumnEnumerator(List<UltraGridColumn> items)
        {
            this.items = items;
        }

        public UltraGridColumn Current => items[index];
        object IEnumerator.Current => Current;
        public bool MoveNext() => ++index < items.Count;
        public void Reset() => index = -1;
        public void Dispose() { }
    }

    /// <summary>The kinds of layout settings a saved layout holds.</summary>
    [Flags]
    public enum PropertyCategories
    {
        None = 0,
        AppearanceCollection = 1,
        Bands = 2,
        General = 4,
        Groups = 8,
        SortedColumns = 16,
        ColumnFilters = 32,
        Summaries = 64,
        ValueLists = 128,
        All = AppearanceCollection | Bands | General | Groups | SortedColumns | ColumnFilters | Summaries | ValueLists
    }
}
