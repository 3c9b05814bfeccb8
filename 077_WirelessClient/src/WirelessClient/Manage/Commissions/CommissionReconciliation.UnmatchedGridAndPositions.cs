/*
 * Drives the grid of unmatched commission rows and the manual moves between that grid and the main
 * commissions grid. When the unmatched grid lays out, each data column is renamed and captioned
 * from the 1-based column numbers in SelectedTemplate, and an export column with the same name is
 * added to excelHelper_UnMatched, so the grid, the DataTable and the export agree. MatchPosition
 * copies the active unmatched row into the active main row's xl cells, adds its commission total
 * to the payments and deletes it. UnMatchPosition rebuilds an unmatched row from those xl cells
 * and restores the payment cells. Both moves first test the main row's back color against
 * UG_COLOR_ROW_UNMATCHED.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Wireless.Business2;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business2.CommissionTools;

namespace WirelessClient.Manage.Commissions
{
    public partial class CommissionReconciliation : WirelessBaseForm
    {

        #region UltraGirdEvents
        /// <summary>
        /// Walks every column of _data.Tables[0] by 0-based index j and tests the branches in a
        /// fixed order, so the first match wins: record type, account name, phone, ESN, SIM, note,
        /// a template commission column, and otherwise a generic column. A matched column gets a
        /// new DataTable name and caption, a grid header and an export column carrying the same
        /// name, which is what lets the export find the data.
        /// </summary>
        private void _ugCommissionsUnmatched_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            // i counts only the columns that reach the generic branch, so their names run Column1,
            // Column2 and so on, skipping the columns the template maps.
            int i = 0;
            string s = "";

            string stringRecordType = "";
            string stringAccountName = "";
            string stringPhoneNumber = "";
            string stringESN = "";
            string stringSIM = "";
            string stringNote = "";

            // Template fields hold 1-based column numbers as text; an empty field means the
            // template does not map that value.
            stringRecordType = SelectedTemplate.RecordType;
            stringAccountName = SelectedTemplate.AccountName;
            stringPhoneNumber = SelectedTemplate.PhoneNumber;
            stringESN = SelectedTemplate.ESN;
            stringSIM = SelectedTemplate.SIM;
            stringNote = SelectedTemplate.Note;

            // An empty field becomes "-1" so Convert.ToInt32 does not fail on it; the branch test
            // then compares j with -1 - 1 = -2, which no index reaches, so that branch is skipped.
            // Any other non-numeric text still makes Convert.ToInt32 throw.
            if (stringRecordType == "")
                stringRecordType = "-1";
            if (stringAccountName == "")
                stringAccountName = "-1";
            if (stringPhoneNumber == "")
                stringPhoneNumber = "-1";
            if (stringESN == "")
                stringESN = "-1";
            if (stringSIM == "")
                stringSIM = "-1";
            if (stringNote == "")
                stringNote = "-1";

            // Cleared before the loop so each layout pass rebuilds the export list rather than
            // appending to the columns of an earlier pass.
            excelHelper_UnMatched.ExportColumns.Clear();

            // Export columns are added in the order of the data columns, so the export follows the
            // loaded table's column order.
            for (int j = 0; j < _data.Tables[0].Columns.Count; j++)
            {
                // A template value of "3" maps to j = 2, because template numbers are 1-based and
                // j is 0-based.
                if ((Convert.ToInt32(stringRecordType) - 1) == j)
                {
                    exportUnMachedCommissionType = new ExcelHelper.ExportColumn();
                    excelHelper_UnMatched.ExportColumns.AddRange(new ExcelHelper.ExportColumn[] { exportUnMachedCommissionType});

                    exportUnMachedCommissionType.Caption = "Commission Type";
                    exportUnMachedCommissionType.ColumnName = "UnMatchedCommissionType";

                    // The DataTable column gets the same string as the export column's ColumnName,
                    // which ties the export to this data; the grid header is set separately on the
                    // layout.
                    _data.Tables[0].Columns[j].ColumnName = "UnMatchedCommissionType";
                    _data.Tables[0].Columns[j].Caption = "Commission Type";

                    e.Layout.Bands[0].Columns[j].Header.Caption = "Commission Type";
                    e.Layout.Bands[0].Columns[j].Width = 100;
                }
                else if ((Convert.ToInt32(stringAccountName) - 1) == j)
                {
                    exportUnMachedCustomerName = new ExcelHelper.ExportColumn();
                    excelHelper_UnMatched.ExportColumns.AddRange(new ExcelHelper.ExportColumn[] { exportUnMachedCustomerName });

                    exportUnMachedCustomerName.Caption = "Customer Name";
                    exportUnMachedCustomerName.ColumnName = "UnMachedCustomerName";
                    // The Excel "@" format stores the value as text, so long or zero-led
                    // identifiers are written as typed rather than converted to numbers.
                    exportUnMachedCustomerName.Format = "@";

                    _data.Tables[0].Columns[j].ColumnName = "UnMachedCustomerName";
                    _data.Tables[0].Columns[j].Caption = "Customer Name";

                    e.Layout.Bands[0].Columns[j].Header.Caption = "Customer Name";
                }
                else if ((Convert.ToInt32(stringPhoneNumber) - 1) == j)
                {
                    exportUnMachedPhoneNumber = new ExcelHelper.ExportColumn();
                    excelHelper_UnMatched.ExportColumns.AddRange(new ExcelHelper.ExportColumn[] { exportUnMachedPhoneNumber });

                    exportUnMachedPhoneNumber.Caption = "CellPhone #";
                    exportUnMachedPhoneNumber.ColumnName = "UnMachedPhoneNumber";
                    // Excel conditional format: values up to 9999999 print as ###-####, for
                    // example 1234567 as 123-4567, and larger ones as (###) ###-####, for example
                    // 1234567890 as (123) 456-7890.
                    exportUnMachedPhoneNumber.Format = "[<=9999999]###-####;(###) ###-####";

                    _data.Tables[0].Columns[j].ColumnName = "UnMachedPhoneNumber";
                    _data.Tables[0].Columns[j].Caption = "CellPhone #";

                    e.Layout.Bands[0].Columns[j].Header.Caption = "CellPhone #";
                    e.Layout.Bands[0].Columns[j].Width = 100;

                    // The grid edits the number through this mask; Raw data mode keeps only the
                    // entered characters in the cell value, while the clipboard and the display
                    // include the mask's literals and prompt characters.
                    e.Layout.Bands[0].Columns[j].MaskInput = "(###) ###-####";
                    e.Layout.Bands[0].Columns[j].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
                    e.Layout.Bands[0].Columns[j].MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
                    e.Layout.Bands[0].Columns[j].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
                }
                else if ((Convert.ToInt32(stringESN) - 1) == j)
                {
                    exportUnMachedESN = new ExcelHelper.ExportColumn();
                    excelHelper_UnMatched.ExportColumns.AddRange(new ExcelHelper.ExportColumn[] { exportUnMachedESN });

                    exportUnMachedESN.Caption = "ESN or IMEI";
                    exportUnMachedESN.ColumnName = "UnMachedESN";
                    exportUnMachedESN.Format = "@";

                    _data.Tables[0].Columns[j].ColumnName = "UnMachedESN";
                    _data.Tables[0].Columns[j].Caption = "ESN or IMEI";

                    e.Layout.Bands[0].Columns[j].Header.Caption = "ESN or IMEI";
                }
                else if ((Convert.ToInt32(stringSIM) - 1) == j)
                {
                    exportUnMachedSIM = new ExcelHelper.ExportColumn();
                    excelHelper_UnMatched.ExportColumns.AddRange(new ExcelHelper.ExportColumn[] { exportUnMachedSIM });

                    exportUnMachedSIM.Caption = "SIM Card";
                    exportUnMachedSIM.ColumnName = "UnMachedSIM";
                    exportUnMachedSIM.Format = "@";

                    _data.Tables[0].Columns[j].ColumnName = "UnMachedSIM";
                    _data.Tables[0].Columns[j].Caption = "SIM Card";

                    e.Layout.Bands[0].Columns[j].Header.Caption = "SIM Card";
                }
                else if ((Convert.ToInt32(stringNote) - 1) == j)
                {
                    exportUnMachedNote = new ExcelHelper.ExportColumn();
                    excelHelper_UnMatched.ExportColumns.AddRange(new ExcelHelper.ExportColumn[] { exportUnMachedNote});

                    exportUnMachedNote.Caption = "Note";
                    exportUnMachedNote.ColumnName = "UnMachedNote";

                    _data.Tables[0].Columns[j].ColumnName = "UnMachedNote";
                    _data.Tables[0].Columns[j].Caption = "Note";

                    e.Layout.Bands[0].Columns[j].Header.Caption = "Note";
                }
                else if (CommissionReconciliationHelper.IsCommissionColumn(SelectedTemplate, j)
                    && CommissionReconciliationHelper.GetCommissionColumnByIndex(SelectedTemplate, j) != null)
                {
                    // Reached only when none of the fixed fields claim column j and the helper
                    // finds a template commission setting for it; the lookup is repeated here to
                    // get that setting.
                    ReconciliationTemplateCommissionType commissionColumn = CommissionReconciliationHelper.GetCommissionColumnByIndex(SelectedTemplate, j);

                    ExcelHelper.ExportColumn exportUnMatchedCommissionColumn = new ExcelHelper.ExportColumn();
                    excelHelper_UnMatched.ExportColumns.AddRange(new ExcelHelper.ExportColumn[] { exportUnMatchedCommissionColumn });

                    exportUnMatchedCommissionColumn.Caption = commissionColumn.Commission.Name;

                    _data.Tables[0].Columns[j].Caption = commissionColumn.Commission.Name;

                    // Columns of the Other type add the setting's Identity to the name, because
                    // several Other columns can share one commission name and DataTable column
                    // names must be unique within a table. MatchPosition builds its xl cell names
                    // with the same rule.
                    if (commissionColumn.Commission.Identity == CommissionTypeDictionary.Other.Identity)
                    {
                        _data.Tables[0].Columns[j].ColumnName = string.Format("UnMached{0}{1}", commissionColumn.Commission.Name, commissionColumn.Identity);
                        exportUnMatchedCommissionColumn.ColumnName = string.Format("UnMached{0}{1}", commissionColumn.Commission.Name, commissionColumn.Identity);
                    }
                    else
                    {
                        _data.Tables[0].Columns[j].ColumnName = string.Format("UnMached{0}", commissionColumn.Commission.Name);
                        exportUnMatchedCommissionColumn.ColumnName = string.Format("UnMached{0}", commissionColumn.Commission.Name);
                    }
                    // The export shows amounts with thousands separators while the grid uses
                    // $##0.00; the commission columns are also marked as fixed headers.
                    exportUnMatchedCommissionColumn.Format = "$#,##0.00";
                    e.Layout.Bands[0].Columns[j].Header.Caption = commissionColumn.Commission.Name;
                    e.Layout.Bands[0].Columns[j].Header.Fixed = true;
                    e.Layout.Bands[0].Columns[j].Format = "$##0.00";
                }
                else
                {
                    // Generic columns are numbered in the order they are met; with the record type
                    // at j = 0 and nothing mapped to j = 1, column 1 becomes UnMachedColumn1 with
                    // caption Column1.
                    i++;
                    s = "Column" + i.ToString();

                    // Only generic columns before the last three are renamed and exported; the
                    // last three keep their existing names and get no export column.
                    if (j < (_data.Tables[0].Columns.Count - 3))
                    {
                        exportUnMachedNote = new ExcelHelper.ExportColumn();
                        excelHelper_UnMatched.ExportColumns.AddRange(new ExcelHelper.ExportColumn[] { exportUnMachedNote});

                        exportUnMachedNote.Caption = s;
                        exportUnMachedNote.ColumnName = "UnMached" + s;

                        _data.Tables[0].Columns[j].ColumnName = "UnMached" + s;
                        _data.Tables[0].Columns[j].Caption = s;
                    }

                    // Of the last three columns, the third-last and the last are hidden and the
                    // second-last stays visible with its existing header. With 10 columns, j = 7
                    // and 9 are hidden and j = 8 is shown, provided they reach this branch.
                    if ((j >= (_data.Tables[0].Columns.Count - 3)) && j != (_data.Tables[0].Columns.Count - 2))
                    {
                        e.Layout.Bands[0].Columns[j].Hidden = true;
                    }
                    else
                        if (j != (_data.Tables[0].Columns.Count - 2))
                        {
                            // For earlier generic columns the header comes from
                            // strHeaderExcelColumn at the same index when it holds text, and falls
                            // back to the generated ColumnN name otherwise; the array needs an
                            // entry for every such j.
                            if (strHeaderExcelColumn[j] != "" && strHeaderExcelColumn[j] != null)
                            {
                                e.Layout.Bands[0].Columns[j].Header.Caption = strHeaderExcelColumn[j].ToString();
                            }
                            else
                            {
                                e.Layout.Bands[0].Columns[j].Header.Caption = s;
                            }
                        }
                    // Generic columns can be activated but not edited.
                    e.Layout.Bands[0].Columns[j].CellActivation = Activation.ActivateOnly;
                }
            }
        }
        #endregion

        #region Buttons pages
        /// <summary>
        /// Moves the active unmatched row onto the active row of the main grid. Both grids need an
        /// active row, and the main row must still carry UG_COLOR_ROW_UNMATCHED; otherwise only a
        /// message is shown and nothing changes. Any exception is reported with a resource message,
        /// written to the log and shown again with its raw text.
        /// </summary>
        private void MatchPosition()
        {
            try
            {
                if (_ugCommissions.ActiveRow == null || _ugCommissionsUnmatched.ActiveRow == null)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.mxApplyToChangeRequest), ResManager.DefaultMessageCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                #region сравнение данных
                // The main row's back color holds the match state: only a row still colored as
                // unmatched accepts a match.
                if (_ugCommissions.ActiveRow.Appearance.BackColor == UG_COLOR_ROW_UNMATCHED)
                {
                    string columnRecordType = "";
                    string columnAccountName = "";
                    string columnPhoneNumber = "";
                    string columnESN = "";
                    string columnSIM = "";
                    string columnReferenceID = "";
                    string columnCommissionNumber = "";
                    string columnNote = "";

                    // Template numbers are read again here and empty fields are kept as empty, so
                    // every use below checks for "" before converting.
                    columnRecordType = SelectedTemplate.RecordType;
                    columnAccountName = SelectedTemplate.AccountName;
                    columnPhoneNumber = SelectedTemplate.PhoneNumber;
                    columnESN = SelectedTemplate.ESN;
                    columnSIM = SelectedTemplate.SIM;
                    columnReferenceID = SelectedTemplate.ReferenceID;

                    // Finds the column number of the setting whose type is Commission; if several
                    // exist, the last one wins. Without one, the block below is skipped, so
                    // nothing is moved, although the finished message still appears.
                    foreach (ReconciliationTemplateCommissionType column in SelectedTemplate.CommissionTypesSettings)
                    {
                        if (column.Commission.Identity == CommissionTypeDictionary.Commission.Identity)
                        {
                            columnCommissionNumber = column.CollNumber;
                        }
                    }
                    columnNote = SelectedTemplate.Note;

                    decimal amount = 0;

                    string typeOfMatch = "";
                    string customerName = "";
                    string cellNumber = "";
                    string esnImei = "";
                    string sim = "";
                    string reference = "";
                    string note = "";

                    if (columnCommissionNumber != "")
                    {
                        // The total is computed from the template's commission columns in the
                        // unmatched row's underlying DataRow, reached through the grid row's
                        // DataRowView.
                        CommissionReconciliationHelper.GetCommissionDetails(SelectedTemplate, ((DataRowView)this._ugCommissionsUnmatched.ActiveRow.ListObject).Row);
                        amount = CommissionReconciliationHelper.GetCommissionsTotal(SelectedTemplate, ((DataRowView)this._ugCommissionsUnmatched.ActiveRow.ListObject).Row);

                        // Each value is read at its 1-based template number minus one, and only
                        // when the template maps it; unmapped values stay empty.
                        if (columnRecordType != "")
                            typeOfMatch = this._ugCommissionsUnmatched.ActiveRow.Cells[Convert.ToInt32(columnRecordType) - 1].Text;

                        if (columnAccountName != "")
                            customerName = this._ugCommissionsUnmatched.ActiveRow.Cells[Convert.ToInt32(columnAccountName) - 1].Text;

                        // The phone is read from Value rather than Text, so it is the stored value
                        // kept by the raw mask mode, not the formatted display.
                        if (columnPhoneNumber != "")
                            cellNumber = this._ugCommissionsUnmatched.ActiveRow.Cells[Convert.ToInt32(columnPhoneNumber) - 1].Value.ToString();

                        if (columnESN != "")
                            esnImei = this._ugCommissionsUnmatched.ActiveRow.Cells[Convert.ToInt32(columnESN) - 1].Text;

                        if (columnSIM != "")
                            sim = this._ugCommissionsUnmatched.ActiveRow.Cells[Convert.ToInt32(columnSIM) - 1].Text;

                        if (columnReferenceID != "")
                            reference = this._ugCommissionsUnmatched.ActiveRow.Cells[Convert.ToInt32(columnReferenceID) - 1].Text;

                        if (columnNote != "")
                            note = this._ugCommissionsUnmatched.ActiveRow.Cells[Convert.ToInt32(columnNote) - 1].Text;

                        // Payments already on the main row are added unless the cell is empty or
                        // "0": existing 25 plus an unmatched total of 15 gives 40, which is
                        // written back as text.
                        if (_ugCommissions.ActiveRow.Cells["CommissionPayments"].Text.ToString() != "" && _ugCommissions.ActiveRow.Cells["CommissionPayments"].Text.ToString() != "0")
                        {
                            amount = amount + Convert.ToDecimal(_ugCommissions.ActiveRow.Cells["CommissionPayments"].Value);
                        }
                        this._ugCommissions.ActiveRow.Cells["CommissionPayments"].Value = amount.ToString();

                        // The color comes from the new amount against ExpectedCommissions, with
                        // equality tested before the sign. With 40 expected, 0 gives not received,
                        // 40 full, 55 over, 30 partial and -10 chargeback, since the over and
                        // partial tests need a positive amount.
                        if (amount == 0)
                            _ugCommissions.ActiveRow.Appearance.BackColor = UG_COLOR_NOT_RECEIVED;
                        else if ((Convert.ToDecimal(_ugCommissions.ActiveRow.Cells["ExpectedCommissions"].Value) == amount) && amount != 0)
                            _ugCommissions.ActiveRow.Appearance.BackColor = UG_COLOR_ROW_RECEVEDINFULL;
                        else if ((Convert.ToDecimal(_ugCommissions.ActiveRow.Cells["ExpectedCommissions"].Value) < amount) && amount > 0)
                            _ugCommissions.ActiveRow.Appearance.BackColor = UG_COLOR_ROW_OVERRECEVED;
                        else if ((Convert.ToDecimal(_ugCommissions.ActiveRow.Cells["ExpectedCommissions"].Value) > amount) && amount > 0)
                            _ugCommissions.ActiveRow.Appearance.BackColor = UG_COLOR_ROW_PARTIALLY_RECEIVED;
                        else if (amount < 0)
                            _ugCommissions.ActiveRow.Appearance.BackColor = UG_COLOR_ROW_RECEIVED_CHARGEBACK;

                        // The Received label follows getReceivedCommission, called on the expected
                        // and new amounts as double; it is cleared when that returns false.
                        if (getReceivedCommission(Convert.ToDouble(_ugCommissions.ActiveRow.Cells["ExpectedCommissions"].Value), Convert.ToDouble(amount)))
                        {
                            this._ugCommissions.ActiveRow.Cells["CommissionReceived"].Value = "Received";
                        }
                        else
                        {
                            this._ugCommissions.ActiveRow.Cells["CommissionReceived"].Value = "";
                        }

                        // Mapped values go into the main row's xl cells, which UnMatchPosition
                        // later reads to rebuild an unmatched row.
                        if (columnRecordType != "")
                        {
                            this._ugCommissions.ActiveRow.Cells["xlRecordType"].Value = typeOfMatch;
                        }

                        if (columnAccountName != "")
                        {
                            this._ugCommissions.ActiveRow.Cells["xlCustomerName"].Value = customerName;
                        }

                        if (columnPhoneNumber != "")
                        {
                            this._ugCommissions.ActiveRow.Cells["xlPhoneNumber"].Value = cellNumber;
                        }

                        if (columnESN != "")
                        {
                            this._ugCommissions.ActiveRow.Cells["xlESN"].Value = esnImei;
                        }

                        if (columnSIM != "")
                        {
                            this._ugCommissions.ActiveRow.Cells["xlSIM"].Value = sim;
                        }

                        if (columnReferenceID != "")
                        {
                            this._ugCommissions.ActiveRow.Cells["xlReferenceId"].Value = reference;
                        }

                        // Each commission setting with a column number fills its own xl cell,
                        // named like the layout's columns: xl plus the commission name, plus the
                        // setting's Identity for Other. A cell with that name must exist in the
                        // main grid.
                        foreach (ReconciliationTemplateCommissionType column in SelectedTemplate.CommissionTypesSettings)
                        {
                            string columnTitle = string.Empty;
                            if (column.Commission.Identity != CommissionTypeDictionary.Other.Identity)
                            {
                                columnTitle = string.Format("xl{0}", column.Commission.Name);
                            }
                            else
                            {
                                columnTitle = string.Format("xl{0}{1}", column.Commission.Name, column.Identity);
                            }

                            if (column.CollNumber != string.Empty)
                            {
                                this._ugCommissions.ActiveRow.Cells[columnTitle].Value = CommissionReconciliationHelper.GetSingleCommission(
                                    column.Identity, column.Commission, SelectedTemplate,
                                    ((DataRowView)this._ugCommissionsUnmatched.ActiveRow.ListObject).Row);
                            }
                        }

                        if (columnNote != "")
                        {
                            this._ugCommissions.ActiveRow.Cells["xlNote"].Value = note;
                        }

                        // The unmatched row is removed only after all cells are copied; the
                        // counter is then lowered and the counts and grid info refreshed.
                        this._ugCommissionsUnmatched.ActiveRow.Delete();
                        _iUnmatchedCount--;
                        GetDataCount();
                        UpdateGridInfo();
                    }

                    MessageBox.Show(ResManager.GetString(ResourceMessage.mxSearchFinished), ResManager.DefaultMessageCaption,
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.mxNotMatched), ResManager.DefaultMessageCaption,
                         MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The exception is logged between the resource message and the raw message text.
                MessageBox.Show(this, ResManager.GetString(ResourceMessage.mxChangeAssignmentEx), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ApplicationClient.WriteExceptionToLog(ex);
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Reverses a match by copying the active main row's xl cells into a new unmatched row,
        /// restoring the row's payment cells and setting its color back to UG_COLOR_ROW_UNMATCHED.
        /// A row already in that color only gets a message. The active-row check sits outside the
        /// try, so it runs before any template field is read.
        /// </summary>
        private void UnMatchPosition()
        {
            if (_ugCommissions.ActiveRow == null)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.mxSelectRowForUnmatched), ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                string columnRecordType = "";
                string columnAccountName = "";
                string columnPhoneNumber = "";
                string columnESN = "";
                string columnSIM = "";
                string columnReferenceID = "";
                string columnNote = "";

                columnRecordType = SelectedTemplate.RecordType;
                columnAccountName = SelectedTemplate.AccountName;
                columnPhoneNumber = SelectedTemplate.PhoneNumber;
                columnESN = SelectedTemplate.ESN;
                columnSIM = SelectedTemplate.SIM;
                columnReferenceID = SelectedTemplate.ReferenceID;
                columnNote = SelectedTemplate.Note;


                // Only a row not colored as unmatched has matched data to move back; setting the
                // color at the end sends a second call on the same row to the else branch.
                if (_ugCommissions.ActiveRow.Appearance.BackColor != UG_COLOR_ROW_UNMATCHED)
                {
                    // AddNew appends the row at the end of the band, so the last index locates it;
                    // the counter and grid info are updated before the cells are filled.
                    this._ugCommissionsUnmatched.DisplayLayout.Bands[0].AddNew();
                    _iUnmatchedCount++;
                    UpdateGridInfo();
                    int key = _ugCommissionsUnmatched.Rows.Count - 1;

                    _ugCommissionsUnmatched.Rows[key].Selected = true;

                    // Cells are filled only through ActiveRow, so the copy depends on the new row
                    // being the active one; with no active row the new row stays empty.
                    if (_ugCommissionsUnmatched.ActiveRow != null)
                    {
                        if (columnRecordType != "")
                        {
                            this._ugCommissionsUnmatched.ActiveRow.Cells[Convert.ToInt32(columnRecordType) - 1].Value = _ugCommissions.ActiveRow.Cells["xlRecordType"].Text.ToString();
                        }

                        if (columnAccountName != "")
                        {
                            this._ugCommissionsUnmatched.ActiveRow.Cells[Convert.ToInt32(columnAccountName) - 1].Value = _ugCommissions.ActiveRow.Cells["xlCustomerName"].Text.ToString();
                        }

                        // The phone is copied only when the xl cell has text, so an empty value
                        // leaves the new masked cell at its default.
                        if (columnPhoneNumber != "" && _ugCommissions.ActiveRow.Cells["xlPhoneNumber"].Text != string.Empty)
                        {
                            this._ugCommissionsUnmatched.ActiveRow.Cells[Convert.ToInt32(columnPhoneNumber) - 1].Value = _ugCommissions.ActiveRow.Cells["xlPhoneNumber"].Text.ToString();
                        }

                        if (columnESN != "")
                        {
                            this._ugCommissionsUnmatched.ActiveRow.Cells[Convert.ToInt32(columnESN) - 1].Value = _ugCommissions.ActiveRow.Cells["xlESN"].Text.ToString();
                        }

                        if (columnSIM != "")
                        {
                            this._ugCommissionsUnmatched.ActiveRow.Cells[Convert.ToInt32(columnSIM) - 1].Value = _ugCommissions.ActiveRow.Cells["xlSIM"].Text.ToString();
                        }

                        if (columnReferenceID != "")
                        {
                            this._ugCommissionsUnmatched.ActiveRow.Cells[Convert.ToInt32(columnReferenceID) - 1].Value = _ugCommissions.ActiveRow.Cells["xlReferenceId"].Text.ToString();
                        }

                        if (columnNote != "")
                        {
                            this._ugCommissionsUnmatched.ActiveRow.Cells[Convert.ToInt32(columnNote) - 1].Value = _ugCommissions.ActiveRow.Cells["xlNote"].Text.ToString();
                        }

                        // Tags the new row as manually unmatched in the UnmachedType column, which
                        // must exist in the unmatched table.
                        this._ugCommissionsUnmatched.ActiveRow.Cells["UnmachedType"].Value = "Manually Unmatched";
                    }

                    // These two cells are cleared here and then set from the oldReceivedStatus and
                    // oldCommissionPayment cells below, so those hold the row's final values.
                    this._ugCommissions.ActiveRow.Cells["CommissionPayments"].Value = "0";
                    this._ugCommissions.ActiveRow.Cells["CommissionReceived"].Value = "";

                    // The copied source values are cleared so the row no longer shows data from
                    // the unmatched entry.
                    this._ugCommissions.ActiveRow.Cells["xlRecordType"].Value = "";
                    this._ugCommissions.ActiveRow.Cells["xlCustomerName"].Value = "";
                    this._ugCommissions.ActiveRow.Cells["xlPhoneNumber"].Value = "";
                    this._ugCommissions.ActiveRow.Cells["xlESN"].Value = "";
                    this._ugCommissions.ActiveRow.Cells["xlSIM"].Value = "";
                    this._ugCommissions.ActiveRow.Cells["xlReferenceId"].Value = "";
                    this._ugCommissions.ActiveRow.Cells["xlNote"].Value = "";

                    this._ugCommissions.ActiveRow.Cells["CommissionReceived"].Value = _ugCommissions.ActiveRow.Cells["oldReceivedStatus"].Value.ToString();
                    this._ugCommissions.ActiveRow.Cells["CommissionPayments"].Value = _ugCommissions.ActiveRow.Cells["oldCommissionPayment"].Value.ToString();
                    this._ugCommissions.ActiveRow.Appearance.BackColor = UG_COLOR_ROW_UNMATCHED;

                    MessageBox.Show(ResManager.GetString(ResourceMessage.mxUnmatched), ResManager.DefaultMessageCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.mxAlreadyUnmatched), ResManager.DefaultMessageCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                // Counts and grid info are refreshed and the unmatched selection is cleared,
                // whichever branch ran.
                this.GetDataCount();
                UpdateGridInfo();
                _ugCommissionsUnmatched.Selected.Rows.Clear();
            }
            catch (Exception ex)
            {
                // The exception is logged between the resource message and the raw message text.
                MessageBox.Show(this, ResManager.GetString(ResourceMessage.mxUnAssignEx), ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                ApplicationClient.WriteExceptionToLog(ex);
                MessageBox.Show(ex.Message);

            }
        }
        #endregion
    }
}
