/*
 * Lets the user edit two server-held lists, bins and grade codes, in two tabbed grids and sends
 * the edits back through BinManager and GradeCodeManager. Load fetches both lists as typed data
 * sets and binds them to the grids. The toolbar "New" tool appends a row with ID -1; any other
 * toolbar tool hides the active row instead of deleting it, after asking the server whether a
 * stored record is in use. SaveChanges then walks each grid: it requires a visible active row,
 * deletes hidden stored rows, and inserts or updates added and modified rows, returning true to
 * mean "stop" (a check or call failed). The _changesMade flag is set by edits and cleared after
 * loading or saving, and it decides whether closing the form asks to save first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using System.Collections.Generic;
using System.Linq;

using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Coordinator;
using ValnoLia.BinAndGradeCodes.Contract;

using MelreVex.Wireless.Client;

using WirelessClient;

using DaldeNo.Api;

using ValnoLia.Client.Bins;

using ValnoLia.Client.GradeCodes;

namespace ValnoLia.Client.BinAndGradeCodes {
	/// <summary>
	/// Summary description for BinAndGradeCodesForm.
	/// </summary>
	public class BinAndGradeCodesForm : WirelessClient.WirelessBaseForm {
		
		/// <summary>
		/// True once any row was added, hidden or edited since the last load or successful save;
		/// FormClosing only prompts when it is set, and Save &amp; Close clears it before closing
		/// so the prompt is skipped.
		/// </summary>
		private bool _changesMade;

		#region UI_Forms_Controls

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageBins;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageGradeCodes;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Button button_Save;
		private System.Windows.Forms.Button button_SaveClose;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridBins;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridGradeCodes;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel2_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager2;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel2_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel2_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel2_Toolbars_Dock_Area_Bottom;
		/// <summary>
		/// Designer-time bindings that give the grids their column layout; Load replaces each
		/// grid's DataSource with the data set fetched from the server.
		/// </summary>
		private BindingSource binDictionaryBindingSource;
		private BindingSource gradeCodeDictionaryBindingSource;
		#endregion

		/// <summary>
		/// Builds the controls, makes the form an MDI child of applicationClient, then styles both
		/// toolbar managers; the styling calls must follow InitializeComponent because that is
		/// where the managers are created.
		/// </summary>
		public BinAndGradeCodesForm() {

			this.InitializeComponent();
			this.MdiParent = (Form)applicationClient;

			ValnoLia.Documents.UI.Core.FormBase.SetToolbarStyle(this.ultraToolbarsManager1);
			ValnoLia.Documents.UI.Core.ImageHelper.ReconcileToolbarImage(this.ultraToolbarsManager1);

			ValnoLia.Documents.UI.Core.FormBase.SetToolbarStyle(this.ultraToolbarsManager2);
			ValnoLia.Documents.UI.Core.ImageHelper.ReconcileToolbarImage(this.ultraToolbarsManager2);

		}

        /// <summary>
        /// Binds each grid to a fresh list from the server, with BeginUpdate/EndUpdate holding
        /// repaints until the new source is in place. The flag is reset last so the freshly loaded
        /// data is not counted as a pending change.
        /// </summary>
        private void BinAndGradeCodesForm_Load(object sender, EventArgs e)
		{
			//Load Bins Dictionary
			ultraGridBins.BeginUpdate();
			ultraGridBins.DataSource = ValnoLia.Client.Bins.BinManager.BinsGetList(false, false);
			ultraGridBins.EndUpdate();

			//Load GradeCode Dictionary
			ultraGridGradeCodes.BeginUpdate();
			ultraGridGradeCodes.DataSource = ValnoLia.Client.GradeCodes.GradeCodeManager.GradeCodesGetList(false);
			ultraGridGradeCodes.EndUpdate();

			_changesMade = false;
		}


        /// <summary>
        /// Gives an inserted row the ID -1 that SaveChanges reads as "not yet stored"; when the
        /// sending grid is the grade codes grid it also defaults DiscountPercentage to 0 and
        /// IsSystem to false. The grid is recognised by its Name, so renaming the control changes
        /// which branch runs.
        /// </summary>
        private void ultraGridBins_AfterRowInsert(object sender, RowEventArgs e) {

			this._changesMade = true;
			e.Row.Cells["ID"	].Value = -1;

			if (((UltraGrid)sender).Name == "ultraGridGradeCodes") {
				e.Row.Cells["DiscountPercentage"].Value = 0;	
				e.Row.Cells["IsSystem"].Value = false;
			}
  		}



        /// <summary>
        /// Turns a delete into a hide: the rows stay in the table, hidden, and the delete is
        /// cancelled, so SaveChanges can later remove the stored ones on the server and skip them
        /// when saving.
        /// </summary>
        private void ultraGridBins_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e) {

			this._changesMade = true;
			foreach (UltraGridRow row in e.Rows) {
				row.Hidden = true;
			}

			e.Cancel = true;

		}

		/// <summary>
		/// Only closes; the FormClosing handler asks about unsaved changes.
		/// </summary>
		private void button_Cancel_Click(object sender, System.EventArgs e)
		{

			this.Close();
		}



        /// <summary>
        /// SaveChanges returns true when it stopped on a failed check or call, so the empty branch
        /// leaves the grids as they are for the user to correct. On false, both lists are read
        /// again from the server so rows hidden for deletion vanish and new rows show their stored
        /// IDs; then success is reported and the flag cleared.
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {

			if (SaveChanges()) 
			{
			} 
			else 
			{
				//Load Bins Dictionary
				ultraGridBins.BeginUpdate();
				ultraGridBins.DataSource = ValnoLia.Client.Bins.BinManager.BinsGetList(false, false);
				ultraGridBins.EndUpdate();

				//Load GradeCode Dictionary
				ultraGridGradeCodes.BeginUpdate();
				ultraGridGradeCodes.DataSource = ValnoLia.Client.GradeCodes.GradeCodeManager.GradeCodesGetList(false);
				ultraGridGradeCodes.EndUpdate();

				MessageBox.Show (this, ResManager.GetString (ResourceMessage.SavedSuccessfully), ResManager.GetString (ResourceMessage.ApplicationName)
					, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				_changesMade = false;
			}
		}

		/// <summary>
		/// Pushes the grid contents to the server in a fixed order: bins check, bin deletes, bin
		/// inserts and updates, then the same for grade codes, then a dictionary refresh. It
		/// returns true at once when a check or save call fails, true at the end when any delete
		/// failed (a failed delete does not stop the rest), and false on full success.
		/// </summary>
		public bool SaveChanges() {

			bool _activeRow = false;
			bool _errorSave = false;

			//Bins verification, at least one	
			foreach (UltraGridRow row in this.ultraGridBins.Rows) 
			{
				// Hidden rows are pending deletes, so only a visible row with IsActive true
				// counts. Example: three bins whose only active one was hidden by Delete, so the
				// save is refused.
				if (!row.Hidden && (bool)row.Cells["IsActive"].Value == true) 
				{
					_activeRow = true;
					break;
				}
			}

			if (!_activeRow) 
			{

				this.ultraTabControl.SelectedTab = ultraTabPageBins.Tab;
				MessageBox.Show (this, ResManager.GetString (ResourceMessage.SaveAtLeasetOneCategoryMessage), ResManager.GetString (ResourceMessage.ApplicationName),
					MessageBoxButtons.OK, MessageBoxIcon.Error);

				// Returns before any server call, so nothing is stored when no bin stays active.
				return true;
			}

			// Bins delete the hidden rows...
			foreach (UltraGridRow row in ultraGridBins.Rows) {

				// Rows with ID -1 were never stored, so hiding them is enough; a stored row is
				// deleted on the server. On failure the row is shown again and the error recorded
				// in _errorSave, but the loop goes on with the other rows.
				if (row.Hidden && (int) row.Cells["ID"].Value >= 0) {

					try {
						ValnoLia.Client.Bins.BinManager.BinsDelete (Convert.ToInt32 (row.Cells["ID"].Value));

					} catch (Exception ex) {

						row.Hidden = false;
						ApplicationClient.WriteExceptionToLog (ex);
						MessageBox.Show (this, ex.Message, ResManager.GetString (ResourceMessage.ApplicationName)
							, MessageBoxButtons.OK, MessageBoxIcon.Error);
						_errorSave = true;

					}
				} 
			}

			//Bins save modified rows
			int index = -1;

			// Looks up the grid row bound to each table row through index, so the hidden check
			// applies to the right row whatever the grid's sort order.
			foreach (ValnoLia.BinAndGradeCodes.Contract.SelectBins.BinsSchema.BinDictionaryRow 
				row in ((ValnoLia.BinAndGradeCodes.Contract.SelectBins.BinsSchema)ultraGridBins.DataSource).BinDictionary.Rows) 
			{
				// First throws when no grid row is bound to the table row, so every table row must
				// be present in the grid.
				index = ultraGridBins.Rows.Cast<UltraGridRow>().First(r => ((DataRowView)r.ListObject).Row == row).Index;
				if (!ultraGridBins.Rows[index].Hidden) 
				{
					switch (row.RowState) 
					{
						case DataRowState.Added :

							// A blank name is refused: the Name cell is made active and put back
							// to its original value, and the method returns true without saving
							// this or any later row.
							if (row.Name.Trim().Equals("")) 
							{

								this.ultraTabControl.SelectedTab = this.ultraTabPageBins.Tab;
								MessageBox.Show (this, ResManager.GetString (ResourceMessage.NameCanNotBeEmpty), 
									ResManager.GetString (ResourceMessage.ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
								this.ultraGridBins.ActiveCell = this.ultraGridBins.Rows[index].Cells["Name"];
								this.ultraGridBins.Rows[index].Cells["Name"].Value = this.ultraGridBins.Rows[index].Cells["Name"].OriginalValue;

								return true;
							}
	
							try 
							{
								// The insert call returns a data set whose first value in the
								// first row is read as the new ID; writing it back and calling
								// AcceptChanges marks the row Unchanged, so a later save does not
								// insert it again even if this save stops on a later row.
								int newId = Convert.ToInt32 (ValnoLia.Client.Bins.BinManager.BinsModify (row.ID, row.Name, row.IsActive,
								row.Description, WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.NickName).BinDictionary.Rows[0].ItemArray[0].ToString()); 

								row.BeginEdit ();
								row.ID = newId;
								row.EndEdit ();
								row.AcceptChanges ();
							} 
							catch (Exception ex) 
							{
								// An insert failure is logged and focuses the row's Name cell,
								// with no message box, and stops the save.
								this.ultraTabControl.SelectedTab = ultraTabPageBins.Tab;
								ApplicationClient.WriteExceptionToLog (ex);
								this.ultraGridBins.ActiveCell = this.ultraGridBins.Rows[index].Cells["Name"];

								return true;
							}

							break;

						case DataRowState.Modified :

							if (row.Name.Trim().Equals("")) 
							{

								this.ultraTabControl.SelectedTab = this.ultraTabPageBins.Tab;
								MessageBox.Show (this, ResManager.GetString (ResourceMessage.NameCanNotBeEmpty), 
									ResManager.GetString (ResourceMessage.ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
								this.ultraGridBins.ActiveCell = this.ultraGridBins.Rows[index].Cells["Name"];
								this.ultraGridBins.Rows[index].Cells["Name"].Value = this.ultraGridBins.Rows[index].Cells["Name"].OriginalValue;

								return true;
							}

							try {
								ValnoLia.Client.Bins.BinManager.BinsModify(row.ID, row.Name, row.IsActive,
									row.Description, WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.NickName); 

								// AcceptChanges clears the Modified state so this row is not sent
								// again by the next save.
								row.AcceptChanges ();

							} catch (Exception ex) 
							{
								this.ultraTabControl.SelectedTab = this.ultraTabPageBins.Tab;
								ApplicationClient.WriteExceptionToLog (ex);
								this.ultraGridBins.ActiveCell = this.ultraGridBins.Rows[index].Cells["Name"];

								return true;
							}

							break;

						default:

							break;

					}
				}
			}

			//GradeCodes verification, at least one	

			_activeRow = false;
			foreach (UltraGridRow row in this.ultraGridGradeCodes.Rows) {
				if (!row.Hidden && (bool)row.Cells["IsActive"].Value == true) 
				{
					_activeRow = true;
					break;
				}
			}

			//if invalid save go to grade codes tab
			if (!_activeRow) 
			{

				this.ultraTabControl.SelectedTab = this.ultraTabPageGradeCodes.Tab;
				MessageBox.Show (this, ResManager.GetString (ResourceMessage.SaveAtLeasetOneGradeCodeMessage), ResManager.GetString (ResourceMessage.ApplicationName),
					MessageBoxButtons.OK, MessageBoxIcon.Error);

				// Bin changes made above are already on the server at this point; only the grade
				// code work is skipped.
				return true;
			}

			// Gradecodes delete the hidden rows...
			foreach (UltraGridRow row in ultraGridGradeCodes.Rows) 
			{
				// Rows whose ID cell equals -1 were never stored and are only hidden; others are
				// deleted on the server, with failures handled as for bins.
				if (row.Hidden && ! row.Cells["ID"].Value.Equals (-1)) 
				{

					try 
					{
						ValnoLia.Client.GradeCodes.GradeCodeManager.GradeCodesDelete (Convert.ToInt32 (row.Cells["ID"].Value));

					} 
					catch (Exception ex) 
					{
						
						row.Hidden = false;
						ApplicationClient.WriteExceptionToLog (ex);
						MessageBox.Show (this, ex.Message, ResManager.GetString (ResourceMessage.ApplicationName)
							, MessageBoxButtons.OK, MessageBoxIcon.Error);
						_errorSave = true;

					}
				} 
			}

			//GradeCodes save modified rows
			index = -1;
			// Here the grid row is taken at the same position as the table row in enumeration
			// order, counted by index, rather than looked up by its bound row as for bins.
			foreach (var row in ((ValnoLia.BinAndGradeCodes.Contract.SelectGradeCodes.GradeCodesSchema)ultraGridGradeCodes.DataSource).GradeCodeDictionary) 
			{
				index ++;
				if (!ultraGridGradeCodes.Rows[index].Hidden) 
				{
					switch (row.RowState) 
					{
						case DataRowState.Added :

							if (row.Name.Trim().Equals("")) 
							{

								this.ultraTabControl.SelectedTab = this.ultraTabPageGradeCodes.Tab;
								MessageBox.Show (this, ResManager.GetString (ResourceMessage.GradeCodeCanNotBeEmpty), 
									ResManager.GetString (ResourceMessage.ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
								this.ultraGridGradeCodes.ActiveCell = this.ultraGridGradeCodes.Rows[index].Cells["Name"];
								this.ultraGridGradeCodes.Rows[index].Cells["Name"].Value = this.ultraGridGradeCodes.Rows[index].Cells["Name"].OriginalValue;

								return true;
							}

							try 
							{
								var updatedGradeCode = ValnoLia.Client.GradeCodes.GradeCodeManager.GradeCodesModify(row.ID, row.Name, row.IsActive,
									row.Description, row.DiscountPercentage, WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.NickName);

								row.BeginEdit ();
								// Writes the first value of the first returned row into the row's
								// first column, then accepts the row so it is not inserted again.
								row[0] = updatedGradeCode.Tables[0].Rows[0].ItemArray[0];
								row.EndEdit ();
								row.AcceptChanges ();

							} 
							catch (Exception ex) 
							{
								this.ultraTabControl.SelectedTab = this.ultraTabPageGradeCodes.Tab;
								ApplicationClient.WriteExceptionToLog (ex);
								this.ultraGridGradeCodes.ActiveCell = this.ultraGridGradeCodes.Rows[index].Cells["Name"];

								return true;
							}

							break;

						case DataRowState.Modified :

							if (row.Name.Trim().Equals("")) 
							{

								this.ultraTabControl.SelectedTab = this.ultraTabPageGradeCodes.Tab;
								MessageBox.Show (this, ResManager.GetString (ResourceMessage.GradeCodeCanNotBeEmpty), 
									ResManager.GetString (ResourceMessage.ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
								this.ultraGridGradeCodes.ActiveCell = this.ultraGridGradeCodes.Rows[index].Cells["Name"];
								this.ultraGridGradeCodes.Rows[index].Cells["Name"].Value = this.ultraGridGradeCodes.Rows[index].Cells["Name"].OriginalValue;

								return true;
							}
	
							// A modified row named "No Grade" is not sent and keeps its Modified
							// state.
							if (!row.Name.Equals("No Grade"))
							{
								try 
                                {
									ValnoLia.Client.GradeCodes.GradeCodeManager.GradeCodesModify (row.ID, row.Name, row.IsActive,
										row.Description, row.DiscountPercentage, WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.NickName);

									row.AcceptChanges ();

								} 
								catch (Exception ex) 
								{
									this.ultraTabControl.SelectedTab = this.ultraTabPageGradeCodes.Tab;
									ApplicationClient.WriteExceptionToLog (ex);
									// Unlike the other save failures, this one shows the server
									// message, with each literal backslash-n sequence turned into
									// a line break.
									MessageBox.Show(this, ex.Message.Replace("\\n", "\n"), ResManager.GetString(ResourceMessage.ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
									this.ultraGridGradeCodes.ActiveCell = this.ultraGridGradeCodes.Rows[index].Cells["Name"];

									return true;
								}
							}

							break;

						default:

							break;

					}
				}
			}


			// Reached on every path that does not return early, including when a delete failed.
			ValnoLia.Documents.UI.Coordinator.Coordinator.UpdateDictionary("GradeCodes");
			return _errorSave;
		}

		/// <summary>
		/// Closes only when SaveChanges reports success; the flag is cleared first so FormClosing
		/// does not ask again.
		/// </summary>
		private void button_SaveClose_Click(object sender, System.EventArgs e) {

			if (SaveChanges()) {
			} else {
				_changesMade = false;
				this.Close();
			}
		}


		/// <summary>
		/// The "New" tool appends a blank active bin with ID -1 and starts editing the Name cell of
		/// the grid's last row, taken to be the row just added; any other tool hides the active row
		/// as a pending delete.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e) {

			if (e.Tool.Key == "New") {

				_changesMade = true;
				ValnoLia.BinAndGradeCodes.Contract.SelectBins.BinsSchema.BinDictionaryRow row = ((ValnoLia.BinAndGradeCodes.Contract.SelectBins.BinsSchema)ultraGridBins.DataSource).BinDictionary.NewBinDictionaryRow();
				
				row.ID = -1;
				row.IsActive = true;
				row.Name = "";
				row.Description = "";

				((ValnoLia.BinAndGradeCodes.Contract.SelectBins.BinsSchema)ultraGridBins.DataSource).BinDictionary.AddBinDictionaryRow(row);
				
				this.ultraGridBins.ActiveCell = ultraGridBins.Rows[ultraGridBins.Rows.Count-1].Cells["Name"];

				ultraGridBins.PerformAction(UltraGridAction.EnterEditMode);

			} else if ((this.ultraGridBins.Rows.Count > 0) && (ultraGridBins.ActiveRow != null)) {

				// Only stored rows (ID above 0) are checked with the server; a bin used in bin
				// rules or elsewhere is refused with a message naming it, and the row stays
				// visible.
				if ((int) ultraGridBins.ActiveRow.Cells["ID"].Value > 0) { 

					switch ((BGCWasUse) BinManager.BinUsed ((int) ultraGridBins.ActiveRow.Cells["ID"].Value)) { 

						case BGCWasUse.bgcBinRuleManager:
							MessageBox.Show (System.String.Format (ResManager.GetString (ResourceMessage.RecordUsedOnBinRulesModule),
								(string) this.ultraGridBins.ActiveRow.Cells["Name"].Value, (string) this.ultraGridBins.ActiveRow.Cells["Name"].Value), ResManager.GetString (ResourceMessage.ApplicationName),
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;

						case BGCWasUse.bgcOther:
							MessageBox.Show (System.String.Format (ResManager.GetString (ResourceMessage.RecordUsedInOtherModule),
								(string) this.ultraGridBins.ActiveRow.Cells["Name"].Value), ResManager.GetString (ResourceMessage.ApplicationName),
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
					}
				}

				// Picks the row to activate after hiding: the nearest visible row above, else the
				// nearest visible row below. Example: rows 0..3, active row 0, row 1 hidden: the
				// upward search ends at -1, and the downward one skips 1 and stops at 2. With no
				// other visible row the index reaches Rows.Count and no row is activated.
				int index = this.ultraGridBins.ActiveRow.Index - 1; 

				for (; index >= 0; index--) { 

					if (! this.ultraGridBins.Rows[index].Hidden) {

						break; 
					}
				}

				if (index < 0) { 

					index = this.ultraGridBins.ActiveRow.Index + 1;

					for (; index < this.ultraGridBins.Rows.Count; index++) 
						if (! this.ultraGridBins.Rows[index].Hidden) break; 
				}

				this.ultraGridBins.ActiveRow.Hidden = true;

				if (index < this.ultraGridBins.Rows.Count)
					this.ultraGridBins.ActiveRow = ultraGridBins.Rows[index]; 

				_changesMade = true;
			}
		}


		/// <summary>
		/// Hides the ID column again after the layout is built from the data source.
		/// </summary>
		private void ultraGridBins_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["ID"].Hidden = true;
		}

        /// <summary>
        /// Works like the bins toolbar handler, with DiscountPercentage also defaulted to 0 on a
        /// new row.
        /// </summary>
        private void ultraToolbarsManager2_ToolClick(object sender, ToolClickEventArgs e)
        {
			if (e.Tool.Key == "New") {

				_changesMade = true;
				ValnoLia.BinAndGradeCodes.Contract.SelectGradeCodes.GradeCodesSchema.GradeCodeDictionaryRow row = ((ValnoLia.BinAndGradeCodes.Contract.SelectGradeCodes.GradeCodesSchema)ultraGridGradeCodes.DataSource).GradeCodeDictionary.NewGradeCodeDictionaryRow();
				
				row.ID = -1;
				row.IsActive = true;
				row.Name = "";
				row.DiscountPercentage = 0;
				row.Description = "";

				((ValnoLia.BinAndGradeCodes.Contract.SelectGradeCodes.GradeCodesSchema)ultraGridGradeCodes.DataSource).GradeCodeDictionary.AddGradeCodeDictionaryRow(row);
				
				this.ultraGridGradeCodes.ActiveCell = ultraGridGradeCodes.Rows[ultraGridGradeCodes.Rows.Count-1].Cells["Name"];

				ultraGridGradeCodes.PerformAction(UltraGridAction.EnterEditMode);

			} 
			else if ((this.ultraGridGradeCodes.Rows.Count > 0) && (ultraGridGradeCodes.ActiveRow != null)) 
			{
				// A row added in this session has no server record, so the usage check is skipped
				// and the row is simply hidden; SaveChanges drops hidden rows with ID -1 without a
				// call.
				if (((System.Data.DataRowView)ultraGridGradeCodes.ActiveRow.ListObject).Row.RowState == DataRowState.Added)
				{
				}
				else
				{
					switch ((BGCWasUse)ValnoLia.Client.GradeCodes.GradeCodeManager.GradeCodesUsed((int)ultraGridGradeCodes.ActiveRow.Cells["ID"].Value))
					{
						case BGCWasUse.bgcBinRuleManager:

							MessageBox.Show(System.String.Format(ResManager.GetString(ResourceMessage.GradeCodeUsedOnBinRulesModule),
								(string)this.ultraGridGradeCodes.ActiveRow.Cells["Name"].Value, (string)this.ultraGridGradeCodes.ActiveRow.Cells["Name"].Value), ResManager.GetString(ResourceMessage.ApplicationName),
								MessageBoxButtons.OK, MessageBoxIcon.Error);

							return;

						case BGCWasUse.bgcOther:

							MessageBox.Show(ResManager.GetString(ResourceMessage.GradeCodeUsedOnOtherModule), ResManager.GetString(ResourceMessage.ApplicationName),
								MessageBoxButtons.OK, MessageBoxIcon.Error);

							return;
					}
				}

				int index = this.ultraGridGradeCodes.ActiveRow.Index - 1;

				for (; index >= 0; index--)
				{
					if (!this.ultraGridGradeCodes.Rows[index].Hidden)
					{
						break;
					}
				}

				if (index < 0)
				{
					index = this.ultraGridGradeCodes.ActiveRow.Index + 1;

					for (; index < this.ultraGridGradeCodes.Rows.Count; index++)
						if (!this.ultraGridGradeCodes.Rows[index].Hidden) break;
				}

				this.ultraGridGradeCodes.ActiveRow.Hidden = true;

				if (index < this.ultraGridGradeCodes.Rows.Count)
					this.ultraGridGradeCodes.ActiveRow = this.ultraGridGradeCodes.Rows[index];

				_changesMade = true;
			}
		}

		/// <summary>
		/// Handles bad input only in the DiscountPercentage column: the grid's own error is
		/// suppressed, and the user picks OK to keep editing or Cancel to restore the previous
		/// value.
		/// </summary>
		private void ultraGridGradeCodes_CellDataError(object sender, CellDataErrorEventArgs e) {
			if (((UltraGrid)sender).ActiveCell.Column.ToString().Equals("DiscountPercentage")) {
				// if the data entered is invalid, provided a way out for the user
				// to enter a correct value or cancel the edit mode
				e.RaiseErrorEvent = false;

				if (MessageBox.Show(this, ResManager.GetString(ResourceMessage.DiscountPercentageInvalidMessage), ResManager.GetString(ResourceMessage.ApplicationName),
					MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK) {
					e.StayInEditMode = true;
				} else {
					e.RestoreOriginalValue = true;
				}
			}

		}


		/// <summary>
		/// Wired to both grids: on every exit from edit mode it writes the trimmed text of the
		/// active row's Name cell back as its value, whichever cell was being edited.
		/// </summary>
		private void ultraGridBins_BeforeExitEditMode(object sender, Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e)
		{
			if (((UltraGrid)sender).ActiveRow != null)
				((UltraGrid)sender).ActiveRow.Cells["Name"].Value = ((UltraGrid)sender).ActiveRow.Cells["Name"].Text.Trim();  
		}


		/// <summary>
		/// Shared by both grids; any committed cell change marks the form as having pending
		/// changes.
		/// </summary>
		private void ultraGridBins_AfterCellUpdate(object sender, CellEventArgs e)
		{
			_changesMade = true;
		}

		/// <summary>
		/// With pending changes the user picks Yes to save (closing is cancelled when SaveChanges
		/// returns true), No to close without saving, or Cancel to stay open.
		/// </summary>
		private void BinAndGradeCodesForm_FormClosing(object sender, FormClosingEventArgs e)  {
			
			if (this._changesMade) {

				DialogResult result;

				result = MessageBox.Show (ResManager.GetString (ResourceMessage.PendingChangesBinGradeCodesMessage), ResManager.DefaultMessageCaption, 
				    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				
				if (result != DialogResult.Cancel) {

					if (result == DialogResult.Yes) {
						e.Cancel = SaveChanges(); 
						return;
					}

				} else {

					e.Cancel = true;
				}
			}
		}


		/// <summary>
		/// Disposes the designer container, which owns the binding sources and toolbar managers,
		/// before the base form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing) {

			if (disposing) {
				if ( components != null ) 
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer-built layout: two tabs keyed "Bins" and "GradeCodes", each holding a grid with
		/// a hidden ID column and grid-level add and delete turned off, so rows are added and
		/// hidden only through the toolbar tools keyed "New" and "Delete". The discount column
		/// takes input through the mask "nn.nnn%", and the three buttons plus FormClosing and Load
		/// are wired to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BinDictionary", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsActive");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(8906266);
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarBins");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GradeCodeDictionary", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsActive");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DiscountPercentage");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbarGradeCodes");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (BinAndGradeCodesForm));
			this.ultraTabPageBins = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ultraGridBins = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.binDictionaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._panel1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._panel1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panel1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panel1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraTabPageGradeCodes = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ultraGridGradeCodes = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gradeCodeDictionaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._panel2_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsManager2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._panel2_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panel2_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panel2_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_Save = new System.Windows.Forms.Button();
			this.button_SaveClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			this.ultraTabPageBins.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridBins)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.binDictionaryBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.ultraTabPageGradeCodes.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridGradeCodes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gradeCodeDictionaryBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).BeginInit();
			this.ultraTabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAccept
			// 
			this.btnAccept.Location = new System.Drawing.Point(-4, 254);
			this.btnAccept.Size = new System.Drawing.Size(264, 17);
			// 
			// ultraTabPageBins
			// 
			this.ultraTabPageBins.Controls.Add(this.panel1);
			this.ultraTabPageBins.Location = new System.Drawing.Point(2, 24);
			this.ultraTabPageBins.Name = "ultraTabPageBins";
			this.ultraTabPageBins.Size = new System.Drawing.Size(612, 206);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.ultraGridBins);
			this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Left);
			this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Right);
			this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Top);
			this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Bottom);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(612, 206);
			this.panel1.TabIndex = 0;
			// 
			// ultraGridBins
			// 
			this.ultraGridBins.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Optimized;
			this.ultraGridBins.DataSource = this.binDictionaryBindingSource;
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BorderColor = System.Drawing.Color.LightGray;
			appearance1.FontData.SizeInPoints = 8F;
			this.ultraGridBins.DisplayLayout.Appearance = appearance1;
			this.ultraGridBins.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.MaxLength = 100;
			ultraGridColumn2.Width = 138;
			ultraGridColumn3.Header.Caption = "Active";
			ultraGridColumn3.Header.VisiblePosition = 3;
			ultraGridColumn4.Header.VisiblePosition = 2;
			ultraGridColumn4.MaxLength = 500;
			ultraGridColumn4.Width = 377;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
			this.ultraGridBins.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			appearance2.BackColor = System.Drawing.Color.SlateGray;
			appearance2.BackColor2 = System.Drawing.Color.Silver;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance2.BorderColor = System.Drawing.Color.SlateGray;
			appearance2.BorderColor3DBase = System.Drawing.Color.SlateGray;
			appearance2.FontData.BoldAsString = "False";
			appearance2.FontData.SizeInPoints = 9.25F;
			appearance2.ForeColor = System.Drawing.Color.White;
			appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
			this.ultraGridBins.DisplayLayout.CaptionAppearance = appearance2;
			this.ultraGridBins.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridBins.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
			appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance3.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGridBins.DisplayLayout.GroupByBox.Appearance = appearance3;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridBins.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
			this.ultraGridBins.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGridBins.DisplayLayout.GroupByBox.Hidden = true;
			appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance5.BackColor2 = System.Drawing.SystemColors.Control;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridBins.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
			this.ultraGridBins.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGridBins.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridBins.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			appearance6.BackColor = System.Drawing.Color.Gainsboro;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance6.BorderColor = System.Drawing.Color.WhiteSmoke;
			appearance6.ForeColor = System.Drawing.Color.Black;
			this.ultraGridBins.DisplayLayout.Override.HeaderAppearance = appearance6;
			this.ultraGridBins.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance7.BackColor = System.Drawing.Color.AliceBlue;
			appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
			appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraGridBins.DisplayLayout.Override.RowAlternateAppearance = appearance7;
			appearance8.BackColor = System.Drawing.Color.Ivory;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.FontData.SizeInPoints = 8F;
			appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
			appearance8.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraGridBins.DisplayLayout.Override.RowAppearance = appearance8;
			appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGridBins.DisplayLayout.Override.RowSelectorAppearance = appearance9;
			appearance10.BackColor = System.Drawing.Color.LightSlateGray;
			appearance10.ForeColor = System.Drawing.Color.White;
			this.ultraGridBins.DisplayLayout.Override.SelectedRowAppearance = appearance10;
			this.ultraGridBins.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
			valueListItem1.DataValue = false;
			valueListItem1.DisplayText = "User";
			valueListItem2.DataValue = true;
			valueListItem2.DisplayText = "System";
			valueList1.ValueListItems.Add(valueListItem1);
			valueList1.ValueListItems.Add(valueListItem2);
			this.ultraGridBins.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
			this.ultraGridBins.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGridBins.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGridBins.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ultraGridBins.Location = new System.Drawing.Point(0, 24);
			this.ultraGridBins.Name = "ultraGridBins";
			this.ultraGridBins.Size = new System.Drawing.Size(612, 182);
			this.ultraGridBins.TabIndex = 1;
			this.ultraGridBins.Text = "ultraGridBins";
			this.ultraGridBins.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridBins_InitializeLayout);
			this.ultraGridBins.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.ultraGridBins_BeforeExitEditMode);
			this.ultraGridBins.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridBins_AfterCellUpdate);
			// 
			// binDictionaryBindingSource
			// 
			this.binDictionaryBindingSource.DataMember = "BinDictionary";
			this.binDictionaryBindingSource.DataSource = typeof(ValnoLia.BinAndGradeCodes.Contract.SelectBins.BinsSchema);
			// 
			// _panel1_Toolbars_Dock_Area_Left
			// 
			this._panel1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panel1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._panel1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._panel1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panel1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
			this._panel1_Toolbars_Dock_Area_Left.Name = "_panel1_Toolbars_Dock_Area_Left";
			this._panel1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 182);
			this._panel1_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this.panel1;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Text = "ToolbarBins";
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			buttonTool3.SharedProps.Caption = "New Bin";
			buttonTool3.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool4.SharedProps.Caption = "Delete Bin";
			buttonTool4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// _panel1_Toolbars_Dock_Area_Right
			// 
			this._panel1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panel1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._panel1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._panel1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panel1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(612, 24);
			this._panel1_Toolbars_Dock_Area_Right.Name = "_panel1_Toolbars_Dock_Area_Right";
			this._panel1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 182);
			this._panel1_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _panel1_Toolbars_Dock_Area_Top
			// 
			this._panel1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panel1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._panel1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._panel1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panel1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._panel1_Toolbars_Dock_Area_Top.Name = "_panel1_Toolbars_Dock_Area_Top";
			this._panel1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(612, 24);
			this._panel1_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _panel1_Toolbars_Dock_Area_Bottom
			// 
			this._panel1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panel1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._panel1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._panel1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panel1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 206);
			this._panel1_Toolbars_Dock_Area_Bottom.Name = "_panel1_Toolbars_Dock_Area_Bottom";
			this._panel1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(612, 0);
			this._panel1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// ultraTabPageGradeCodes
			// 
			this.ultraTabPageGradeCodes.Controls.Add(this.panel2);
			this.ultraTabPageGradeCodes.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageGradeCodes.Name = "ultraTabPageGradeCodes";
			this.ultraTabPageGradeCodes.Size = new System.Drawing.Size(612, 206);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.ultraGridGradeCodes);
			this.panel2.Controls.Add(this._panel2_Toolbars_Dock_Area_Left);
			this.panel2.Controls.Add(this._panel2_Toolbars_Dock_Area_Right);
			this.panel2.Controls.Add(this._panel2_Toolbars_Dock_Area_Top);
			this.panel2.Controls.Add(this._panel2_Toolbars_Dock_Area_Bottom);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(612, 206);
			this.panel2.TabIndex = 0;
			// 
			// ultraGridGradeCodes
			// 
			this.ultraGridGradeCodes.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Optimized;
			this.ultraGridGradeCodes.DataSource = this.gradeCodeDictionaryBindingSource;
			appearance15.BackColor = System.Drawing.SystemColors.Window;
			appearance15.BorderColor = System.Drawing.Color.LightGray;
			appearance15.FontData.SizeInPoints = 8F;
			this.ultraGridGradeCodes.DisplayLayout.Appearance = appearance15;
			this.ultraGridGradeCodes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn6.Header.VisiblePosition = 0;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn7.Header.VisiblePosition = 1;
			ultraGridColumn7.MaxLength = 100;
			ultraGridColumn7.Width = 138;
			ultraGridColumn8.Header.VisiblePosition = 3;
			ultraGridColumn8.MaxLength = 500;
			ultraGridColumn8.Width = 302;
			ultraGridColumn9.Header.Caption = "Active";
			ultraGridColumn9.Header.VisiblePosition = 4;
			ultraGridColumn10.Format = "";
			ultraGridColumn10.Header.Caption = "Discount";
			ultraGridColumn10.Header.VisiblePosition = 2;
			ultraGridColumn10.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			ultraGridColumn10.MaskInput = "nn.nnn%";
			ultraGridColumn10.Width = 78;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10});
			this.ultraGridGradeCodes.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			appearance16.BackColor = System.Drawing.Color.SlateGray;
			appearance16.BackColor2 = System.Drawing.Color.Silver;
			appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance16.BorderColor = System.Drawing.Color.SlateGray;
			appearance16.BorderColor3DBase = System.Drawing.Color.SlateGray;
			appearance16.FontData.BoldAsString = "False";
			appearance16.FontData.SizeInPoints = 9.25F;
			appearance16.ForeColor = System.Drawing.Color.White;
			appearance16.TextHAlign = Infragistics.Win.HAlign.Left;
			this.ultraGridGradeCodes.DisplayLayout.CaptionAppearance = appearance16;
			this.ultraGridGradeCodes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridGradeCodes.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
			appearance17.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance17.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGridGradeCodes.DisplayLayout.GroupByBox.Appearance = appearance17;
			appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridGradeCodes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance18;
			this.ultraGridGradeCodes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance19.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance19.BackColor2 = System.Drawing.SystemColors.Control;
			appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridGradeCodes.DisplayLayout.GroupByBox.PromptAppearance = appearance19;
			this.ultraGridGradeCodes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGridGradeCodes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridGradeCodes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			appearance20.BackColor = System.Drawing.Color.Gainsboro;
			appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance20.BorderColor = System.Drawing.Color.WhiteSmoke;
			appearance20.ForeColor = System.Drawing.Color.Black;
			this.ultraGridGradeCodes.DisplayLayout.Override.HeaderAppearance = appearance20;
			appearance21.BackColor = System.Drawing.Color.AliceBlue;
			appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
			appearance21.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraGridGradeCodes.DisplayLayout.Override.RowAlternateAppearance = appearance21;
			appearance22.BackColor = System.Drawing.Color.Ivory;
			appearance22.FontData.SizeInPoints = 8F;
			appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
			appearance22.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance22.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraGridGradeCodes.DisplayLayout.Override.RowAppearance = appearance22;
			appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGridGradeCodes.DisplayLayout.Override.RowSelectorAppearance = appearance23;
			this.ultraGridGradeCodes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			appearance24.BackColor = System.Drawing.Color.LightSlateGray;
			appearance24.ForeColor = System.Drawing.Color.White;
			this.ultraGridGradeCodes.DisplayLayout.Override.SelectedRowAppearance = appearance24;
			this.ultraGridGradeCodes.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGridGradeCodes.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Solid;
			this.ultraGridGradeCodes.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
			this.ultraGridGradeCodes.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGridGradeCodes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGridGradeCodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ultraGridGradeCodes.Location = new System.Drawing.Point(0, 24);
			this.ultraGridGradeCodes.Name = "ultraGridGradeCodes";
			this.ultraGridGradeCodes.Size = new System.Drawing.Size(612, 182);
			this.ultraGridGradeCodes.TabIndex = 1;
			this.ultraGridGradeCodes.Text = "ultraGridGradeCodes";
			this.ultraGridGradeCodes.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.ultraGridGradeCodes_CellDataError);
			this.ultraGridGradeCodes.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.ultraGridBins_BeforeExitEditMode);
			this.ultraGridGradeCodes.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridBins_AfterCellUpdate);
			// 
			// gradeCodeDictionaryBindingSource
			// 
			this.gradeCodeDictionaryBindingSource.DataMember = "GradeCodeDictionary";
			this.gradeCodeDictionaryBindingSource.DataSource = typeof(ValnoLia.BinAndGradeCodes.Contract.SelectGradeCodes.GradeCodesSchema);
			// 
			// _panel2_Toolbars_Dock_Area_Left
			// 
			this._panel2_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panel2_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._panel2_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._panel2_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panel2_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
			this._panel2_Toolbars_Dock_Area_Left.Name = "_panel2_Toolbars_Dock_Area_Left";
			this._panel2_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 182);
			this._panel2_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager2;
			// 
			// ultraToolbarsManager2
			// 
			this.ultraToolbarsManager2.DesignerFlags = 1;
			this.ultraToolbarsManager2.DockWithinContainer = this.panel2;
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 0;
			ultraToolbar2.Text = "UltraToolbarGradeCodes";
			ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6});
			this.ultraToolbarsManager2.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
			buttonTool7.SharedProps.Caption = "New Grade Code";
			buttonTool7.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool8.SharedProps.Caption = "Delete Grade Code";
			buttonTool8.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			this.ultraToolbarsManager2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8});
			this.ultraToolbarsManager2.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager2_ToolClick);
			// 
			// _panel2_Toolbars_Dock_Area_Right
			// 
			this._panel2_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panel2_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._panel2_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._panel2_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panel2_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(612, 24);
			this._panel2_Toolbars_Dock_Area_Right.Name = "_panel2_Toolbars_Dock_Area_Right";
			this._panel2_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 182);
			this._panel2_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager2;
			// 
			// _panel2_Toolbars_Dock_Area_Top
			// 
			this._panel2_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panel2_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._panel2_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._panel2_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panel2_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._panel2_Toolbars_Dock_Area_Top.Name = "_panel2_Toolbars_Dock_Area_Top";
			this._panel2_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(612, 24);
			this._panel2_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager2;
			// 
			// _panel2_Toolbars_Dock_Area_Bottom
			// 
			this._panel2_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panel2_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._panel2_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._panel2_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panel2_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 206);
			this._panel2_Toolbars_Dock_Area_Bottom.Name = "_panel2_Toolbars_Dock_Area_Bottom";
			this._panel2_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(612, 0);
			this._panel2_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager2;
			// 
			// ultraTabControl
			// 
			this.ultraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl.Controls.Add(this.ultraTabPageBins);
			this.ultraTabControl.Controls.Add(this.ultraTabPageGradeCodes);
			this.ultraTabControl.Location = new System.Drawing.Point(0, 0);
			this.ultraTabControl.Name = "ultraTabControl";
			this.ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl.Size = new System.Drawing.Size(616, 232);
			this.ultraTabControl.TabIndex = 1;
			ultraTab1.TabPage = this.ultraTabPageBins;
			ultraTab1.Text = "Bins";
			ultraTab1.Key = "Bins";
			ultraTab2.TabPage = this.ultraTabPageGradeCodes;
			ultraTab2.Text = "Grade Codes";
			ultraTab2.Key = "GradeCodes";
			this.ultraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(612, 206);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Cancel.BackColor = System.Drawing.SystemColors.Control;
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Cancel.Location = new System.Drawing.Point(520, 238);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(96, 24);
			this.button_Cancel.TabIndex = 8;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.UseVisualStyleBackColor = false;
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// button_Save
			// 
			this.button_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Save.BackColor = System.Drawing.SystemColors.Control;
			this.button_Save.Image = ((System.Drawing.Image)(resources.GetObject("button_Save.Image")));
			this.button_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Save.Location = new System.Drawing.Point(296, 238);
			this.button_Save.Name = "button_Save";
			this.button_Save.Size = new System.Drawing.Size(96, 24);
			this.button_Save.TabIndex = 6;
			this.button_Save.Text = "Save";
			this.button_Save.UseVisualStyleBackColor = false;
			this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
			// 
			// button_SaveClose
			// 
			this.button_SaveClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_SaveClose.BackColor = System.Drawing.SystemColors.Control;
			this.button_SaveClose.Image = ((System.Drawing.Image)(resources.GetObject("button_SaveClose.Image")));
			this.button_SaveClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_SaveClose.Location = new System.Drawing.Point(400, 238);
			this.button_SaveClose.Name = "button_SaveClose";
			this.button_SaveClose.Size = new System.Drawing.Size(116, 24);
			this.button_SaveClose.TabIndex = 7;
			this.button_SaveClose.Text = "    Save && Close";
			this.button_SaveClose.UseVisualStyleBackColor = false;
			this.button_SaveClose.Click += new System.EventHandler(this.button_SaveClose_Click);
			// 
			// BinAndGradeCodesForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(616, 265);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_Save);
			this.Controls.Add(this.button_SaveClose);
			this.Controls.Add(this.ultraTabControl);
			this.MinimumSize = new System.Drawing.Size(624, 292);
			this.Name = "BinAndGradeCodesForm";
			this.Text = "Bin And Grade Codes dictionary";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BinAndGradeCodesForm_FormClosing);
			this.Load += new System.EventHandler(this.BinAndGradeCodesForm_Load);
			this.Controls.SetChildIndex(this.ultraTabControl, 0);
			this.Controls.SetChildIndex(this.btnAccept, 0);
			this.Controls.SetChildIndex(this.button_SaveClose, 0);
			this.Controls.SetChildIndex(this.button_Save, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
			this.ultraTabPageBins.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGridBins)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.binDictionaryBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ultraTabPageGradeCodes.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGridGradeCodes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gradeCodeDictionaryBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).EndInit();
			this.ultraTabControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
