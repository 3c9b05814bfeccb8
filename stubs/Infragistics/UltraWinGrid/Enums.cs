// Stand-in for the Infragistics WinForms grid (not the original library): the enumerations the grid callers use.
namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { ActivateOnly, AllowEdit, Disabled, NoEdit }
    public enum SelectType { Default, None, Single, Extended, ExtendedAutoDrag }
    public enum CellDisplayStyle { Default, FormattedText, FullEditing, FullEditorDisplay, PlainText }
    public enum CellClickAction { Default, Edit, EditAndSelectText, RowSelect, CellSelect }
    public enum AllowAddNew { Default, Yes, No, TemplateOnBottom, TemplateOnTop, FixedAddRowOnBottom, FixedAddRowOnTop }
    public enum ColumnStyle { Default, Button, CheckBox, CurrencyPositive, Date, DateTime, DateWithoutDropDown, DropDownList, DropDownValidate, Edit, EditButton, IntegerNonNegativeWithSpin, IntegerWithSpin, ShortDate }
    public enum HeaderClickAction { Default, Select, SortMulti, SortSingle }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum ViewStyle { SingleBand, MultiBand }
    public enum TabNavigation { NextCell, NextControl, NextControlOnLastCell, NextRow }
    public enum RowSizing { Default, Fixed, Free, Synchronized, AutoFixed, AutoFree, Sychronized }
    public enum ExcludeFromColumnChooser { Default, True, False }
    public enum RowLayoutStyle { None, ColumnLayout }
    public enum ButtonDisplayStyle { Always, OnCellActivate, OnMouseEnter, OnRowActivate }
    public enum AllowRowSummaries { Default, True, False }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Default, Immediate }
    public enum AllowColMoving { Default, NotAllowed, WithinBand }
    public enum ColumnAutoSizeMode { None, AllRowsInBand, SmartFit, VisibleRows }
    public enum UpdateMode { OnCellChange, OnCellChangeOrLostFocus, OnRowChangeOrLostFocus, OnUpdate }
    public enum Nullable { Null, EmptyString, Nothing }
    public enum FilterUIType { Default, FilterRow, HeaderIcons }
    public enum SortIndicator { None, Ascending, Descending, Disabled }
    public enum RowSelectorHeaderStyle { Default, ColumnChooserButton, ExtendFirstColumn, Hidden, SeparateElement }
    public enum RowConnectorStyle { None, Dotted, Solid }
    public enum TipStyle { Default, Hide }
    public enum AllowGroupSwapping { Default, NotAllowed, Restricted }
    public enum AllowGroupMoving { Default, NotAllowed, Restricted }
    public enum AllowColSwapping { Default, NotAllowed }
    public enum ViewStyleBand { Vertical, OutlookGroupBy }
    public enum EmptyRowStyle { AlignWithDataRows, ExtendFirstCell, PrefixWithEmptyCell }
    public enum AllowColSizing { None, Free, Synchronized }
    public enum FilterComparisionOperator { Equals }
    public enum ShowExpansionIndicator { Always, CheckOnDisplay, CheckOnExpand, Never }
    public enum ShowBandLabels { Default, All, AllExceptBand0, IntermediateBandsOnly, None }
    public enum RowLayoutSizing { Default, None }
    public enum PerformAutoSizeType { None, VisibleRows }
    public enum AllowMultiCellOperation { None }
    public enum Scrollbars { Vertical }
    public enum RowSizingArea { RowSelectorsOnly }
    public enum RowScrollAction { FirstRow, LastRow, End }
    public enum HeaderPlacement { FixedOnTop }
    public enum FixedHeaderIndicator { Button }
    public enum FilterOperatorDefaultValue { Contains }
    public enum FilterOperandStyle { Combo, DropDownList }
    public enum ColumnChooserStyle { Default, AllColumnsAndChildBandsWithCheckBoxes, AllColumnsWithCheckBoxes, HiddenColumnsOnly, List }
    public enum AddNewBoxStyle { Compact }
    public enum UltraGridAction
    {
        AboveCell,
        ActivateCell,
        ActivateNextCellNoWrap,
        ActivateNextRow,
        ActivateNonAutoEditCell,
        AddNewRow,
        BelowCell,
        BelowRow,
        CellEditEnter,
        CloseDropdown,
        CommitAndAdvanceActiveCell,
        CommitRow,
        DeactivateCell,
        DeleteRows,
        DeselectAllRows,
        EnterEditMode,
        EnterEditModeAndDropdown,
        ExitEditMode,
        ExitEditModeAndEndRowUpdate,
        ExitEditModeAndEnterAddNewMode,
        ExpandRow,
        FirstCellInGrid,
        FirstCellInRow,
        FirstCellInView,
        FirstColumn,
        FirstRowInGrid,
        LastCellInRow,
        LastCellInView,
        LastRowFirstCell,
        LastRowInGrid,
        NextActiveCell,
        NextCell,
        NextCellByTab,
        NextCellInBand,
        NextRow,
        NextRowByTab,
        PrevCell,
        PrevCellByTab,
        PrevRow,
        ReEnterEditMode,
        SaveGridData,
        ScrollRowIntoView,
        SelectAll,
        SelectCurrentCell,
        SetEditMode,
        ToggleCellSel,
        UndoCell,
        Update
    }
    public enum RowFilterMode { AllRowsInBand }
    public enum Case { Unchanged, Upper }
    public enum SiblingRow { First, Next, Previous }
    public enum CardScrollbars { None }
    public enum PropertyIds { DataSource }
    public enum RowArea { Outside, Record, Cell, CellArea, RowSelectorArea, Scrolling }
    public enum ErrorType { Data }
    public enum LabelPosition { Default, None }
    public enum HeaderCheckBoxVisibility { Default, Always }
    public enum HeaderCheckBoxSynchronization { Default, RowsCollection }
    public enum HeaderCheckBoxAlignment { Default, Center }
    public enum RefreshRow { ReloadData }
    public enum ChildRow { First }
    [System.Flags] public enum SpecialRowSeparator { TemplateAddRow = 1 }
    [System.Flags] public enum FilterOperatorDropDownItems { None = 0 }
    [System.Flags] public enum UltraGridState { None = 0, Default = 0, EditMode = 1, Filter = 2, InEdit = 4 }
}
