/*
 * Handles the outgoing and incoming item grids of a store transfer form. This covers row
 * activation and deletion, product lookup from the LookUp cell, filtering of Quantity input,
 * read-only locking of a tab page, checking the transfer number against the next free number from
 * the service, and a receive-permission check driven by configuration. When the form is activated,
 * pending edits in both grids are committed first, and then SetNeededActivation runs again so cell
 * editability matches the bound data. The two Quantity filters share the _afterRegexCorrection
 * flag, while each keeps its own last valid text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using MelreVex.Wireless.Client;
using WirelessClient;
using MelreVex.Wireless.Service;
using BusinessBase;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client.Sales;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;


namespace MelreVex.Manage.StoreTransfer
{
    public partial class StoreTransfer : WirelessClient.WirelessBaseForm
    {
        /// <summary>
        /// Signature of the StoreTransferUpdate callback raised by OnStoreTransferUpdated, carrying
        /// the changed header and the kind of change.
        /// </summary>
        public delegate void StoreTransferUpdateDelegate(Wireless.Business.StoreTransfer.StoreTransferHeader updatedItem,
                                                         BusinessBase.ItemStateEnum action);

        enum SaveParam
        {
            OutPage,
            InPage
        };


        /// <summary>
        /// Reports whether a serial row of the incoming grid is linked to another serial row under
        /// any product row; rows of any other grid always give false. The ListObject of the row is
        /// cast to InDetails_SerialStock, so passing a product-level row throws
        /// InvalidCastException.
        /// </summary>
        private bool CheckWithLinckedProductFromUltraGrid(UltraGridRow ultraRow)
        {
            if (ultraRow.Band.Layout.Grid.Name == ultraGrid_TransferIn.Name)
            {
                // Forward direction: this row points at another one, so search every child serial
                // row for a GuidID equal to this row's GuidLinkedID. Example: this row has
                // GuidLinkedID X, and a serial row under some product has GuidID X, so the result
                // is true.
                if (((Wireless.Business.StoreTransfer.InDetails_SerialStock)ultraRow.ListObject).GuidLinkedID != null)
                {
                    foreach (UltraGridRow OneRow in ultraGrid_TransferIn.Rows)
                    {
                        // Only parent rows that already carry a Product are searched, and only
                        // their first child band.
                        if (OneRow.ListObject is Wireless.Business.StoreTransfer.StoreTransferInDetails &&
                            ((Wireless.Business.StoreTransfer.StoreTransferInDetails)OneRow.ListObject).Product != null)
                        {
                            foreach (UltraGridRow TwoRow in OneRow.ChildBands[0].Rows)
                            {
                                if (TwoRow.ListObject is Wireless.Business.StoreTransfer.InDetails_SerialStock &&
                                    (((Wireless.Business.StoreTransfer.InDetails_SerialStock)TwoRow.ListObject).GuidID != null) &&
                                    1 == 1)
                                    if (((Wireless.Business.StoreTransfer.InDetails_SerialStock)ultraRow.ListObject).GuidLinkedID.Equals(((Wireless.Business.StoreTransfer.InDetails_SerialStock)TwoRow.ListObject).GuidID))
                                    {
                                        return true;
                                    }
                            }
                        }
                    }
                }
                else
                {
                    // Reverse direction: this row has no link of its own, so look for a serial row
                    // whose GuidLinkedID equals this row's GuidID, meaning another row points at
                    // this one.
                    foreach (UltraGridRow OneRow in ultraGrid_TransferIn.Rows)
                    {
                        if (OneRow.ListObject is Wireless.Business.StoreTransfer.StoreTransferInDetails &&
                            ((Wireless.Business.StoreTransfer.StoreTransferInDetails)OneRow.ListObject).Product != null)
                        {
                            foreach (UltraGridRow TwoRow in OneRow.ChildBands[0].Rows)
                            {
                                if (TwoRow.ListObject is Wireless.Business.StoreTransfer.InDetails_SerialStock &&
                                    (((Wireless.Business.StoreTransfer.InDetails_SerialStock)TwoRow.ListObject).GuidLinkedID != null) &&
                                    1 == 1)
                                    if (((Wireless.Business.StoreTransfer.InDetails_SerialStock)ultraRow.ListObject).GuidID.Equals(((Wireless.Business.StoreTransfer.InDetails_SerialStock)TwoRow.ListObject).GuidLinkedID))
                                    {
                                        return true;
                                    }
                            }
                        }
                    }
                }
            }
            else { return false; }

            return false;
        }


        /// <summary>
        /// Delete(false) removes the active row, whether parent or child, without the grid's
        /// confirmation prompt.
        /// </summary>
        private void button_DeleteInRow_Click(object sender, System.EventArgs e)
        {
            if (ultraGrid_TransferIn.ActiveRow != null)
            {
                ultraGrid_TransferIn.ActiveRow.Delete(false);
            }
        }

        private void button_DeleteOutRow_Click(object sender, System.EventArgs e)
        {
            if (ultraGrid_TransferOut.ActiveRow != null)
            {
                ultraGrid_TransferOut.ActiveRow.Delete(false);
            }

        }

        /// <summary>
        /// Notifies subscribers of a saved or changed header; when nothing is subscribed, the call
        /// does nothing.
        /// </summary>
        private void OnStoreTransferUpdated(Wireless.Business.StoreTransfer.StoreTransferHeader updatedItem, ItemStateEnum action)
        {
            if (StoreTransferUpdate != null)
                StoreTransferUpdate(updatedItem, action);
        }

        //Selection change after pressig enter key.

        private void ultraGrid_TransferOut_KeyUp(object sender, KeyEventArgs e)
        {
            // Leaving edit mode commits the typed cell value to the bound object, so the value is
            // stored before focus moves on.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                this.ultraGrid_TransferOut.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
            }
        }
        private void ultraGrid_TransferIn_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                this.ultraGrid_TransferIn.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
            }
        }



        #region LockAll
        // Locks the edit data grid
        // the Edit functions are not allowed

        private void LockTabPage(TabPage page)
        {
            // LockControl changes only the children of each control on the page, so the page's
            // direct child controls keep their own Enabled state.
            foreach (Control T in page.Controls)
            {
                LockControl(T);
            }

            // Unless the transfer is closed, the out date stays editable after locking. The in
            // date stays editable as well, but only when the number of incoming details is not
            // exactly one.
            if (_StoreTransferHeader.StatusName != "Closed")
            {
                dateTime_DateOut.Enabled = true;
                if (_StoreTransferHeader.StoreInDetails.Count != 1)
                {
                    dateTime_DateIn.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Recursive: a container's children are handled before the container itself is disabled.
        /// Finding a grid hands it to LockGrid and ends the loop for that container, so controls
        /// after it in the same Controls collection keep their Enabled state.
        /// </summary>
        private void LockControl(Control control)
        {
            foreach (Control T in control.Controls)
            {
                if (T.GetType() == typeof(UltraGrid))
                {
                    LockGrid((UltraGrid)T);
                    return;
                }
                else
                {
                    if (T.Controls.Count > 0)
                        LockControl(T);

                    T.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Locks data rather than the control: every column in every band becomes a disabled plain
        /// edit column and row deletion is turned off, while the grid itself stays enabled.
        /// </summary>
        private void LockGrid(UltraGrid grid)
        {

            foreach (UltraGridBand band in grid.DisplayLayout.Bands)
                foreach (UltraGridColumn column in band.Columns)
                {
                    column.Style = ColumnStyle.Edit;
                    column.CellActivation = Activation.Disabled;
                }
            grid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            return;
        }
        #endregion

        /// <summary>
        /// Runs only for new transfers. Any all-digit number other than the next free number is
        /// rejected. Example: with next free number 105, typing 103 disables both save buttons and
        /// shows the error, 105 passes, and text containing a non-digit also passes.
        /// </summary>
        private void textBox_STNumber_Validating(object sender, CancelEventArgs e)
        {
            if (!this.IsNew)
            {
                return;
            }
            string nStr = ((System.Windows.Forms.TextBox)sender).Text;
            // An empty string passes IsNumber, so empty text is excluded before comparing with the
            // next free number.
            if (nStr.Length > 0 && IsNumber(nStr) && nStr != GetOriginalNumber())
            {
                button_Save.Enabled = false;
                button_SaveClose.Enabled = false;

                errorProvider1.SetError((System.Windows.Forms.TextBox)sender, ResManager.GetString(ResourceMessage.Invoice_Number_exists));

                MessageBox.Show(ResManager.GetString(ResourceMessage.Wireless_has_used_free_number_), ResManager.GetString(ResourceMessage.WirelessMessageBoxTitleNoMod), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // On success, save availability goes back to CanCreate and the error mark is cleared.
            button_Save.Enabled = button_SaveClose.Enabled = CanCreate();
            errorProvider1.SetError((System.Windows.Forms.TextBox)sender, "");

        }

        /// <summary>
        /// char.IsDigit accepts any Unicode decimal digit, not only ASCII 0 to 9.
        /// </summary>
        private bool IsNumber(string str)
        {
            foreach (char c in str)
            {
                if (!char.IsDigit(c))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Fetches the next free number from the service and caches it in m_OriginalNumber. The
        /// service is queried only while the cached value is empty, and the first element of the
        /// returned Number collection supplies Next_Number.
        /// </summary>
        private string GetOriginalNumber()
        {
            if (m_OriginalNumber.Equals(""))
            {
                ServiceMessage query = new ServiceMessage();
                query.AddQuery("Number", new Wireless.Business.StoreTransfer.StoreTransferNumber());
                query = TransportFacade.GetItems(query, null);
                m_OriginalNumber = ((Wireless.Business.StoreTransfer.StoreTransferNumber)((BusinessBase.FLCollection)query.GetValue("Number"))[0]).Next_Number;
            }
            return m_OriginalNumber;
        }

        private void button_SaveClose_Click(object sender, System.EventArgs e)
        {
            // The form closes only if SaveData reports success with the current savedOption.
            if (SaveData(this.savedOption))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Reading Value is the test itself: the editor throws when its text does not fit the mask.
        /// That exception is recognised by its type name and resets the text to 0, while any other
        /// exception is swallowed and the text is left unchanged.
        /// </summary>
        private void numericEditor_ValueChanged(object sender, System.EventArgs e)
        {
            EditorWithMask numEditor = (EditorWithMask)sender;
            try
            {
                object value = numEditor.Value;
            }
            catch (Exception ex)
            {
                if (ex.GetType().Name == "InvalidMaskedEditorValueException")
                    numEditor.SetText("0");
            }
        }


        private void ultraGrid_TransferOut_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
        }

        private void StoreTransfer_Activated(object sender, EventArgs e)
        {
            // The outgoing and incoming grids are flushed before activation is recomputed, because
            // SetNeededActivation decides editability from whether the bound detail already has a
            // Product.
            gluckEditor.Hide();
            ultraGrid_TransferOut.PerformAction(UltraGridAction.SaveGridData, false, false);
            ultraGrid_TransferOut.PerformAction(UltraGridAction.Update, false, false);
            ultraGrid_TransferIn.PerformAction(UltraGridAction.SaveGridData, false, false);
            ultraGrid_TransferIn.PerformAction(UltraGridAction.Update, false, false);
            if (ultraGrid_TransferOut.ActiveRow != null)
                SetNeededActivation(ultraGrid_TransferOut.ActiveRow);

            if (ultraGrid_TransferIn.ActiveRow != null)
                SetNeededActivation(ultraGrid_TransferIn.ActiveRow);

            // Lets queued window messages run before the active row and cell are moved.
            Application.DoEvents();

            this.SetActiveCellInEmptyRow();
        }

        private void ultraGrid_TransferOut_BeforeRowActivate(object sender, RowEventArgs e)
        {
            SetNeededActivation(e.Row);
        }

        private void ultraGrid_TransferIn_BeforeRowActivate(object sender, RowEventArgs e)
        {
            SetNeededActivation(e.Row);
        }

        /// <summary>
        /// Makes the last row of each grid active with its LookUp cell selected, then applies
        /// SetNeededActivation to it. Grids with no rows are skipped.
        /// </summary>
        private void SetActiveCellInEmptyRow()
        {
            if (this.ultraGrid_TransferOut.Rows.Count != 0)
            {
                this.ultraGrid_TransferOut.ActiveRow = this.ultraGrid_TransferOut.Rows[this.ultraGrid_TransferOut.Rows.Count - 1];
                if (this.ultraGrid_TransferOut.ActiveRow != null)
                    this.ultraGrid_TransferOut.ActiveCell = this.ultraGrid_TransferOut.ActiveRow.Cells["LookUp"];

                if (this.ultraGrid_TransferOut.ActiveRow != null)
                    SetNeededActivation(this.ultraGrid_TransferOut.ActiveRow);
            }

            if (this.ultraGrid_TransferIn.Rows.Count != 0)
            {
                this.ultraGrid_TransferIn.ActiveRow = this.ultraGrid_TransferIn.Rows[this.ultraGrid_TransferIn.Rows.Count - 1];
                if (this.ultraGrid_TransferIn.ActiveRow != null)
                    this.ultraGrid_TransferIn.ActiveCell = this.ultraGrid_TransferIn.ActiveRow.Cells["LookUp"];

                if (this.ultraGrid_TransferIn.ActiveRow != null)
                    SetNeededActivation(this.ultraGrid_TransferIn.ActiveRow);
            }
        }

        /// <summary>
        /// Affects only band 0 rows, and any grid whose name differs from the outgoing grid's is
        /// treated as the incoming grid. In the outgoing grid, a row that fails
        /// CheckedOnOutInStockStatus is disabled as a whole. In both grids, LookUp stays editable
        /// only until a product is set, and the grid is then updated so the change takes effect.
        /// </summary>
        private void SetNeededActivation(UltraGridRow row)
        {
            if (row.Band.Layout.Grid.Name == ultraGrid_TransferOut.Name)
            {
                //-------------------performing when Key is TransferOut------------------//

                if (row.Band.Index == 0)
                {
                    if (!CheckedOnOutInStockStatus(row, false))
                    {
                        row.Activation = Activation.Disabled;

                    }
                    if (CheckOnRowCanChange(row))
                    {
                        row.Cells["LookUp"].Activation = Activation.AllowEdit;
                    }
                    else
                    {
                        row.Cells["LookUp"].Activation = Activation.Disabled;
                    }
                    ((UltraGrid)row.Band.Layout.Grid).PerformAction(UltraGridAction.Update);
                }

            }
            else
            {
                //-----------------performing when Key is TransferIn--------------------//

                if (row.Band.Index == 0)
                {
                    if (CheckOnRowCanChange(row))
                    {
                        row.Cells["LookUp"].Activation = Activation.AllowEdit;
                    }
                    else
                    {
                        row.Cells["LookUp"].Activation = Activation.Disabled;
                    }
                    ((UltraGrid)row.Band.Layout.Grid).PerformAction(UltraGridAction.Update);
                }
            }
        }

        /// <summary>
        /// A row can still change while it has no bound object, such as a new row, or while its
        /// detail has no Product. Example: after a UPC lookup fills Product, this returns false and
        /// LookUp becomes disabled.
        /// </summary>
        private bool CheckOnRowCanChange(UltraGridRow row)
        {
            if (row.ListObject == null)
                return true;

            if (row.Band.Layout.Grid.Name == ultraGrid_TransferOut.Name)
            {
                if (((Wireless.Business.StoreTransfer.StoreTransferOutDetails)row.ListObject).Product == null)
                    return true;
            }
            else
            {
                if (((Wireless.Business.StoreTransfer.StoreTransferInDetails)row.ListObject).Product == null)
                    return true;
            }

            return false;
        }


        private void ultraGrid_TransferOut_AfterCellActivate(object sender, EventArgs e)
        {
        }

        private void ultraGrid_TransferIn_AfterCellActivate(object sender, EventArgs e)
        {
            if (ultraGrid_TransferIn.Focused)
            {
                // Lookup runs only for a focused band 0 row without a product whose LookUp text is
                // not blank, so activating cells in a row that already has a product does not
                // trigger another lookup.
                if (this.ultraGrid_TransferIn.ActiveRow.Band.Index == 0)
                {
                    if (this.ultraGrid_TransferIn.ActiveRow.ListObject == null || ((Wireless.Business.StoreTransfer.StoreTransferInDetails)this.ultraGrid_TransferIn.ActiveRow.ListObject).Product == null)
                    {
                        if (this.ultraGrid_TransferIn.ActiveRow.Cells["LookUp"].Value.ToString().Trim() != string.Empty)
                        {
                            this.LookupDetInProductByUPC(this.ultraGrid_TransferIn.ActiveRow.Cells["LookUp"].Value.ToString());
                        }
                    }
                }

            }

        }

        private void ultraGrid_TransferOut_CellChange(object sender, CellEventArgs e)
        {
            // Quantity accepts one to three digits, from 0 to 999, and leading zeros are allowed.
            // Any other text puts back the last valid text; for example, typing 12a reverts to 12
            // and typing 1234 reverts to 123.
            if (e.Cell.Column.Key == "Quantity")
            {
                // Set when the previous change was reverted. The next Quantity change in either
                // grid clears it and moves the caret to the end of the restored text.
                if (_afterRegexCorrection)
                {
                    _afterRegexCorrection = false;
                    e.Cell.SelStart = e.Cell.Text.Length;
                    e.Cell.SelLength = 0;
                }

                // Clearing the cell also clears the remembered value, so a later invalid entry
                // reverts to empty.
                if (e.Cell.Text.Length == 0)
                {
                    _cellValue = String.Empty;
                    return;
                }

                if (System.Text.RegularExpressions.Regex.IsMatch(e.Cell.Text, "^[0-9]{1,3}$"))
                {
                    _cellValue = e.Cell.Text;
                }
                else
                {
                    _afterRegexCorrection = true;
                    e.Cell.EditorResolved.Value = _cellValue;
                }
            }
        }

        /// <summary>
        /// Same Quantity rule as the outgoing grid. Both grids share _afterRegexCorrection; this
        /// grid keeps its own last valid value in _cellValueIn.
        /// </summary>
        private string _cellValueIn = String.Empty;

        private void ultraGrid_TransferIn_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Quantity")
            {
                if (_afterRegexCorrection)
                {
                    _afterRegexCorrection = false;
                    e.Cell.SelStart = e.Cell.Text.Length;
                    e.Cell.SelLength = 0;
                }

                if (e.Cell.Text.Length == 0)
                {
                    _cellValueIn = String.Empty;
                    return;
                }

                if (System.Text.RegularExpressions.Regex.IsMatch(e.Cell.Text, "^[0-9]{1,3}$"))
                {
                    _cellValueIn = e.Cell.Text;
                }
                else
                {
                    // Same revert as the outgoing grid, but restored from this grid's own
                    // _cellValueIn.
                    _afterRegexCorrection = true;
                    e.Cell.EditorResolved.Value = _cellValueIn;
                }
            }
        }

        /// <summary>
        /// On leaving the lookup cell, a product is looked up from the typed text in the same cases
        /// the incoming grid handles in AfterCellActivate: grid focused, band 0 row, no product
        /// yet, text not blank.
        /// </summary>
        private void ultraGrid_TransferOut_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            if (ultraGrid_TransferOut.ActiveCell != null)
            {
                if (ultraGrid_TransferOut.ActiveCell.Column.Key.Equals("Lookup"))
                {
                    if (ultraGrid_TransferOut.Focused)
                    {
                        if (this.ultraGrid_TransferOut.ActiveRow.Band.Index == 0)
                        {
                            if (this.ultraGrid_TransferOut.ActiveRow.ListObject == null || ((Wireless.Business.StoreTransfer.StoreTransferOutDetails)this.ultraGrid_TransferOut.ActiveRow.ListObject).Product == null)
                            {
                                if (this.ultraGrid_TransferOut.ActiveRow.Cells["LookUp"].Value.ToString().Trim() != string.Empty)
                                {
                                    this.LookupDetOutProductByUPC(this.ultraGrid_TransferOut.ActiveRow.Cells["LookUp"].Value.ToString());
                                }
                            }
                        }
                    }
                }
            }
        }

        //Check Transfer from warehouse not confirmed transfers

        private bool CheckConfigurationSettings()
        {
            // Three outcomes depend on the configured value: Disallow blocks with a message and
            // returns false, and Allow and warning asks Yes or No, where No returns false. Any
            // other value returns true without a prompt. The setting is read separately for each
            // comparison.
            if (GetConfigurationReceiveNotTransfering() == "Disallow")
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.ST_step_you_have_to_confirm_previous), ResManager.GetString(ResourceMessage.WirelessMessageBoxTitleNoMod), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            if (GetConfigurationReceiveNotTransfering() == "Allow and warning")
            {
                DialogResult Mes = MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.ST_you_have_to_confirm_previous), ResManager.GetString(ResourceMessage.WirelessMessageBoxTitleNoMod), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Mes == DialogResult.No)
                    return false;
            }

            return true;
        }
    }
}
