/*
 * An UltraGrid subclass that serves as the base for document detail grids. It holds a document
 * reference, a status number and an add-row flag, and it finds its enclosing viewer and form by
 * walking up the parent chain. Static and instance helpers look up columns by key, adding them
 * where needed, and then apply caption, editability, format, alignment, position, width and value
 * lists. The FormatColumn overloads run those helpers in a fixed order, so later settings can
 * override earlier ones. ReadOnly is routed through the overridable MakeGridEditable, and the grid
 * leaves edit mode whenever the active cell is about to be deactivated.
 */
using ValnoLia.Documents.UI.Core;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace ValnoLia.Documents.UI.Components.Document.Control.Grid
{
    /// <summary>
    /// Subclasses override the virtual members and hooks below. Callers can also use the static
    /// helpers on any UltraGrid, column or band.
    /// </summary>
    public class DetailsGridBase : UltraGrid
    {
        /// <summary>
        /// Opaque document object kept for callers. The grid only stores and returns it and never
        /// reads it.
        /// </summary>
        private object TheDocument;
        /// <summary>
        /// Cache filled lazily by the Form and FormBase getters. Once set, it is kept and never
        /// searched again.
        /// </summary>
        private Form parentForm;
        private IContainer components;
        /// <summary>
        /// Installed as the grid's DrawFilter in the constructor, only outside design mode.
        /// </summary>
        private RemovePencilDrawFilter filter = new RemovePencilDrawFilter();
        /// <summary>
        /// Starts at -1 until a caller assigns a status. The grid stores the value without
        /// interpreting it.
        /// </summary>
        private int documentStatus = -1;
        /// <summary>
        /// The initial true value does not touch the layout. Only the AllowAddItem setter writes
        /// Override.AllowAddNew.
        /// </summary>
        private bool allowAddItem = true;

        public DetailsGridBase()
        {
            // Creates the components container before anything else, so Dispose always has a
            // container to release.
            InitializeComponent();

            if (DesignMode) return;

            // Disabled text is drawn in the normal window text colour instead of the default
            // disabled colour. The same applies to the headers on the next line.
            DisplayLayout.Appearance.ForeColorDisabled = SystemColors.WindowText;
            DisplayLayout.Override.HeaderAppearance.ForeColorDisabled = SystemColors.WindowText;

            DrawFilter = filter;
        }

        #region properties

        /// <summary>
        /// Rows is the grid's top-level row collection, so rows in child bands are not counted.
        /// Subclasses may redefine the count.
        /// </summary>
        public virtual int Count
        {
            get { return Rows.Count; }
        }

        /// <summary>
        /// Starts at the grid itself and climbs Parent links until a ViewerBase is found, returning
        /// null at the top of the chain. Nothing is cached, so each read walks the chain again.
        /// </summary>
        public ViewerBase Viewer
        {
            get
            {
                System.Windows.Forms.Control iter = this;
                while (iter != null)
                {
                    if (iter is ViewerBase)
                        return iter as ViewerBase;

                    iter = iter.Parent;
                }
                return null;
            }
        }

        [ReadOnly(true)]
        public object Document
        {
            get { return TheDocument; }
            set { TheDocument = value; }
        }

        /// <summary>
        /// Reads as true only when AllowUpdate is explicitly False. A Default or True value counts
        /// as editable. The setter passes the negated value to MakeGridEditable, so subclasses that
        /// override it change what read-only means.
        /// </summary>
        [ReadOnly(true)]
        public virtual bool ReadOnly
        {
            get { return DisplayLayout.Override.AllowUpdate == DefaultableBoolean.False; }

            set { MakeGridEditable(!value); }
        }

        [Browsable(false)]
        public virtual int DocumentStatusID
        {
            get
            {
                return documentStatus;
            }

            set
            {
                documentStatus = value;
            }
        }

        /// <summary>
        /// The setter keeps the flag and the layout in step. True shows a fixed add-row at the top
        /// of the grid, and false removes the add-row.
        /// </summary>
        [Browsable(false)]
        public virtual bool AllowAddItem
        {
            get
            {
                return allowAddItem;
            }

            set
            {
                allowAddItem = value;
                DisplayLayout.Override.AllowAddNew = value ? AllowAddNew.FixedAddRowOnTop : AllowAddNew.No;
            }
        }

        /// <summary>
        /// Starts at the direct parent and checks at most 100 ancestors for a Form. The first hit
        /// goes into parentForm, so later reads return the cached form without walking again.
        /// </summary>
        [Browsable(false)]
        public Form Form
        {
            get
            {
                if (parentForm == null)
                {
                    System.Windows.Forms.Control iter = this.Parent;
                    for (int i = 0; i < 100; i++)
                    {
                        if (iter is Form)
                        {
                            parentForm = iter as Form;
                            break;
                        }

                        iter = iter.Parent;
                    }
                }

                return parentForm;
            }
        }

        /// <summary>
        /// Uses the same search and the same cache as Form. Returns null when the found form is not
        /// a FormBase, even if the cache was filled earlier through Form.
        /// </summary>
        [Browsable(false)]
        public FormBase FormBase
        {
            get
            {
                if (parentForm == null)
                {
                    System.Windows.Forms.Control iter = this.Parent;
                    for (int i = 0; i < 100; i++)
                    {
                        if (iter is Form)
                        {
                            parentForm = iter as Form;
                            break;
                        }
                        iter = iter.Parent;
                    }
                }

                return parentForm as FormBase;
            }
        }

        #endregion

        #region static methods

        #region instance helpers

        //helpers
        public UltraGridColumn GetColumnByKey(string Key)
        {
            // The columns indexer throws for an unknown key. The catch turns that, or a missing
            // first band, into null, and the Set and FormatColumn helpers rely on that null to
            // decide whether to add the column.
            try { return DisplayLayout.Bands[0].Columns[Key]; }
            catch { return null; }
        }

        /// <summary>
        /// Unlike the instance overload, a failed lookup adds a new band-0 column that uses the key
        /// as both key and caption. The result is therefore null only if that add also fails.
        /// </summary>
        public static UltraGridColumn GetColumnByKey(UltraGrid Grid, string Key)
        {
            try { return Grid.DisplayLayout.Bands[0].Columns[Key]; }
            catch { return Grid.DisplayLayout.Bands[0].Columns.Add(Key, Key); }
        }

        /// <summary>
        /// Same null-on-failure rule, but the band is chosen by key, so an unknown band key also
        /// yields null.
        /// </summary>
        public UltraGridColumn GetColumnByKey(string Key, string BandKey)
        {
            try { return DisplayLayout.Bands[BandKey].Columns[Key]; }
            catch { return null; }
        }

        public UltraGridColumn GetColumnByKey(string Key, UltraGridBand Band)
        {
            try { return Band.Columns[Key]; }
            catch { return null; }
        }

        public static void SetColumnVisiblePosition(UltraGridColumn Column, int VisiblePosition)
        {
            if (Column == null) return;

            Column.Header.VisiblePosition = VisiblePosition;
        }

        /// <summary>
        /// Editable columns are outlined in IndianRed, and Color.Empty returns the border to the
        /// inherited colour. Any exception from the appearance or activation setters is swallowed.
        /// </summary>
        public static void SetColumnEditable(UltraGridColumn Column, bool IsEditable)
        {
            if (Column == null) return;

            try
            {
                Column.CellAppearance.BorderColor = IsEditable ? Color.IndianRed : Color.Empty;
                Column.CellActivation = IsEditable ? Activation.AllowEdit : Activation.NoEdit;
            }
            catch { }
        }

        /// <summary>
        /// Same marking as SetColumnEditable but for a single cell. Cell settings take precedence
        /// over the column for that cell only.
        /// </summary>
        public static void SetCellEditable(UltraGridCell Cell, bool IsEditable)
        {
            if (Cell == null) return;

            try
            {
                Cell.Appearance.BorderColor = IsEditable ? Color.IndianRed : Color.Empty;
                Cell.Activation = IsEditable ? Activation.AllowEdit : Activation.NoEdit;
            }
            catch { }
        }

        /// <summary>
        /// The aliases share the underlying values of their targets, so ColumnFormat.Currency
        /// equals Money. SetColumnFormat therefore treats each alias exactly like its target.
        /// </summary>
        public enum ColumnFormat
        {
            String, Integer, Money, Percent, Bool, Date, Custom,
            /// <summary>Numbers with two decimals.</summary>
            Decimal,
            /// <summary>Numbers with one decimal.</summary>
            Decimal_1_Decimals,
            /// <summary>A date without its time.</summary>
            DateShort,
            /// <summary>A value chosen from a list (the caller sets the column's value list).</summary>
            Dictionary,
            /// <summary>Other names the grids use for the formats above.</summary>
            Text = String, GeneralString = String, General = String, Default = String, None = String,
            Int = Integer, Currency = Money, Boolean = Bool, CheckBox = Bool, ShortDate = DateShort, List = Dictionary
        }
        /// <summary>
        /// Null columns are ignored. Any value without a case leaves the column as it is, and that
        /// includes the aliases of String and Custom.
        /// </summary>
        public static void SetColumnFormat(UltraGridColumn Column, ColumnFormat Format)
        {
            if (Column == null) return;

            switch (Format)
            {
                // Custom, like String, leaves the column's own format as the caller sets it.
                case ColumnFormat.String: break;
                case ColumnFormat.Custom: break;
                case ColumnFormat.Integer:
                    // "N" is the .NET standard numeric format, so the text gets group separators
                    // and the culture's default decimals.
                    Column.Format = "N";
                    Column.MaskInput = "nnnnnnn";
                    break;
                case ColumnFormat.Money:
                    // Money, Percent and the two Decimal cases right-align the cells. When
                    // FormatColumn calls this after SetColumnAlign, the right alignment replaces
                    // the caller's Align.
                    Column.Format = "$#####0.00";
                    Column.MaskInput = "nnnnnn.nn";
                    Column.CellDisplayStyle = CellDisplayStyle.FormattedText;
                    Column.CellAppearance.TextHAlign = HAlign.Right;
                    break;
                case ColumnFormat.Percent:
                    Column.Format = "##0.000 \\%";
                    Column.MaskInput = "nn.nnn\\%";
                    Column.CellAppearance.TextHAlign = HAlign.Right;
                    Column.CellDisplayStyle = CellDisplayStyle.FormattedText;
                    break;
                case ColumnFormat.Bool:
                    // DataType is set only on unbound columns, because a bound column's type comes
                    // from its data source. A failure here is ignored, and the checkbox style is
                    // still applied.
                    try { if (!Column.IsBound) Column.DataType = Type.GetType("System.Boolean"); }
                    catch { }
                    Column.CellDisplayStyle = CellDisplayStyle.PlainText;
                    Column.Style = ColumnStyle.CheckBox;
                    break;
                case ColumnFormat.Date:
                    try { if (!Column.IsBound) Column.DataType = Type.GetType("System.DateTime"); }
                    catch { }
                    Column.CellDisplayStyle = CellDisplayStyle.PlainText;
                    Column.Style = ColumnStyle.Date;
                    break;
                case ColumnFormat.Decimal:
                    Column.Format = "#,##0.00";
                    Column.MaskInput = "nnnnnnn.nn";
                    Column.CellDisplayStyle = CellDisplayStyle.FormattedText;
                    Column.CellAppearance.TextHAlign = HAlign.Right;
                    break;
                case ColumnFormat.Decimal_1_Decimals:
                    Column.Format = "#,##0.0";
                    Column.MaskInput = "nnnnnnn.n";
                    Column.CellDisplayStyle = CellDisplayStyle.FormattedText;
                    Column.CellAppearance.TextHAlign = HAlign.Right;
                    break;
                case ColumnFormat.DateShort:
                    try { if (!Column.IsBound) Column.DataType = Type.GetType("System.DateTime"); }
                    catch { }
                    // "d" is the .NET short date pattern, so the displayed date follows the
                    // current culture.
                    Column.Format = "d";
                    Column.CellDisplayStyle = CellDisplayStyle.FormattedText;
                    Column.Style = ColumnStyle.Date;
                    break;
                case ColumnFormat.Dictionary:
                    // The caller binds the column's ValueList; only the drop-down style is set.
                    Column.Style = ColumnStyle.DropDownList;
                    break;
            }

        }

        public static void SetColumnCaption(UltraGridColumn Column, string Caption)
        {
            if (Column == null) return;
            Column.Header.Caption = Caption;
        }

        /// <summary>
        /// An unknown key adds a new column to band 0 and then sets its caption. This differs from
        /// SetColumnVisible and SetColumnAlign, which do nothing for an unknown key.
        /// </summary>
        public void SetColumnCaption(string Key, string Caption)
        {
            UltraGridColumn Column = GetColumnByKey(Key);
            if (Column == null)
                Column = DisplayLayout.Bands[0].Columns.Add(Key, Caption);

            SetColumnCaption(Column, Caption);
        }

        public static void SetColumnVisible(UltraGridColumn Column, bool IsVisible)
        {
            if (Column == null) return;
            Column.Hidden = !IsVisible;
        }

        /// <summary>
        /// A null or unknown key returns without adding a column.
        /// </summary>
        public void SetColumnVisible(string ColumnKey, bool IsVisible)
        {
            if (ColumnKey == null) return;
            UltraGridColumn Column = GetColumnByKey(ColumnKey);
            if (Column == null) return;
            Column.Hidden = !IsVisible;
        }

        public static void SetColumnAlign(UltraGridColumn Column, HAlign Align)
        {
            if (Column == null) return;
            Column.CellAppearance.TextHAlign = Align;
        }

        public void SetColumnAlign(string ColumnKey, HAlign Align)
        {
            if (ColumnKey == null) return;
            UltraGridColumn Column = GetColumnByKey(ColumnKey);
            if (Column == null) return;
            Column.CellAppearance.TextHAlign = Align;
        }

        public static void SetColumnEditButton(UltraGridColumn Column)
        {
            if (Column == null) return;
            Column.Style = ColumnStyle.EditButton;
        }

        /// <summary>
        /// The cell gets its own style, but ButtonDisplayStyle is set on the whole column. As a
        /// result, buttons in every cell of that column appear only on the active row.
        /// </summary>
        public static void SetCellEditButton(UltraGridCell Cell, bool HasButton)
        {
            if (Cell == null) return;
            Cell.Style = HasButton ? ColumnStyle.EditButton : ColumnStyle.Edit;
            Cell.Column.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
        }

        public static void SetColumnWidth(UltraGridColumn Column, int Width)
        {
            if (Column == null) return;

            Column.Width = Width;
        }

        public static void SelColumnBold(UltraGridColumn Column, bool IsBold)
        {
            if (Column == null) return;

            Column.CellAppearance.FontData.Bold = IsBold ? DefaultableBoolean.True : DefaultableBoolean.False;
        }

        /// <summary>
        /// OriginX is derived from the column's current VisiblePosition, so set that position
        /// first. For example, VisiblePosition 3 and RowPosition 1 give origin (6, 2) with a 2-by-2
        /// span. The whole band is switched to ColumnLayout.
        /// </summary>
        public static void SetColumnRowPosition(UltraGridColumn Column, int RowPosition)
        {
            if (Column == null) return;

            Column.RowLayoutColumnInfo.OriginX = Column.Header.VisiblePosition * 2;
            Column.RowLayoutColumnInfo.OriginY = RowPosition * 2;

            Column.RowLayoutColumnInfo.SpanX = Column.RowLayoutColumnInfo.SpanY = 2;
            Column.Band.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
        }

        /// <summary>
        /// Passing true removes the column's label, and false restores the default label position.
        /// The band is also switched to ColumnLayout.
        /// </summary>
        public static void SetColumnCaptionVisible(UltraGridColumn Column, bool HideColumnCaption)
        {
            if (Column == null) return;

            Column.RowLayoutColumnInfo.LabelPosition = HideColumnCaption ? LabelPosition.None : LabelPosition.Default;
            Column.Band.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
        }

        /// <summary>
        /// Clears NullText so empty cells show nothing. This static form sets PlainText display,
        /// whereas the instance overload below sets the button display style instead.
        /// </summary>
        public static void SetColumnButton(UltraGridColumn Column, bool HasButton)
        {
            if (Column == null) return;

            Column.NullText = String.Empty;
            Column.Style = HasButton ? ColumnStyle.EditButton : ColumnStyle.Default;
            Column.CellDisplayStyle = CellDisplayStyle.PlainText;
        }

        /// <summary>
        /// Unknown keys are ignored. Buttons show only on the active row, and CellDisplayStyle is
        /// left as it is.
        /// </summary>
        public void SetColumnButton(string ColumnKey, bool HasButton)
        {
            UltraGridColumn Column = GetColumnByKey(ColumnKey);
            if (Column == null) return;

            Column.NullText = String.Empty;
            Column.Style = HasButton ? ColumnStyle.EditButton : ColumnStyle.Default;
            Column.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
        }

        /// <summary>
        /// Aliases share the values of Combobox, Edit or TextOnly. The SetColumnValueList switches
        /// therefore see only those three cases.
        /// </summary>
        public enum ValueListType
        {
            Combobox, Edit, TextOnly,
            /// <summary>Other names the grids use: a drop-down list to pick from.</summary>
            Both = Combobox, BorderedListWithEdit = Combobox, Regular = Combobox, Standard = Combobox,
            /// <summary>Other names the grids use: typed text, shown through the list.</summary>
            EditOnly = Edit,
            /// <summary>Other names the grids use: the list only translates the shown value.</summary>
            NoEdit = TextOnly, DictionaryValueDisplay = TextOnly, Format = TextOnly, Context = TextOnly,
            Images = TextOnly, Clipped = TextOnly, NoClippedEmpty = TextOnly
        }
        /// <summary>
        /// TextOnly and its aliases leave Style unchanged, so the list only supplies the displayed
        /// text. The value list is looked up by key in this grid's own ValueLists.
        /// </summary>
        public void SetColumnValueList(UltraGridColumn Column, string ValueListKey, ValueListType ValueType)
        {
            if (Column == null) return;
            Column.CellDisplayStyle = CellDisplayStyle.PlainText;

            switch (ValueType)
            {
                case ValueListType.Combobox: Column.Style = ColumnStyle.DropDownList; break;
                case ValueListType.Edit: Column.Style = ColumnStyle.Edit; break;
            }

            Column.ValueList = DisplayLayout.ValueLists[ValueListKey];
        }

        /// <summary>
        /// For Edit, this static form sets ColumnStyle.Default, while the instance overloads set
        /// ColumnStyle.Edit. The value list comes from the grid that is passed in.
        /// </summary>
        public static void SetColumnValueList(UltraGrid Grid, UltraGridColumn Column, string ValueListKey, ValueListType ValueType)
        {
            if (Column == null) return;
            Column.CellDisplayStyle = CellDisplayStyle.PlainText;

            switch (ValueType)
            {
                case ValueListType.Combobox: Column.Style = ColumnStyle.DropDownList; break;
                case ValueListType.Edit: Column.Style = ColumnStyle.Default; break;
            }

            Column.ValueList = Grid.DisplayLayout.ValueLists[ValueListKey];
        }

        public void SetColumnValueList(string ColumnKey, string ValueListKey, ValueListType ValueType)
        {
            UltraGridColumn Column = GetColumnByKey(ColumnKey);
            if (Column == null) return;
            Column.CellDisplayStyle = CellDisplayStyle.PlainText;

            switch (ValueType)
            {
                case ValueListType.Combobox: Column.Style = ColumnStyle.DropDownList; break;
                case ValueListType.Edit: Column.Style = ColumnStyle.Edit; break;
            }

            Column.ValueList = DisplayLayout.ValueLists[ValueListKey];
        }

        /// <summary>
        /// Adds the column to band 0 when missing, then applies the settings in this order. Because
        /// format runs after alignment, a Money column asked to align Left still ends up
        /// right-aligned. Width is applied last.
        /// </summary>
        public void FormatColumn(string Key, string Caption, bool IsEditable, ColumnFormat Format, HAlign Align, int VisiblePosition, int width)
        {
            UltraGridColumn Column = GetColumnByKey(Key);
            if (Column == null)
                Column = DisplayLayout.Bands[0].Columns.Add(Key, Caption);

            SetColumnCaption(Column, Caption);
            SetColumnEditable(Column, IsEditable);
            SetColumnAlign(Column, Align);
            SetColumnFormat(Column, Format);
            SetColumnVisiblePosition(Column, VisiblePosition);
            SetColumnWidth(Column, width);

            Column.CellAppearance.ImageVAlign = VAlign.Middle;
            Column.CellAppearance.ImageHAlign = HAlign.Left;
        }

        /// <summary>
        /// Visible position is set before SetColumnRowPosition, which derives OriginX from it.
        /// Passing true for HideCaption removes the label.
        /// </summary>
        public void FormatColumn(string Key, string Caption, bool IsEditable, ColumnFormat Format, HAlign Align, int VisiblePosition, int width, int RowPosition, bool HideCaption)
        {
            UltraGridColumn Column = GetColumnByKey(Key);
            if (Column == null)
                Column = DisplayLayout.Bands[0].Columns.Add(Key, Caption);

            SetColumnCaption(Column, Caption);
            SetColumnEditable(Column, IsEditable);
            SetColumnAlign(Column, Align);
            SetColumnFormat(Column, Format);
            SetColumnVisiblePosition(Column, VisiblePosition);
            SetColumnWidth(Column, width);
            SetColumnRowPosition(Column, RowPosition);
            SetColumnCaptionVisible(Column, HideCaption);

            Column.CellAppearance.ImageVAlign = VAlign.Middle;
            Column.CellAppearance.ImageHAlign = HAlign.Left;
        }

        /// <summary>
        /// PlainText is assigned after SetColumnFormat, so it replaces the FormattedText style that
        /// Money, Percent, Decimal and DateShort set.
        /// </summary>
        public void FormatColumn(string Key, string Caption, bool IsEditable, ColumnFormat Format, HAlign Align, int VisiblePosition, int width, bool IsBold)
        {
            UltraGridColumn Column = GetColumnByKey(Key);
            if (Column == null)
                Column = DisplayLayout.Bands[0].Columns.Add(Key, Caption);

            SetColumnCaption(Column, Caption);
            SetColumnEditable(Column, IsEditable);
            SetColumnAlign(Column, Align);
            SetColumnFormat(Column, Format);
            SetColumnVisiblePosition(Column, VisiblePosition);
            SetColumnWidth(Column, width);

            Column.CellAppearance.ImageVAlign = VAlign.Middle;
            Column.CellAppearance.ImageHAlign = HAlign.Left;
            Column.CellDisplayStyle = CellDisplayStyle.PlainText;
        }

        /// <summary>
        /// Adds visibility to the steps of the previous overload. Display still ends up as
        /// PlainText, whatever the format chose.
        /// </summary>
        public void FormatColumn(string Key, string Caption, bool IsEditable, ColumnFormat Format, HAlign Align, int VisiblePosition, int width, bool IsBold, bool IsVisible)
        {
            UltraGridColumn Column = GetColumnByKey(Key);
            if (Column == null)
                Column = DisplayLayout.Bands[0].Columns.Add(Key, Caption);

            SetColumnCaption(Column, Caption);
            SetColumnEditable(Column, IsEditable);
            SetColumnAlign(Column, Align);
            SetColumnFormat(Column, Format);
            SetColumnVisiblePosition(Column, VisiblePosition);
            SetColumnWidth(Column, width);
            SetColumnVisible(Column, IsVisible);

            Column.CellAppearance.ImageVAlign = VAlign.Middle;
            Column.CellAppearance.ImageHAlign = HAlign.Left;
            Column.CellDisplayStyle = CellDisplayStyle.PlainText;
        }

        /// <summary>
        /// Lookup and insertion both use the band named by BandKey instead of band 0. No image
        /// alignment is applied.
        /// </summary>
        public void FormatColumn(string BandKey, string Key, string Caption, bool IsEditable, ColumnFormat Format, HAlign Align, int VisiblePosition, int width)
        {
            UltraGridColumn Column = GetColumnByKey(Key, BandKey);
            if (Column == null)
                Column = DisplayLayout.Bands[BandKey].Columns.Add(Key, Caption);

            SetColumnCaption(Column, Caption);
            SetColumnEditable(Column, IsEditable);
            SetColumnAlign(Column, Align);
            SetColumnFormat(Column, Format);
            SetColumnVisiblePosition(Column, VisiblePosition);
            SetColumnWidth(Column, width);
        }

        /// <summary>
        /// Works on the given band. A missing column is added to that band.
        /// </summary>
        public void FormatColumn(UltraGridBand Band, string Key, string Caption, bool IsEditable, ColumnFormat Format, HAlign Align, int VisiblePosition, int width)
        {
            UltraGridColumn Column = GetColumnByKey(Key, Band);
            if (Column == null)
                Column = Band.Columns.Add(Key, Caption);

            SetColumnCaption(Column, Caption);
            SetColumnEditable(Column, IsEditable);
            SetColumnAlign(Column, Align);
            SetColumnFormat(Column, Format);
            SetColumnVisiblePosition(Column, VisiblePosition);
            SetColumnWidth(Column, width);
        }

        /// <summary>
        /// Never adds a column and returns when given null. Each helper runs in the same order as
        /// the instance overloads, so format still overrides alignment.
        /// </summary>
        public static void FormatColumn(UltraGridColumn Column, string Caption, bool IsEditable, ColumnFormat Format, HAlign Align, int VisiblePosition, int Width)
        {
            if (Column == null) return;

            SetColumnCaption(Column, Caption);
            SetColumnEditable(Column, IsEditable);
            SetColumnAlign(Column, Align);
            SetColumnFormat(Column, Format);
            SetColumnVisiblePosition(Column, VisiblePosition);
            SetColumnWidth(Column, Width);
        }

        public static void FormatColumn(UltraGridColumn Column, string Caption, bool IsEditable, ColumnFormat Format, HAlign Align, int VisiblePosition, int Width, bool IsVisible)
        {
            if (Column == null) return;

            SetColumnCaption(Column, Caption);
            SetColumnEditable(Column, IsEditable);
            SetColumnAlign(Column, Align);
            SetColumnFormat(Column, Format);
            SetColumnVisiblePosition(Column, VisiblePosition);
            SetColumnWidth(Column, Width);
            SetColumnVisible(Column, IsVisible);
        }

        /// <summary>
        /// Giving a column a tab order also makes it a tab stop.
        /// </summary>
        public void SetColumnTabOrder(string ColumnKey, int Order)
        {
            UltraGridColumn Column = GetColumnByKey(ColumnKey);
            if (Column == null) return;
            Column.TabIndex = Order;
            Column.TabStop = true;
        }

        public void SetColumnTabStop(string ColumnKey, bool IsTabStop)
        {
            UltraGridColumn Column = GetColumnByKey(ColumnKey);
            if (Column == null) return;
            Column.TabStop = IsTabStop;
        }

        /// <summary>
        /// Columns whose TabIndex is still -1 and that are visible stop taking focus on Tab. Call
        /// this after all SetColumnTabOrder calls, or ordered columns would be skipped. For
        /// example, if only A and C got orders, a visible B is removed from tabbing. Hidden columns
        /// are left alone.
        /// </summary>
        public void SetUntabbedColumnsToNotTabStop()
        {
            foreach (UltraGridColumn Column in DisplayLayout.Bands[0].Columns)
            {
                if (-1 == Column.TabIndex && !Column.Hidden)
                    Column.TabStop = false;
            }
        }

        /// <summary>
        /// Only band 0 of the given grid is hidden. Child bands keep their columns.
        /// </summary>
        public static void HideAllColumns(UltraGrid Grid)
        {
            foreach (UltraGridColumn Column in Grid.DisplayLayout.Bands[0].Columns)
                Column.Hidden = true;
        }

        public static void HideAllColumns(UltraGridBand band)
        {
            foreach (UltraGridColumn Column in band.Columns)
                Column.Hidden = true;
        }

        /// <summary>
        /// Turns proportional auto-fit into fixed widths. It lets the grid fit band 0 to its width,
        /// pumps messages so the layout is recalculated, records the fitted widths, switches
        /// auto-fit off and writes them back. This gives a filled grid whose columns stay
        /// resizable. If auto-fit is already on, the method does nothing.
        /// </summary>
        public void AutoFillColumns()
        {
            if (DisplayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns) return;
            BeginUpdate();
            try
            {
                Dictionary<String, int> dict = new Dictionary<String, int>();
                Dictionary<String, int> dict2 = new Dictionary<String, int>();

                // Band-1 widths are recorded before auto-fit changes them, and restored
                // afterwards, so the child band keeps its prior widths.
                if (DisplayLayout.Bands.Count > 1)
                    foreach (var Column in DisplayLayout.Bands[1].Columns)
                        if (!Column.Hidden)
                            dict2.Add(Column.Key, Column.Width);

                DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

                // Processes pending messages so that the auto-fitted widths are current before
                // they are read.
                Application.DoEvents();

                foreach (var Column in DisplayLayout.Bands[0].Columns)
                    if (!Column.Hidden)
                        dict.Add(Column.Key, Column.Width);

                // Auto-fit is switched off before the widths are written back. Otherwise the grid
                // would keep recomputing them.
                DisplayLayout.AutoFitStyle = AutoFitStyle.None;

                foreach (string key in dict.Keys)
                    DisplayLayout.Bands[0].Columns[key].Width = dict[key];

                if (DisplayLayout.Bands.Count > 1)
                    foreach (string key in dict2.Keys)
                        DisplayLayout.Bands[1].Columns[key].Width = dict2[key];
            }
            catch { }
            finally
            {
                // EndUpdate runs even when an error is swallowed, so painting always resumes.
                EndUpdate();
            }
        }


        #endregion 

        /// <summary>
        /// Editable grids get the default row colour, WhiteSmoke alternate rows and the default
        /// click action. Read-only grids colour every row Ivory and use EditAndSelectText on click.
        /// AllowAddNew is not touched here and stays under AllowAddItem.
        /// </summary>
        protected virtual void MakeGridEditable(bool IsEditable)
        {
            DisplayLayout.Override.AllowDelete = IsEditable ? DefaultableBoolean.True : DefaultableBoolean.False;
            DisplayLayout.Override.AllowUpdate = IsEditable ? DefaultableBoolean.True : DefaultableBoolean.False;
            DisplayLayout.Override.RowAppearance.BackColor = IsEditable ? Color.Empty : Color.Ivory;
            DisplayLayout.Override.RowAlternateAppearance.BackColor = IsEditable ? Color.WhiteSmoke : Color.Ivory;
            DisplayLayout.Override.CellClickAction = IsEditable ? CellClickAction.Default : CellClickAction.EditAndSelectText;
        }

        /// <summary>
        /// Gives a child band solid borders, free row sizing and Tahoma non-bold headers, and locks
        /// it against add, delete and update. The lock applies whatever the grid's own ReadOnly
        /// state is.
        /// </summary>
        public void SetupDefaultSubBandAppearance(UltraGridBand Band)
        {
            if (Band == null) return;

            Band.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            Band.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            Band.Override.RowSizing = RowSizing.Free;
            Band.Override.CellSpacing = 0;
            Band.Override.HeaderAppearance.FontData.BoldAsString = "False";
            Band.Override.HeaderAppearance.FontData.Name = "Tahoma";

            Band.Override.AllowAddNew = AllowAddNew.No;
            Band.Override.AllowDelete = DefaultableBoolean.False;
            Band.Override.AllowUpdate = DefaultableBoolean.False;
            Band.Override.CellClickAction = CellClickAction.EditAndSelectText;
        }

        #endregion

        #region overridables

        /// <summary>
        /// Empty hooks for subclasses. This class does not call OnSetupGrid or OnShownGrid itself.
        /// </summary>
        public virtual void OnSetupGrid() { }
        public virtual void OnShownGrid() { }
        public virtual bool CanBeDeleted(UltraGridRow Row) { return true; }
        /// <summary>
        /// Passing true to Delete asks the grid to show its delete confirmation prompt.
        /// </summary>
        public virtual void DeleteRow(UltraGridRow Row) { Row.Delete(true); }

        /// <summary>
        /// Commits pending cell and row edits to the bound data.
        /// </summary>
        public virtual void UpdateGridData()
        {
            UpdateData();
        }

        #endregion
        /// <summary>
        /// Leaves edit mode before the base raises the deactivate event, so handlers see the edited
        /// value in the cell. Errors are passed to WorkspaceCore.HandleException, and the finally
        /// block keeps the base call running even then.
        /// </summary>
        protected override void OnBeforeCellDeactivate(CancelEventArgs e)
        {
            try
            {
                PerformAction(UltraGridAction.ExitEditMode);
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
            finally
            {
                base.OnBeforeCellDeactivate(e);
            }
        }

        /// <summary>
        /// Uses the cell's Tag as the slot for its baseline. Only the first call with an empty Tag
        /// stores OriginalValue. If that value is null, Tag stays null and a later call tries
        /// again.
        /// </summary>
        protected void StoreOriginalValue(UltraGridCell cell)
        {
            if (cell.Tag == null)
            {
                cell.Tag = cell.OriginalValue;
            }
        }

        /// <summary>
        /// Returns the stored baseline or, when none exists, the current Value, which then becomes
        /// the baseline. For example, a cell holding 5 returns 5 on the first call and still
        /// returns 5 after the user types 8.
        /// </summary>
        protected object GetOriginalValue(UltraGridCell cell)
        {
            object result = cell.Tag != null ? cell.Tag : cell.Value;

            if (cell.Tag == null)
                cell.Tag = result;

            return result;
        }

        /// <summary>
        /// Compares string forms with a culture-aware, case-sensitive CompareTo and returns the
        /// first match. With revertDirection true, the top-level rows are scanned from the end, so
        /// the last match is returned. Null cells are skipped. An unknown column or a null Value
        /// gives null.
        /// </summary>
        public UltraGridRow GetRowForCellValue(string CellName, object Value, bool revertDirection = false)
        {
            try
            {
                IEnumerable<UltraGridRow> rows = revertDirection ? Rows.Reverse() : (IEnumerable<UltraGridRow>)Rows;

                foreach (var Row in rows)
                    if (Row.Cells[CellName].Value != null && Row.Cells[CellName].Value.ToString().CompareTo(Value.ToString()) == 0)
                        return Row;
            }
            catch { return null; }
            return null;
        }

        /// <summary>
        /// Both cells must match, ignoring case through ToUpper. A null value in any row examined
        /// before a match throws, and the catch then returns null, ending the search at that row.
        /// </summary>
        public UltraGridRow GetRowForCellValues(string CellName1, object Value1, string CellName2, object Value2)
        {
            try
            {
                foreach (var Row in Rows)
                    if (Row.Cells[CellName1].Value.ToString().ToUpper().CompareTo(Value1.ToString().ToUpper()) == 0
                        && Row.Cells[CellName2].Value.ToString().ToUpper().CompareTo(Value2.ToString().ToUpper()) == 0)
                        return Row;
            }
            catch { return null; }
            return null;
        }

        /// <summary>
        /// Scans the children of ParentRow in the band named BandKey, moving from the first child
        /// through its next siblings. As above, a null cell value or an unknown band or column ends
        /// the search with null.
        /// </summary>
        public UltraGridRow GetRowForCellValue(string CellName, object Value, UltraGridRow ParentRow, string BandKey)
        {
            try
            {
                UltraGridRow Row = ParentRow.GetChild(ChildRow.First, DisplayLayout.Bands[BandKey]);
                if (Row.Cells[CellName].Value.ToString().CompareTo(Value.ToString()) == 0) return Row;

                while (Row != null)
                {
                    if (Row.Cells[CellName].Value.ToString().CompareTo(Value.ToString()) == 0) return Row;

                    Row = Row.GetSibling(SiblingRow.Next, false);
                }
            }
            catch { return null; }

            return null;
        }

        /// <summary>
        /// Marks two rows as a linked pair. Both get the same 16-pixel "LinkProductSign" image in
        /// the sign column. The product row has no spacing after it, and one unit before it unless
        /// it is the first row, while the SIM row has one unit after. This groups the two visually.
        /// </summary>
        public void MakeRowsLinkedCore(UltraGridRow ProductRow, UltraGridRow SIMRow, string SignColumnKey)
        {
            if (ProductRow == null)
                throw new ArgumentException("ProductRow must not be null");

            if (SIMRow == null)
                throw new ArgumentException("SIMRow must not be null");

            if (SignColumnKey == null)
                throw new ArgumentException("SignColumnKey must not be null");

            ProductRow.Cells[SignColumnKey].Appearance.Image = ImageHelper.GetImage16("LinkProductSign").ToBitmap();
            SIMRow.Cells[SignColumnKey].Appearance.Image = ImageHelper.GetImage16("LinkProductSign").ToBitmap();

            ProductRow.RowSpacingAfter = 0;
            if (ProductRow.Index > 0)
                ProductRow.RowSpacingBefore = 1;

            SIMRow.RowSpacingAfter = 1;
        }

        /// <summary>
        /// Releases the container made by InitializeComponent before the grid's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases. The constructor calls this before any
        /// layout setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
