/*
 * Applies a shared look and behaviour to Infragistics toolbars, labels and grids, and gives
 * null-tolerant helpers for formatting, hiding and hit-testing grid columns, cells and rows. Grid
 * styling mostly fills in only properties still at their default, so values set in the designer
 * beforehand survive. The per-column setters return silently on a null column and can be combined
 * through FormatColumn. Its order matters: format is applied after alignment, so some formats
 * replace the alignment passed in. The cursor helpers turn a point into the UI element beneath it
 * and then into the grid item or cell that element belongs to.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using MelreVex.Wireless.UIP.ServicePlanManagements.Carriers;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace ValnoLia.Client.EmployeeScheduling
{
    /// <summary>
    /// Stateless apart from the two public row colour fields, which SetGridStyle reads at the
    /// moment it runs.
    /// </summary>
    public static class UltraGridHelper
    {
        /// <summary>
        /// Gives a label the same vertical gradient as the toolbars, from the system control colour
        /// down to a fixed light tone.
        /// </summary>
        public static void FormatToolbarLabel(UltraLabel label)
        {
            label.Appearance.BackColor = SystemColors.Control;
            label.Appearance.BackColor2 = Color.FromArgb(247, 246, 239);
            label.Appearance.BackGradientStyle = GradientStyle.Vertical;
        }

        /// <summary>
        /// Locks every toolbar of the manager in place and switches off user customisation. The
        /// main menu bar only loses its gradient, while every other toolbar gets the docking,
        /// floating and hiding restrictions below.
        /// </summary>
        public static void SetToolbarStyle(UltraToolbarsManager theToolbarsManager)
        {
            theToolbarsManager.ImageSizeSmall = new Size(20, 20);
            theToolbarsManager.LockToolbars = true;
            theToolbarsManager.ShowQuickCustomizeButton = false;
            theToolbarsManager.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;

            // A single Appearance instance is assigned at manager level, so toolbars without their
            // own appearance inherit this gradient.
            var newAppearance = new Infragistics.Win.Appearance();
            newAppearance.BackColor = SystemColors.Control;
            newAppearance.BackColor2 = Color.FromArgb(247, 246, 239);
            newAppearance.BackGradientStyle = GradientStyle.Vertical;

            theToolbarsManager.ToolbarSettings.Appearance = newAppearance;

            using (var enumer = theToolbarsManager.Toolbars.GetEnumerator())
            {
                UltraToolbar curr;
                while (enumer.MoveNext())
                {
                    curr = enumer.Current;
                    if (curr.IsMainMenuBar)
                    {
                        curr.Settings.Appearance.BackGradientStyle = GradientStyle.None;
                    }
                    else
                    {
                        curr.Settings.AllowCustomize = DefaultableBoolean.False;
                        curr.Settings.AllowDockBottom = DefaultableBoolean.False;
                        curr.Settings.AllowDockLeft = DefaultableBoolean.False;
                        curr.Settings.AllowDockRight = DefaultableBoolean.False;
                        curr.Settings.AllowDockTop = DefaultableBoolean.False;
                        curr.Settings.AllowFloating = DefaultableBoolean.False;
                        curr.Settings.AllowHiding = DefaultableBoolean.False;

                        // Only the toolbar keyed exactly "mainToolBar" (ordinal string comparison)
                        // is drawn without a border; every other docked toolbar gets rounded
                        // borders.
                        if (curr.Key.CompareTo("mainToolBar") != 0)
                            curr.Settings.BorderStyleDocked = UIElementBorderStyle.Rounded1;
                        else
                            curr.Settings.BorderStyleDocked = UIElementBorderStyle.None;
                        
                        curr.Settings.FillEntireRow = DefaultableBoolean.True;

                        using (var enumerator = curr.Tools.GetEnumerator())
                        {
                            ToolBase tool;
                            while (enumerator.MoveNext())
                            {
                                tool = enumerator.Current;
                                // The verbatim pattern is the two characters backslash and n, so a
                                // tooltip typed in the designer as "Save\nCtrl+S" becomes two
                                // lines, "Save" and "Ctrl+S".
                                tool.SharedProps.ToolTipText = tool.SharedProps.ToolTipText.Replace(@"\n", "\n");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Read by SetGridStyle for each grid it styles. Because Color is a value type, changing
        /// these later does not recolour grids that were already styled.
        /// </summary>
        public static Color GridRowBackColor = SystemColors.Window;
        public static Color GridAlternateRowBackColor = Color.WhiteSmoke;

        /// <summary>
        /// Nearly every setting is written only when the grid still holds the library default
        /// (Default, Color.Empty, -1 or 0), so explicit designer choices are kept. Scroll bounds,
        /// scroll style, header style and header bold are forced on every call.
        /// </summary>
        public static void SetGridStyle(UltraGridBase theGrid)
        {
            theGrid.SupportThemes = false;

            if (theGrid.DisplayLayout.Appearance.TextVAlign == VAlign.Default)
                theGrid.DisplayLayout.Appearance.TextVAlign = VAlign.Middle;

            if (theGrid.DisplayLayout.Appearance.BorderColor == Color.Empty)
                theGrid.DisplayLayout.Appearance.BorderColor = SystemColors.ControlDark;

            if (theGrid.DisplayLayout.Override.HeaderAppearance.FontData.Bold == DefaultableBoolean.Default)
                theGrid.DisplayLayout.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;

            if (theGrid.DisplayLayout.ScrollBarLook.Appearance.ThemedElementAlpha == Alpha.Default)
                theGrid.DisplayLayout.ScrollBarLook.Appearance.ThemedElementAlpha = Alpha.Transparent;

            // Turns off row-layout cell sizing on each band that has not chosen a sizing mode
            // itself.
            if (theGrid.DisplayLayout.Bands.Count > 0)
            {
                using (var enumer = theGrid.DisplayLayout.Bands.GetEnumerator())
                {
                    UltraGridBand curr = null;
                    while (enumer.MoveNext())
                    {
                        curr = enumer.Current;
                        if (curr.Override.AllowRowLayoutCellSizing == RowLayoutSizing.Default)
                            curr.Override.AllowRowLayoutCellSizing = RowLayoutSizing.None;
                    }
                }
            }

            if (theGrid.DisplayLayout.CaptionAppearance.FontData.SizeInPoints == 0)
                theGrid.DisplayLayout.CaptionAppearance.FontData.SizeInPoints = 10;

            if (theGrid.DisplayLayout.CaptionAppearance.FontData.Bold == DefaultableBoolean.Default)
                theGrid.DisplayLayout.CaptionAppearance.FontData.Bold = DefaultableBoolean.True;

            if (theGrid.DisplayLayout.BorderStyle == UIElementBorderStyle.Default)
                theGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;

            if (theGrid.DisplayLayout.BorderStyleCaption == UIElementBorderStyle.Default)
                theGrid.DisplayLayout.BorderStyleCaption = UIElementBorderStyle.None;

            if (theGrid.DisplayLayout.GroupByBox.ShowBandLabels == ShowBandLabels.Default)
                theGrid.DisplayLayout.GroupByBox.ShowBandLabels = ShowBandLabels.IntermediateBandsOnly;

            // -1 is the unset marker for row heights here: unset rows become 22 pixels high, with
            // a 20 pixel minimum set further down.
            if (theGrid.DisplayLayout.Override.DefaultRowHeight == -1)
                theGrid.DisplayLayout.Override.DefaultRowHeight = 22;

            if (theGrid.DisplayLayout.Override.BorderStyleCell == UIElementBorderStyle.Default)
                theGrid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Solid;

            if (theGrid.DisplayLayout.Override.BorderStyleRow == UIElementBorderStyle.Default)
                theGrid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Solid;

            if (theGrid.DisplayLayout.Override.GroupByColumnsHidden == DefaultableBoolean.Default)
                theGrid.DisplayLayout.Override.GroupByColumnsHidden = DefaultableBoolean.False;

            if (theGrid.DisplayLayout.Override.MinRowHeight == -1)
                theGrid.DisplayLayout.Override.MinRowHeight = 20;

            if (theGrid.DisplayLayout.Override.TipStyleRowConnector == TipStyle.Default)
                theGrid.DisplayLayout.Override.TipStyleRowConnector = TipStyle.Hide;

            if (theGrid.DisplayLayout.Override.TipStyleScroll == TipStyle.Default)
                theGrid.DisplayLayout.Override.TipStyleScroll = TipStyle.Hide;

            // These two are unconditional, so any value set in the designer is replaced.
            theGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            theGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;

            // Alternating rows only take the fallback colours when no back colour was set, e.g. a
            // grid with a designer row colour keeps it while its alternate rows still turn
            // WhiteSmoke.
            if (theGrid.DisplayLayout.Override.RowAppearance.BackColor == Color.Empty)
                theGrid.DisplayLayout.Override.RowAppearance.BackColor = GridRowBackColor;

            if (theGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor == Color.Empty)
                theGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor = GridAlternateRowBackColor;

            // Header style and bold headers are forced regardless of earlier settings, including
            // the conditional bold check above.
            theGrid.DisplayLayout.Override.HeaderStyle = HeaderStyle.Default;
            theGrid.DisplayLayout.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
        }

        /// <summary>
        /// Looks only in band 0. If the indexer throws for any reason, such as an unknown key, a
        /// new unbound column is added using the key as both key and caption. A caller therefore
        /// always gets a column back, but a typo silently creates an extra one.
        /// </summary>
        public static UltraGridColumn GetColumnByKey(UltraGridBase Grid, string Key)
        {
            try
            {
                return Grid.DisplayLayout.Bands[0].Columns[Key];
            }
            catch
            {
                return Grid.DisplayLayout.Bands[0].Columns.Add(Key, Key);
            }
        }

        public static void SetColumnVisiblePosition(UltraGridColumn Column, int VisiblePosition)
        {
            if (Column == null) { return; }

            Column.Header.VisiblePosition = VisiblePosition;
        }

        /// <summary>
        /// Hit-tests the grid's main UI element at the point and returns the selectable item (row,
        /// cell, header, …) owning the element found there. Null is returned when the grid is null,
        /// nothing is hit, or the element has no selectable item.
        /// </summary>
        public static ISelectableItem GetItemUnderCursor(UltraGridBase grid, Point point)
        {
            if (grid == null) { return null; }

            var elementUnderCursor = grid.DisplayLayout.UIElement.ElementFromPoint(point);
            if (elementUnderCursor == null) { return null; }

            return elementUnderCursor.SelectableItem;
        }

        /// <summary>
        /// Exact type comparison, not "is": an item whose runtime type merely derives from
        /// UltraGridRow yields false, as do cells and headers.
        /// </summary>
        public static bool IsRegularRowUnderCursor(UltraGridBase grid, Point Point)
        {
            var item = GetItemUnderCursor(grid, Point);
            if (item != null && item.GetType().Equals(typeof(UltraGridRow)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Editable columns are marked with an IndianRed cell border. Read-only columns get
        /// Activation.Disabled and Color.Empty, which drops the border colour back to whatever is
        /// inherited. Exceptions from either assignment are swallowed, so a partial update is
        /// possible.
        /// </summary>
        public static void SetColumnEditable(UltraGridColumn Column, bool IsEditable)
        {
            if (Column == null) { return; }
            try
            {
                Column.CellAppearance.BorderColor = IsEditable ? Color.IndianRed : Color.Empty;
                Column.CellActivation = IsEditable ? Activation.AllowEdit : Activation.Disabled;
            }
            catch
            { }
        }

        /// <summary>
        /// Cell-level twin of SetColumnEditable: the same colour and activation rule, applied only
        /// to this cell's own appearance.
        /// </summary>
        public static void SetCellEditable(UltraGridCell Cell, bool IsEditable)
        {
            if (Cell == null) { return; }
            try
            {
                Cell.Appearance.BorderColor = IsEditable ? Color.IndianRed : Color.Empty;
                Cell.Activation = IsEditable ? Activation.AllowEdit : Activation.Disabled;
            }
            catch
            { }
        }

        /// <summary>
        /// Sets display format and input mask as one pair. Bool and Date also try to change the
        /// column's data type, and ColumnFormat.String, like any unlisted value, leaves the column
        /// untouched.
        /// </summary>
        public static void SetColumnFormat(UltraGridColumn Column, ColumnFormat Format)
        {
            if (Column == null) { return; }

            switch (Format)
            {
                case ColumnFormat.Integer:
                    // "#" display places and "n" mask positions both allow up to seven digits,
                    // e.g. 1234567 shows as typed and an eighth digit cannot be entered.
                    Column.Format = "#######";
                    Column.MaskInput = "nnnnnnn";
                    break;
                case ColumnFormat.Integer3Dig:
                    // Clears any display format and limits input to three digits, 0 to 999.
                    Column.Format = "";
                    Column.MaskInput = "nnn";
                    break;
                case ColumnFormat.IntegerSpin:
                    Column.Format = "#######";
                    Column.MaskInput = "nnnnnnn";
                    Column.CellDisplayStyle = CellDisplayStyle.FormattedText;
                    Column.Style = ColumnStyle.IntegerWithSpin;
                    break;
                case ColumnFormat.Money:
                    // Always shows two decimals, with at most six integer digits when typing: 12.5
                    // displays as "$12.50".
                    Column.Format = "$#####0.00";
                    Column.MaskInput = "nnnnnn.nn";
                    Column.CellDisplayStyle = CellDisplayStyle.PlainText;
                    Column.CellAppearance.TextHAlign = HAlign.Right;
                    break;
                case ColumnFormat.Percent:
                    // The escaped % is printed literally rather than scaling the value by 100, so
                    // a stored 12.5 displays as "12.500 %". The mask allows two integer and three
                    // decimal digits.
                    Column.Format = "##0.000 \\%";
                    Column.MaskInput = "nn.nnn\\%";
                    Column.CellAppearance.TextHAlign = HAlign.Right;
                    Column.CellDisplayStyle = CellDisplayStyle.PlainText;
                    break;
                case ColumnFormat.Bool:
                    // Any failure to change DataType is ignored, and the checkbox style is still
                    // applied.
                    try
                    {
                        Column.DataType = Type.GetType(@"System.Boolean");
                    }
                    catch { }
                    Column.CellDisplayStyle = CellDisplayStyle.FormattedText;
                    Column.Style = ColumnStyle.CheckBox;
                    break;
                case ColumnFormat.Date:
                    try
                    {
                        Column.DataType = Type.GetType(@"System.DateTime");
                    }
                    catch { }
                    Column.CellDisplayStyle = CellDisplayStyle.FormattedText;
                    Column.Style = ColumnStyle.Date;
                    break;
                case ColumnFormat.String:
                default:
                    break;
            }
        }

        public static void SetColumnCaption(UltraGridColumn Column, string Caption)
        {
            if (Column == null) { return; }

            Column.Header.Caption = Caption;
        }

        public static void SetColumnVisible(UltraGridColumn Column, bool IsVisible)
        {
            if (Column == null) { return; }

            Column.Hidden = !IsVisible;
        }

        public static void SetColumnAlign(UltraGridColumn Column, HAlign Align)
        {
            if (Column == null) { return; }

            Column.CellAppearance.TextHAlign = Align;
        }

        public static void SetColumnEditButton(UltraGridColumn Column)
        {
            if (Column == null) { return; }

            Column.Style = ColumnStyle.EditButton;
        }

        /// <summary>
        /// The button display style is set on the owning column, so it affects every cell of that
        /// column, not only this one.
        /// </summary>
        public static void SetCellEditButton(UltraGridCell Cell, bool HasButton)
        {
            if (Cell == null) { return; }
            Cell.Style = HasButton ? ColumnStyle.EditButton : ColumnStyle.Edit;
            Cell.Column.ButtonDisplayStyle = ButtonDisplayStyle.OnRowActivate;
        }

        public static void SetColumnWidth(UltraGridColumn Column, int Width)
        {
            if (Column == null) { return; }
            Column.Width = Width;
        }

        /// <summary>
        /// Despite sharing the SetColumnWidth name, this overload never changes the width. It sets
        /// the cell font to bold, or explicitly to not bold, which also overrides any inherited
        /// bold setting.
        /// </summary>
        public static void SetColumnWidth(UltraGridColumn Column, bool IsBold)
        {
            if (Column == null) { return; }
            Column.CellAppearance.FontData.Bold = IsBold ? DefaultableBoolean.True : DefaultableBoolean.False;
        }

        /// <summary>
        /// Null values display as empty text. Without a button the style returns to Default instead
        /// of Edit.
        /// </summary>
        public static void SetColumnButton(UltraGridColumn Column, bool HasButton)
        {
            if (Column == null) { return; }

            Column.NullText = string.Empty;
            Column.Style = HasButton ? ColumnStyle.EditButton : ColumnStyle.Default;
            Column.CellDisplayStyle = CellDisplayStyle.FormattedText;
        }

        /// <summary>
        /// The list is looked up by key in the grid's layout ValueLists, so Grid must be non-null
        /// and should already hold that list. Only Combobox and Edit change the style; other types
        /// keep the column's current style but still receive the list.
        /// </summary>
        public static void SetColumnValueList(UltraGridBase Grid, UltraGridColumn Column, string ValueListKey, ValueListType ValueType)
        {
            if (Column == null) { return; }

            Column.CellDisplayStyle = CellDisplayStyle.FormattedText;
            switch (ValueType)
            {
                case ValueListType.Combobox:
                    Column.Style = ColumnStyle.DropDownList;
                    break;
                case ValueListType.Edit:
                    Column.Style = ColumnStyle.Default;
                    break;
                default:
                    break;
            }
            Column.ValueList = Grid.DisplayLayout.ValueLists[ValueListKey];
        }

        /// <summary>
        /// Calls are ordered so that the format's own alignment wins: Money and Percent reset
        /// TextHAlign to Right after Align was applied.
        /// </summary>
        public static void FormatColumn(UltraGridColumn Column, string Caption, bool IsEditable, ColumnFormat Format, HAlign Align, int VisiblePosition, int Width)
        {
            if (Column == null) { return; }

            SetColumnCaption(Column, Caption);
            SetColumnEditable(Column, IsEditable);
            SetColumnAlign(Column, Align);
            SetColumnFormat(Column, Format);
            SetColumnVisiblePosition(Column, VisiblePosition);
            SetColumnWidth(Column, Width);
        }

        /// <summary>
        /// Same sequence as the overload above, with visibility applied last.
        /// </summary>
        public static void FormatColumn(UltraGridColumn Column, string Caption, bool IsEditable, ColumnFormat Format, HAlign Align, int VisiblePosition, int Width, bool IsVisible)
        {
            if (Column == null) { return; }

            SetColumnCaption(Column, Caption);
            SetColumnEditable(Column, IsEditable);
            SetColumnAlign(Column, Align);
            SetColumnFormat(Column, Format);
            SetColumnVisiblePosition(Column, VisiblePosition);
            SetColumnWidth(Column, Width);
            SetColumnVisible(Column, IsVisible);
        }

        /// <summary>
        /// Covers band 0 only. Exclusion from the column chooser means users cannot bring the
        /// hidden columns back, so callers usually reveal the columns they want afterwards.
        /// </summary>
        public static void HideAllColumns(UltraGridBase Grid)
        {
            using (var enumer = Grid.DisplayLayout.Bands[0].Columns.GetEnumerator())
            {
                while (enumer.MoveNext())
                {
                    UltraGridColumn curr = enumer.Current;
                    curr.Hidden = true;
                    curr.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                }
            }
        }

        /// <summary>
        /// Same as the grid overload, but for whichever band is passed in, child bands included.
        /// </summary>
        public static void HideAllColumns(UltraGridBand band)
        {
            using (var enumer = band.Columns.GetEnumerator())
            {
                while (enumer.MoveNext())
                {
                    UltraGridColumn curr = enumer.Current;
                    curr.Hidden = true;
                    curr.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                }
            }
        }

        /// <summary>
        /// Makes the row under the point the single selected and active row. The first cell of the
        /// first row is used only to get the cell type for GetContext, so the grid needs at least
        /// one row with at least one cell. Nothing changes if the point is not over a cell.
        /// </summary>
        public static void SelectRowUnderCursor(UltraGrid grid, Point point)
        {
            if (grid == null) { return; }
            if (grid.Rows.Count == 0) { return; }

            Type type = null;
            UltraGridCell cell = null;

            type = grid.Rows[0].Cells[0].GetType();
            var elementUnderPoint = grid.DisplayLayout.UIElement.ElementFromPoint(point);
            if (elementUnderPoint == null) { return; }
            cell = (UltraGridCell)elementUnderPoint.GetContext(type);

            if (cell == null)
            {
                return;
            }

            // Only the first currently selected row is cleared before the new row is selected.
            if (grid.Selected.Rows.Count > 0)
            {
                grid.Selected.Rows[0].Selected = false;
            }

            grid.ActiveRow = cell.Row;
            cell.Row.Selected = true;
            cell.Row.Activate();
            // Pumps pending window messages so the new selection and activation are processed
            // before the caller continues.
            Application.DoEvents();
        }
    }
}
