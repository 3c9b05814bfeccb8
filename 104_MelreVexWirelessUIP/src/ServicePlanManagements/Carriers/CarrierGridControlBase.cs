/*
 * Wraps an Infragistics grid and toolbar into a reusable editor for rows such as carriers and
 * plans. A host calls FormatGrid first, which resets the column counter, hides every column and
 * sets add-row behaviour, then calls the Create*Column methods in display order; each finds or
 * adds a column in band 0 and formats it. Grid events then take over: the template add-row gets
 * defaults, BeforeCellUpdate rejects duplicate values, and AfterCellUpdate deletes rows, keeps
 * IsDefault and IsActive consistent, or recolours and locks rows. The toolbar's Delete button asks
 * OnBeforeDelete subscribers before removing the active row.
 */
using ValnoLia.Localization;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BeforeExitEditModeEventArgs = Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs;
using ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using UltraGridHelper = WirelessClient.Manage.Admin.UserManagement.UltraGridHelper;


namespace MelreVex.Wireless.UIP.ServicePlanManagements.Carriers
{
	/// <summary>
	/// Receives the row about to be deleted; a handler sets skipDelete to true to keep it.
	/// </summary>
	public delegate void BeforeDeleteHandler(UltraGridRow grid, ref bool skipDelete);

	public partial class CarrierGridControlBase : LocalizationUserControlBase
	{
		#region Fields
		/// <summary>
		/// Next display position handed to FormatColumn; FormatGrid resets it to 0 and most
		/// Create*Column calls use it and then increment it.
		/// </summary>
		private int currentColumnPosition;

		/// <summary>
		/// These six fields record what callers asked for; the property setters push a change to
		/// the toolbar tool only when the new value differs from the field.
		/// </summary>
		private bool buttonAddNewVisible = true;
		private bool buttonModifyVisible = true;
		private bool buttonDeleteVisible = true;
		private bool buttonAddNewEnable = true;
		private bool buttonModifyEnable = true;
		private bool buttonDeleteEnable = true;
		/// <summary>
		/// Read only by FormatGrid, so it must be set before that call.
		/// </summary>
		private bool allowAdd = true;
		/// <summary>
		/// Read by UpdateRowFlags; false makes every row read-only apart from the excluded columns.
		/// </summary>
		private bool allowEdit = true;
		/// <summary>
		/// Stored by FormatGrid and used by CreateReferenceColumn to decide visibility.
		/// </summary>
		private bool adminMode;
		/// <summary>
		/// When empty, AfterCellUpdate only refreshes row flags; when set, rows whose key cell
		/// becomes blank are deleted.
		/// </summary>
		private string keyField = "";

		/// <summary>
		/// When true, the next AfterCellUpdate deletes the edited row and clears the flag;
		/// BeforeCellUpdate clears it when it rejects a value.
		/// </summary>
		private bool DeleteRowFlag;
		/// <summary>
		/// Re-entrancy guard for HandleDefaultActive while it writes cells itself.
		/// </summary>
		private bool isHandleDefaultActive;
		#endregion

		#region Events
		/// <summary>
		/// Raised by the Delete tool with a shared ref flag, so any subscriber can veto and a later
		/// subscriber can undo that veto.
		/// </summary>
		public event BeforeDeleteHandler OnBeforeDelete;
		#endregion
		#region Properties
		/// <summary>
		/// Looks the tool up by key in the first toolbar; since SharedProps are shared across
		/// instances of a tool, the change reaches every place it appears.
		/// </summary>
		[Browsable(false)]
		public bool ButtonAddNewVisible
		{
			get { return buttonAddNewVisible; }
			set
			{
				if (buttonAddNewVisible != value)
				{
					buttonAddNewVisible = value;
					topToolBar.Toolbars[0].Tools["AddNew"].SharedProps.Visible = value;
				}
			}

		}

		[Browsable(false)]
		public bool ButtonModifyVisible
		{
			get { return buttonModifyVisible; }
			set
			{
                if (buttonModifyVisible != value)
                {
                    buttonModifyVisible = value;
                    topToolBar.Toolbars[0].Tools["Modify"].SharedProps.Visible = value;
                }
			}

		}

		[Browsable(false)]
		public bool ButtonDeleteVisible
		{
			get { return buttonDeleteVisible; }
			set
			{
                if (buttonDeleteVisible != value)
                {
                    buttonDeleteVisible = value;
                    topToolBar.Toolbars[0].Tools["Delete"].SharedProps.Visible = value;
                }
			}

		}

		/// <summary>
		/// The toolbar state can diverge from this field because AfterRowActivate writes Enabled
		/// directly per row; assigning the value the field already holds leaves the tool untouched.
		/// </summary>
		[Browsable(false)]
		public bool ButtonAddNewEnable
		{
			get { return buttonAddNewEnable; }
			set
			{
                if (buttonAddNewEnable != value)
                {
                    buttonAddNewEnable = value;
                    topToolBar.Toolbars[0].Tools["AddNew"].SharedProps.Enabled = value;
                }
			}

		}

		[Browsable(false)]
		public bool ButtonModifyEnable
		{
			get { return buttonModifyEnable; }
			set
			{
                if (buttonModifyEnable != value)
                {
                    buttonModifyEnable = value;
                    topToolBar.Toolbars[0].Tools["Modify"].SharedProps.Enabled = value;
                }
			}

		}

		[Browsable(false)]
		public bool ButtonDeleteEnable
		{
			get { return buttonDeleteEnable; }
			set
			{
                if (buttonDeleteEnable != value)
                {
                    buttonDeleteEnable = value;
                    topToolBar.Toolbars[0].Tools["Delete"].SharedProps.Enabled = value;
                }
			}

		}

        /// <summary>
        /// Changing this after FormatGrid has no effect until FormatGrid runs again.
        /// </summary>
        [Browsable(false)]
        public bool AllowAdd
        {
            get { return allowAdd; }
            set { allowAdd = value; }
        }

        [Browsable(false)]
        public bool AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; }
        }

        [Browsable(false)]
        public string KeyField
        {
            get { return keyField; }
            set { keyField = value; }
        }
		#endregion

		#region Methods
		/// <summary>
		/// InitializeComponent must run first because the button properties reach into topToolBar.
		/// </summary>
		public CarrierGridControlBase()
		{
			InitializeComponent();

			// All three event gates start open; hosts can close them around bulk loads so the
			// handlers do nothing.
			IsInitializeTemplateAddRowEventAllowed = true;
			IsBeforeCellUpdateEventAllowed = true;
			IsAfterCellUpdateEventAllowed = true;
		}

		#region Initialization

		/// <summary>
		/// Call before any Create*Column method, since it resets the position counter and hides all
		/// columns; only columns created afterwards become visible.
		/// </summary>
		public void FormatGrid(bool adminMode)
		{
			this.adminMode = adminMode;
			currentColumnPosition = 0; 
			// Only the Delete tool stays visible; adding goes through the template row instead.
			ButtonAddNewVisible = false;
			ButtonModifyVisible = false;

			UltraGridHelper.SetGridStyle(GridControl);
			UltraGridHelper.SetToolbarStyle(this.topToolBar);

			GridControl.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
			GridControl.DisplayLayout.ViewStyle = ViewStyle.SingleBand;

			GridControl.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
		
			// With TemplateOnTop a blank add-row sits above the data; with No the user cannot add
			// rows.
			if (AllowAdd)
			{
                GridControl.DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnTop;
            }
            else
            {
                GridControl.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            }
			// Enter commits the cell and moves to the next one; each FormatGrid call adds another
			// mapping.
			GridControl.KeyActionMappings.Add(new GridKeyActionMapping(Keys.Return, UltraGridAction.CommitAndAdvanceActiveCell));
			UltraGridHelper.HideAllColumns(GridControl);
        }

		/// <summary>
		/// Like the other creators, reuses an existing column with this key or adds one to band 0,
		/// so a repeated call reformats rather than duplicates.
		/// </summary>
		public UltraGridColumn CreateNameColumn(string fieldName, string caption)
		{

			UltraGridColumn column = UltraGridHelper.GetColumnByKey(GridControl, fieldName);

			if (column == null)
				column = GridControl.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
          
			UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.String, HAlign.Left, currentColumnPosition++, 100);
			column.Header.Appearance.TextHAlign = HAlign.Center;
          
			UltraGridHelper.SetColumnVisible(column, true);
			column.MinWidth = 100;
			column.MaxLength = 100;
					
			return column;
		}

        /// <summary>
        /// Returns the combo editor through the out parameter so the caller can fill its items.
        /// </summary>
        public UltraGridColumn CreateMultiselectColumn(string fieldName, string caption, out MultiComboControl2 control)
        {
            UltraGridColumn column = UltraGridHelper.GetColumnByKey(GridControl, fieldName);

            if (column == null)
                column = GridControl.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);

            UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.String, HAlign.Left, currentColumnPosition++, 100);
            column.Header.Appearance.TextHAlign = HAlign.Center;

            UltraGridHelper.SetColumnVisible(column, true);
            column.MinWidth = 100;
            column.MaxLength = 100;

            control = CreateMultiCombobox(fieldName);
            control.UltraGrid = GridControl;

            // The combo becomes the cell editor, and ButtonDisplayStyle.Always shows its drop-down
            // button on every cell, not only the active one.
            column.EditorComponent = control;
            column.ButtonDisplayStyle = ButtonDisplayStyle.Always;

            return column;
        }

        /// <summary>
        /// The combo takes the field name as its Name, so each multiselect column gets its own
        /// editor instance.
        /// </summary>
        private MultiComboControl2 CreateMultiCombobox(string fieldName)
        {
            MultiComboControl2 control = new MultiComboControl2();
            control.Name = fieldName;

            return control;
        }

		public UltraGridColumn CreateReferenceColumn(string fieldName, string caption, bool visible)
		{
			UltraGridColumn column = UltraGridHelper.GetColumnByKey(GridControl, fieldName);

			if (column == null)
				column = GridControl.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
          
			UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.String, HAlign.Left, currentColumnPosition++, 100);
			column.Header.Appearance.TextHAlign = HAlign.Center;
			// Shown only when both the argument and adminMode from FormatGrid are true; visible
			// true with adminMode false hides the column but it still takes a position.
			UltraGridHelper.SetColumnVisible(column, visible && adminMode);
            column.MinWidth = 100;
            column.MaxLength = 100;

			return column;
		}

		/// <summary>
		/// Boolean column whose width is held between 80 and 100 after formatting.
		/// </summary>
		public UltraGridColumn CreateActiveColumn(string fieldName, string caption)
		{

			UltraGridColumn column = UltraGridHelper.GetColumnByKey(GridControl, fieldName);

			if (column == null)
				column = GridControl.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);

			UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.Bool, HAlign.Left, currentColumnPosition++, 20);
           
			UltraGridHelper.SetColumnVisible(column, true);
			column.MaxWidth = 100;
			column.MinWidth = 80;
			column.Header.Appearance.TextHAlign = HAlign.Center;

            return column;
		}

		/// <summary>
		/// Passes a fixed position of 0 and does not advance currentColumnPosition, so it leaves
		/// the positions of later columns unchanged.
		/// </summary>
		public UltraGridColumn CreateDefaultColumn(string fieldName, string caption)
		{
			UltraGridColumn column = UltraGridHelper.GetColumnByKey(GridControl, fieldName);

			if (column == null)
				column = GridControl.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
          
			UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.Bool, HAlign.Left, 0, 20);
           
			UltraGridHelper.SetColumnVisible(column, true);
			column.MaxWidth = 100;
			column.MinWidth = 80;
			column.Header.Appearance.TextHAlign = HAlign.Center;

			return column;
		}
		public UltraGridColumn CreateCodeColumn(string fieldName, string caption)
		{

			UltraGridColumn column = UltraGridHelper.GetColumnByKey(GridControl, fieldName);

			if (column == null)
				column = GridControl.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
          
			UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.String, HAlign.Left, currentColumnPosition++, 100);
			column.Header.Appearance.TextHAlign = HAlign.Center;
			UltraGridHelper.SetColumnVisible(column, true);
			column.MinWidth = 70;
			column.MaxWidth = 150;
			column.MaxLength = 50;
			return column;
		}

		/// <summary>
		/// MaxLength 3 limits entry to three characters, so a value of up to 999.
		/// </summary>
		public UltraGridColumn CreateTermColumn(string fieldName, string caption)
		{
			UltraGridColumn column = UltraGridHelper.GetColumnByKey(GridControl, fieldName);

			if (column == null)
				column = GridControl.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
          
			UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.Integer3Dig, HAlign.Center, currentColumnPosition++, 100);
           
			column.Header.Appearance.TextHAlign = HAlign.Center;
			UltraGridHelper.SetColumnVisible(column, true);
			column.MinWidth = 70;
			column.MaxLength = 3;
 
			return column;
		}

		public UltraGridColumn CreateStoreColumn(string fieldName, string caption)
		{
			UltraGridColumn column = UltraGridHelper.GetColumnByKey(GridControl, fieldName);

			if (column == null)
				column = GridControl.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
          
			UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.Integer, HAlign.Center, currentColumnPosition++, 100);
           
			column.Header.Appearance.TextHAlign = HAlign.Center;
			UltraGridHelper.SetColumnVisible(column, true);
			column.MinWidth = 70;
			column.MaxLength = 50;
 
			return column;
		}

		public UltraGridColumn CreateValueListColumn(string fieldName, string caption)
		{
			UltraGridColumn column = UltraGridHelper.GetColumnByKey(GridControl, fieldName);

			if (column == null)
				column = GridControl.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
          
			UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.Integer, HAlign.Center, currentColumnPosition++, 100);
           
			column.Header.Appearance.TextHAlign = HAlign.Center;
			UltraGridHelper.SetColumnVisible(column, true);
			column.MinWidth = 90;
			column.MaxLength = 150;
 
			return column;
		}


		/// <summary>
		/// MinWidth and MaxWidth are both 70, which fixes the column width.
		/// </summary>
		public UltraGridColumn CreateDaysColumn(string fieldName, string caption)
		{
			UltraGridColumn column = UltraGridHelper.GetColumnByKey(GridControl, fieldName);

			if (column == null)
				column = GridControl.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
          
			UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.Integer3Dig, HAlign.Center, currentColumnPosition++, 100);
           
			column.Header.Appearance.TextHAlign = HAlign.Center;
			UltraGridHelper.SetColumnVisible(column, true);
			column.MinWidth = 70;
			column.MaxWidth = 70;
			column.MaxLength = 3;
			return column;
		}

		public UltraGridColumn CreateNotesColumn(string fieldName, string caption)
		{
			UltraGridColumn column = UltraGridHelper.GetColumnByKey(GridControl, fieldName);

			if (column == null)
				column = GridControl.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
          
			UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.String, HAlign.Left, currentColumnPosition++, 100);
			column.Header.Appearance.TextHAlign = HAlign.Center;
			UltraGridHelper.SetColumnVisible(column, true);
			column.MinWidth = 150;
			return column;
		}

		/// <summary>
		/// Always hidden, yet it still consumes a position from the counter.
		/// </summary>
		public UltraGridColumn CreateProductIdColumn(string fieldName, string caption)
		{
			UltraGridColumn column = UltraGridHelper.GetColumnByKey(GridControl, fieldName);

			if (column == null)
				column = GridControl.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
          
			UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.Integer, HAlign.Left, currentColumnPosition++, 100);
			column.Header.Appearance.TextHAlign = HAlign.Center;
			UltraGridHelper.SetColumnVisible(column, false);
			column.MinWidth = 100;
			return column;
		}
		
		/// <summary>
		/// EditButton style puts a button in each cell; equal min and max widths fix the width at
		/// 130.
		/// </summary>
		public UltraGridColumn CreateLookupColumn(string fieldName, string caption)
		{
			UltraGridColumn column = UltraGridHelper.GetColumnByKey(GridControl, fieldName);

			if (column == null)
				column = GridControl.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);

			UltraGridHelper.FormatColumn(column, caption, false, ColumnFormat.String, HAlign.Left, currentColumnPosition++, 100);
			column.Header.Appearance.TextHAlign = HAlign.Center;
			UltraGridHelper.SetColumnVisible(column, true);
			column.MinWidth = 130;
			column.MaxWidth = 130;
			column.Style = ColumnStyle.EditButton;
			return column;
		}

		public UltraGridColumn CreatePhoneDescriptionColumn(string fieldName, string caption)
		{
			UltraGridColumn column = UltraGridHelper.GetColumnByKey(GridControl, fieldName);

			if (column == null)
				column = GridControl.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);

            UltraGridHelper.FormatColumn(column, caption, false, ColumnFormat.String, HAlign.Left, currentColumnPosition++, 100);
			column.Header.Appearance.TextHAlign = HAlign.Center;
			UltraGridHelper.SetColumnVisible(column, true);
			column.MinWidth = 140;
			return column;
		}

		#endregion

		#region Row Flags

		/// <summary>
		/// Requires IsSystem to hold a bool, and IsActive as well when the row is not a system row,
		/// because the unboxing casts throw on null or DBNull.
		/// </summary>
		public void UpdateRowFlags(UltraGridRow Row)
		{
			// Example: IsSystem false and AllowEdit true gives editable; IsSystem true gives
			// read-only whatever AllowEdit is.
			bool isEditable = !((bool)Row.Cells["IsSystem"].Value) && AllowEdit;

			foreach (UltraGridCell cell in Row.Cells)
			{
                // ReferenceNumber (compared case-insensitively) and IsDefault keep whatever
                // editability they already had.
                if (cell.Column.Key.ToLower() != "ReferenceNumber".ToLower() && cell.Column.Key != "IsDefault")
                    UltraGridHelper.SetCellEditable(cell, isEditable);
			}
			// Colour priority: system rows green, then inactive rows gray, otherwise the grid's
			// normal row text colour.
			if ((bool)Row.Cells["IsSystem"].Value)
			{
				Row.CellAppearance.ForeColor = Color.Green;
			}
			else
				if (!((bool)Row.Cells["IsActive"].Value))
				{
					Row.CellAppearance.ForeColor = Color.Gray;
				}
				else
				{
					Row.CellAppearance.ForeColor = GridControl.DisplayLayout.Override.RowAppearance.ForeColor;
				}
		}
		/// <summary>
		/// BeginUpdate and EndUpdate stop repainting while every row is restyled.
		/// </summary>
		public void UpdateRowsFlags()
		{
			GridControl.BeginUpdate();

			foreach (UltraGridRow Row in GridControl.Rows)
			{
				UpdateRowFlags(Row);
			}
			GridControl.EndUpdate();
		}

		#endregion
        
        #region EventHandlers

		#region Other handlers

		/// <summary>
		/// Gate for the template add-row defaults; the constructor sets it to true.
		/// </summary>
		public bool IsInitializeTemplateAddRowEventAllowed { get; set; }
		private void GridControl_InitializeTemplateAddRow(object sender, InitializeTemplateAddRowEventArgs e)
		{
			if (IsInitializeTemplateAddRowEventAllowed)
			{
                // Only the top band gets defaults.
                if (e.TemplateAddRow.Band.Index > 0)
                    return;
                try
                {
                    foreach (UltraGridCell cell in e.TemplateAddRow.Cells)
                    {
                        // Bool columns get false first, so the IsActive check below must come
                        // after it to leave IsActive true.
                        if (cell.Column.DataType == typeof(bool))
                            cell.Value = false;
                        if (cell.Column.Key == "IsActive")
                            cell.Value = true;
                        // Identity and StoreID start at -1 for a row that has no saved value yet.
                        if (cell.Column.Key == "Identity")
                            cell.Value = -1;
                        if (cell.Column.Key == "ReferenceNumber")
                            cell.Value = "";
                        if (cell.Column.Key == "StoreID")
                            cell.Value = -1;
                    }
                }
                catch
                {
                    
                }
            }
		}

		/// <summary>
		/// For the Name column the normal list is cancelled and the first right-side editor button
		/// is dropped down instead; that button must be a DropDownEditorButton or the cast throws.
		/// </summary>
		private void GridControl_BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
		{
			if (e.Cell.Column.Key == "Name")
			{
				e.Cancel = true;
				((DropDownEditorButton)e.Cell.EditorResolved.ButtonsRight[0]).DropDown();
			}
		}

		private void GridControl_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs args)
		{
		}

		/// <summary>
		/// Only the Delete tool is handled here; AddNew and Modify clicks do nothing in this
		/// method.
		/// </summary>
		private void topToolBar_ToolClick(object sender, ToolClickEventArgs e)
		{
			if (e.Tool.Key == "Delete")
			{
				UltraGridRow grid = this.GridControl.ActiveRow;
				if (grid != null)
				{
					bool skipDelete = false;
					if (OnBeforeDelete != null)
					{
						OnBeforeDelete(grid, ref skipDelete);
					}

					if (!skipDelete)
					{
						// Passing false deletes the row without the grid's confirmation prompt.
						grid.Delete(false);
					}
				}
			}
		}

		/// <summary>
		/// Tab and Enter leave the cell instead of moving focus; other keys go to the user
		/// control's own OnKeyDown.
		/// </summary>
		private void GridControl_KeyDown(object sender, KeyEventArgs e)
		{
			Keys keyVal = e.KeyCode;
			switch (keyVal)
			{
				case Keys.Tab:
				case Keys.Return:
					e.Handled = true;
					GridControl.PerformAction(UltraGridAction.DeactivateCell);
					break;
				default:
					base.OnKeyDown(e);
					break;
			}
		}

		#endregion

		#region BeforeCellUpdateEvents        
		/// <summary>
		/// Gate for the uniqueness checks; when false any value is accepted.
		/// </summary>
		public bool IsBeforeCellUpdateEventAllowed { get; set; }

		private void GridControl_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
		{
			if (IsBeforeCellUpdateEventAllowed)
			{
				// A duplicate Name or Code is cancelled, and DeleteRowFlag is cleared so the row
				// is kept.
				if (e.Cell.Column.Key == "Name")
				{
					if (!IsUniqueValue(e.NewValue, e.Cell))
					{
						e.Cancel = true;
						ShowWarning(GetLocalizedString("ValueNotUnique"), MessageBoxButtons.OK);
						DeleteRowFlag = false;
					}
				}
				else if (e.Cell.Column.Key == "Code")
				{
					if (!IsUniqueValue(e.NewValue, e.Cell))
					{
						e.Cancel = true;
						ShowWarning(GetLocalizedString("ValueNotUnique"), MessageBoxButtons.OK);
						DeleteRowFlag = false;
					}
				}
				else if (e.Cell.Column.Key == "Term")
				{
					// A duplicate Term is cancelled and clears DeleteRowFlag.
					if (!IsUniqueValue(e.NewValue, e.Cell))
					{
						e.Cancel = true;
						ShowWarning(GetLocalizedString("ValueNotUnique"), MessageBoxButtons.OK);
						DeleteRowFlag = false;
					}
				}
				else if (e.Cell.Column.Key == "StoreID")
				{
					// Unlike the branches above, a duplicate StoreID leaves DeleteRowFlag as it is
					// and forces the grid out of edit mode.
					if (!IsUniqueValue(e.NewValue, e.Cell))
					{
						e.Cancel = true;
						ShowWarning(GetLocalizedString("ValueNotUnique"), MessageBoxButtons.OK);
						GridControl.PerformAction(UltraGridAction.ExitEditMode);
					}
				}
			}
		}

        /// <summary>
        /// A null new value always passes; otherwise the value is compared case-insensitively as
        /// text against the same column in every top-level row except the edited one.
        /// </summary>
        private bool IsUniqueValue(object newValue, UltraGridCell cell)
        {
            if (newValue == null)
                return true;
            string key = cell.Column.Key;
            // Example: entering "alpha" when another row holds "Alpha" returns false; DBNull is
            // not null and its text is empty, so entering an empty string next to a DBNull cell
            // also counts as a duplicate.
            foreach (UltraGridRow row in cell.Row.Band.Layout.Rows)
            {
                if ((row.Cells[key] != cell) && (row.Cells[key].Value != null))
                {
                    if (row.Cells[key].Value.ToString().ToLower() == newValue.ToString().ToLower())
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Uses the application's default caption and returns the button the user pressed.
        /// </summary>
        private DialogResult ShowWarning(string message, MessageBoxButtons buttons)
        {
            return MessageBox.Show(message, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                                   buttons, MessageBoxIcon.Warning);
        }

		#endregion

		#region AfterCellUpdateEvents

		/// <summary>
		/// Gate for all after-update handling, including row deletion.
		/// </summary>
		public bool IsAfterCellUpdateEventAllowed { get; set; }

		private void GridControl_AfterCellUpdate(object sender, CellEventArgs e)
		{
			if (IsAfterCellUpdateEventAllowed)
			{
				// The pending-delete check runs before anything else, so a flagged row is removed
				// without touching its flags.
				if (DeleteRowFlag)
				{
					DeleteRowFlag = false;
					e.Cell.Row.Delete(false);
					return;
				}
				if (KeyField != string.Empty)
				{
					UltraGridRow row = e.Cell.Row;
					// The key cell must not hold null, since ToString is called on it; a blank or
					// all-space value removes the row without a prompt.
					if (row.Cells[KeyField].Value.ToString().Trim() == "")
					{
						row.Delete(false);
						return;
					}

					// On this path the row colours and editability are not refreshed.
					HandleDefaultActive(e.Cell.Column.Key, e.Cell.Row);
				}
				else
					UpdateRowFlags(e.Cell.Row);
			}
		}

		/// <summary>
		/// Setting cells and calling UpdateData can raise AfterCellUpdate again, and that re-enters
		/// this method; the guard makes the nested call return at once.
		/// </summary>
		private void HandleDefaultActive(string updateField, UltraGridRow r)
		{
			if (isHandleDefaultActive)
				return;

			isHandleDefaultActive = true;

			try
			{
				// Example: ticking IsDefault on an inactive row sets IsActive to true, since a
				// default row must be active.
				if (updateField == "IsDefault")
				{
					bool isDefault = Convert.ToBoolean(r.Cells["IsDefault"].Value);
					if (isDefault == true)
					{
						r.Cells["IsActive"].Value = isDefault;
						r.Band.Layout.Grid.UpdateData();
					}
				}

				// Any IsActive edit on a row that is currently default clears IsDefault; rows
				// without an IsDefault cell are skipped.
				if (updateField == "IsActive" && r.Cells.IndexOf("IsDefault") != -1)
				{
					bool isDefault = Convert.ToBoolean(r.Cells["IsDefault"].Value);
					if (isDefault == true)
					{
						r.Cells["IsDefault"].Value = false;
						r.Band.Layout.Grid.UpdateData();
					}
				}
			}
			finally
			{
				// Reset in finally so an exception does not leave the guard stuck and disable
				// later calls.
				isHandleDefaultActive = false;
			}
		}

		#endregion

		#region AfterCellCancelUpdateEventHandlers

		/// <summary>
		/// After a cancelled edit the cell leaves edit mode and shows its old value.
		/// </summary>
		private void GridControl_AfterCellCancelUpdate(object sender, CellEventArgs e)
		{
			GridControl.PerformAction(UltraGridAction.ExitEditMode);
		}

		#endregion

		#region AfterCellActivateEventHandlers
		private void GridControl_AfterCellActivate(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Delete is enabled only when ButtonDeleteEnable is true and the active row is not a
		/// system row; with no IsSystem cell only ButtonDeleteEnable counts.
		/// </summary>
		private void GridControl_AfterRowActivate(object sender, EventArgs e)
		{
			if (GridControl.ActiveRow == null)
				return;

			bool state;
			if (GridControl.ActiveRow.Cells.Exists("IsSystem"))
				state = ButtonDeleteEnable && !(bool)GridControl.ActiveRow.Cells["IsSystem"].Value;
			else
				state = ButtonDeleteEnable;
			// Written directly to the tool, so the ButtonDeleteEnable field keeps the caller's
			// setting.
			topToolBar.Toolbars[0].Tools["Delete"].SharedProps.Enabled = state;
		}

		#endregion

		#region AfterCellListCloseUpHandlers
		/// <summary>
		/// Closing a cell's drop-down list runs the full after-update logic, including deletion and
		/// default handling.
		/// </summary>
		private void GridControl_AfterCellListCloseUp(object sender, CellEventArgs e)
		{
			GridControl_AfterCellUpdate(sender, e);
		}

		#endregion

		#endregion
		
		#endregion

	}
}
