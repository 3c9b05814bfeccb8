// Stand-in for the Infragistics WinForms grid (not the original library): UltraGridBase and UltraGrid,
// a DataGridView (virtual mode) showing the root band of the bound DataSource; the grid's model (bands,
// columns, rows, cells, selection, active row and cell) is kept here and the view reads and writes it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridBase : Control, ISupportInitialize
    {
        private readonly DataGridView view;
        private UltraGridLayout layout;
        private object dataSource;
        private string dataMember = string.Empty;
        private RowsCollection rows;
        private IBindingList hookedList;
        private List<UltraGridRow> visibleRows = new List<UltraGridRow>();
        private UltraGridRow activeRow;
        private UltraGridCell activeCell;
        private bool initializing;
        private int updateCount;
        private bool layoutDirty;
        private bool syncing;
        private bool viewAdding;
        private bool listAdding;
        private UltraGridUIElement gridElement;
        private EmbeddableEditorBase editingEditor;
        private string lastEditText;
        private UltraGridCell editCell;
        private object editValue;
        private readonly HashSet<EmbeddableEditorBase> hostedEditors = new HashSet<EmbeddableEditorBase>();

        public UltraGridBase()
        {
            layout = new UltraGridLayout(this);
            Selected = new Selected(this);
            KeyActionMappings = new GridKeyActionMappings();
            ActiveRowScrollRegion = new RowScrollRegion(this);
            ActiveColScrollRegion = new ColScrollRegion(this);
            layout.RowScrollRegions.Add(ActiveRowScrollRegion);
            view = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                BackgroundColor = SystemColors.Window,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
            };
            view.CellValueNeeded += OnViewCellValueNeeded;
            view.CellValuePushed += (s, e) => InViewEvent(() =>
            {
                viewPushing = true;
                try
                {
                    OnViewCellValuePushed(s, e);
                }
                finally
                {
                    viewPushing = false;
                }
            });
            view.CellFormatting += OnViewCellFormatting;
            view.RowPostPaint += OnViewRowPostPaint;
            view.CellPainting += OnViewCellPainting;
            view.CurrentCellChanged += (s, e) => InViewEvent(() => OnViewCurrentCellChanged(s, e));
            view.SelectionChanged += (s, e) => InViewEvent(() => OnViewSelectionChanged(s, e));
            view.CellBeginEdit += (s, e) => InViewEvent(() => OnViewCellBeginEdit(s, e));
            view.CellValidating += (s, e) => InViewEvent(() => OnViewCellValidating(s, e));
            view.CellEndEdit += (s, e) => InViewEvent(() => OnViewCellEndEdit(s, e));
            view.CurrentCellDirtyStateChanged += (s, e) => InViewEvent(() => OnViewCurrentCellDirtyStateChanged(s, e));
            view.CellContentClick += (s, e) => InViewEvent(() => OnViewCellContentClick(s, e));
            view.CellClick += (s, e) => InViewEvent(() => OnViewCellClick(s, e));
            view.CellDoubleClick += (s, e) => InViewEvent(() => OnViewCellDoubleClick(s, e));
            view.ColumnHeaderMouseClick += (s, e) => InViewEvent(() => OnViewColumnHeaderMouseClick(s, e));
            view.CellMouseClick += (s, e) => InViewEvent(() => OnViewCellMouseClick(s, e));
            view.Scroll += (s, e) => InViewEvent(() => OnViewScroll(s, e));
            view.ColumnDisplayIndexChanged += (s, e) => InViewEvent(() => OnViewColumnDisplayIndexChanged(s, e));
            view.RowHeightChanged += (s, e) => InViewEvent(() => OnViewRowHeightChanged(s, e));
            view.SizeChanged += (s, e) => AfterRowRegionSize?.Invoke(this, new RowScrollRegionEventArgs(ActiveRowScrollRegion));
            view.ColumnWidthChanged += (s, e) => InViewEvent(() => OnViewColumnWidthChanged(s, e));
            view.DataError += (s, e) => InViewEvent(() => OnViewDataError(s, e));
            view.EditingControlShowing += (s, e) => InViewEvent(() => OnViewEditingControlShowing(s, e));
            view.KeyDown += (s, e) => InViewEvent(() => HandleKeyDown(e));
            view.KeyUp += (s, e) => InViewEvent(() => OnKeyUp(e));
            view.KeyPress += (s, e) => InViewEvent(() => OnKeyPress(e));
            view.PreviewKeyDown += (s, e) => InViewEvent(() => OnPreviewKeyDown(e));
            view.MouseDown += (s, e) => InViewEvent(() => OnMouseDown(e));
            view.MouseDown += (s, e) => InViewEvent(() => OnViewRowMouseDown(e));
            view.MouseUp += (s, e) => InViewEvent(() => OnMouseUp(e));
            view.MouseMove += (s, e) => InViewEvent(() => OnMouseMove(e));
            view.MouseClick += (s, e) => InViewEvent(() => OnMouseClick(e));
            view.MouseClick += (s, e) => InViewEvent(() => OnViewRowHeaderClick(e));
            view.MouseDoubleClick += (s, e) => InViewEvent(() => OnMouseDoubleClick(e));
            view.Click += (s, e) => InViewEvent(() => OnClick(e));
            view.DoubleClick += (s, e) => InViewEvent(() => OnDoubleClick(e));
            Controls.Add(view);
            caption = new Label { Dock = DockStyle.Top, Visible = false, TextAlign = ContentAlignment.MiddleCenter, Height = 20, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
            Controls.Add(caption);
        }

        private readonly Label caption;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            caption.Text = Text;
            caption.Visible = layout.CaptionVisible == DefaultableBoolean.True
                || layout.CaptionVisible == DefaultableBoolean.Default && !string.IsNullOrEmpty(Text);
        }

        /// <summary>The DataGridView that shows the grid.</summary>
        internal DataGridView View => view;

        public UltraGridLayout DisplayLayout => layout;
        public Selected Selected { get; }
        public GridKeyActionMappings KeyActionMappings { get; }
        public RowScrollRegion ActiveRowScrollRegion { get; }
        public ColScrollRegion ActiveColScrollRegion { get; }
        public UpdateMode UpdateMode { get; set; } = UpdateMode.OnRowChangeOrLostFocus;
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public AlphaBlendMode AlphaBlendMode { get; set; }
        public bool ExitEditModeOnLeave { get; set; } = true;
        public object ImageList { get; set; }
        public bool SupportThemes { get; set; } = true;
        public bool FlatMode { get; set; }
        public IUIElementDrawFilter DrawFilter { get; set; }
        public IUIElementCursorFilter CursorFilter { get; set; }
        public LayoutsCollection Layouts { get; } = new LayoutsCollection();

        /// <summary>The rows of the root band.</summary>
        public RowsCollection Rows
        {
            get
            {
                // Asked for while InitializeLayout runs: the bound list's rows are made then (as the grid loads them on demand).
                if (rowsPending)
                {
                    rowsPending = false;
                    rows.SetList(rows.List);
                }
                return rows ?? (rows = new RowsCollection(RootBand(), null, null));
            }
        }

        private bool rowsPending;

        internal UltraGridUIElement GridUIElement => gridElement ?? (gridElement = new UltraGridUIElement(this));

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                Rebind();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(new Infragistics.Shared.PropChangeInfo(this, PropertyIds.DataSource)));
            }
        }

        public string DataMember
        {
            get => dataMember;
            set
            {
                dataMember = value ?? string.Empty;
                Rebind();
            }
        }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            this.dataSource = dataSource;
            this.dataMember = dataMember ?? string.Empty;
            Rebind();
        }

        /// <summary>Binds to the list; columns of the data that the layout has not got are added hidden when hideNewColumns.</summary>
        public void SetDataBinding(object dataSource, string dataMember, bool hideNewColumns)
        {
            this.dataSource = dataSource;
            this.dataMember = dataMember ?? string.Empty;
            this.hideNewColumns = hideNewColumns;
            try
            {
                Rebind();
            }
            finally
            {
                this.hideNewColumns = false;
            }
        }

        private bool hideNewColumns;

        public void DataBind() => Rebind();

        /// <summary>The state the grid is in: InEdit while a cell is edited.</summary>
        public UltraGridState CurrentState
        {
            get
            {
                var state = UltraGridState.None;
                if (view.IsCurrentCellInEditMode)
                    state |= UltraGridState.InEdit;
                return state;
            }
        }

        public UltraGridRow ActiveRow
        {
            get => activeRow;
            set => SetActiveRow(value, true);
        }

        public UltraGridCell ActiveCell
        {
            get => activeCell;
            set
            {
                if (value == null)
                {
                    // The cell leaves its edit first (the register's data error handler reads the active cell).
                    if (!CommitEdit())
                        CancelEdit();
                    SetActiveCell(null);
                    return;
                }
                SetActiveRow(value.Row, false);
                SetActiveCell(value);
                SyncCurrentCell();
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Rebind();
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0)
                updateCount--;
            if (updateCount == 0 && layoutDirty)
                ApplyLayout();
        }

        public void EndUpdate(bool invalidate) => EndUpdate();

        /// <summary>Starts the layout over: bands and columns are made again from the data source.</summary>
        public void ResetDisplayLayout()
        {
            layout.Grid = null;
            layout = new UltraGridLayout(this);
            layout.RowScrollRegions.Add(ActiveRowScrollRegion);
            Rebind();
        }

        /// <summary>Commits the cell being edited and the active row's changes to the data source.</summary>
        public void UpdateData()
        {
            CommitEdit();
            foreach (var row in Rows)
                if (row.DataChanged)
                    row.Update();
        }

        public bool PerformAction(UltraGridAction action) => PerformAction(action, false, false);

        /// <summary>Does what the action names on the active cell or row; false when it could not.</summary>
        public bool PerformAction(UltraGridAction action, bool shift, bool control)
        {
            var args = new BeforeUltraGridPerformActionEventArgs(action);
            BeforePerformAction?.Invoke(this, args);
            if (args.Cancel)
                return false;
            switch (action)
            {
                case UltraGridAction.EnterEditMode:
                case UltraGridAction.EnterEditModeAndDropdown:
                case UltraGridAction.ReEnterEditMode:
                case UltraGridAction.CellEditEnter:
                case UltraGridAction.SetEditMode:
                    SyncCurrentCell();
                    return view.CurrentCell != null && view.BeginEdit(true);
                case UltraGridAction.ExitEditMode:
                case UltraGridAction.CloseDropdown:
                    return CommitEdit();
                case UltraGridAction.UndoCell:
                    return view.CancelEdit() && view.EndEdit();
                case UltraGridAction.ExitEditModeAndEndRowUpdate:
                case UltraGridAction.CommitRow:
                case UltraGridAction.Update:
                case UltraGridAction.SaveGridData:
                    UpdateData();
                    return true;
                case UltraGridAction.ExitEditModeAndEnterAddNewMode:
                case UltraGridAction.AddNewRow:
                    CommitEdit();
                    return RootBand().AddNew() != null;
                case UltraGridAction.DeleteRows:
                    return DeleteRows(Selected.Rows.ToArray(), true);
                case UltraGridAction.DeactivateCell:
                    CommitEdit();
                    SetActiveCell(null);
                    return true;
                case UltraGridAction.DeselectAllRows:
                    Selected.Rows.Clear();
                    return true;
                case UltraGridAction.SelectAll:
                    Selected.Rows.AddRange(visibleRows.ToArray());
                    return true;
                case UltraGridAction.ToggleCellSel:
                case UltraGridAction.SelectCurrentCell:
                    if (activeCell != null)
                        activeCell.Selected = action == UltraGridAction.SelectCurrentCell || !activeCell.Selected;
                    return activeCell != null;
                case UltraGridAction.ExpandRow:
                    if (activeRow != null && !activeRow.Expanded)
                        ToggleExpanded(activeRow);
                    return activeRow != null;
                case UltraGridAction.ScrollRowIntoView:
                    SyncCurrentCell();
                    return activeRow != null;
                case UltraGridAction.FirstRowInGrid:
                    return MoveToRow(0);
                case UltraGridAction.LastRowInGrid:
                    return MoveToRow(visibleRows.Count - 1);
                case UltraGridAction.NextRow:
                case UltraGridAction.BelowRow:
                case UltraGridAction.ActivateNextRow:
                case UltraGridAction.NextRowByTab:
                    return MoveToRow(CurrentVisibleIndex() + 1);
                case UltraGridAction.PrevRow:
                    return MoveToRow(CurrentVisibleIndex() - 1);
                case UltraGridAction.BelowCell:
                    return MoveToCell(CurrentVisibleIndex() + 1, CurrentColumnPosition());
                case UltraGridAction.AboveCell:
                    return MoveToCell(CurrentVisibleIndex() - 1, CurrentColumnPosition());
                case UltraGridAction.FirstCellInRow:
                case UltraGridAction.FirstColumn:
                    return MoveToCell(CurrentVisibleIndex(), 0);
                case UltraGridAction.LastCellInRow:
                    return MoveToCell(CurrentVisibleIndex(), view.ColumnCount - 1);
                case UltraGridAction.FirstCellInGrid:
                case UltraGridAction.FirstCellInView:
                    return MoveToCell(0, 0);
                case UltraGridAction.LastCellInView:
                    return MoveToCell(visibleRows.Count - 1, view.ColumnCount - 1);
                case UltraGridAction.LastRowFirstCell:
                    return MoveToCell(visibleRows.Count - 1, 0);
                case UltraGridAction.NextCell:
                case UltraGridAction.NextCellByTab:
                case UltraGridAction.NextCellInBand:
                case UltraGridAction.NextActiveCell:
                case UltraGridAction.ActivateNextCellNoWrap:
                case UltraGridAction.ActivateNonAutoEditCell:
                case UltraGridAction.CommitAndAdvanceActiveCell:
                    return MoveByCell(1, action != UltraGridAction.ActivateNextCellNoWrap);
                case UltraGridAction.PrevCell:
                case UltraGridAction.PrevCellByTab:
                    return MoveByCell(-1, true);
                case UltraGridAction.ActivateCell:
                    SyncCurrentCell();
                    return activeCell != null;
                default:
                    return false;
            }
        }

        // ---- events ----

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event InitializeTemplateAddRowEventHandler InitializeTemplateAddRow;
        public event CancelableCellEventHandler BeforeCellActivate;
        public event EventHandler AfterCellActivate;
        public event CancelEventHandler BeforeCellDeactivate;
        public event RowEventHandler BeforeRowActivate;
        public event EventHandler AfterRowActivate;
        public event CancelEventHandler BeforeRowDeactivate;
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;
        public event CellEventHandler AfterCellUpdate;
        public event CellEventHandler AfterCellCancelUpdate;
        public event CellEventHandler CellChange;
        public event CellDataErrorEventHandler CellDataError;
        public event ErrorEventHandler Error;
        public event CellEventHandler ClickCellButton;
        public event ClickCellEventHandler ClickCell;
        public event DoubleClickCellEventHandler DoubleClickCell;
        public event DoubleClickRowEventHandler DoubleClickRow;
        public event CancelableCellEventHandler BeforeCellListDropDown;
        public event CellEventHandler AfterCellListCloseUp;
        public event CellEventHandler CellListSelect;
        public event CancelEventHandler BeforeEnterEditMode;
        public event EventHandler AfterEnterEditMode;
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        public event EventHandler AfterExitEditMode;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event EventHandler AfterRowsDeleted;
        public event RowEventHandler AfterRowInsert;
        public event CancelableRowEventHandler BeforeRowUpdate;
        public event RowEventHandler AfterRowUpdate;
        public event CancelableRowEventHandler BeforeRowCancelUpdate;
        public event CancelableRowEventHandler BeforeRowExpanded;
        public event RowEventHandler AfterRowExpanded;
        public event BeforeRowResizeEventHandler BeforeRowResize;
        public event RowEventHandler AfterRowResize;
        public event RowScrollRegionEventHandler AfterRowRegionSize;
        public event RowScrollRegionEventHandler AfterRowRegionScroll;
        public event ColScrollRegionEventHandler AfterColRegionSize;
        public event ColScrollRegionEventHandler AfterColRegionScroll;
        public event AfterColPosChangedEventHandler AfterColPosChanged;
        public event AfterRowFilterChangedEventHandler AfterRowFilterChanged;
        public event FilterCellValueChangedEventHandler FilterCellValueChanged;
        public event BeforeColumnChooserDisplayedEventHandler BeforeColumnChooserDisplayed;
        public event SummaryValueChangedEventHandler SummaryValueChanged;
        public event BeforeUltraGridPerformActionEventHandler BeforePerformAction;
        public event UIElementEventHandler MouseEnterElement;
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnBeforeCellActivate(CancelableCellEventArgs e) => BeforeCellActivate?.Invoke(this, e);
        protected virtual void OnAfterCellActivate() => AfterCellActivate?.Invoke(this, EventArgs.Empty);
        protected virtual void OnBeforeCellDeactivate(CancelEventArgs e) => BeforeCellDeactivate?.Invoke(this, e);
        protected virtual void OnBeforeRowActivate(RowEventArgs e) => BeforeRowActivate?.Invoke(this, e);
        protected virtual void OnAfterRowActivate() => AfterRowActivate?.Invoke(this, EventArgs.Empty);
        protected virtual void OnBeforeRowDeactivate(CancelEventArgs e) => BeforeRowDeactivate?.Invoke(this, e);
        protected virtual void OnBeforeCellUpdate(BeforeCellUpdateEventArgs e) => BeforeCellUpdate?.Invoke(this, e);
        protected virtual void OnAfterCellUpdate(CellEventArgs e) => AfterCellUpdate?.Invoke(this, e);
        protected virtual void OnCellChange(CellEventArgs e) => CellChange?.Invoke(this, e);
        protected virtual void OnCellDataError(CellDataErrorEventArgs e) => CellDataError?.Invoke(this, e);
        protected virtual void OnClickCellButton(CellEventArgs e) => ClickCellButton?.Invoke(this, e);
        protected virtual void OnAfterCellListCloseUp(CellEventArgs e) => AfterCellListCloseUp?.Invoke(this, e);
        protected virtual void OnAfterRowUpdate(RowEventArgs e) => AfterRowUpdate?.Invoke(this, e);
        protected virtual void OnAfterRowsDeleted() => AfterRowsDeleted?.Invoke(this, EventArgs.Empty);
        protected virtual void OnInitializeTemplateAddRow(InitializeTemplateAddRowEventArgs e) => InitializeTemplateAddRow?.Invoke(this, e);

        // ---- binding ----

        internal UltraGridBand RootBand()
        {
            if (layout.Bands.Count == 0)
                layout.Bands.Add(new UltraGridBand(ListName() ?? "Band 0", -1));
            return layout.Bands[0];
        }

        private string ListName()
        {
            var list = rows?.List ?? ResolveList(dataSource, dataMember);
            if (list is DataView view && view.Table != null)
                return view.Table.TableName;
            if (list == null)
                return null;
            return ListBindingHelper.GetListName(list, null) is string name && name.Length > 0 ? name : list.GetType().Name;
        }

        /// <summary>The list the DataSource and DataMember name (the first table of a DataSet without a member).</summary>
        internal static IList ResolveList(object source, string member)
        {
            if (source == null)
                return null;
            if (source is DataSet set && string.IsNullOrEmpty(member))
                return set.Tables.Count > 0 ? set.Tables[0].DefaultView : null;
            if (source is Infragistics.Win.UltraWinDataSource.UltraDataSource data && member == data.Band.Key)
                return data.Rows;
            // A member may be a path ("Receipt.SaleItems"): each step is a list's member.
            return ResolveChildList((member ?? string.Empty).Split('.').Aggregate(source, (list, step) => ListBindingHelper.GetList(list, step)));
        }

        internal static IList ResolveChildList(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case IList list:
                    return list;
                case IListSource source:
                    return source.GetList();
                case IEnumerable items:
                    return new ArrayList(items.Cast<object>().ToList());
                default:
                    return new ArrayList { value };
            }
        }

        private void Rebind()
        {
            if (initializing)
                return;
            updateCount++;
            try
            {
                Unhook();
                var list = ResolveList(dataSource, dataMember);
                var band = RootBand();
                if (list != null)
                {
                    var properties = ListBindingHelper.GetListItemProperties(list);
                    band.Bind(properties, hideNewColumns);
                    BindChildBands(band, list, properties, new List<PropertyDescriptor>(), 1);
                }
                rows = new RowsCollection(band, null, list);
                activeRow = null;
                activeCell = null;
                Selected.ClearAll();
                rowsPending = list != null;
                if (list != null)
                    InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(layout));
                if (rowsPending || list == null)
                    rows.SetList(list);
                else
                    rows.Sync();
                rowsPending = false;
                Hook(list as IBindingList);
                HookCurrencyManager();
            }
            finally
            {
                updateCount--;
            }
            ApplyLayout();
        }

        private void BindChildBands(UltraGridBand parent, IList list, PropertyDescriptorCollection properties, List<PropertyDescriptor> path, int depth)
        {
            if (depth > 4)
                return;
            foreach (PropertyDescriptor property in properties)
            {
                if (!UltraGridBand.IsChildList(property))
                    continue;
                var band = layout.Bands.Find(property.Name);
                if (band == null)
                {
                    band = new UltraGridBand(property.Name, parent.Index);
                    layout.Bands.Add(band);
                }
                band.ParentIndex = parent.Index;
                band.ParentProperty = property;
                var childPath = new List<PropertyDescriptor>(path) { property };
                PropertyDescriptorCollection childProperties;
                try
                {
                    childProperties = ListBindingHelper.GetListItemProperties(list, childPath.ToArray());
                }
                catch (Exception)
                {
                    continue;
                }
                band.Bind(childProperties, hideNewColumns);
                BindChildBands(band, list, childProperties, childPath, depth + 1);
            }
        }

        private void Hook(IBindingList list)
        {
            hookedList = list;
            if (list != null)
                list.ListChanged += OnListChanged;
        }

        private void Unhook()
        {
            if (hookedList != null)
                hookedList.ListChanged -= OnListChanged;
            hookedList = null;
        }

        // The item the grid adds is its row once the list has added it: the list's own ItemAdded handlers find no row for it yet.
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (rows == null || listAdding)
                return;
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemChanged:
                    var row = rows.GetRowWithListIndex(e.NewIndex);
                    if (row != null)
                    {
                        // The table's other views hear of the change after this one: the row's InitializeRow
                        // (its handler may change the row again) waits for the table's RowChanged.
                        if (sender is System.Data.DataView view)
                        {
                            if (changedRows.Add(row) && changedRows.Count == 1)
                                view.Table.RowChanged += FireChangedRows;
                        }
                        else
                            FireInitializeRow(row, true);
                        RowChanged(row);
                    }
                    break;
                case ListChangedType.PropertyDescriptorAdded:
                case ListChangedType.PropertyDescriptorDeleted:
                case ListChangedType.PropertyDescriptorChanged:
                    Rebind();
                    break;
                default:
                    rows.Sync();
                    // An active row its list no longer has just goes (no BeforeRowDeactivate: its item can't be read);
                    // a deleted one hands on to the row at its index or the last, where the currency manager stays
                    // by itself (it may hear of the deletion after the grid: its position is not set meanwhile).
                    if (activeRow != null && !rows.Contains(activeRow) && activeRow.ParentRow == null)
                    {
                        activeRow = null;
                        activeCell = null;
                        if (e.ListChangedType == ListChangedType.ItemDeleted && rows.List.Count > 0)
                        {
                            handingOn = true;
                            try
                            {
                                SetActiveRow(rows.GetRowWithListIndex(Math.Min(e.NewIndex, rows.List.Count - 1)), false);
                            }
                            finally
                            {
                                handingOn = false;
                            }
                        }
                    }
                    Selected.RemoveMissing();
                    RowsChanged();
                    break;
            }
        }

        private readonly HashSet<UltraGridRow> changedRows = new HashSet<UltraGridRow>();
        private bool handingOn;

        private void FireChangedRows(object sender, System.Data.DataRowChangeEventArgs e)
        {
            ((System.Data.DataTable)sender).RowChanged -= FireChangedRows;
            var changed = new List<UltraGridRow>(changedRows);
            changedRows.Clear();
            foreach (var row in changed)
                FireInitializeRow(row, true);
        }

        /// <summary>A column added to a band whose rows are made: they are initialized again, now with it (the grid initializes a row as it first shows it).</summary>
        internal void ColumnAdded(UltraGridBand band)
        {
            if (rows != null && !rowsPending)
                foreach (var row in rows)
                    if (row.Band == band)
                        FireInitializeRow(row, true);
        }

        /// <summary>Raises InitializeRow, not again for a row whose InitializeRow is running (its handler may change the row).</summary>
        internal void FireInitializeRow(UltraGridRow row, bool reInitialize)
        {
            if (row.Initializing)
                return;
            row.Initializing = true;
            try
            {
                InitializeRow?.Invoke(this, new InitializeRowEventArgs(row));
            }
            finally
            {
                row.Initializing = false;
            }
        }

        /// <summary>Adds an item to the band's list (root band: the bound list; child band: the active row's child list).</summary>
        internal UltraGridRow AddNewRow(UltraGridBand band)
        {
            RowsCollection target;
            if (band.Index == 0 || band.ParentProperty == null)
                target = Rows;
            else
            {
                var parent = activeRow;
                while (parent != null && parent.Band != band.ParentBand)
                    parent = parent.ParentRow;
                if (parent == null)
                    return null;
                target = parent.ChildBands[band].Rows;
            }
            var list = target.List;
            if (list == null)
                return null;
            object item;
            if (list is IBindingList bindingList && bindingList.AllowNew)
            {
                listAdding = true;
                try
                {
                    item = bindingList.AddNew();
                }
                finally
                {
                    listAdding = false;
                }
                // The row the user adds in the add row stays an edit of the list until the row is updated.
                if (item is IEditableObject editable && !viewAdding)
                    editable.EndEdit();
            }
            else
            {
                var type = ListBindingHelper.GetListItemType(list);
                item = Activator.CreateInstance(type);
                list.Add(item);
            }
            target.Sync();
            var row = target.FirstOrDefault(r => RowsCollection.SameItem(r.ListObject, item));
            if (row == null)
                return null;
            foreach (var column in band.Columns)
                if (column.DefaultCellValue != null)
                    row.Cells[column].Store(column.DefaultCellValue);
            if (viewAdding)
            {
                // The values InitializeTemplateAddRow gives the template add row are the new row's.
                var template = new UltraGridRow(target, null);
                OnInitializeTemplateAddRow(new InitializeTemplateAddRowEventArgs(template));
                foreach (var cell in template.Cells.CreatedCells.ToList())
                    if (cell.DataChanged)
                        row.Cells[cell.Column].Store(cell.Value);
            }
            row.IsAddRow = true;
            RowsChanged();
            AfterRowInsert?.Invoke(this, new RowEventArgs(row));
            SetActiveRow(row, true);
            return row;
        }

        /// <summary>Deletes rows after BeforeRowsDeleted (which may cancel or turn off the prompt); then AfterRowsDeleted.</summary>
        internal bool DeleteRows(UltraGridRow[] toDelete, bool displayPrompt)
        {
            if (toDelete.Length == 0)
                return false;
            var args = new BeforeRowsDeletedEventArgs(toDelete, displayPrompt);
            BeforeRowsDeleted?.Invoke(this, args);
            if (args.Cancel)
                return false;
            if (args.DisplayPromptMsg && MessageBox.Show(this,
                    "You have selected " + toDelete.Length + " row(s) for deletion.\nChoose Yes to delete the row(s) or No to exit.",
                    "Delete Rows", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                return false;
            CancelEdit();
            foreach (var row in toDelete)
            {
                Selected.Rows.RemoveSilently(row);
                if (row == activeRow)
                    SetActiveRow(null, false);
                row.ParentCollection.RemoveItem(row);
            }
            OnAfterRowsDeleted();
            RowsChanged();
            return true;
        }

        /// <summary>BeforeRowUpdate; false when a handler cancels the update.</summary>
        internal bool OnRowUpdating(UltraGridRow row)
        {
            var args = new CancelableRowEventArgs(row);
            BeforeRowUpdate?.Invoke(this, args);
            return !args.Cancel;
        }

        internal void OnRowUpdated(UltraGridRow row)
        {
            OnAfterRowUpdate(new RowEventArgs(row));
        }

        /// <summary>Stores a value the user or the code gives a cell: BeforeCellUpdate, store, AfterCellUpdate.</summary>
        internal bool UpdateCell(UltraGridCell cell, object value)
        {
            var args = new BeforeCellUpdateEventArgs(cell, value);
            OnBeforeCellUpdate(args);
            if (args.Cancel)
            {
                AfterCellCancelUpdate?.Invoke(this, new CellEventArgs(cell));
                return false;
            }
            try
            {
                cell.Store(value);
            }
            catch (Exception ex)
            {
                var errorArgs = new CellDataErrorEventArgs(false);
                OnCellDataError(errorArgs);
                if (errorArgs.RaiseErrorEvent)
                    Error?.Invoke(this, new ErrorEventArgs("Unable to update the data value: " + ex.Message, new DataErrorInfo(cell, value, ex)));
                return false;
            }
            // A value the view pushes as it leaves its edit is updated once the view has left it (a handler may bind the grid again).
            if (!viewPushing || !IsHandleCreated)
                AfterCellUpdated(cell);
            else if (updatedCells.Add(cell) && updatedCells.Count == 1)
                BeginInvoke((Action)RaiseCellsUpdated);
            return true;
        }

        private bool viewPushing;
        private readonly HashSet<UltraGridCell> updatedCells = new HashSet<UltraGridCell>();

        /// <summary>AfterCellUpdate of the cells the view stored as it left its edit (after the edit, or as the grid ends it).</summary>
        private void RaiseCellsUpdated()
        {
            var cells = updatedCells.ToList();
            updatedCells.Clear();
            foreach (var cell in cells)
                if (!IsDisposed)
                    AfterCellUpdated(cell);
        }

        private void AfterCellUpdated(UltraGridCell cell)
        {
            OnAfterCellUpdate(new CellEventArgs(cell));
            if (UpdateMode == UpdateMode.OnCellChange || UpdateMode == UpdateMode.OnCellChangeOrLostFocus)
                cell.Row.Update();
        }

        // ---- active row / cell ----

        // The template add row is no data row: activating it leaves none active.
        private void SetActiveRow(UltraGridRow row, bool syncView) => OnActiveRowChange(row != null && row.IsTemplateAddRow ? null : row, syncView);

        /// <summary>Makes the row the active row (BeforeRowDeactivate, BeforeRowActivate, AfterRowActivate); true when it is.</summary>
        protected virtual bool OnActiveRowChange(UltraGridRow row, bool syncView)
        {
            if (row == activeRow)
            {
                if (syncView)
                    SyncCurrentCell();
                return true;
            }
            if (activeRow != null)
            {
                var deactivate = new CancelEventArgs();
                OnBeforeRowDeactivate(deactivate);
                if (deactivate.Cancel)
                {
                    SyncCurrentCell();
                    return false;
                }
                if (activeRow.DataChanged && UpdateMode != UpdateMode.OnUpdate)
                    activeRow.Update();
            }
            if (row != null)
                OnBeforeRowActivate(new RowEventArgs(row));
            activeRow = row;
            if (activeCell != null && activeCell.Row != row)
                activeCell = null;
            SyncCurrencyManager(row);
            if (row != null)
                OnAfterRowActivate();
            if (syncView)
                SyncCurrentCell();
            return true;
        }

        /// <summary>The binding context (the first read makes it, which makes the view bind again: not a user's move).</summary>
        private BindingContext CurrentBindingContext()
        {
            var wasSyncing = syncing;
            syncing = true;
            try
            {
                return BindingContext;
            }
            finally
            {
                syncing = wasSyncing;
            }
        }

        /// <summary>Follows the data source's currency manager: moving its position activates that item's row.</summary>
        private void HookCurrencyManager()
        {
            if (currencyManager != null)
                currencyManager.PositionChanged -= OnCurrencyPositionChanged;
            currencyManager = null;
            if (dataSource == null || rows?.List == null)
                return;
            try
            {
                currencyManager = CurrentBindingContext()?[dataSource, dataMember] as CurrencyManager;
            }
            catch (ArgumentException)
            {
            }
            if (currencyManager != null && currencyManager.List == rows.List)
                currencyManager.PositionChanged += OnCurrencyPositionChanged;
            else
                currencyManager = null;
        }

        private void OnCurrencyPositionChanged(object sender, EventArgs e)
        {
            if (followingCurrency || currencyManager == null || rows == null)
                return;
            var row = rows.GetRowWithListIndex(currencyManager.Position);
            if (row != null && row != activeRow)
                SetActiveRow(row, true);
        }

        private CurrencyManager currencyManager;
        private bool followingCurrency;

        /// <summary>Moves the position of the data source's currency manager to the active root row's item.</summary>
        private void SyncCurrencyManager(UltraGridRow row)
        {
            if (row == null || row.ParentRow != null || dataSource == null || viewAdding || handingOn)
                return;
            try
            {
                if (currencyManager != null)
                {
                    var index = row.ListIndex;
                    if (index >= 0 && index < currencyManager.Count && currencyManager.Position != index)
                    {
                        followingCurrency = true;
                        try
                        {
                            currencyManager.Position = index;
                        }
                        finally
                        {
                            followingCurrency = false;
                        }
                    }
                }
            }
            catch (ArgumentException)
            {
            }
        }

        private void SetActiveCell(UltraGridCell cell)
        {
            if (cell == activeCell)
                return;
            if (activeCell != null)
            {
                var deactivate = new CancelEventArgs();
                OnBeforeCellDeactivate(deactivate);
                if (deactivate.Cancel)
                    return;
            }
            if (cell != null)
            {
                var activate = new CancelableCellEventArgs(cell);
                OnBeforeCellActivate(activate);
                if (activate.Cancel)
                    return;
            }
            activeCell = cell;
            if (cell != null)
                OnAfterCellActivate();
        }

        /// <summary>Moves the view's current cell to the active cell (or the active row's first cell); a row the view
        /// doesn't have yet (added in a view event) gets it when the rows reach the view.</summary>
        private void SyncCurrentCell()
        {
            if (syncing || viewAdding || layoutDirty && updateCount > 0)
                return;
            syncing = true;
            try
            {
                var index = activeRow == null ? -1 : visibleRows.IndexOf(activeRow);
                if (index < 0 || index >= view.RowCount || view.ColumnCount == 0)
                {
                    if (activeRow == null)
                        view.CurrentCell = null;
                    return;
                }
                var columnIndex = activeCell == null ? -1 : ViewColumnIndex(activeCell.Column);
                if (columnIndex < 0)
                    columnIndex = view.CurrentCell != null ? view.CurrentCell.ColumnIndex : FirstVisibleViewColumn();
                if (columnIndex < 0)
                    return;
                view.CurrentCell = view.Rows[index].Cells[columnIndex];
            }
            catch (Exception e) when (e is InvalidOperationException || e is ArgumentOutOfRangeException)
            {
            }
            finally
            {
                syncing = false;
            }
        }

        private int FirstVisibleViewColumn()
        {
            foreach (DataGridViewColumn column in view.Columns)
                if (column.Visible)
                    return column.Index;
            return -1;
        }

        private int ViewColumnIndex(UltraGridColumn column)
        {
            foreach (DataGridViewColumn viewColumn in view.Columns)
                if (viewColumn.Tag == column)
                    return viewColumn.Index;
            return -1;
        }

        private int CurrentVisibleIndex() => activeRow == null ? -1 : visibleRows.IndexOf(activeRow);
        private int CurrentColumnPosition() => view.CurrentCell?.ColumnIndex ?? 0;

        private bool MoveToRow(int index)
        {
            if (index < 0 || index >= visibleRows.Count)
                return false;
            CommitEdit();
            SetActiveRow(visibleRows[index], true);
            return true;
        }

        private bool MoveToCell(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || rowIndex >= visibleRows.Count || columnIndex < 0 || columnIndex >= view.ColumnCount)
                return false;
            CommitEdit();
            var row = visibleRows[rowIndex];
            SetActiveRow(row, false);
            SetActiveCell(row.Cells[(UltraGridColumn)view.Columns[columnIndex].Tag]);
            SyncCurrentCell();
            return true;
        }

        private bool MoveByCell(int step, bool wrap)
        {
            var rowIndex = Math.Max(CurrentVisibleIndex(), 0);
            var columnIndex = CurrentColumnPosition() + step;
            if (columnIndex >= view.ColumnCount)
            {
                if (!wrap)
                    return false;
                columnIndex = 0;
                rowIndex++;
            }
            else if (columnIndex < 0)
            {
                if (!wrap)
                    return false;
                columnIndex = view.ColumnCount - 1;
                rowIndex--;
            }
            return MoveToCell(rowIndex, columnIndex);
        }

        internal int VisibleIndexOf(UltraGridRow row) => visibleRows.IndexOf(row);

        internal bool IsCellInEdit(UltraGridCell cell) => cell == activeCell && view.IsCurrentCellInEditMode;

        /// <summary>The text in the editor of the cell being edited.</summary>
        internal string EditText => view.EditingControl?.Text;

        internal TextBox EditTextBox => view.EditingControl as TextBox;

        /// <summary>Lets an editor the grid's cells resolve ask to edit the cell of an element.</summary>
        internal void Host(EmbeddableEditorBase editor)
        {
            if (!hostedEditors.Add(editor))
                return;
            editor.EnterEditModeRequested += (s, element) =>
            {
                if (element?.GetContext(typeof(UltraGridCell)) is UltraGridCell cell && cell.Row.Grid == this)
                    ActiveCell = cell;
                PerformAction(UltraGridAction.EnterEditMode);
            };
        }

        /// <summary>Deletes the selected rows (BeforeRowsDeleted may cancel or turn off the prompt).</summary>
        public bool DeleteSelectedRows() => DeleteSelectedRows(true);

        public bool DeleteSelectedRows(bool displayPrompt)
        {
            var toDelete = Selected.Rows.ToArray();
            if (toDelete.Length == 0 && activeRow != null)
                toDelete = new[] { activeRow };
            return DeleteRows(toDelete, displayPrompt);
        }

        /// <summary>Shows the grid's rows in a print preview.</summary>
        public void PrintPreview()
        {
            using (var document = new GridPrintDocument(this))
            using (var dialog = new PrintPreviewDialog { Document = document })
                dialog.ShowDialog(FindForm());
        }

        internal IList<UltraGridRow> VisibleRows => visibleRows;

        internal void ScrollRows(RowScrollAction action)
        {
            if (view.RowCount == 0)
                return;
            view.FirstDisplayedScrollingRowIndex = action == RowScrollAction.FirstRow ? 0 : view.RowCount - 1;
            AfterRowRegionScroll?.Invoke(this, new RowScrollRegionEventArgs(ActiveRowScrollRegion));
        }

        /// <summary>The row shown at the top of the grid, or null when no row is shown.</summary>
        internal UltraGridRow FirstDisplayedRow
        {
            get
            {
                var index = view.FirstDisplayedScrollingRowIndex;
                return index >= 0 && index < visibleRows.Count ? visibleRows[index] : null;
            }
            set
            {
                var index = visibleRows.IndexOf(value);
                if (index >= 0 && index < view.RowCount)
                    view.FirstDisplayedScrollingRowIndex = index;
            }
        }

        internal void ScrollRowIntoView(UltraGridRow row)
        {
            var index = visibleRows.IndexOf(row);
            if (index < 0 || index >= view.RowCount)
                return;
            var shown = view.DisplayedRowCount(false);
            if (index < view.FirstDisplayedScrollingRowIndex || index >= view.FirstDisplayedScrollingRowIndex + Math.Max(shown, 1))
                view.FirstDisplayedScrollingRowIndex = index;
        }

        /// <summary>Shows the column chooser (after BeforeColumnChooserDisplayed, which may cancel it).</summary>
        internal void ShowColumnChooser()
        {
            using (var dialog = new ColumnChooserDialog(this))
            {
                var args = new BeforeColumnChooserDisplayedEventArgs(dialog);
                BeforeColumnChooserDisplayed?.Invoke(this, args);
                if (!args.Cancel)
                    dialog.ShowDialog(FindForm());
            }
        }

        private bool CommitEdit()
        {
            if (!view.IsCurrentCellInEditMode)
                return true;
            var ended = view.EndEdit();
            RaiseCellsUpdated();
            return ended;
        }

        private void CancelEdit()
        {
            if (view.IsCurrentCellInEditMode)
            {
                view.CancelEdit();
                view.EndEdit();
            }
        }

        // ---- view ----

        /// <summary>A band's settings changed; the view is laid out again (once the grid is not being set up).</summary>
        internal void LayoutChanged()
        {
            // A column changed from a worker thread (034's DocChooserForm loader) is laid out on the grid's own thread.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(LayoutChanged));
                return;
            }
            if (initializing || updateCount > 0)
            {
                layoutDirty = true;
                return;
            }
            if (viewEventDepth > 0)
            {
                pendingLayout = true;
                return;
            }
            ApplyLayout();
        }

        /// <summary>Runs a handler of a view event; layout and row changes it causes reach the view after the event.</summary>
        private void InViewEvent(Action handler)
        {
            // The view clears its selection as it is disposed: no grid event comes of that.
            if (disposingGrid)
                return;
            viewEventDepth++;
            try
            {
                handler();
            }
            finally
            {
                viewEventDepth--;
                if (viewEventDepth == 0 && (pendingLayout || pendingRows) && !pendingPosted)
                {
                    if (IsHandleCreated)
                    {
                        pendingPosted = true;
                        BeginInvoke((Action)ApplyPending);
                    }
                    else
                        ApplyPending();
                }
            }
        }

        private void ApplyPending()
        {
            pendingPosted = false;
            // A cell the view put in edit mode after the event (a click's EditOnEnter) keeps its columns until it leaves
            // its edit (Mono could not end it as the layout cleared the columns under it): CellEndEdit posts the layout.
            if (pendingLayout && view.IsCurrentCellInEditMode)
                return;
            var layoutToo = pendingLayout;
            pendingLayout = pendingRows = false;
            if (layoutToo)
                ApplyLayout();
            else
                RefreshRows();
        }

        private int viewEventDepth;
        private bool pendingLayout;
        private bool pendingRows;
        private bool pendingPosted;

        internal void SortChanged(UltraGridBand band)
        {
            if (band.Index == 0 && rows != null)
            {
                rows.ApplySort();
                LayoutChanged();
            }
        }

        /// <summary>Rows were added, removed, hidden or reordered.</summary>
        internal void RowsChanged()
        {
            // The rows follow the list at once, also while the view waits to show them: a row the list removed is not read.
            visibleRows = VisibleRootRows();
            if (viewAdding)
                return;
            if (initializing || updateCount > 0)
            {
                layoutDirty = true;
                return;
            }
            if (viewEventDepth > 0)
            {
                pendingRows = true;
                return;
            }
            RefreshRows();
        }

        internal void RowChanged(UltraGridRow row)
        {
            if (syncing || initializing)
                return;
            var index = visibleRows.IndexOf(row);
            if (index >= 0 && index < view.RowCount)
                view.InvalidateRow(index);
        }

        internal void AutoSizeColumn(UltraGridColumn column)
        {
            var index = ViewColumnIndex(column);
            if (index >= 0)
            {
                view.AutoResizeColumn(index, DataGridViewAutoSizeColumnMode.AllCells);
                column.Width = view.Columns[index].Width;
            }
        }

        private void ApplyLayout()
        {
            // A cell in edit mode leaves its edit before its columns go (the register lays the list out as its mode changes).
            if (viewEventDepth == 0 && !CommitEdit())
                CancelEdit();
            layoutDirty = false;
            var band = RootBand();
            var over = layout.Override;
            syncing = true;
            try
            {
                view.CancelEdit();
                // Mono's Columns.Clear drops the columns before the rows, so the current cell left then and the cell
                // under the mouse named columns gone (OnCellLeave, OnMouseMove and OnPaint failed): the rows go first.
                try
                {
                    view.CurrentCell = null;
                }
                catch (InvalidOperationException)
                {
                }
                view.Rows.Clear();
                view.Columns.Clear();
                var columns = band.Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ThenBy(c => c.Index).ToList();
                foreach (var column in columns)
                    view.Columns.Add(MakeViewColumn(column, band));
                var fill = layout.AutoFitStyle == AutoFitStyle.ResizeAllColumns;
                if (layout.AutoFitStyle == AutoFitStyle.ExtendLastColumn && view.Columns.Count > 0)
                    view.Columns[view.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                foreach (DataGridViewColumn viewColumn in view.Columns)
                    if (fill)
                        viewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                view.ColumnHeadersVisible = band.ColHeadersVisible && view.Columns.Count > 0;
                view.ReadOnly = !Resolve(band.Override.AllowUpdate, over.AllowUpdate, true);
                view.AllowUserToAddRows = CanAddFromView(band);
                var click = ClickAction(band);
                view.SelectionMode = click == CellClickAction.RowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
                var selectType = band.Override.SelectTypeRow != SelectType.Default ? band.Override.SelectTypeRow : over.SelectTypeRow;
                view.MultiSelect = selectType != SelectType.Single && selectType != SelectType.None;
                view.EditMode = click == CellClickAction.Edit || click == CellClickAction.EditAndSelectText
                    ? DataGridViewEditMode.EditOnEnter
                    : click == CellClickAction.RowSelect || click == CellClickAction.CellSelect
                        ? DataGridViewEditMode.EditProgrammatically : DataGridViewEditMode.EditOnKeystrokeOrF2;
                // Mono's text cell draws no line that its row (less its border and 3 px) cannot hold whole.
                if (over.DefaultRowHeight > 0)
                    view.RowTemplate.Height = Math.Max(over.DefaultRowHeight, TextRenderer.MeasureText("Xg", Font).Height + 5);
                if (layout.Appearance.BackColor != Color.Empty)
                    view.BackgroundColor = layout.Appearance.BackColor;
                view.EnableHeadersVisualStyles = over.HeaderAppearance.BackColor == Color.Empty;
                ApplyAppearance(view.ColumnHeadersDefaultCellStyle, over.HeaderAppearance);
                ApplyAppearance(view.ColumnHeadersDefaultCellStyle, band.Override.HeaderAppearance);
                var headerFont = over.HeaderAppearance.FontData.CreateFont(Font);
                if (headerFont != null)
                    view.ColumnHeadersDefaultCellStyle.Font = headerFont;
                ApplyAppearance(view.RowHeadersDefaultCellStyle, over.RowSelectorAppearance);
                caption.Text = Text;
                caption.Visible = layout.CaptionVisible == DefaultableBoolean.True
                    || layout.CaptionVisible == DefaultableBoolean.Default && !string.IsNullOrEmpty(Text);
                ApplyAppearance(caption, layout.CaptionAppearance);
            }
            finally
            {
                syncing = false;
            }
            RefreshRows();
        }

        private static bool Resolve(DefaultableBoolean bandValue, DefaultableBoolean layoutValue, bool defaultValue)
        {
            if (bandValue != DefaultableBoolean.Default)
                return bandValue == DefaultableBoolean.True;
            if (layoutValue != DefaultableBoolean.Default)
                return layoutValue == DefaultableBoolean.True;
            return defaultValue;
        }

        private static void ApplyAppearance(DataGridViewCellStyle style, Appearance appearance)
        {
            if (appearance == null)
                return;
            if (appearance.BackColor != Color.Empty)
                style.BackColor = appearance.BackColor;
            if (appearance.ForeColor != Color.Empty)
                style.ForeColor = appearance.ForeColor;
            switch (appearance.TextHAlign)
            {
                case HAlign.Left:
                    style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    break;
                case HAlign.Center:
                    style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    break;
                case HAlign.Right:
                    style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    break;
            }
        }

        private static void ApplyAppearance(Label label, Appearance appearance)
        {
            if (appearance.BackColor != Color.Empty)
                label.BackColor = appearance.BackColor;
            // A caption given its back color alone (077's AccountsManager gives a light one) keeps its text readable.
            if (appearance.ForeColor != Color.Empty || appearance.BackColor != Color.Empty)
                label.ForeColor = appearance.ForeColor != Color.Empty ? appearance.ForeColor : SystemColors.ControlText;
            var font = appearance.FontData.CreateFont(label.Parent?.Font);
            if (font != null)
                label.Font = font;
        }

        private DataGridViewColumn MakeViewColumn(UltraGridColumn column, UltraGridBand band)
        {
            DataGridViewColumn viewColumn;
            var type = System.Nullable.GetUnderlyingType(column.DataType) ?? column.DataType;
            if (column.Style == ColumnStyle.CheckBox || column.Style == ColumnStyle.Default && type == typeof(bool) && column.ValueList == null)
                viewColumn = new DataGridViewCheckBoxColumn { ThreeState = type != typeof(bool) };
            else if (column.Style == ColumnStyle.Button)
                viewColumn = new DataGridViewButtonColumn();
            else if (column.ValueList is ValueList list && list.ValueListItems.Count > 0)
            {
                var combo = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing, FlatStyle = FlatStyle.Flat };
                foreach (ValueListItem item in list.ValueListItems)
                    if (!combo.Items.Contains(item.DisplayText))
                        combo.Items.Add(item.DisplayText);
                viewColumn = combo;
            }
            else
                viewColumn = new DataGridViewTextBoxColumn { CellTemplate = new ViewTextCell(), ValueType = type == typeof(object) ? null : type };
            viewColumn.Name = column.Key;
            // Mono's header cell takes "&" as a mnemonic (077's "D&B Number" read "DB Number"); a caption's "&" is shown.
            viewColumn.HeaderText = column.Header.Caption?.Replace("&", "&&");
            viewColumn.ToolTipText = column.Header.ToolTipText ?? string.Empty;
            viewColumn.Tag = column;
            if (column.Width > 0)
                viewColumn.Width = column.Width;
            if (column.MinWidth > 0)
                viewColumn.MinimumWidth = column.MinWidth;
            viewColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            viewColumn.ReadOnly = column.CellActivation != Activation.AllowEdit
                || band.Override.AllowUpdate == DefaultableBoolean.False;
            if (!string.IsNullOrEmpty(column.Format))
                viewColumn.DefaultCellStyle.Format = column.Format;
            if (column.NullText != null)
                viewColumn.DefaultCellStyle.NullValue = column.NullText;
            var cellFont = column.CellAppearance.FontData.CreateFont(Font);
            if (cellFont != null)
                viewColumn.DefaultCellStyle.Font = cellFont;
            ApplyAppearance(viewColumn.HeaderCell.Style, column.Header.Appearance);
            viewColumn.Frozen = column.Header.Fixed;
            if (column.SortIndicator == SortIndicator.Ascending)
                viewColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            else if (column.SortIndicator == SortIndicator.Descending)
                viewColumn.HeaderCell.SortGlyphDirection = SortOrder.Descending;
            return viewColumn;
        }

        private void RefreshRows()
        {
            syncing = true;
            try
            {
                visibleRows = VisibleRootRows();
                // The expansion indicators stand in the row selectors: rows with child rows show them.
                view.RowHeadersVisible = Resolve(RootBand().Override.RowSelectors, layout.Override.RowSelectors, true)
                    || MultiBand && visibleRows.Any(r => r.HasChildRows);
                if (view.IsCurrentCellInEditMode)
                    view.CancelEdit();
                var firstShown = view.FirstDisplayedScrollingRowIndex;
                view.Rows.Clear();
                var count = visibleRows.Count + (view.AllowUserToAddRows ? 1 : 0);
                if (count > view.RowCount)
                {
                    // All columns hidden: the rows go on a hidden column (Mono's DataGridView fails
                    // to add rows to a view without columns that takes no new rows).
                    if (view.ColumnCount == 0)
                        view.Columns.Add(new DataGridViewTextBoxColumn { Visible = false });
                    view.RowCount = count;
                }
                if (firstShown > 0 && firstShown < view.RowCount)
                {
                    try
                    {
                        view.FirstDisplayedScrollingRowIndex = firstShown;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
                view.ClearSelection();
                foreach (var row in Selected.Rows)
                {
                    var index = visibleRows.IndexOf(row);
                    if (index >= 0)
                        view.Rows[index].Selected = true;
                }
                view.Invalidate();
            }
            finally
            {
                syncing = false;
            }
            if (activeRow != null)
                SyncCurrentCell();
            else
            {
                syncing = true;
                try
                {
                    view.CurrentCell = null;
                }
                catch (InvalidOperationException)
                {
                }
                finally
                {
                    syncing = false;
                }
            }
        }

        internal void SyncSelectionToView()
        {
            if (syncing)
                return;
            syncing = true;
            try
            {
                for (var i = 0; i < visibleRows.Count && i < view.RowCount; i++)
                    view.Rows[i].Selected = Selected.Rows.Contains(visibleRows[i]);
            }
            finally
            {
                syncing = false;
            }
        }

        internal void OnSelectionChanged(Type type)
        {
            SyncSelectionToView();
            AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs(type));
        }

        /// <summary>The cell shown at a view position: a root row's cell of the column, or a child row's cell at the same position.</summary>
        internal UltraGridCell ViewCell(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || rowIndex >= visibleRows.Count || columnIndex < 0 || columnIndex >= view.ColumnCount)
                return null;
            var row = visibleRows[rowIndex];
            var column = (UltraGridColumn)view.Columns[columnIndex].Tag;
            // While the view's columns are rebuilt (a layout change) a column may have no grid column yet.
            if (column == null)
                return null;
            if (row.Band == column.Band)
                return row.Cells[column];
            var position = view.Columns[columnIndex].DisplayIndex;
            var childColumns = row.Band.Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ThenBy(c => c.Index).ToList();
            return position < childColumns.Count ? row.Cells[childColumns[position]] : null;
        }

        private bool MultiBand => layout.ViewStyle == ViewStyle.MultiBand;

        /// <summary>The rows the view shows: the root rows and, in a multi-band view, the child rows of expanded rows.</summary>
        private void AddShownRows(IEnumerable<UltraGridRow> source, List<UltraGridRow> shown)
        {
            foreach (var row in source)
            {
                if (row.Hidden || row.IsFilteredOut)
                    continue;
                shown.Add(row);
                if (MultiBand && row.Expanded)
                    foreach (UltraGridChildBand child in row.ChildBands)
                        if (!child.Band.Hidden)
                            AddShownRows(child.Rows, shown);
            }
        }

        /// <summary>Draws a cell's own edit button, and a text cell's words as they are: Mono's text cell draws them with mnemonic processing, so an ampersand was dropped.</summary>
        private void OnViewCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && (OwnEditButton(e.RowIndex, e.ColumnIndex)?.Column ?? AddRowEditButton(e.RowIndex, e.ColumnIndex)) is UltraGridColumn buttonColumn)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                var button = new Rectangle(e.CellBounds.Right - e.CellBounds.Height, e.CellBounds.Top + 1, e.CellBounds.Height - 1, e.CellBounds.Height - 2);
                ControlPaint.DrawButton(e.Graphics, button, ButtonState.Normal);
                if (buttonColumn.CellButtonAppearance.Image is Image image)
                    e.Graphics.DrawImage(image, button.X + (button.Width - image.Width) / 2, button.Y + (button.Height - image.Height) / 2, image.Width, image.Height);
                else
                    TextRenderer.DrawText(e.Graphics, "...", view.Font, button, SystemColors.ControlText);
                e.Handled = true;
                return;
            }
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(e.FormattedValue is string text) || text.IndexOf('&') < 0
                || !(view[e.ColumnIndex, e.RowIndex] is DataGridViewTextBoxCell cell) || cell.IsInEditMode)
                return;
            e.Paint(e.ClipBounds, e.PaintParts & ~DataGridViewPaintParts.ContentForeground);
            var align = e.CellStyle.Alignment.ToString();
            var flags = TextFormatFlags.EndEllipsis | TextFormatFlags.TextBoxControl | TextFormatFlags.NoPrefix
                | (align.EndsWith("Center") ? TextFormatFlags.HorizontalCenter : align.EndsWith("Right") ? TextFormatFlags.Right : TextFormatFlags.Left)
                | (align.StartsWith("Top") ? TextFormatFlags.Top : align.StartsWith("Bottom") ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter);
            var pad = e.CellStyle.Padding;
            var bounds = new Rectangle(e.CellBounds.X + pad.Left, e.CellBounds.Y + 1 + pad.Top, e.CellBounds.Width - 3 - pad.Horizontal, e.CellBounds.Height - 4 - pad.Vertical);
            TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, bounds, cell.Selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, flags);
            e.Handled = true;
        }

        /// <summary>Draws the expansion indicator (+ or -) in the row selector of a row with child rows.</summary>
        private void OnViewRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (!MultiBand || !view.RowHeadersVisible || e.RowIndex < 0 || e.RowIndex >= visibleRows.Count)
                return;
            var row = visibleRows[e.RowIndex];
            if (!row.HasChildRows)
                return;
            var box = new Rectangle(e.RowBounds.Left + 4 + 8 * row.Depth, e.RowBounds.Top + (e.RowBounds.Height - 9) / 2, 9, 9);
            e.Graphics.FillRectangle(SystemBrushes.Window, box);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, box);
            e.Graphics.DrawLine(SystemPens.ControlText, box.Left + 2, box.Top + 4, box.Right - 2, box.Top + 4);
            if (!row.Expanded)
                e.Graphics.DrawLine(SystemPens.ControlText, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
        }

        /// <summary>A cell styled EditButton, by its column or its own (038's counted cash): a text cell, its button drawn at its right end.</summary>
        private UltraGridCell OwnEditButton(int rowIndex, int columnIndex)
        {
            var cell = ViewCell(rowIndex, columnIndex);
            return cell != null && cell.Style == ColumnStyle.EditButton ? cell : null;
        }

        /// <summary>The add row's cell of an EditButton column: its button adds the row, then is clicked on it (the product editor's vendor).</summary>
        private UltraGridColumn AddRowEditButton(int rowIndex, int columnIndex)
        {
            if (rowIndex != visibleRows.Count || !view.AllowUserToAddRows || columnIndex < 0 || columnIndex >= view.ColumnCount)
                return null;
            var column = (UltraGridColumn)view.Columns[columnIndex].Tag;
            return column != null && column.Style == ColumnStyle.EditButton ? column : null;
        }

        /// <summary>A click on a row selector of a row with child rows expands or collapses it.</summary>
        private void ToggleExpanded(UltraGridRow row)
        {
            if (!MultiBand || !row.HasChildRows)
                return;
            if (!row.Expanded)
            {
                var args = new CancelableRowEventArgs(row);
                BeforeRowExpanded?.Invoke(this, args);
                if (args.Cancel)
                    return;
                row.Expanded = true;
                AfterRowExpanded?.Invoke(this, new RowEventArgs(row));
            }
            else
                row.Expanded = false;
        }

        private void OnViewCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var cell = ViewCell(e.RowIndex, e.ColumnIndex);
            if (cell == null)
                return;
            var value = cell.Value;
            if (view.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn combo)
            {
                // A cell with a value list of its own (the register's trade-in line's reasons) lists and shows that list.
                var items = ((DataGridViewComboBoxCell)view.Rows[e.RowIndex].Cells[e.ColumnIndex]).Items;
                var texts = cell.ValueList == null ? combo.Items.Cast<object>().ToArray() : cell.ValueList.ValueListItems.Cast<ValueListItem>().Select(i => (object)i.DisplayText).Distinct().ToArray();
                if (!items.Cast<object>().SequenceEqual(texts))
                {
                    items.Clear();
                    items.AddRange(texts);
                }
                // The value's text, not the editor's (a cell entering its edit shows the value in its new editor).
                var text = ListText(cell, value) ?? (IsEmpty(value) ? null : Convert.ToString(value));
                e.Value = text != null && items.Contains(text) ? text : null;
            }
            else if (view.Columns[e.ColumnIndex] is DataGridViewButtonColumn || ListText(cell, value) != null)
                e.Value = cell.Text;
            else if (value is DBNull)
                e.Value = null;
            else
                e.Value = value;
        }

        /// <summary>The display text of the cell's value list for the value (null when it has none for it).</summary>
        private static string ListText(UltraGridCell cell, object value)
        {
            var index = -1;
            return IsEmpty(value) ? null : (cell.ValueList ?? cell.Column.ValueList)?.GetText(value, ref index);
        }

        private List<UltraGridRow> VisibleRootRows()
        {
            var shown = new List<UltraGridRow>();
            if (rows != null)
                AddShownRows(rows, shown);
            return shown;
        }

        internal bool ViewShowsAddRow => view.AllowUserToAddRows;
        // A template add row is shown for an AllowAddNew other than Yes (the add row the view shows for Yes is the stand-in's own).
        internal bool ViewShowsTemplateAddRow => view.AllowUserToAddRows && (RootBand().Override.AllowAddNew != AllowAddNew.Default ? RootBand().Override.AllowAddNew : layout.Override.AllowAddNew) != AllowAddNew.Yes;

        /// <summary>True when the band's AllowAddNew lets the user add rows and its list can take new items.</summary>
        private bool CanAddFromView(UltraGridBand band)
        {
            var allow = band.Override.AllowAddNew != AllowAddNew.Default ? band.Override.AllowAddNew : layout.Override.AllowAddNew;
            if (allow == AllowAddNew.Default || allow == AllowAddNew.No || view.ReadOnly)
                return false;
            var list = rows?.List;
            if (list == null)
                return false;
            return list is IBindingList bindingList ? bindingList.AllowNew : !list.IsFixedSize && !list.IsReadOnly;
        }

        /// <summary>The user typed in the view's new row: an item is added to the list and the value stored in it.</summary>
        private void AddRowFromView(DataGridViewCellValueEventArgs e)
        {
            // The add row left as it was (the view pushes its empty value, or an unticked box's false, back) adds nothing: the view's line it made goes.
            if (IsEmpty(e.Value) || false.Equals(e.Value))
            {
                RowsChanged();
                return;
            }
            UltraGridRow row;
            viewAdding = true;
            try
            {
                row = AddNewRow(RootBand());
            }
            finally
            {
                viewAdding = false;
            }
            if (row == null)
                return;
            visibleRows.Remove(row);
            visibleRows.Insert(Math.Min(e.RowIndex, visibleRows.Count), row);
            activeRow = row;
            var cell = ViewCell(e.RowIndex, e.ColumnIndex);
            if (cell != null)
            {
                activeCell = cell;
                UpdateCell(cell, ValueFromView(cell, e.Value));
            }
        }

        private static object ValueFromView(UltraGridCell cell, object value)
        {
            var list = cell.ValueList ?? cell.Column.ValueList;
            if (list != null && value is string text)
            {
                var index = -1;
                var dataValue = list.GetValue(text, ref index);
                if (index >= 0)
                    return dataValue;
            }
            return value;
        }

        private void OnViewCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= visibleRows.Count && e.ColumnIndex >= 0)
            {
                AddRowFromView(e);
                return;
            }
            var cell = ViewCell(e.RowIndex, e.ColumnIndex);
            if (cell == null)
                return;
            // Edit mode left with the value as it was (the view pushes it back then) changes nothing, also
            // where the code has set the cell since: the edit's value is the one it began with or last stored.
            var value = ValueFromView(cell, e.Value);
            if (Same(value, cell.Value) || cell == editCell && Same(value, editValue))
                return;
            UpdateCell(cell, value);
            if (cell == editCell)
                editValue = value;
        }

        private static bool Same(object value, object other) => Equals(value, other) || IsEmpty(value) && IsEmpty(other);

        /// <summary>What a click on a band's cell does: the band's own setting, else the layout's.</summary>
        private CellClickAction ClickAction(UltraGridBand band) =>
            band.Override.CellClickAction != CellClickAction.Default ? band.Override.CellClickAction : layout.Override.CellClickAction;

        /// <summary>What a click on the cell does: its column's own setting, else its band's.</summary>
        internal CellClickAction ClickAction(UltraGridCell cell) =>
            cell.Column.CellClickAction != CellClickAction.Default ? cell.Column.CellClickAction : ClickAction(cell.Row.Band);

        private static bool IsEmpty(object value) => value == null || value is DBNull || "".Equals(value);

        /// <summary>Paints a cell with the appearances that apply to it, from the layout's defaults to the cell's own.</summary>
        private void OnViewCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= visibleRows.Count || e.ColumnIndex < 0)
                return;
            var row = visibleRows[e.RowIndex];
            var cell = ViewCell(e.RowIndex, e.ColumnIndex);
            var over = layout.Override;
            // Mono's check box cell keeps its box centred: the indent goes on the first column of another kind.
            if (row.ParentRow != null && view.Columns[e.ColumnIndex] == view.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).FirstOrDefault(c => !(c is DataGridViewCheckBoxColumn)))
                e.CellStyle.Padding = new Padding(16 * row.Depth, 0, 0, 0);
            var bandOver = row.Band.Override;
            ApplyAppearance(e.CellStyle, over.RowAppearance);
            ApplyAppearance(e.CellStyle, bandOver.RowAppearance);
            if (e.RowIndex % 2 == 1)
            {
                ApplyAppearance(e.CellStyle, over.RowAlternateAppearance);
                ApplyAppearance(e.CellStyle, bandOver.RowAlternateAppearance);
            }
            ApplyAppearance(e.CellStyle, over.CellAppearance);
            ApplyAppearance(e.CellStyle, bandOver.CellAppearance);
            if (cell != null)
                ApplyAppearance(e.CellStyle, cell.Column.CellAppearance);
            ApplyAppearance(e.CellStyle, row.Appearance);
            ApplyAppearance(e.CellStyle, row.CellAppearance);
            if (cell != null && cell.HasAppearance)
                ApplyAppearance(e.CellStyle, cell.Appearance);
            if (row == activeRow)
                ApplyAppearance(e.CellStyle, over.ActiveRowAppearance);
            if (cell != null && cell == activeCell)
                ApplyAppearance(e.CellStyle, over.ActiveCellAppearance);
            if (cell != null && cell.Activation == Activation.Disabled)
                e.CellStyle.ForeColor = SystemColors.GrayText;
            var selected = over.SelectedRowAppearance;
            if (selected.BackColor != Color.Empty)
                e.CellStyle.SelectionBackColor = selected.BackColor;
            if (selected.ForeColor != Color.Empty)
                e.CellStyle.SelectionForeColor = selected.ForeColor;
        }

        private void OnViewCurrentCellChanged(object sender, EventArgs e)
        {
            if (syncing)
                return;
            var current = view.CurrentCell;
            if (current == null)
                return;
            var cell = ViewCell(current.RowIndex, current.ColumnIndex);
            if (cell == null)
                return;
            SetActiveRow(cell.Row, false);
            SetActiveCell(cell);
        }

        private void OnViewSelectionChanged(object sender, EventArgs e)
        {
            if (syncing)
                return;
            var selectedRows = new List<UltraGridRow>();
            foreach (DataGridViewRow viewRow in view.SelectedRows)
                if (viewRow.Index < visibleRows.Count)
                    selectedRows.Add(visibleRows[viewRow.Index]);
            selectedRows.Sort((a, b) => visibleRows.IndexOf(a).CompareTo(visibleRows.IndexOf(b)));
            if (Selected.Rows.SetFromView(selectedRows))
                AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs(typeof(UltraGridRow)));
            // With CellClickAction.CellSelect a clicked cell (outside a selected row) is a selected cell.
            if (ClickAction(RootBand()) != CellClickAction.CellSelect)
                return;
            var selectedCells = view.SelectedCells.Cast<DataGridViewCell>().Where(c => !c.OwningRow.Selected)
                .Select(c => ViewCell(c.RowIndex, c.ColumnIndex)).Where(c => c != null).ToList();
            if (selectedCells.Count == Selected.Cells.Count && selectedCells.All(Selected.Cells.Contains))
                return;
            Selected.Cells.SetItems(selectedCells);
            AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs(typeof(UltraGridCell)));
        }

        private void OnViewCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // A row made active with no active cell (its row selector clicked) has no cell in edit mode: the view's
            // current cell, put on the row, does not begin an edit (EditOnEnter).
            if (syncing && activeCell == null)
            {
                e.Cancel = true;
                return;
            }
            if (e.RowIndex >= visibleRows.Count && e.ColumnIndex >= 0)
            {
                e.Cancel = ((UltraGridColumn)view.Columns[e.ColumnIndex].Tag).CellActivation != Activation.AllowEdit;
                return;
            }
            var cell = ViewCell(e.RowIndex, e.ColumnIndex);
            if (cell == null || cell.Activation != Activation.AllowEdit)
            {
                e.Cancel = true;
                return;
            }
            activeCell = cell; // the cell entering edit mode is the active one, as the grid's handlers read it
            var args = new CancelEventArgs();
            BeforeEnterEditMode?.Invoke(this, args);
            e.Cancel = args.Cancel || !cell.EditorResolved.RaiseBeforeEnterEditMode();
            if (e.Cancel)
                return;
            editCell = cell;
            editValue = cell.Value;
            AfterEnterEditMode?.Invoke(this, EventArgs.Empty);
        }

        private void OnViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (syncing || !view.IsCurrentCellInEditMode)
                return;
            var args = new BeforeExitEditModeEventArgs(false, false);
            BeforeExitEditMode?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        private void OnViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (pendingLayout && !pendingPosted && IsHandleCreated)
            {
                pendingPosted = true;
                BeginInvoke((Action)ApplyPending);
            }
            editCell = null;
            if (editingEditor != null)
            {
                editingEditor.EditControl = null;
                editingEditor = null;
            }
            if (!syncing)
                AfterExitEditMode?.Invoke(this, EventArgs.Empty);
        }

        private void OnViewCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (syncing || !view.IsCurrentCellDirty || activeCell == null)
                return;
            if (view.CurrentCell is DataGridViewCheckBoxCell)
            {
                OnCellChange(new CellEventArgs(activeCell));
                view.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            else if (view.CurrentCell is DataGridViewComboBoxCell)
            {
                view.CommitEdit(DataGridViewDataErrorContexts.Commit);
                CellListSelect?.Invoke(this, new CellEventArgs(activeCell));
            }
        }

        private void OnViewCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Mono's check box cell takes a click's toggle without a dirty-state change: it is the cell's change, committed.
            if (view.CurrentCell is DataGridViewCheckBoxCell && view.IsCurrentCellInEditMode && !view.IsCurrentCellDirty && activeCell != null)
            {
                OnCellChange(new CellEventArgs(activeCell));
                view.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            if (e.RowIndex < 0 || !(view.Columns[e.ColumnIndex] is DataGridViewButtonColumn))
                return;
            var cell = ViewCell(e.RowIndex, e.ColumnIndex);
            if (cell != null && cell.Activation != Activation.Disabled)
                OnClickCellButton(new CellEventArgs(cell));
        }

        /// <summary>ClickCell; a column whose own CellClickAction is Edit puts the clicked cell in edit mode.</summary>
        private void OnViewCellClick(object sender, DataGridViewCellEventArgs e)
        {
            var cell = ViewCell(e.RowIndex, e.ColumnIndex);
            if (cell == null)
                return;
            // A click on the box of a check box the user may tick is the box's own: it ticks (CellChange), no ClickCell.
            if (!OnEditableCheckBox(cell, e.RowIndex, e.ColumnIndex))
                ClickCell?.Invoke(this, new ClickCellEventArgs(cell));
            var action = cell.Column.CellClickAction;
            if ((action == CellClickAction.Edit || action == CellClickAction.EditAndSelectText) && !view.IsCurrentCellInEditMode
                && view.CurrentCell != null && view.CurrentCell.RowIndex == e.RowIndex && view.CurrentCell.ColumnIndex == e.ColumnIndex)
                view.BeginEdit(action == CellClickAction.EditAndSelectText);
        }

        /// <summary>True when the mouse is on the box of a check box cell the user may tick.</summary>
        private bool OnEditableCheckBox(UltraGridCell cell, int rowIndex, int columnIndex)
        {
            if (!(view.Columns[columnIndex] is DataGridViewCheckBoxColumn) || view[columnIndex, rowIndex].ReadOnly || cell.Activation != Activation.AllowEdit)
                return false;
            var box = view[columnIndex, rowIndex].ContentBounds;
            box.Offset(view.GetCellDisplayRectangle(columnIndex, rowIndex, false).Location);
            return box.Contains(view.PointToClient(Cursor.Position));
        }

        private void OnViewCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= visibleRows.Count)
                return;
            var cell = ViewCell(e.RowIndex, e.ColumnIndex);
            if (cell != null)
                DoubleClickCell?.Invoke(this, new DoubleClickCellEventArgs(cell));
            DoubleClickRow?.Invoke(this, new DoubleClickRowEventArgs(visibleRows[e.RowIndex], e.ColumnIndex < 0 ? RowArea.RowSelectorArea : RowArea.Cell));
        }

        private void OnViewColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0)
                return;
            var column = (UltraGridColumn)view.Columns[e.ColumnIndex].Tag;
            var action = column.Band.Override.HeaderClickAction != HeaderClickAction.Default
                ? column.Band.Override.HeaderClickAction : layout.Override.HeaderClickAction;
            if (action != HeaderClickAction.SortSingle && action != HeaderClickAction.SortMulti)
                return;
            CommitEdit();
            var descending = column.SortIndicator == SortIndicator.Ascending;
            if (action == HeaderClickAction.SortSingle || (ModifierKeys & Keys.Control) == 0)
            {
                foreach (var sorted in column.Band.SortedColumns.ToList())
                    sorted.sortIndicator = SortIndicator.None;
                column.Band.SortedColumns.Clear();
            }
            column.Band.SortedColumns.Add(column, descending);
        }

        /// <summary>Mono's view raises no CellMouseClick for a click on a row header: it is raised here.</summary>
        private void OnViewRowHeaderClick(MouseEventArgs e)
        {
            var hit = view.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.RowHeader)
                OnViewCellMouseClick(view, new DataGridViewCellMouseEventArgs(-1, hit.RowIndex, e.X, e.Y, e));
        }

        /// <summary>
        /// A row selector's click makes its row the active row (Mono's view moves no current cell for it; moving it selects the
        /// row alone, so the selection is put back for the click to change). A click that picks the row already selected alone
        /// selects it anew (AfterSelectChange), where Mono's view raises no change.
        /// </summary>
        private void OnViewRowMouseDown(MouseEventArgs e)
        {
            var hit = view.HitTest(e.X, e.Y);
            if (hit.RowIndex < 0 || hit.RowIndex >= visibleRows.Count || hit.Type != DataGridViewHitTestType.RowHeader && hit.Type != DataGridViewHitTestType.Cell)
                return;
            var row = visibleRows[hit.RowIndex];
            if (hit.Type == DataGridViewHitTestType.RowHeader)
            {
                SetActiveRow(row, true);
                SyncSelectionToView();
            }
            if (e.Button == MouseButtons.Left && ModifierKeys == Keys.None && (hit.Type == DataGridViewHitTestType.RowHeader || ClickAction(row.Band) == CellClickAction.RowSelect)
                && Selected.Rows.Count == 1 && Selected.Rows[0] == row)
                AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs(typeof(UltraGridRow)));
        }

        private void OnViewCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A disabled cell is never activated: its button is clicked only where its row's activation shows it (the register's line delete).
            if (e.Button == MouseButtons.Left && OwnEditButton(e.RowIndex, e.ColumnIndex) is UltraGridCell edit && e.X >= view.Columns[e.ColumnIndex].Width - view.Rows[e.RowIndex].Height
                && (edit.Activation != Activation.Disabled || edit.Column.ButtonDisplayStyle == ButtonDisplayStyle.OnRowActivate))
                OnClickCellButton(new CellEventArgs(edit));
            if (e.Button == MouseButtons.Left && AddRowEditButton(e.RowIndex, e.ColumnIndex) is UltraGridColumn addColumn && e.X >= view.Columns[e.ColumnIndex].Width - view.Rows[e.RowIndex].Height
                && AddNewRow(RootBand()) is UltraGridRow added)
            {
                OnClickCellButton(new CellEventArgs(added.Cells[addColumn]));
                return;
            }
            if (e.ColumnIndex == -1 && e.RowIndex >= 0 && e.RowIndex < visibleRows.Count && e.Button == MouseButtons.Left)
            {
                ToggleExpanded(visibleRows[e.RowIndex]);
                return;
            }
            if (e.RowIndex != -1 || e.ColumnIndex != -1 || e.Button != MouseButtons.Left)
                return;
            var style = layout.Override.RowSelectorHeaderStyle;
            if (style == RowSelectorHeaderStyle.ColumnChooserButton || layout.ColumnChooserEnabled == DefaultableBoolean.True)
                ShowColumnChooser();
        }

        private void OnViewScroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                AfterRowRegionScroll?.Invoke(this, new RowScrollRegionEventArgs(ActiveRowScrollRegion));
            else
                AfterColRegionScroll?.Invoke(this, new ColScrollRegionEventArgs(ActiveColScrollRegion));
        }

        private void OnViewColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (syncing || !(e.Column.Tag is UltraGridColumn column))
                return;
            syncing = true;
            try
            {
                foreach (DataGridViewColumn viewColumn in view.Columns)
                    if (viewColumn.Tag is UltraGridColumn moved)
                        moved.Header.VisiblePosition = viewColumn.DisplayIndex;
            }
            finally
            {
                syncing = false;
            }
            AfterColPosChanged?.Invoke(this, new AfterColPosChangedEventArgs());
        }

        private void OnViewRowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            if (syncing || e.Row.Index < 0 || e.Row.Index >= visibleRows.Count)
                return;
            var row = visibleRows[e.Row.Index];
            var args = new BeforeRowResizeEventArgs(row);
            BeforeRowResize?.Invoke(this, args);
            if (args.Cancel)
                return;
            row.Height = e.Row.Height;
            AfterRowResize?.Invoke(this, new RowEventArgs(row));
        }

        private void OnViewColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!syncing && e.Column.Tag is UltraGridColumn column && e.Column.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
            {
                syncing = true;
                column.Width = e.Column.Width;
                syncing = false;
            }
        }

        /// <summary>A value the user typed could not be parsed or stored: CellDataError, then Error (painting problems are dropped).</summary>
        private void OnViewDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            if ((e.Context & (DataGridViewDataErrorContexts.Parsing | DataGridViewDataErrorContexts.Commit)) == 0)
                return;
            var args = new CellDataErrorEventArgs(false);
            OnCellDataError(args);
            if (args.RaiseErrorEvent)
                Error?.Invoke(this, new ErrorEventArgs("Unable to update the data value: " + e.Exception?.Message,
                    new DataErrorInfo(ViewCell(e.RowIndex, e.ColumnIndex), view.EditingControl?.Text, e.Exception)));
            e.Cancel = args.StayInEditMode;
            if (!args.StayInEditMode && args.RestoreOriginalValue)
                view.CancelEdit();
        }

        private void OnViewEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyDown -= OnEditingControlKeyDown;
            e.Control.KeyDown += OnEditingControlKeyDown;
            e.Control.TextChanged -= OnEditingControlTextChanged;
            e.Control.TextChanged += OnEditingControlTextChanged;
            if (activeCell != null)
            {
                editingEditor = activeCell.EditorResolved;
                editingEditor.EditControl = e.Control;
                lastEditText = e.Control.Text;
            }
            if (e.Control is ComboBox combo)
            {
                combo.DropDown -= OnEditingComboDropDown;
                combo.DropDown += OnEditingComboDropDown;
                combo.DropDownClosed -= OnEditingComboDropDownClosed;
                combo.DropDownClosed += OnEditingComboDropDownClosed;
            }
            if (activeCell != null && e.Control is TextBox box)
            {
                box.MaxLength = activeCell.Column.MaxLength > 0 ? activeCell.Column.MaxLength : 32767;
                box.CharacterCasing = activeCell.Column.CharacterCasing;
            }
        }

        /// <summary>The user typed in the cell's editor: the editor's ValueChanged, then CellChange.</summary>
        private void OnEditingControlTextChanged(object sender, EventArgs e) => InViewEvent(() => EditingTextChanged(sender));

        private void EditingTextChanged(object sender)
        {
            var text = ((Control)sender).Text;
            if (editingEditor == null || editingEditor.EditControl != sender || text == lastEditText)
                return;
            lastEditText = text;
            editingEditor.OnValueChanged();
            if (activeCell != null)
                OnCellChange(new CellEventArgs(activeCell));
        }

        private void OnEditingComboDropDown(object sender, EventArgs e)
        {
            if (activeCell != null)
                BeforeCellListDropDown?.Invoke(this, new CancelableCellEventArgs(activeCell));
        }

        private void OnEditingComboDropDownClosed(object sender, EventArgs e)
        {
            if (activeCell != null)
                OnAfterCellListCloseUp(new CellEventArgs(activeCell));
        }

        private void OnEditingControlKeyDown(object sender, KeyEventArgs e)
        {
            InViewEvent(() => HandleKeyDown(e));
        }

        /// <summary>Raises KeyDown, then does the action of the first key mapping that matches the key and the grid's state.</summary>
        private void HandleKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
            if (e.Handled)
                return;
            var state = CurrentState;
            foreach (var mapping in KeyActionMappings)
            {
                if (mapping.KeyCode != e.KeyCode)
                    continue;
                if ((state & mapping.StateRequired) != mapping.StateRequired || (state & mapping.StateDisallowed) != 0)
                    continue;
                var special = (e.Alt ? SpecialKeys.Alt : 0) | (e.Control ? SpecialKeys.Ctrl : 0) | (e.Shift ? SpecialKeys.Shift : 0);
                if ((special & mapping.SpecialKeysRequired) != mapping.SpecialKeysRequired || (special & mapping.SpecialKeysDisallowed) != 0)
                    continue;
                PerformAction(mapping.ActionCode, e.Shift, e.Control);
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Delete && !view.IsCurrentCellInEditMode && Selected.Rows.Count > 0)
            {
                var band = RootBand();
                if (Resolve(band.Override.AllowDelete, layout.Override.AllowDelete, true))
                {
                    DeleteRows(Selected.Rows.ToArray(), true);
                    e.Handled = true;
                }
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            entered = false;
            if (ExitEditModeOnLeave)
                CommitEdit();
            if (UpdateMode == UpdateMode.OnRowChangeOrLostFocus || UpdateMode == UpdateMode.OnCellChangeOrLostFocus)
                activeRow?.Update();
            base.OnLeave(e);
        }

        /// <summary>The view binds again when the binding context changes; that is no move of the user.</summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            var wasSyncing = syncing;
            syncing = true;
            try
            {
                base.OnBindingContextChanged(e);
            }
            finally
            {
                syncing = wasSyncing;
            }
            if (activeRow != null)
                SyncCurrentCell();
            HookCurrencyManager();
        }

        /// <summary>The view shows the grid's context menu.</summary>
        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            view.ContextMenuStrip = ContextMenuStrip;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            view.Enabled = Enabled;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            view.Font = Font;
        }

        /// <summary>Mono moves the focus anew as the view's editing control goes at an edit's end, and Enter came again
        /// with no Leave before it (the register's Enter put the ending cell back in edit mode, its text undrawn): once.</summary>
        protected override void OnEnter(EventArgs e)
        {
            if (entered)
                return;
            entered = true;
            base.OnEnter(e);
        }

        private bool entered;

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            view.Focus();
        }

        private bool disposingGrid;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                disposingGrid = true;
                Unhook();
                if (currencyManager != null)
                    currencyManager.PositionChanged -= OnCurrencyPositionChanged;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>The grid control: UltraGridBase shown with its caption.</summary>
    public partial class UltraGrid : UltraGridBase
    {
    }

    /// <summary>The element tree of the grid: ElementFromPoint answers the row and cell under a point of the grid.</summary>
    public partial class UltraGridUIElement : UIElement
    {
        private readonly UltraGridBase grid;

        internal UltraGridUIElement(UltraGridBase grid) : base(null, grid, Rectangle.Empty, null)
        {
            this.grid = grid;
        }

        public UIElement LastElementEntered
        {
            get
            {
                var point = grid.PointToClient(Cursor.Position);
                return ElementFromPoint(point);
            }
        }

        internal UIElement RowElement(UltraGridRow row)
        {
            var index = grid.VisibleRows.IndexOf(row);
            var rect = index >= 0 && index < grid.View.RowCount ? grid.View.GetRowDisplayRectangle(index, false) : Rectangle.Empty;
            return new RowUIElement(this, row, rect);
        }

        internal UIElement CellElement(UltraGridCell cell)
        {
            var index = grid.VisibleRows.IndexOf(cell.Row);
            var rowElement = (RowUIElement)RowElement(cell.Row);
            var rect = Rectangle.Empty;
            foreach (DataGridViewColumn column in grid.View.Columns)
                if (column.Tag == cell.Column && index >= 0 && index < grid.View.RowCount)
                    rect = grid.View.GetCellDisplayRectangle(column.Index, index, false);
            return new CellUIElement(rowElement, cell, rect);
        }

        public new UIElement ElementFromPoint(Point point)
        {
            Rect = grid.ClientRectangle;
            var view = grid.View;
            var hit = view.HitTest(point.X - view.Left, point.Y - view.Top);
            if (hit.RowIndex >= 0 && hit.RowIndex < grid.VisibleRows.Count)
            {
                var row = grid.VisibleRows[hit.RowIndex];
                var rowRect = view.GetRowDisplayRectangle(hit.RowIndex, false);
                var rowElement = new RowUIElement(this, row, rowRect);
                if (hit.Type == DataGridViewHitTestType.RowHeader)
                    return new RowSelectorUIElement(rowElement, row, rowRect);
                var cell = grid.ViewCell(hit.RowIndex, hit.ColumnIndex);
                if (cell != null)
                    return new CellUIElement(new RowCellAreaUIElement(rowElement, row, rowRect), cell, view.GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false));
                return rowElement;
            }
            if (hit.Type == DataGridViewHitTestType.ColumnHeader && hit.ColumnIndex >= 0 && view.Columns[hit.ColumnIndex].Tag is UltraGridColumn headerColumn)
                return new HeaderUIElement(this, headerColumn, view.GetCellDisplayRectangle(hit.ColumnIndex, -1, false));
            return this;
        }
    }

    public partial class RowUIElement : UIElement
    {
        internal RowUIElement(UIElement parent, UltraGridRow row, Rectangle rect) : base(parent, parent.Control, rect, row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; }
    }

    /// <summary>The area of a row that holds its cells.</summary>
    public partial class RowCellAreaUIElement : UIElement
    {
        internal RowCellAreaUIElement(UIElement parent, UltraGridRow row, Rectangle rect) : base(parent, parent.Control, rect, row)
        {
        }
    }

    public partial class RowSelectorUIElement : UIElement
    {
        internal RowSelectorUIElement(UIElement parent, UltraGridRow row, Rectangle rect) : base(parent, parent.Control, rect, row)
        {
        }
    }

    /// <summary>The element of a cell; its child element shows the cell's editor text.</summary>
    public partial class CellUIElement : UIElement
    {
        internal CellUIElement(UIElement parent, UltraGridCell cell, Rectangle rect) : base(parent, parent.Control, rect, cell)
        {
            Cell = cell;
            new EditorWithTextUIElement(this, parent.Control, rect, cell, cell.EditorResolved);
        }

        public UltraGridCell Cell { get; }
        public UltraGridColumn Column => Cell.Column;

        /// <summary>What a click on the cell selects: its row where the cell's click action is RowSelect, else the cell.</summary>
        public override Infragistics.Shared.ISelectableItem SelectableItem =>
            Cell.Row.Grid?.ClickAction(Cell) == CellClickAction.RowSelect ? (Infragistics.Shared.ISelectableItem)Cell.Row : Cell;

        public new IList<UIElement> ChildElements => base.ChildElements;
    }

    public partial class HeaderUIElement : UIElement
    {
        internal HeaderUIElement(UIElement parent, UltraGridColumn column, Rectangle rect) : base(parent, parent.Control, rect, column)
        {
        }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>Layouts kept by a grid besides its DisplayLayout.</summary>
    public partial class LayoutsCollection : IEnumerable<UltraGridLayout>, IEnumerable
    {
        private readonly List<UltraGridLayout> items = new List<UltraGridLayout>();

        public int Count => items.Count;
        public UltraGridLayout this[int index] => items[index];
        public void Clear() => items.Clear();
        public IEnumerator<UltraGridLayout> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>A text cell of the view: an edit left as it began (the value's formatted text, "$20.00", "6.5000 %") gives
    /// the value back (Mono parses plain values only, so such an edit could not end).</summary>
    internal sealed class ViewTextCell : DataGridViewTextBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            var value = RowIndex >= 0 ? GetValue(RowIndex) : null;
            var style = cellStyle;
            if (formattedValue is string text && value != null && text == GetFormattedValue(value, RowIndex, ref style, null, null, DataGridViewDataErrorContexts.Formatting) as string)
                return value;
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }

    /// <summary>Prints the grid's shown rows as a table of the shown columns.</summary>
    internal sealed class GridPrintDocument : System.Drawing.Printing.PrintDocument
    {
        private readonly UltraGridBase grid;
        private int next;

        internal GridPrintDocument(UltraGridBase grid)
        {
            this.grid = grid;
        }

        protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs e)
        {
            next = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            var columns = grid.View.Columns.Cast<DataGridViewColumn>().Select(c => (UltraGridColumn)c.Tag).ToList();
            var bounds = e.MarginBounds;
            var width = columns.Count == 0 ? bounds.Width : bounds.Width / columns.Count;
            var font = grid.Font;
            var height = (int)font.GetHeight(e.Graphics) + 4;
            var y = bounds.Top;
            using (var bold = new Font(font, FontStyle.Bold))
            {
                for (var i = 0; i < columns.Count; i++)
                    e.Graphics.DrawString(columns[i].Header.Caption, bold, Brushes.Black, new RectangleF(bounds.Left + i * width, y, width, height));
            }
            y += height;
            var rows = grid.VisibleRows;
            while (next < rows.Count && y + height <= bounds.Bottom)
            {
                for (var i = 0; i < columns.Count; i++)
                    e.Graphics.DrawString(rows[next].Cells[columns[i]].Text, font, Brushes.Black, new RectangleF(bounds.Left + i * width, y, width, height));
                y += height;
                next++;
            }
            e.HasMorePages = next < rows.Count;
        }
    }

}
