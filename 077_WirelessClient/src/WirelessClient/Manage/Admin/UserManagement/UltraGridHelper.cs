/*
 * Static helpers for Infragistics UltraWinGrid and UltraWinToolbars controls. SetToolbarStyle
 * locks toolbars and styles them. SetGridStyle fills in grid layout defaults mostly where a value
 * is still unset, so designer settings survive. The column and cell setters each return early on a
 * null argument, and both FormatColumn overloads chain them in a fixed order. ValidateDealerCodes
 * scans the top-level rows of one column for repeated codes and reports the first one it finds.
 */
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.UIP.ServicePlanManagements.Carriers;
using ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle;

namespace WirelessClient.Manage.Admin.UserManagement
{
    /// <summary>
    /// Содержит статические методы для элементов UltraGrid.
    /// </summary>
    public static class UltraGridHelper
    {
        /// <summary>
        /// Applies to the whole manager. Menu bars get only a vertical gradient, while every other
        /// toolbar is fixed in place and has its tooltips turned into multi-line text.
        /// </summary>
        public static void SetToolbarStyle(UltraToolbarsManager theToolbarsManager)
        {
            theToolbarsManager.ImageSizeSmall = new Size(20, 20);
            theToolbarsManager.LockToolbars = true;
            theToolbarsManager.ShowQuickCustomizeButton = false;
            theToolbarsManager.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;

            // The shared toolbar background fades horizontally from the system control color to a
            // fixed light color.
            var toolbarAppearance = new Appearance
            {
                BackColor = SystemColors.Control,
                BackColor2 = Color.FromArgb(247, 246, 239),
                BackGradientStyle = GradientStyle.Horizontal
            };

            theToolbarsManager.ToolbarSettings.Appearance = toolbarAppearance;

            foreach (var toolbar in theToolbarsManager.Toolbars)
            {
                if (toolbar.IsMainMenuBar)
                {
                    // This changes the menu bar's own appearance, not the shared one assigned
                    // above.
                    toolbar.Settings.Appearance.BackGradientStyle = GradientStyle.Vertical;
                }
                else
                {
                    // Non-menu toolbars can't be customized, docked elsewhere, floated or hidden,
                    // so the layout stays as designed.
                    toolbar.Settings.AllowCustomize = DefaultableBoolean.False;
                    toolbar.Settings.AllowDockBottom = DefaultableBoolean.False;
                    toolbar.Settings.AllowDockLeft = DefaultableBoolean.False;
                    toolbar.Settings.AllowDockRight = DefaultableBoolean.False;
                    toolbar.Settings.AllowDockTop = DefaultableBoolean.False;
                    toolbar.Settings.AllowFloating = DefaultableBoolean.False;
                    toolbar.Settings.AllowHiding = DefaultableBoolean.False;
                    // string.Compare returns 0 only on a match, so the toolbar keyed "mainToolBar"
                    // gets no docked border and every other toolbar gets an etched one.
                    if (string.Compare(toolbar.Key, "mainToolBar") != 0)
                    {
                        toolbar.Settings.BorderStyleDocked = UIElementBorderStyle.Etched;
                    }
                    else
                    {
                        toolbar.Settings.BorderStyleDocked = UIElementBorderStyle.None;
                    }

                    toolbar.Settings.FillEntireRow = DefaultableBoolean.True;

                        foreach (ToolBase t in toolbar.Tools)
                        {
                            // Tooltip text holds the two characters backslash and n. These are
                            // replaced with a real newline so tooltips wrap, and a second call
                            // finds nothing left to replace.
                            t.SharedProps.ToolTipText = t.SharedProps.ToolTipText.Replace("\\n", "\n");
                        }
                        
                    
                }
            }
        }

        /// <summary>
        /// Each layout value is replaced only while it still holds its default marker: Default,
        /// Color.Empty, -1 or 0. UseOsThemes, ScrollBounds and ScrollStyle are always overwritten.
        /// </summary>
        public static void SetGridStyle(UltraGridBase theGrid)
        {
            // With OS themes off, the grid draws with its own Appearance settings, which the rest
            // of this method configures.
            theGrid.UseOsThemes = DefaultableBoolean.False;

            if (theGrid.DisplayLayout.Appearance.TextVAlign == VAlign.Default)
            {
                theGrid.DisplayLayout.Appearance.TextVAlign = VAlign.Middle;
            }

            if (theGrid.DisplayLayout.Appearance.BorderColor == Color.Empty)
            {
                theGrid.DisplayLayout.Appearance.BorderColor = SystemColors.ControlDark;
            }

            if (theGrid.DisplayLayout.Override.HeaderAppearance.FontData.Bold == DefaultableBoolean.Default)
            {
                theGrid.DisplayLayout.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            }

            if (theGrid.DisplayLayout.ScrollBarLook.Appearance.ThemedElementAlpha == Alpha.Default)
            {
                theGrid.DisplayLayout.ScrollBarLook.Appearance.ThemedElementAlpha = Alpha.Opaque;
            }

            if (theGrid.DisplayLayout.Bands.Count > 0)
            {
                // Each band whose cell sizing is still Default gets None, so users can't resize
                // cells in row layout mode.
                foreach (var band in theGrid.DisplayLayout.Bands)
                {
                    if (band.Override.AllowRowLayoutCellSizing == RowLayoutSizing.Default)
                    {
                        band.Override.AllowRowLayoutCellSizing = RowLayoutSizing.None;
                    }
                }
            }

            // A size of 0 is treated as unset, and the caption then gets 10 points, which the next
            // check also makes bold.
            if (theGrid.DisplayLayout.CaptionAppearance.FontData.SizeInPoints == 0)
            {
                theGrid.DisplayLayout.CaptionAppearance.FontData.SizeInPoints = 10;
            }

            if (theGrid.DisplayLayout.CaptionAppearance.FontData.Bold == DefaultableBoolean.Default)
            {
                theGrid.DisplayLayout.CaptionAppearance.FontData.Bold = DefaultableBoolean.True;
            }

            if (theGrid.DisplayLayout.BorderStyle == UIElementBorderStyle.Default)
            {
                theGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.Dotted;
            }

            if (theGrid.DisplayLayout.BorderStyleCaption == UIElementBorderStyle.Default)
            {
                theGrid.DisplayLayout.BorderStyleCaption = UIElementBorderStyle.None;
            }

            if (theGrid.DisplayLayout.GroupByBox.ShowBandLabels == ShowBandLabels.Default)
            {
                theGrid.DisplayLayout.GroupByBox.ShowBandLabels = ShowBandLabels.All;
            }

            // A value of -1 is treated as unset here. Rows then get a default height of 22 and,
            // below, a minimum of 20.
            if (theGrid.DisplayLayout.Override.DefaultRowHeight == -1)
            {
                theGrid.DisplayLayout.Override.DefaultRowHeight = 22;
            }

            if (theGrid.DisplayLayout.Override.BorderStyleCell == UIElementBorderStyle.Default)
            {
                theGrid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            }

            if (theGrid.DisplayLayout.Override.BorderStyleRow == UIElementBorderStyle.Default)
            {
                theGrid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            }

            if (theGrid.DisplayLayout.Override.GroupByColumnsHidden == DefaultableBoolean.Default)
            {
                theGrid.DisplayLayout.Override.GroupByColumnsHidden = DefaultableBoolean.False;
            }

            if (theGrid.DisplayLayout.Override.MinRowHeight == -1)
            {
                theGrid.DisplayLayout.Override.MinRowHeight = 20;
            }

            if (theGrid.DisplayLayout.Override.TipStyleRowConnector == TipStyle.Default)
            {
                theGrid.DisplayLayout.Override.TipStyleRowConnector = TipStyle.Hide;
            }

            if (theGrid.DisplayLayout.Override.TipStyleScroll == TipStyle.Default)
            {
                theGrid.DisplayLayout.Override.TipStyleScroll = TipStyle.Hide;
            }

            // ScrollToFill and immediate scrolling apply even when the designer chose otherwise.
            theGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            theGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;

            if (theGrid.DisplayLayout.Override.RowAppearance.BackColor == Color.Empty)
            {
                // Row colors come from the two public static fields. Changing them before this
                // call recolors every grid styled afterwards, but grids with a preset color keep
                // it.
                theGrid.DisplayLayout.Override.RowAppearance.BackColor = GridRowBackColor;
            }

            if (theGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor == Color.Empty)
            {
                theGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor = GridAlternateRowBackColor;
            }
        }

        /// <summary>
        /// These are mutable public statics rather than constants; they are read only when
        /// SetGridStyle runs.
        /// </summary>
        public static Color GridRowBackColor = SystemColors.Window;
        public static Color GridAlternateRowBackColor = Color.WhiteSmoke;

        /// <summary>
        /// Look for the column by its key in the first band; if it's not found, add a column with that key.
        /// </summary>
        /// <param name="Grid">The grid in which we look for the column</param>
        /// <param name="Key">The column key</param>
        /// <returns>The column found or added</returns>
        public static UltraGridColumn GetColumnByKey(UltraGridBase Grid, string Key)
        {
            try
            {
                // Only the first band is searched. The indexer throws for an unknown key, which
                // sends control to the catch.
                return Grid.DisplayLayout.Bands[0].Columns[Key];
            }
            catch
            {
                // Any exception from the lookup leads here. A new column is added whose key and
                // caption are both Key.
                return Grid.DisplayLayout.Bands[0].Columns.Add(Key, Key);
            }
        }

        /// <summary>
        /// Sets the position of a column on the screen
        /// </summary>
        /// <param name="Column">The Column</param>
        /// <param name="VisiblePosition">Position on the screen</param>
        public static void SetColumnVisiblePosition(UltraGridColumn Column, int VisiblePosition)
        {
            if (Column == null) return;
            // Lower numbers are placed further left among the band's visible headers.
            Column.Header.VisiblePosition = VisiblePosition;
        }

        /// <summary>
        /// Set whether the column is editable or not (also highlight it in a specific color)
        /// </summary>
        /// <param name="Column"></param>
        /// <param name="IsEditable"></param>
        public static void SetColumnEditable(UltraGridColumn Column, bool IsEditable)
        {
            if (Column == null) return;
            try
            {
                // An IndianRed border marks editable cells. Color.Empty clears the border color so
                // the grid's normal border shows.
                Column.CellAppearance.BorderColor = IsEditable ? Color.IndianRed : Color.Empty;
                Column.CellActivation = IsEditable ? Activation.AllowEdit : Activation.NoEdit;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets whether a particular cell is editable or not
        /// </summary>
        /// <param name="Cell">The Cell</param>
        /// <param name="IsEditable">True, if it's editable, false if not</param>
        public static void SetCellEditable(UltraGridCell Cell, bool IsEditable)
        {
            if (Cell == null) return;
            try
            {
                // This uses the same marking scheme as SetColumnEditable, but only on this cell's
                // own appearance and activation.
                Cell.Appearance.BorderColor = IsEditable ? Color.IndianRed : Color.Empty;
                Cell.Activation = IsEditable ? Activation.AllowEdit : Activation.NoEdit;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Format a column.
        /// </summary>
        /// <param name="Column">The column</param>
        /// <param name="Format">Type of the column</param>
        public static void SetColumnFormat(UltraGridColumn Column, ColumnFormat Format)
        {
            if (Column == null) return;
            // Enum values without a case leave the column unchanged.
            switch (Format)
            {
                //Integer
                case ColumnFormat.Integer:
                    {
                        // Display shows up to seven digit places, and the input mask accepts at
                        // most seven digits, for example 1234567.
                        Column.Format = "#######";
                        Column.MaskInput = "nnnnnnn";
                        break;
                    }
                case ColumnFormat.Integer3Dig:
                    {
                        // An empty Format leaves display unformatted, and input is limited to
                        // three digits, so at most 999.
                        Column.Format = "";
                        Column.MaskInput = "nnn";
                        break;
                    }
                //Integer with spins
                case ColumnFormat.IntegerSpin:
                    {
                        Column.Format = "#######";
                        Column.MaskInput = "nnnnnnn";
                        Column.CellDisplayStyle = CellDisplayStyle.FormattedText;
                        // A spin editor that allows only non-negative integers, with the same
                        // seven-digit limit as Integer.
                        Column.Style = ColumnStyle.IntegerNonNegativeWithSpin;
                        break;
                    }
                //Money
                case ColumnFormat.Money:
                    {
                        // For example, 42.5 displays as "$42.50". Input allows six integer and two
                        // decimal digits.
                        Column.Format = "$#####0.00";
                        Column.MaskInput = "nnnnnn.nn";
                        Column.CellDisplayStyle = CellDisplayStyle.PlainText;
                        Column.CellAppearance.TextHAlign = HAlign.Right;
                        break;
                    }
                //Percentage
                case ColumnFormat.Percent:
                    {
                        // The escaped percent sign is a literal, so values are not multiplied by
                        // 100. For example, 12.5 shows as "12.500 %", and input tops out at
                        // 99.999.
                        Column.Format = @"##0.000 \%";
                        Column.MaskInput = @"nn.nnn\%";
                        Column.CellAppearance.TextHAlign = HAlign.Right;
                        Column.CellDisplayStyle = CellDisplayStyle.PlainText;
                        break;
                    }
                case ColumnFormat.Bool:
                    {
                        // Setting DataType can throw on a bound column. That failure is ignored,
                        // and the checkbox style is still applied.
                        try { Column.DataType = System.Type.GetType("System.Boolean"); }
                        catch { }
                        Column.CellDisplayStyle = CellDisplayStyle.FormattedText;
                        Column.Style = ColumnStyle.CheckBox;
                        break;
                    }
                case ColumnFormat.Date:
                    {
                        // As with Bool, a failed type change is ignored and the date editor style
                        // is applied anyway.
                        try { Column.DataType = System.Type.GetType("System.DateTime"); }
                        catch { }
                        Column.CellDisplayStyle = CellDisplayStyle.FormattedText;
                        Column.Style = ColumnStyle.Date;
                        break;
                    }

            }
        }

        /// <summary>
        /// Set the column caption (header)
        /// </summary>
        /// <param name="Column">The Column</param>
        /// <param name="Caption">The Caption</param>
        public static void SetColumnCaption(UltraGridColumn Column, string Caption)
        {
            if (Column == null) return;
            Column.Header.Caption = Caption;
        }

        /// <summary>
        /// Set whether the column is visible or not
        /// </summary>
        /// <param name="Column">The Column</param>
        /// <param name="IsVisible">Is it visible?</param>
        public static void SetColumnVisible(UltraGridColumn Column, bool IsVisible)
        {
            if (Column == null) return;
            // The value is inverted because the grid property is Hidden, not Visible.
            Column.Hidden = !IsVisible;
        }

        /// <summary>
        /// Set the column alignment
        /// </summary>
        /// <param name="Column">The Column</param>
        /// <param name="Align">Left, right, center...</param>
        public static void SetColumnAlign(UltraGridColumn Column, HAlign Align)
        {
            if (Column == null) return;
            Column.CellAppearance.TextHAlign = Align;
        }

        public static void SetColumnEditButton(UltraGridColumn Column)
        {
            if (Column == null) return;
            // With this style each cell of the column shows an edit button.
            Column.Style = ColumnStyle.EditButton;
        }

        public static void SetCellEditButton(UltraGridCell Cell, bool HasButton)
        {
            if (Cell == null) return;
            // Only this cell's style switches between EditButton and plain Edit.
            Cell.Style = HasButton ? ColumnStyle.EditButton : ColumnStyle.Edit;
            // ButtonDisplayStyle belongs to the column, so this changes every cell of that column,
            // not just this one.
            Cell.Column.ButtonDisplayStyle = ButtonDisplayStyle.Always;
        }

        public static void SetColumnWidth(UltraGridColumn Column, int Width)
        {
            if (Column == null) return;
            Column.Width = Width;
        }

        public static void SetColumnWidth(UltraGridColumn Column, bool IsBold)
        {
            if (Column == null) return;
            // This overload is chosen by a bool argument. It sets the cells' font to bold or
            // explicitly not bold and leaves the width alone.
            Column.CellAppearance.FontData.Bold = IsBold ? DefaultableBoolean.True : DefaultableBoolean.False;
        }

        public static void SetColumnButton(UltraGridColumn Column, bool HasButton)
        {
            if (Column == null) return;
            // An empty NullText shows null cells as blank.
            Column.NullText = string.Empty;
            Column.Style = HasButton ? ColumnStyle.EditButton : ColumnStyle.Default;
            Column.CellDisplayStyle = CellDisplayStyle.FormattedText;
        }

        public static void SetColumnValueList(UltraGrid Grid, UltraGridColumn Column, string ValueListKey,
            ValueListType ValueType)
        {
            if (Column == null) return;

            Column.CellDisplayStyle = CellDisplayStyle.FormattedText;

            // Combobox limits entry to list items through DropDownList, and Edit keeps the default
            // editor. Other ValueListType values leave Style as it was.
            switch (ValueType)
            {
                case ValueListType.Combobox:
                    Column.Style = ColumnStyle.DropDownList;
                    break;
                case ValueListType.Edit:
                    Column.Style = ColumnStyle.Default;
                    break;
            }

            // In the designer the method stops before looking up the value list, so only the
            // display and style settings apply there.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            // The list is taken by key from the grid's layout, so it must be registered there
            // before this call.
            Column.ValueList = Grid.DisplayLayout.ValueLists[ValueListKey];
        }

        /// <summary>
        /// Completely format a column
        /// </summary>
        /// <param name="Column">Column reference</param>
        /// <param name="Caption">Column caption</param>
        /// <param name="IsEditable">Is it editable?</param>
        /// <param name="Format">What type of column it is - integer, money, percent...</param>
        /// <param name="Align">Alignment of the values - left, center, right</param>
        /// <param name="VisiblePosition">Visible position</param>
        /// <param name="Width">Width</param>
        public static void FormatColumn(UltraGridColumn Column, string Caption, bool IsEditable, ColumnFormat Format,
            HAlign Align, int VisiblePosition, int Width)
        {
            if (Column == null) return;
            // The order matters. Align runs before Format, so Money and Percent override the
            // requested alignment with right alignment.
            SetColumnCaption(Column, Caption);
            SetColumnEditable(Column, IsEditable);
            SetColumnAlign(Column, Align);
            SetColumnFormat(Column, Format);
            SetColumnVisiblePosition(Column, VisiblePosition);
            SetColumnWidth(Column, Width);
        }

        /// <summary>
        /// Complete column format with extra parameter IsVisible
        /// </summary>
        /// <param name="Column">Column reference</param>
        /// <param name="Caption">Column caption</param>
        /// <param name="IsEditable">Is it editable?</param>
        /// <param name="Format">What type of column it is - integer, money, percent...</param>
        /// <param name="Align">Alignment of the values - left, center, right</param>
        /// <param name="VisiblePosition">Visible position</param>
        /// <param name="Width">Width</param>
        /// <param name="IsVisible">Visible or not</param>
        public static void FormatColumn(UltraGridColumn Column, string Caption, bool IsEditable, ColumnFormat Format,
            HAlign Align, int VisiblePosition, int Width, bool IsVisible)
        {
            if (Column == null) return;
            // Same sequence as the seven-argument overload, with visibility applied last.
            SetColumnCaption(Column, Caption);
            SetColumnEditable(Column, IsEditable);
            SetColumnAlign(Column, Align);
            SetColumnFormat(Column, Format);
            SetColumnVisiblePosition(Column, VisiblePosition);
            SetColumnWidth(Column, Width);
            SetColumnVisible(Column, IsVisible);
        }

        /// <summary>
        /// Hides all columns (sets Hidden property to true)
        /// </summary>
        /// <param name="Grid">The grid</param>
        public static void HideAllColumns(UltraGrid Grid)
        {
            // Only first-band columns are hidden. Use the band overload for child bands.
            foreach (var c in Grid.DisplayLayout.Bands[0].Columns)
                c.Hidden = true;
        }

        /// <summary>
        /// Hides all columns (sets Hidden property to true)
        /// </summary>
        /// <param name="band">Band</param>
        public static void HideAllColumns(UltraGridBand band)
        {
            foreach (var c in band.Columns)
                c.Hidden = true;
        }
        /// <summary>
        /// Checks the dealer codes typed in a grid column: a code may not be repeated. The first
        /// repeat is made the active cell and reported; returns false then.
        /// </summary>
        public static bool ValidateDealerCodes(UltraGrid Grid, string ColumnKey)
        {
            // With no grid or no such column, there is nothing to check, so validation passes.
            if (Grid == null || !Grid.DisplayLayout.Bands[0].Columns.Exists(ColumnKey)) return true;

            // Matching ignores case, so "ab1" and "AB1" count as the same code.
            var codes = new System.Collections.Generic.HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
            foreach (UltraGridRow row in Grid.Rows)
            {
                // The add row is the template for a new entry and is not checked.
                if (row.IsAddRow) continue;
                var value = row.Cells[ColumnKey].Value;
                // Null, DBNull and, below, blank values are skipped, so several empty cells never
                // count as duplicates.
                if (value == null || value == System.DBNull.Value) continue;
                // Trimming makes " X1 " and "X1" the same code.
                var code = value.ToString().Trim();
                if (code.Length == 0) continue;
                // HashSet.Add returns false for a code already seen. The first repeat in row order
                // becomes the active cell, a message box names it, and the scan stops.
                if (!codes.Add(code))
                {
                    Grid.ActiveCell = row.Cells[ColumnKey];
                    System.Windows.Forms.MessageBox.Show(string.Format("Dealer code \"{0}\" is duplicated on Dealer Codes tab.", code),
                        "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
            }

            return true;
        }
    }
}
