/*
 * Shows a list of carrier dealer codes in an Infragistics grid, with a toolbar of object actions
 * and a drop-down store picker. Setting DataSource or ListMember resolves the list through a
 * property descriptor, binds it to the grid, and subscribes to each item's StateChanged. It then
 * rebuilds the toolbar, and CheckButtonAccess enables its buttons. Constrained columns are edited
 * in a floating FieldConstraintTextBox laid over the cell, and HideEditControls writes its trimmed
 * text back when the grid scrolls, resizes or leaves the cell. The unbound StoreName column is
 * filled from _locations by StoreID, and AfterCellUpdate resets a newly active row's store when
 * another active row already uses it.
 */
namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using Infragistics.Win;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinToolbars;

	using MelreVex.Data;
	using MelreVex.Wireless.Business;
	using MelreVex.Wireless.Client;
	using MelreVex.Wireless.Business2.ServicePlanManagements;
	using MelreVex.Wireless.UIP.ServicePlanManagements.Processes;
	using MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms;


	public class CarrierDealerCodesPage : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Display text for a row whose StoreID matches no location; IsLocationSetUp and
		/// AfterCellUpdate compare against it so a row showing it never counts as a store conflict.
		/// </summary>
		private const string Store_None = "<None>";

		/// <summary>
		/// Locations behind the StoreName column; GetActiveLocations and GetUniqueLocations always
		/// keep element 0 and filter only the rest, so they read element 0 unchecked and need at
		/// least one entry.
		/// </summary>
		private MelreVex.Wireless.Business.LocationItem[] _locations;
		/// <summary>
		/// Property name to PropertyDescriptor for each constrained property of the bound item
		/// type; filled in InitializeLayout and read by BeforeEnterEditMode to choose the floating
		/// text box over the grid editor.
		/// </summary>
		private Hashtable _fieldConstraints;
		/// <summary>
		/// Field name to the single FieldConstraintTextBox created for it on first use by
		/// GetFieldConstraintTextBox.
		/// </summary>
		private Hashtable _fieldConstraintsTextBoxes;
		/// <summary>
		/// Set from CanModify in InitializeLayout; when false, SetView makes every cell of a row
		/// with presentation settings non-editable.
		/// </summary>
		private bool allowEdit = true;

		#region [event handlers] Grid Layout

		private void ultraGrid1_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			SetView(e.Row);
			// StoreName is not a property of the item, so it is recomputed per row; a StoreID with
			// no matching location shows "<None>".
			e.Row.Cells["StoreName"].Value = GetLocationName((int)e.Row.Cells["StoreID"].Value);
		}

		/// <summary>
		/// Rows whose object has no presentation setting are left as they are; otherwise every cell
		/// gets the setting's colour and image, and is locked if the setting or allowEdit says so,
		/// else follows its column's PropertyViewSettings read-only flag.
		/// </summary>
		private void SetView(Infragistics.Win.UltraWinGrid.UltraGridRow row)
		{
			ObjectUserPresentationSetting setting = ObjectUserPresentationBase.GetSettings(row.ListObject);
			
			if (setting != null)
			{
				for (int i = 0; i < row.Cells.Count; i++)
				{
					row.Cells[i].Appearance.ForeColor = setting.ViewColor;
					row.Cells[i].Appearance.Image = setting.ViewImage;
					if (setting.ReadOnly || !allowEdit)
					{
						// Activation is set on the row's own cell, so each row keeps its own
						// editability.
						row.Cells[i].Activation = Activation.NoEdit;
					}
					else
					{
						PropertyViewSettingsAttribute attrib = ObjectExplorerHelper.GetPropertyViewSettingsAttribute(
							ObjectExplorerHelper.GetListIndexerType(ultraGrid.DataSource), row.Cells[i].Column.Key);
						row.Cells[i].Activation = (attrib != null && attrib.ReadOnly) ? Activation.NoEdit : Activation.AllowEdit;
					}
				}
			}
		}

		private void ultraGrid1_AfterRowActivate(object sender, System.EventArgs e)
		{
			if (null != ultraGrid.ActiveRow)
			{
				// Reapplied on activation because the row's object state may have changed since it
				// was first initialized.
				SetView(ultraGrid.ActiveRow);
		
				// process access to buttons
				CheckButtonAccess();
			}
		}
		#endregion

		#region [event handlers] Object toolbar
		// access to buttons on toolbar
		private void ultraGrid1_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			// process access to buttons
			CheckButtonAccess();
		}

		/// <summary>
		/// Only buttons whose action has an allowed-check method are touched; the others keep their
		/// current Enabled state.
		/// </summary>
		private void CheckButtonAccess()
		{
			// Without actions OnRefreshMenu adds no "DataSource" toolbar, and there is nothing to enable.
			if (!ultraToolbarsManager1.Toolbars.Exists("DataSource"))
				return;
			object[] objectList = UltraWinGridHelper.GetSelectedObjects(ultraGrid);
			ToolsCollection tools = ultraToolbarsManager1.Toolbars["DataSource"].Tools;

			foreach (ButtonTool tool in tools)
			{
				// Tag holds the ActionData stored by OnRefreshMenu, and the cast relies on every
				// tool on this toolbar being added there.
				ActionData data = (ActionData)tool.SharedProps.Tag;
				if (data.Action.HasAllowedMethod)
				{
					bool allowFlag = true;
					// Set Enable status

					// this is to let us reuse an action on multiple objects. 
					if (data.Source == null || data.Source.Equals(Type.Missing))
					{
						// Actions without a fixed source are checked against whatever rows are
						// currently selected.
						allowFlag = data.Action.FireAllowed(objectList);
					}
					else
					{
						allowFlag = data.Action.FireAllowed(data.Source);
					}

					tool.SharedProps.Enabled = allowFlag;
				}
			}
		}

		/// <summary>
		/// Raised by any bound IDataObject and also called directly after cell edits and after a
		/// new code is created; one object's change can alter selection-based actions, so all rows
		/// and all buttons are refreshed.
		/// </summary>
		private void ObjectGridExplorer_StateChanged(object source, MelreVex.Data.StateChangedEventArgs e)
		{
			foreach (UltraGridRow row in ultraGrid.Rows)
			{
				SetView(row);
			}

			CheckButtonAccess();
		}

		#endregion

		#region [event handlers] Edit in-place constrained fields

		#region Grid Layout

		private Hashtable FieldConstraints
		{
			get
			{
				// The lock only guards lazy creation; callers then use the returned table without
				// it.
				lock (this)
				{
					if (_fieldConstraints == null)
					{
						_fieldConstraints = new Hashtable();
					}
				}

				return _fieldConstraints;
			}
		}

		/// <summary>
		/// Runs when the grid builds its layout for a new source, in this order: gather constrained
		/// fields, apply PropertyViewSettings per column, apply allowEdit to the remaining columns,
		/// hide StoreID, then add and fill the unbound StoreName column.
		/// </summary>
		private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
            Type sourceType = ObjectExplorerHelper.GetListIndexerType(ultraGrid.DataSource);

			// collect fields with field constraint 
			if (FieldConstraintAttribute.HasPropertyWithFieldConstraint(sourceType))
			{
				foreach (PropertyDescriptor field in FieldConstraintAttribute.GetPropertyWithFieldConstraint(sourceType))
				{
					FieldConstraints[field.Name] = field;
				}
			}

			Type type = ObjectExplorerHelper.GetListIndexerType(e.Layout.Grid.DataSource);

			UltraGridColumn colum;
			if (null != e.Layout.Grid.DataSource)
			{
				// check if column is presented in attributes for setting visibility etc.
				foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
				{
					PropertyViewSettingsAttribute attrib = ObjectExplorerHelper.GetPropertyViewSettingsAttribute(type, col.Key);
					if (null != attrib)
					{
						if(string.Empty != attrib.DisplayName)
						{
							col.Header.Caption = attrib.DisplayName;
						}
            
						if( 0 < attrib.Width)
						{
							col.Width = attrib.Width;
							col.MaxWidth = attrib.Width;
							// A positive width fixes the column size; for example a width of 80
							// gives Width 80, MaxWidth 80 and MinWidth 79.
							col.MinWidth = attrib.Width -1;
						}

						col.CellActivation = attrib.ReadOnly ? Activation.NoEdit : Activation.AllowEdit;

						if (attrib.PermissionSignature != null && string.Empty != attrib.PermissionSignature)
						{
							// Any permission other than FullAccess, including read-only access,
							// hides the column.
							col.Hidden = (WirelessClient.ApplicationClient.ItemPermission(attrib.PermissionSignature) != wscommon.Accessible.FullAccess);
						}
					}
				}
			}

			// Columns that carry a PropertyViewSettingsAttribute keep the activation set above;
			// only the rest follow allowEdit here, and SetView applies it per row later.
			allowEdit = MelreVex.Wireless.UIP.ProcessComponentHelper.CanModify(ultraGrid.DataSource);
			foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
			{
				if (!ObjectExplorerHelper.IsHasPropertyViewSettingsAttribute(type, col.Key))
				{
					col.CellActivation = allowEdit ? Activation.AllowEdit : Activation.NoEdit;
				}
			}

			e.Layout.Bands[0].Columns["StoreID"].Hidden = true;

			// VisiblePosition 2 makes it the third visible column; the caption set next replaces
			// the header text given to Add.
			colum = e.Layout.Bands[0].Columns.Add("StoreName", "Default Store");
			colum.Header.VisiblePosition = 2;
			colum.Header.Caption = "Store Name";
			colum.DataType = typeof(String);
			colum.DefaultCellValue = Store_None;

			// Using txtEdit as the editor gives the cell txtEdit's drop-down button, whose control
			// is ultraStoreGrid, shown only on the active cell.
			colum.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
			colum.EditorControl = txtEdit;

			// Rows created before this column existed did not get a name from InitializeRow, so it
			// is filled here.
			foreach (UltraGridRow row in e.Layout.Grid.Rows)
			{
				row.Cells["StoreName"].Value = GetLocationName((int)row.Cells["StoreID"].Value);
			}

		}

		/// <summary>
		/// Builds a value list pairing each location ID with its display name, in _locations order.
		/// </summary>
		private ValueList GetStoresList()
		{
			ValueList list = new ValueList();
			foreach (LocationItem l in _locations)
			{
				list.ValueListItems.Add(l.ID, l.DisplayName);
			}

			return list;
		}

		/// <summary>
		/// Linear search where the first matching ID wins; no match returns "&lt;None&gt;".
		/// </summary>
		private string GetLocationName(int _id)
		{
			foreach (LocationItem l in _locations)
			{
				if (_id == l.ID)
				{
					return l.DisplayName;
				}
			}

			return Store_None;
		}

		private Hashtable FieldConstraintTextBoxes
		{
			get
			{
				lock (this)
				{
					if (_fieldConstraintsTextBoxes == null)
					{
						_fieldConstraintsTextBoxes = new Hashtable();
					}
				}

				return _fieldConstraintsTextBoxes;
			}
		}

		/// <summary>
		/// Creates the box on first request for a field, with that field's constraint, hidden, with
		/// its Escape, next-control and text events hooked, and added to this control so it can
		/// float above the grid; later calls return the same instance.
		/// </summary>
		private FieldConstraintTextBox GetFieldConstraintTextBox(string fieldName)
		{
			lock (FieldConstraintTextBoxes)
			{
				if (!FieldConstraintTextBoxes.Contains(fieldName))
				{
					FieldConstraintTextBox fctb = new FieldConstraintTextBox(
						FieldConstraintAttribute.GetFieldConstraint((PropertyDescriptor)FieldConstraints[fieldName]));
					FieldConstraintTextBoxes[fieldName] = fctb;

					fctb.Visible = false;
					fctb.TextChanged += new EventHandler(fctb_TextChanged);
					fctb.EscapeFired += new EventHandler(fctb_EscapeFired);
					fctb.NextControlFired += new EventHandler(fctb_NextControlFired);

					Controls.Add(fctb);
				}
			}

			return (FieldConstraintTextBox)FieldConstraintTextBoxes[fieldName];
		}

		#endregion

		const string ERROR_CONVERT_STRING_TO_INT = @"Unable to convert from: System.String to System.Int32";

		/// <summary>
		/// For a constrained column, puts the floating box over the cell, loads the cell text and
		/// focuses it, then cancels the grid's own edit mode; other columns edit normally.
		/// </summary>
		private void ultraGrid1_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// only one field is used in this moment, so check the required conditions
			UltraGridCell cell = UltraGrid.ActiveCell;
            if (cell == null) return;

            CellUIElement cellUI = (CellUIElement)cell.GetUIElement(
				UltraGrid.ActiveRowScrollRegion,
				UltraGrid.ActiveColScrollRegion
				);

            if (cellUI == null) return;

			// The cell rectangle is relative to the grid, so the grid location is added; a cell
			// inside the borders at (40, 20) with the grid at (0, 0) places the box at (40, 44).
			int  x = cellUI.RectInsideBorders.Location.X + UltraGrid.Location.X,
				// 24 is the height of header
				y = cellUI.RectInsideBorders.Location.Y + UltraGrid.Location.Y + 24,
				width = cellUI.RectInsideBorders.Width,
				height = cellUI.RectInsideBorders.Height;

			if (FieldConstraints[cell.Column.Key] != null)
			{
				FieldConstraintTextBox fctb = GetFieldConstraintTextBox(cell.Column.Key);
				fctb.SetBounds(x, y, width, height);

				fctb.Text = Convert.ToString(cell.Value);
				// The baseline is accepted right after loading the cell text, before any typing;
				// fctb_EscapeFired later calls Rollback on this box.
				fctb.AcceptChanges();

				fctb.Visible = true;

				fctb.BackColor = cell.Appearance.BackColor;
				fctb.ForeColor = cell.Appearance.ForeColor;
				fctb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				fctb.Multiline = true;
				fctb.Focus();
				fctb.BringToFront();

				// Cancelling keeps the grid's editor from opening underneath the floating box.
				e.Cancel = true;
			}
		}

		public override bool PreProcessMessage(ref Message msg)
		{
			// When both checked message values match, pending floating edits are committed or
			// rejected before normal processing continues.
			if (256 == msg.Msg)
			{
				if (27 == msg.WParam.ToInt32())
				{
					HideEditControls();
				}
			}
			return base.PreProcessMessage (ref msg);
		}

		/// <summary>
		/// Every box is hidden; a visible one with an active cell either writes its trimmed text
		/// and updates the row, or, when empty, leaves the cell unchanged, posts a warning and
		/// makes the result false.
		/// </summary>
		private bool HideEditControls()
		{
            bool res = true;
            foreach (DictionaryEntry entry in FieldConstraintTextBoxes)
			{
				if (entry.Value != null)
				{
					Control control = (Control)entry.Value;
					if (control.Visible && control is FieldConstraintTextBox)
					{
						UltraGridCell cell = this.ultraGrid.ActiveCell;
						if (cell != null)
						{
							if (PrepareCellValue(control.Text).Length == 0)
							{
								res = false;
                                // BeginInvoke queues the warning so it shows after the current
                                // grid or key handler has returned.
                                BeginInvoke(new ShowWarningMessage_EmptyValueDelegate(ShowWarningMessage_EmptyValue), new object[] { cell.Column.Header.Caption });
							}
							else
							{
								cell.Value = PrepareCellValue(control.Text);
                                // Pushes the value to the bound object at once instead of waiting
                                // for the grid's row-change update.
                                cell.Row.Update();
							}
						}
					}
					((Control)entry.Value).Hide();
				}
			}

            return res;
		}

		/// <summary>
		/// Null becomes empty and other input is trimmed; "  AB12 " becomes "AB12", and
		/// whitespace-only text becomes empty, which HideEditControls rejects.
		/// </summary>
		private static string PrepareCellValue(string input)
		{
			if(input == null)
				return string.Empty;

			return input.Trim();
		}

		/// <summary>
		/// Column moves, scrolling and resizing shift the cell under the floating box, so each of
		/// these handlers commits and hides it.
		/// </summary>
		private void ultraGrid1_AfterColPosChanged(object sender, Infragistics.Win.UltraWinGrid.AfterColPosChangedEventArgs e)
		{
			HideEditControls();
		}

		private void ultraGrid1_AfterColRegionScroll(object sender, Infragistics.Win.UltraWinGrid.ColScrollRegionEventArgs e)
		{
			HideEditControls();
		}

		private void ultraGrid1_AfterColRegionSize(object sender, Infragistics.Win.UltraWinGrid.ColScrollRegionEventArgs e)
		{
			HideEditControls();
		}

		private void ultraGrid1_AfterRowRegionSize(object sender, Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs e)
		{
			HideEditControls();
		}

		private void ultraGrid1_AfterRowRegionScroll(object sender, Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs e)
		{
			HideEditControls();
		}

		private void ultraGrid1_AfterRowResize(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			HideEditControls();
		}

		/// <summary>
		/// Committed before the active cell changes, because HideEditControls writes into the
		/// active cell.
		/// </summary>
		private void ultraGrid1_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			HideEditControls();
		}

        /// <summary>
        /// Exposes the inner grid; BeforeEnterEditMode uses it for the active cell and scroll
        /// regions.
        /// </summary>
        public UltraGrid UltraGrid
        {
            get
            {
                return this.ultraGrid;
            }
        }

		private void fctb_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Rollback runs before HideEditControls, so Escape writes the restored text back, trimmed,
		/// rather than skipping the write.
		/// </summary>
		private void fctb_EscapeFired(object sender, System.EventArgs e)
		{
			((FieldConstraintTextBox)sender).Rollback();
			HideEditControls();
		}

		/// <summary>
		/// Updates the row on each cell change so the bound object holds the new value, then
		/// refreshes every row's view and the buttons.
		/// </summary>
		private void ultraGrid1_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
            e.Cell.Row.Update();
			
			// this is for d&d processing
			ObjectGridExplorer_StateChanged(sender, new StateChangedEventArgs());
		}

		/// <summary>
		/// Cancelling suppresses the grid's error display for every error; an empty string rejected
		/// by an integer column is turned into 0 instead.
		/// </summary>
		private void ultraGrid1_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
		{
			e.Cancel = true;

			if (
				ERROR_CONVERT_STRING_TO_INT == e.ErrorText &&
				string.Empty == e.DataErrorInfo.InvalidValue as string
				)
			{
				e.DataErrorInfo.Cell.Value = 0;
			}

			e.Cancel = true;
		}

		private void ultraGrid1_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
		{
		}

		/// <summary>
		/// Lets the host finish a floating edit; false means a constrained value was left empty and
		/// the warning was queued.
		/// </summary>
		public bool EndEdit()
		{
            return this.HideEditControls();
		}

		/// <summary>
		/// True while any floating constrained-field box is visible.
		/// </summary>
		public bool InEditMode
		{
			get
			{
				bool res = false;
				foreach (DictionaryEntry entry in FieldConstraintTextBoxes)
				{
					if (entry.Value != null)
					{
						if (((Control)entry.Value).Visible)
						{
							res = true;
							break;
						}
					}
				}
				return res;
			}
		}

        delegate void ShowWarningMessage_EmptyValueDelegate(string cellName);

        void ShowWarningMessage_EmptyValue(string cellName)
		{
			MessageBox.Show(
				ResManager.GetString(ResourceMessage.Requested_Constrained_Value_Is_Not_Specified, cellName),
				ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private void fctb_NextControlFired(object sender, EventArgs e)
		{
			HideEditControls();
		}        

		#region in place editing state grid
		/// <summary>
		/// An inactive row may pick any active location, while an active row is offered only
		/// locations not used by another active row. The current store is preselected, or the first
		/// row is, and the list height is four rows or the row count if fewer; with rows 18 pixels
		/// high, 7 rows give 72 and 3 rows give 54.
		/// </summary>
		public void txtEdit_BeforeEditorButtonDropDown(object sender, Infragistics.Win.UltraWinEditors.BeforeEditorButtonDropDownEventArgs e)
		{
			if ((bool)ultraGrid.ActiveRow.Cells["IsActive"].Value == false)
			{
				ultraStoreGrid.DataSource = GetActiveLocations();
			}
			else
			{
				ultraStoreGrid.DataSource = GetUniqueLocations(false);
			}
			int gridWidth = ultraGrid.DisplayLayout.Bands[0].Columns["StoreName"].Width;

			ultraStoreGrid.Width = gridWidth + 1;

			// get current row for dropdown grid - so we can start editing with current value
			string current = (string)ultraGrid.ActiveCell.Value;
			foreach (UltraGridRow row in ultraStoreGrid.Rows)
			{
				if ((string)row.Cells["DisplayName"].Value == current)
				{
					row.Activate();
					row.Selected = true;
					break;
				}
			}
			if (ultraStoreGrid.ActiveRow == null && ultraStoreGrid.Rows.Count > 0)
			{
				ultraStoreGrid.Rows[0].Activate();
				ultraStoreGrid.Rows[0].Selected = true;
			}

			UltraGridRow row1 = ultraStoreGrid.ActiveRow;

			RowUIElement element = row1.GetUIElement() as RowUIElement;

			if (element != null && ultraStoreGrid.Rows.Count > 4)
			{
				ultraStoreGrid.Height = element.Rect.Height * 4;
			}
			else
			{
				UIElement uiView = row1.GetUIElement();
				if (ultraStoreGrid.Rows.Count > 4)
				{
					ultraStoreGrid.Height = uiView.Rect.Height * 4;
				}
				else
				{
					ultraStoreGrid.Height = uiView.Rect.Height * ultraStoreGrid.Rows.Count;
				}
			}
		}

		/// <summary>
		/// Keeps element 0 whatever its Active flag, then every active location after it.
		/// </summary>
		private MelreVex.Wireless.Business.LocationItem[] GetActiveLocations()
		{
			ArrayList model = new ArrayList();
			model.Add(_locations[0]);

			for (int i = 1; i < _locations.Length; i++)
			{
				if (_locations[i].Active)
				{
					model.Add(_locations[i]);
				}
			}

			return (MelreVex.Wireless.Business.LocationItem[])model.ToArray(typeof(MelreVex.Wireless.Business.LocationItem));
		}

		/// <summary>
		/// With isNew false, the active row is left out of the conflict check so it still sees its
		/// own store; with isNew true, for a new code, every active row counts.
		/// </summary>
		private MelreVex.Wireless.Business.LocationItem[] GetUniqueLocations(bool isNew)
		{
			ArrayList model = new ArrayList();
			model.Add(_locations[0]);

			for (int i = 1; i < _locations.Length; i++)
			{
				if (_locations[i].Active && !IsLocationSetUp(_locations[i], isNew))
				{
					model.Add(_locations[i]);
				}
			}

			return (MelreVex.Wireless.Business.LocationItem[])model.ToArray(typeof(MelreVex.Wireless.Business.LocationItem));
		}

		/// <summary>
		/// A location is taken when an active grid row shows the same display name; "&lt;None&gt;"
		/// is never taken, and names are compared rather than IDs.
		/// </summary>
		private bool IsLocationSetUp(LocationItem location, bool isNew)
		{
			string location_name = location.DisplayName;
			if (Store_None == location_name)
			{
				return false;
			}

			foreach (UltraGridRow row in ultraGrid.Rows)
			{
				string store_name = (string)row.Cells["StoreName"].Value;
				if ((bool)row.Cells["IsActive"].Value && location_name == store_name)
				{
					if (!isNew && row == ultraGrid.ActiveRow)
					{
						return false;
					}

					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// If ultraStoreGrid_KeyDown marked the button with Escape, the marker is cleared and the
		/// row keeps its store. Otherwise the chosen location's ID and name are copied to the
		/// active row, and its name text is selected.
		/// </summary>
		public void txtEdit_AfterEditorButtonCloseUp(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			DropDownEditorButton button = (DropDownEditorButton)txtEdit.ButtonsRight[0];

			if (Keys.Escape.ToString() == button.Key)
			{
				button.Key = string.Empty;
				return;
			}

			UltraGridRow sourceRow = ultraStoreGrid.ActiveRow;

			int storeID = (int)sourceRow.Cells["ID"].Value;
			string storeName = (string)sourceRow.Cells["DisplayName"].Value;

			ultraGrid.ActiveRow.Cells["StoreID"].Value = storeID;
			ultraGrid.ActiveRow.Cells["StoreName"].Value = storeName;
			ultraGrid.ActiveCell = ultraGrid.ActiveRow.Cells["StoreName"];

			EditorWithText et = ultraGrid.ActiveCell.EditorResolved as EditorWithText;
			try
			{
				et.SelectionStart = 0;
                et.SelectionLength = storeName.Length;
				et.Focus();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Hides every column of the location list except DisplayName.
		/// </summary>
		private void ultraStoreGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			for (int i = 0; i < e.Layout.Bands[0].Columns.Count; i++)
			{
				e.Layout.Bands[0].Columns[i].Hidden = true;
			}

			e.Layout.Bands[0].Columns["DisplayName"].Hidden = false;
		}
		#endregion
		/// <summary>
		/// Making a row active while another active row shows the same store resets this row to
		/// "&lt;None&gt;" with StoreID -1 and warns with the other row's Code; a row showing
		/// "&lt;None&gt;" is not checked. Making a row inactive sends the status change for that
		/// code to ServicePlanManager at once.
		/// </summary>
		private void ultraGrid_AfterCellUpdate(object sender, CellEventArgs e)
		{
			if ("IsActive" == e.Cell.Column.Key)
			{
				if ((bool)e.Cell.Value)
				{
					string location_name = (string)e.Cell.Row.Cells["StoreName"].Value;
					if (Store_None == location_name)
					{
						return;
					}
					foreach (UltraGridRow row in ultraGrid.Rows)
					{
						if (row == e.Cell.Row)
						{
							continue;
						}
						string store_name = (string)row.Cells["StoreName"].Value;
						if ((bool)row.Cells["IsActive"].Value && location_name == store_name)
						{
							e.Cell.Row.Cells["StoreName"].Value = Store_None;
							e.Cell.Row.Cells["StoreID"].Value = -1;
							MessageBox.Show(
								this, string.Format(ResManager.GetString(ResourceMessage.Duplicate_Active_DealerCode_Message), row.Cells["Code"].Value),
								ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

							return;
						}
					}
				}
				else
				{
					CarrierDealerCode cdc = e.Cell.Row.ListObject as CarrierDealerCode;
					if (cdc != null)
					{
                        ServicePlanManager.Instance.CarrierDealerCodeChangeActiveStatus(new CarrierDealerCode[] { cdc }, cdc.IsActive);
                    }
                }
			}
		}

		/// <summary>
		/// Return closes the drop-down so the selection is applied; Escape first sets the button
		/// key as a marker that the close-up handler treats as cancel. Both return focus to the
		/// main grid.
		/// </summary>
		private void ultraStoreGrid_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keys.Return == e.KeyData)
			{
				if (ultraStoreGrid.Visible)
				{
					DropDownEditorButton button = (DropDownEditorButton)txtEdit.ButtonsRight[0];
					button.CloseUp();
					ultraGrid.Focus();
				}
			}
			else if (Keys.Escape == e.KeyData)
			{
				if (ultraStoreGrid.Visible)
				{
					DropDownEditorButton button = (DropDownEditorButton)txtEdit.ButtonsRight[0];
					button.Key = Keys.Escape.ToString();
					button.CloseUp();
					ultraGrid.Focus();
				}
			}
		}

		/// <summary>
		/// Closes only when the click last entered a cell's text element, so clicks on other parts
		/// of the list, such as scroll bars, leave it open.
		/// </summary>
		private void ultraStoreGrid_Click(object sender, EventArgs e)
		{
			if (ultraStoreGrid.Visible)
			{
				Infragistics.Win.UltraWinGrid.UltraGridUIElement elementSource = ultraStoreGrid.DisplayLayout.UIElement;
				if (elementSource.LastElementEntered.GetType() != typeof(Infragistics.Win.EditorWithTextDisplayTextUIElement))
				{
					return;
				}

				DropDownEditorButton button = (DropDownEditorButton)txtEdit.ButtonsRight[0];
				button.CloseUp();
				ultraGrid.Focus();
			}
		}
		#endregion

		#region [event handlers] Refresh (set new object to bind)

		public CarrierDealerCodesPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Detaches StateChanged from every bound item so those items no longer reference this
			// control.
			if( disposing )
			{
				UnbindIDataObject();
			}
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private object _selectedObject;

		/// <summary>
		/// Setting it commits any floating edit and rebinds the grid; ListMember names the property
		/// of this object that holds the list.
		/// </summary>
		public object DataSource
		{
			get
			{
				return _selectedObject;
			}
			set
			{
				_selectedObject = value;
				OnDataSourceChanged();
			}
		}

		private string _listMember;

		public string ListMember
		{
			get
			{
				return _listMember;
			}
			set
			{
				_listMember = value;
				OnListMemberChanged();
			}
		}

		private void OnDataSourceChanged()
		{
			// Commits or rejects a floating edit before the rows it belongs to are replaced.
			HideEditControls();

			if (DataSource == null)
			{
				UnbindIDataObject();
				ultraGrid.DataSource = null;
				ultraGrid.ResetDisplayLayout();
				ultraGrid.DisplayLayout.AutoFitColumns = true;
				ultraGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
			}
			else
			{
				lock (this)
				{
					// Clears the cached descriptor so the list property is looked up on the new
					// object.
					_listMemberProperty = null;
				}
				OnRefreshSource();
			}
		}

		private void OnListMemberChanged()
		{
			lock (this)
			{
				_listMemberProperty = null;
			}
			OnRefreshSource();

		}

		private PropertyDescriptor _listMemberProperty;

		/// <summary>
		/// Cached until DataSource or ListMember changes; null when either is null or when the
		/// object has no property with that name.
		/// </summary>
		private PropertyDescriptor ListMemberPropertyDescriptor
		{
			get
			{
				lock (this)
				{
					if (_listMemberProperty == null)
					{
						if (DataSource == null) return null;
						if (ListMember == null) return null;
						_listMemberProperty = TypeDescriptor.GetProperties(DataSource)[ListMember];
					}
				}

				return _listMemberProperty;
			}
		}

		/// <summary>
		/// Old items are unsubscribed before the grid is cleared and rebound, and the toolbar is
		/// rebuilt after binding so its actions match the new source; the first row is then
		/// selected.
		/// </summary>
		private void OnRefreshSource()
		{
			try
			{
				this.ultraGrid.BeginUpdate();

				// reset binding to avoid binding half applied to objects have no this properties
				UnbindIDataObject();
				ultraGrid.DataSource = null;
				// Returning here still runs EndUpdate in the finally block, leaving the grid
				// empty.
				if (ListMemberPropertyDescriptor == null) return;
				ultraGrid.DataSource = ListMemberPropertyDescriptor.GetValue(
					DataSource);

				this.BindIDataObject();

				InfragisticsControls.ApplyDefaultGridSettings(ultraGrid);
				OnRefreshMenu();
			}
			finally
			{
				this.ultraGrid.EndUpdate();
			}

			if (0 < ultraGrid.Rows.Count)
			{
				ultraGrid.ActiveRow = ultraGrid.Rows[0];
				ultraGrid.Rows[0].Selected = true;
			}
		}

		private void BindIDataObject()
		{
			// Removing before adding leaves one subscription per item even if an item is bound
			// twice.
			foreach (object obj in (IList)ultraGrid.DataSource)
			{
				if (obj is MelreVex.Data.IDataObject)
				{
					((MelreVex.Data.IDataObject)obj).StateChanged -= new StateChangedHandler(ObjectGridExplorer_StateChanged);
					((MelreVex.Data.IDataObject)obj).StateChanged += new StateChangedHandler(ObjectGridExplorer_StateChanged);
				}
			}
		}

		private void UnbindIDataObject()
		{
			IList list = ultraGrid.DataSource as IList;
			if (list == null) return;
			foreach (object obj in list)
			{
				if (obj is MelreVex.Data.IDataObject)
				{
					((MelreVex.Data.IDataObject)obj).StateChanged -= new StateChangedHandler(ObjectGridExplorer_StateChanged);
				}
			}
		}

		/// <summary>
		/// Reads the list again from DataSource on each access.
		/// </summary>
		private object ListSource
		{
			get
			{
				if (ListMemberPropertyDescriptor != null && DataSource != null)
				{
					return ListMemberPropertyDescriptor.GetValue(DataSource);
				}
				return null;
			}
		}

		#region Refresh menu
		/// <summary>
		/// Clears all toolbars and tools, then gathers actions for the DataSource object and for
		/// the list's item type. With no actions it returns inside the try, so no toolbar exists
		/// and CheckButtonAccess is skipped.
		/// </summary>
		private void OnRefreshMenu()
		{
			try
			{
				// Window updates are locked while the toolbar is rebuilt and released with
				// IntPtr.Zero in the finally block.
				ObjectExplorerHelper.LockWindowUpdate(Handle);
				ultraToolbarsManager1.BeginUpdate();
				ultraToolbarsManager1.Toolbars.Clear();
                ultraToolbarsManager1.Tools.Clear();
                // Generate new data 
                ArrayList actionList = ObjectExplorerHelper.GetObjectActions(DataSource, null);
				object o = ListSource;
				if (o != null)
				{
					Type type = ObjectExplorerHelper.GetListIndexerType(o);
					actionList.AddRange (ObjectExplorerHelper.GetObjectActions(type));
				}

				if (actionList.Count == 0) return;
				
				UltraToolbar toolbar = ultraToolbarsManager1.Toolbars.AddToolbar("DataSource");
				toolbar.IsMainMenuBar = true;

				toolbar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
				toolbar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
				toolbar.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;

				foreach (ActionData data in actionList)
				{
					// Each button is keyed by component type name and method name, and carries its
					// ActionData in Tag for CheckButtonAccess and ToolClick.
					ButtonTool tool = new ButtonTool(data.Action.ComponentTypeName + "." + data.Action.ActionMethodName);
					tool.SharedProps.Tag = data;
					tool.SharedProps.AppearancesSmall.Appearance.Image = data.Action.GetImage();
					tool.SharedProps.Caption = data.Action.Title;
					this.ultraToolbarsManager1.Tools.Add(tool);
					toolbar.Tools.AddTool(tool.Key);
				}
			}
			finally
			{
				ultraToolbarsManager1.EndUpdate();
				ObjectExplorerHelper.LockWindowUpdate(IntPtr.Zero);
			}

			this.CheckButtonAccess();

		}

		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Grid and floating edits are ended first so the action sees committed values.
			ultraGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
			// editing in place 
			HideEditControls();

			if (e.Tool.SharedProps.Tag is ActionData)
			{
				ActionData data = (ActionData)e.Tool.SharedProps.Tag;
				if (data.Source != null)
				{
					object source = data.Source;

					// this is to let us reuse an action on multiple objects. 
					if (source.Equals(Type.Missing))
					{
						// A Type.Missing source stands for the grid's selected object at click
						// time.
						source = ObjectExplorerHelper.InfragisticGrid_GetSelectedObject(ultraGrid);
					}

					if (data.Action.ActionMethodName != "CreateNew")
					{
						ActionAttribute.FireAction(data.Action, source);
					}
					else
					{
						// CheckChanges can stop creation before the dialog opens.
						if (!ProcessComponentHelper.CheckChanges("create new", "dealer code", ResourceMessage.NoChangesEditDealerCode))
							return;
                        // The dialog offers only stores not used by any active row.
                        var form = new CreateNewDealerCodeForm(this.GetUniqueLocations(true));
						form.DialogCaption = "Create New Dealer Code ...";
						FieldConstraintAttribute attribute = null;
						// The Code field constraint, if present, governs the dialog's input;
						// otherwise input is capped at 50 characters.
						if ((attribute = FieldConstraintAttribute.GetFieldConstraintBy(typeof(CarrierDealerCode), "Code")) != null)
						{
							form.FieldConstraint = attribute;
						}
						else
						{
							form.MaxLength = 50;
						}

						if (form.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm) == DialogResult.OK)
						{
							try
							{
                                // The new code is created active for the source dictionary's
                                // owning carrier; any failure is shown and creation ends without
                                // refreshing.
                                CarrierDealerCodeDictionary.CreateNew(form.StoreID, form.ObjectName, form.ReferenceNumber, true, ((CarrierDealerCodeDictionary)source).OwnerCarrier);
							}
							catch (Exception ex)
							{
								MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}

							// Refreshes every row and button after a code is created.
							this.ObjectGridExplorer_StateChanged(this, new StateChangedEventArgs());
						}
					}


				}
			}
		}
		#endregion
		#endregion

		#region Designer generated code
		
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEdit;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraStoreGrid;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private System.Windows.Forms.Panel ObjectGridExplorer_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ObjectGridExplorer_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ObjectGridExplorer_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ObjectGridExplorer_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ObjectGridExplorer_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Attaches ultraStoreGrid as txtEdit's drop-down control and hooks all grid, editor and
		/// toolbar events handled above; the main grid's UpdateMode commits on row change or lost
		/// focus.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            this.txtEdit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraStoreGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ObjectGridExplorer_Fill_Panel = new System.Windows.Forms.Panel();
            this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraStoreGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.ObjectGridExplorer_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // txtEdit
            // 
            DropDownEditorButton dropDownEditorButton1 = new DropDownEditorButton();
            dropDownEditorButton1.Control = this.ultraStoreGrid;
            this.txtEdit.ButtonsRight.Add(dropDownEditorButton1);
            this.txtEdit.Location = new System.Drawing.Point(248, 256);
            this.txtEdit.Name = "txtEdit";
            this.txtEdit.Size = new System.Drawing.Size(216, 21);
            this.txtEdit.TabIndex = 0;
            this.txtEdit.AfterEditorButtonCloseUp += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtEdit_AfterEditorButtonCloseUp);
            this.txtEdit.BeforeEditorButtonDropDown += new Infragistics.Win.UltraWinEditors.BeforeEditorButtonDropDownEventHandler(this.txtEdit_BeforeEditorButtonDropDown);
            // 
            // ultraStoreGrid
            // 
            this.ultraStoreGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            this.ultraStoreGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraStoreGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraStoreGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraStoreGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ultraStoreGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraStoreGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraStoreGrid.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            this.ultraStoreGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraStoreGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraStoreGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ultraStoreGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraStoreGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraStoreGrid.Location = new System.Drawing.Point(256, 152);
            this.ultraStoreGrid.Name = "ultraStoreGrid";
            this.ultraStoreGrid.Size = new System.Drawing.Size(184, 112);
            this.ultraStoreGrid.TabIndex = 2;
            this.ultraStoreGrid.Click += new System.EventHandler(this.ultraStoreGrid_Click);
            this.ultraStoreGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraStoreGrid_InitializeLayout);
            this.ultraStoreGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraStoreGrid_KeyDown);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // ObjectGridExplorer_Fill_Panel
            // 
            this.ObjectGridExplorer_Fill_Panel.Controls.Add(this.ultraGrid);
            this.ObjectGridExplorer_Fill_Panel.Controls.Add(this.ultraStoreGrid);
            this.ObjectGridExplorer_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ObjectGridExplorer_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ObjectGridExplorer_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.ObjectGridExplorer_Fill_Panel.Name = "ObjectGridExplorer_Fill_Panel";
            this.ObjectGridExplorer_Fill_Panel.Size = new System.Drawing.Size(576, 372);
            this.ObjectGridExplorer_Fill_Panel.TabIndex = 0;
            // 
            // ultraGrid
            // 
            this.ultraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid.Name = "ultraGrid";
            this.ultraGrid.Size = new System.Drawing.Size(576, 372);
            this.ultraGrid.TabIndex = 0;
            this.ultraGrid.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
            this.ultraGrid.AfterColRegionScroll += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.ultraGrid1_AfterColRegionScroll);
            this.ultraGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid1_InitializeRow);
            this.ultraGrid.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.ultraGrid1_Error);
            this.ultraGrid.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.ultraGrid1_BeforeEnterEditMode);
            this.ultraGrid.AfterColRegionSize += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.ultraGrid1_AfterColRegionSize);
            this.ultraGrid.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGrid1_AfterSelectChange);
            this.ultraGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
            this.ultraGrid.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ultraGrid1_BeforeCellUpdate);
            this.ultraGrid.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ultraGrid1_AfterColPosChanged);
            this.ultraGrid.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.ultraGrid1_BeforeCellDeactivate);
            this.ultraGrid.AfterRowRegionSize += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler(this.ultraGrid1_AfterRowRegionSize);
            this.ultraGrid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_CellChange);
            this.ultraGrid.AfterRowActivate += new System.EventHandler(this.ultraGrid1_AfterRowActivate);
            this.ultraGrid.AfterRowRegionScroll += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler(this.ultraGrid1_AfterRowRegionScroll);
            this.ultraGrid.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_AfterCellUpdate);
            this.ultraGrid.AfterRowResize += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1_AfterRowResize);
            // 
            // _ObjectGridExplorer_Toolbars_Dock_Area_Left
            // 
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left.Name = "_ObjectGridExplorer_Toolbars_Dock_Area_Left";
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 372);
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ObjectGridExplorer_Toolbars_Dock_Area_Right
            // 
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(576, 0);
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right.Name = "_ObjectGridExplorer_Toolbars_Dock_Area_Right";
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 372);
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ObjectGridExplorer_Toolbars_Dock_Area_Top
            // 
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top.Name = "_ObjectGridExplorer_Toolbars_Dock_Area_Top";
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(576, 0);
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ObjectGridExplorer_Toolbars_Dock_Area_Bottom
            // 
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 372);
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom.Name = "_ObjectGridExplorer_Toolbars_Dock_Area_Bottom";
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(576, 0);
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // CarrierDealerCodesPage
            // 
            this.Controls.Add(this.ObjectGridExplorer_Fill_Panel);
            this.Controls.Add(this.txtEdit);
            this.Controls.Add(this._ObjectGridExplorer_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ObjectGridExplorer_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ObjectGridExplorer_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom);
            this.Name = "CarrierDealerCodesPage";
            this.Size = new System.Drawing.Size(576, 372);
            ((System.ComponentModel.ISupportInitialize)(this.txtEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraStoreGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ObjectGridExplorer_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
