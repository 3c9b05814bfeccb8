// Stand-in for the Infragistics WinForms grid (not the original library): the event arguments and
// handler delegates the grid raises.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);
    public delegate void CellDataErrorEventHandler(object sender, CellDataErrorEventArgs e);
    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void CancelableRowEventHandler(object sender, CancelableRowEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void InitializeTemplateAddRowEventHandler(object sender, InitializeTemplateAddRowEventArgs e);
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
    public delegate void BeforeRowResizeEventHandler(object sender, BeforeRowResizeEventArgs e);
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
    public delegate void RowScrollRegionEventHandler(object sender, RowScrollRegionEventArgs e);
    public delegate void ColScrollRegionEventHandler(object sender, ColScrollRegionEventArgs e);
    public delegate void AfterRowFilterChangedEventHandler(object sender, AfterRowFilterChangedEventArgs e);
    public delegate void FilterCellValueChangedEventHandler(object sender, FilterCellValueChangedEventArgs e);
    public delegate void BeforeColumnChooserDisplayedEventHandler(object sender, BeforeColumnChooserDisplayedEventArgs e);
    public delegate void AfterColPosChangedEventHandler(object sender, AfterColPosChangedEventArgs e);
    public delegate void SummaryValueChangedEventHandler(object sender, SummaryValueChangedEventArgs e);
    public delegate void BeforeUltraGridPerformActionEventHandler(object sender, BeforeUltraGridPerformActionEventArgs e);

    public partial class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public partial class CancelableCellEventArgs : CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public partial class ClickCellEventArgs : EventArgs
    {
        public ClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public partial class DoubleClickCellEventArgs : EventArgs
    {
        public DoubleClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public partial class BeforeCellUpdateEventArgs : CancelEventArgs
    {
        public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue)
        {
            Cell = cell;
            NewValue = newValue;
        }

        public UltraGridCell Cell { get; }
        public object NewValue { get; }
    }

    public partial class CellDataErrorEventArgs : EventArgs
    {
        public CellDataErrorEventArgs(bool forceExit) { ForceExit = forceExit; }
        public bool ForceExit { get; }
        public bool RaiseErrorEvent { get; set; } = true;
        public bool RestoreOriginalValue { get; set; } = true;
        public bool StayInEditMode { get; set; } = true;
    }

    public partial class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    public partial class CancelableRowEventArgs : CancelEventArgs
    {
        public CancelableRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    public partial class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; }
    }

    public partial class InitializeTemplateAddRowEventArgs : EventArgs
    {
        public InitializeTemplateAddRowEventArgs(UltraGridRow templateAddRow) { TemplateAddRow = templateAddRow; }
        public UltraGridRow TemplateAddRow { get; }
    }

    public partial class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row, RowArea rowArea)
        {
            Row = row;
            RowArea = rowArea;
        }

        public UltraGridRow Row { get; }
        public RowArea RowArea { get; }
    }

    public partial class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg)
        {
            Rows = rows;
            DisplayPromptMsg = displayPromptMsg;
        }

        public UltraGridRow[] Rows { get; }
        public bool DisplayPromptMsg { get; set; }
    }

    public partial class BeforeRowResizeEventArgs : CancelEventArgs
    {
        public BeforeRowResizeEventArgs(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; }
    }

    public partial class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; }
    }

    public partial class AfterSelectChangeEventArgs : EventArgs
    {
        public AfterSelectChangeEventArgs(Type type) { Type = type; }
        /// <summary>The type of the objects whose selection changed (UltraGridRow, UltraGridCell or UltraGridColumn).</summary>
        public Type Type { get; }
    }

    /// <summary>The grid's BeforeExitEditMode arguments (handlers written for the editors' arguments bind too).</summary>
    public partial class BeforeExitEditModeEventArgs : Infragistics.Win.BeforeExitEditModeEventArgs
    {
        public BeforeExitEditModeEventArgs(bool forceExit, bool cancellingEditOperation) : base(forceExit, cancellingEditOperation)
        {
        }
    }

    public partial class ErrorEventArgs : CancelEventArgs
    {
        public ErrorEventArgs(string errorText, Exception exception)
        {
            ErrorText = errorText;
            Exception = exception;
        }

        public ErrorEventArgs(string errorText, DataErrorInfo dataErrorInfo) : this(errorText, dataErrorInfo.Exception)
        {
            DataErrorInfo = dataErrorInfo;
            ErrorType = ErrorType.Data;
        }

        public DataErrorInfo DataErrorInfo { get; }
        public ErrorType ErrorType { get; }

        public string ErrorText { get; set; }
        public Exception Exception { get; }
    }

    public partial class RowScrollRegionEventArgs : EventArgs
    {
        public RowScrollRegionEventArgs(RowScrollRegion rowScrollRegion) { RowScrollRegion = rowScrollRegion; }
        public RowScrollRegion RowScrollRegion { get; }
    }

    public partial class ColScrollRegionEventArgs : EventArgs
    {
        public ColScrollRegionEventArgs(ColScrollRegion colScrollRegion) { ColScrollRegion = colScrollRegion; }
        public ColScrollRegion ColScrollRegion { get; }
    }

    public partial class AfterRowFilterChangedEventArgs : EventArgs
    {
        public AfterRowFilterChangedEventArgs(UltraGridColumn column) { Column = column; }
        public UltraGridColumn Column { get; }
    }

    public partial class FilterCellValueChangedEventArgs : EventArgs
    {
        public FilterCellValueChangedEventArgs(UltraGridFilterCell filterCell) { FilterCell = filterCell; }
        public UltraGridFilterCell FilterCell { get; }
    }

    /// <summary>A cell of the filter row: the value typed to filter a column by.</summary>
    public partial class UltraGridFilterCell
    {
        internal UltraGridFilterCell(UltraGridColumn column, object value)
        {
            Column = column;
            Value = value;
        }

        public UltraGridColumn Column { get; }
        public object Value { get; set; }
    }

    public partial class BeforeColumnChooserDisplayedEventArgs : CancelEventArgs
    {
        public BeforeColumnChooserDisplayedEventArgs(ColumnChooserDialog dialog) { Dialog = dialog; }
        public ColumnChooserDialog Dialog { get; }
    }

    /// <summary>What failed when a value could not be stored in a cell.</summary>
    public partial class DataErrorInfo
    {
        internal DataErrorInfo(UltraGridCell cell, object invalidValue, Exception exception)
        {
            Cell = cell;
            Row = cell?.Row;
            InvalidValue = invalidValue;
            Exception = exception;
        }

        public UltraGridCell Cell { get; }
        public UltraGridRow Row { get; }
        public object InvalidValue { get; }
        public Exception Exception { get; }
    }

    public partial class AfterColPosChangedEventArgs : EventArgs
    {

    }

    public partial class SummaryValueChangedEventArgs : EventArgs
    {
        public SummaryValueChangedEventArgs(SummaryValue summaryValue) { SummaryValue = summaryValue; }
        public SummaryValue SummaryValue { get; }
    }

    public partial class BeforeUltraGridPerformActionEventArgs : CancelEventArgs
    {
        public BeforeUltraGridPerformActionEventArgs(UltraGridAction action) { UltraGridAction = action; }
        public UltraGridAction UltraGridAction { get; }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The value of a summary of a band.</summary>
    public partial class SummaryValue
    {
        internal SummaryValue(string key, object value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; }
        public object Value { get; }
    }
}
