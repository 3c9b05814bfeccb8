/*
 * Drives a two-tab dialog that turns the rows behind a dispute grid into an Excel file, using a
 * stored column template. The Templates tab picks a stored template or names a new one. The
 * Template Settings tab lists one row per exportable column in exportTemplateSettings: entering a
 * column order includes that column, and an optional header renames it. Settings rows are rebuilt
 * from the grid's columns whenever the mode changes, then overlaid from the stored template
 * (restoreSettings) or from the in-memory edit cache (restoreFromCashe). Saving sends the template
 * to the commission reconciliation service and reloads all templates from its reply. Export either
 * lists the grid's own table in column order (Single mode) or builds a table with one numeric
 * column per chosen commission type and amount (Multiple mode).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using ExcelHelper;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using DaldeNo.Api;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using ValnoLia.Contract.ComissionReconciliation;
using ValnoLia.Contract.ComissionReconciliation.PaymentManagement;
using ValnoLia.Client.ComissionReconciliation.Controls;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Coordinator;
using MelreVex.Wireless.Client;
using WirelessClient;

namespace ValnoLia.Client.ComissionReconciliation.PaymentManagement
{
    /// <summary>
    /// Holds two copies of the settings state: stored templates in exportTemplatesSchema and
    /// editable rows in exportTemplateSettings. FillTemplateSettings empties and refills the
    /// editable rows, so every step that rebuilds them must reapply orders and headers afterwards.
    /// </summary>
    internal class ExportToExcelScreen : ValnoLia.Documents.UI.Core.FormBase
    {
        /// <summary>
        /// Only its Identity is read, to fetch the carrier's own commission types.
        /// </summary>
        private Carrier carrier;
        /// <summary>
        /// Commission types as ID and name pairs; in Multiple mode each yields three settings rows,
        /// and its ID becomes the CommType value that links those rows to data rows by
        /// CommissionTypeID.
        /// </summary>
        private System.Collections.Generic.List<ComboItem> commTypes;
        /// <summary>
        /// Keys of grid columns that Multiple mode treats specially: the type name column expands
        /// into per-type rows, and the five value and status columns are left out because the
        /// per-type columns carry their amounts.
        /// </summary>
        private const string CommissionTypeName = "CommissionTypeName";
        private const string ExpectedCommissionValue = "ExpectedCommissionValue";
        private const string PaymentCommissionValue = "PaymentCommissionValue";
        private const string PaymentStatusName = "PaymentStatusName";
        private const string PaymentStateName = "PaymentStateName";
        private const string CarrierNote = "CarrierNote";

        /// <summary>
        /// Grid whose first band supplies the column list and whose DataSource must be a
        /// DisputeManagerResponseSchema, since StartExport casts it to that type.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gridData;
        /// <summary>
        /// Set by any grid edit or mode switch and cleared by restoreSettings and saveChanges; it
        /// enables Save and triggers the unsaved-changes prompt when leaving the settings tab.
        /// </summary>
        private bool bHasSettingsChanges;
        /// <summary>
        /// Maps IncludeColumn to the user's choice, with the ComboItem ID holding the column order
        /// and Name holding the header, so orders survive the row rebuild that a mode switch
        /// causes.
        /// </summary>
        private Dictionary<string, ComboItem> cashedSettings;

        /// <summary>
        /// Both arguments are required and are checked before any control is built.
        /// </summary>
        internal ExportToExcelScreen(Carrier selectedCarrier, Infragistics.Win.UltraWinGrid.UltraGrid grid)
        {
            if (null == selectedCarrier)
            {
                throw new ArgumentNullException("selectedCarrier");
            }

            if (null == grid)
            {
                throw new ArgumentNullException("grid");
            }

            InitializeComponent();

            // Icon, grid style and button art are applied only at run time, so the designer can
            // open the form without the running application.
            if (!DesignMode)
            {
                this.Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;

                ValnoLia.Documents.UI.Coordinator.FormBase.SetGridStyle(dgTemplateSettings);

                // The leading spaces leave room for the image at the left edge of the button; Next
                // gets its image on the right instead.
                btnSelect.Text = "    Export";
                btnSelect.Image = Properties.Resources.icon_select_6;
                btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                btnNext.Text = "      Next";
                btnNext.Image = Properties.Resources.icon_convertright_16;
                btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            }

            carrier = selectedCarrier;
            gridData = grid;
            // The list starts empty and is filled once in the Load handler, before the first
            // settings rebuild.
            commTypes = new List<ComboItem>();
            bHasSettingsChanges = false;
            cashedSettings = new Dictionary<string, ComboItem>();
        }

        /// <summary>
        /// Rebuilds the settings table from scratch, so all orders and headers are lost and must be
        /// reapplied by the caller. Rows carry ID and TemplateID of -1 and no ColumnOrder, which
        /// means the column is not exported until an order is entered. For example, with four
        /// commission types in Multiple mode the type name column becomes twelve rows and the
        /// expected, payment, status, state and note columns get none.
        /// </summary>
        private void FillTemplateSettings()
        {
            exportTemplateSettings.Clear();

            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in gridData.DisplayLayout.Bands[0].Columns)
            {
                // Hidden grid columns are skipped, except the customer first and last name and the
                // last action date, which are offered for export even when not shown.
                if (column.Hidden && ("CustomerFirstName" != column.Key && "CustomerLastName" != column.Key && "LastActionDate" != column.Key))
                {
                    continue;
                }

                ExportToExcelSchema.TemplateSettingsRow row = null;

                if (rbtnMultiplyMode.Checked)
                {
                    if (CommissionTypeName == column.Key) // add a set of three columns for each comission type
                    {
                        foreach (ComboItem ci in commTypes)
                        {
                            // IsExpected true marks the expected amount; StartExport turns this
                            // row into the key "<type>_Expected".
                            row = this.exportTemplateSettings.NewTemplateSettingsRow();
                            row.ID = -1;
                            row.TemplateID = -1;
                            row.CommType = ci.ID;
                            row.IsExpected = true;
                            row.IncludeColumn = ci.Name + " (expected)";
                            row.IncludeColumnCaption = ci.Name + " (expected)";

                            this.exportTemplateSettings.AddTemplateSettingsRow(row);
                            
                            // IsExpected false marks the received amount, keyed "<type>_Payment"
                            // at export.
                            row = this.exportTemplateSettings.NewTemplateSettingsRow();
                            row.ID = -1;
                            row.TemplateID = -1;
                            row.CommType = ci.ID;
                            row.IsExpected = false;
                            row.IncludeColumn = ci.Name + " (received)";
                            row.IncludeColumnCaption = ci.Name + " (received)";

                            this.exportTemplateSettings.AddTemplateSettingsRow(row);

                            // The balance row leaves IsExpected null, so StartExport falls through
                            // to IsCommBalance and keys it "<type>_Balance".
                            row = exportTemplateSettings.NewTemplateSettingsRow();
                            row.ID = -1;
                            row.TemplateID = -1;
                            row.CommType = ci.ID;
                            row.IsCommBalance = true;
                            row.IncludeColumn = ci.Name + " (balance)";
                            row.IncludeColumnCaption = ci.Name + " (balance)";

                            this.exportTemplateSettings.AddTemplateSettingsRow(row);
                        }
                        continue;
                    }
                    else if (ExpectedCommissionValue == column.Key || PaymentCommissionValue == column.Key ||
                        PaymentStatusName == column.Key || PaymentStateName == column.Key || CarrierNote == column.Key)
                    {
                        // These per-row amounts and statuses are dropped in Multiple mode because
                        // the per-type rows above replace them.
                        continue;
                    }
                }

                row = this.exportTemplateSettings.NewTemplateSettingsRow();
                row.ID = -1;
                row.TemplateID = -1;
                row.IncludeColumn = column.Key;
                // The grid's CommissionBalance column is relabelled so it reads as the sum across
                // types; every other column takes its grid header.
                row.IncludeColumnCaption = "CommissionBalance" == column.Key ? "Total Balance" : column.Header.Caption;

                this.exportTemplateSettings.AddTemplateSettingsRow(row);
            }
        }

        /// <summary>
        /// Appends without clearing: system types first, then those of the selected carrier, then
        /// Deposit and Other, so the settings list shows types in that order. It runs once, from
        /// the Load handler.
        /// </summary>
        private void FillCommissionTypes()
        {
            foreach (MelreVex.Wireless.Business2.ServicePlanManagements.CommissionType type in
                ServicePlanManager.Instance.GetSystemCommissionTypes())
            {
                commTypes.Add(new ComboItem(type.Identity, type.Name));
            }

            foreach (CarrierCommissionType cct in
                ServicePlanManager.Instance.GetCarrierCommissionTypes(carrier.Identity))
            {
                commTypes.Add(new ComboItem(cct.Identity, cct.Name));
            }

            commTypes.Add(new ComboItem(CommissionTypeDictionary.DepositCommission.Identity, "Deposit"));
            commTypes.Add(new ComboItem(CommissionTypeDictionary.Other.Identity, CommissionTypeDictionary.Other.Name));
        }

        /// <summary>
        /// Overlays the selected template's stored orders and headers onto the current settings
        /// rows, matching by IncludeColumn. Without a selected template it returns at once, which
        /// is the case while a new template is being created. Stored entries whose column has no
        /// row in the current mode are ignored.
        /// </summary>
        private void restoreSettings()
        {
            if (null == cmbTemplates.SelectedItem)
            {
                return;
            }

            // Existing values are cleared first so columns absent from the template end up
            // excluded rather than keeping earlier edits.
            foreach (ExportToExcelSchema.TemplateSettingsRow settingsRow in this.exportTemplateSettings)
            {
                settingsRow.SetColumnOrderNull();
                settingsRow.SetHeaderNull();
            }

            ComboItem current = cmbTemplates.SelectedItem as ComboItem;

            DataView dvTemplateSettings = new DataView(this.exportTemplatesSchema.TemplateSettings);
            // exportTemplatesSchema holds the settings of every template, so the view narrows them
            // to the selected one.
            dvTemplateSettings.RowFilter = "TemplateID = " + current.ID.ToString();

            DataView dvSettingsSitaution = new DataView(this.exportTemplateSettings);

            foreach (DataRowView rvSettingsRow in dvTemplateSettings)
            {
                ExportToExcelSchema.TemplateSettingsRow settingsRow = rvSettingsRow.Row as ExportToExcelSchema.TemplateSettingsRow;
                settingsRow.TemplateID = current.ID;

                // A stored row with neither order nor header carries nothing to restore.
                if (settingsRow.IsColumnOrderNull() && settingsRow.IsHeaderNull())
                    continue;

                // Single quotes are doubled so a key containing one stays a valid filter literal;
                // for example O'Key becomes 'O''Key'.
                dvSettingsSitaution.RowFilter = String.Format("IncludeColumn = '{0}'", settingsRow.IncludeColumn.Replace("'", "''"));
                // No working row has this key, for example a per-type column stored for Multiple
                // mode while Single mode is shown.
                if (0 == dvSettingsSitaution.Count)
                    continue;

                if (!settingsRow.IsColumnOrderNull())
                    dvSettingsSitaution[0]["ColumnOrder"] = settingsRow.ColumnOrder;

                if (!settingsRow.IsHeaderNull())
                    dvSettingsSitaution[0]["Header"] = settingsRow.Header;
            }

            // Accepting changes and clearing the flag make the restored state count as unmodified,
            // so Save stays disabled until the user edits.
            this.exportTemplateSettings.AcceptChanges();
            this.bHasSettingsChanges = false;
        }

        /// <summary>
        /// Reapplies cached orders and headers after FillTemplateSettings has rebuilt the rows.
        /// Cache entries with no matching row stay in the cache, so switching to the other mode and
        /// back brings them back.
        /// </summary>
        private void restoreFromCashe()
        {
            foreach (ExportToExcelSchema.TemplateSettingsRow settingsRow in exportTemplateSettings)
            {
                if (!cashedSettings.ContainsKey(settingsRow.IncludeColumn))
                    continue;

                ComboItem settings = cashedSettings[settingsRow.IncludeColumn];
                settingsRow.ColumnOrder = settings.ID;
                settingsRow.Header = settings.Name;
            }
        }

        /// <summary>
        /// On the Templates tab Next needs a selected template or a non-empty new name; on the
        /// settings tab Save needs unsaved edits and unique column orders.
        /// </summary>
        private void updateControlsState()
        {
            if (this.pageTemplates == this.tabTemplates.SelectedTab)
            {
                if (rbtnExistingTemplate.Checked)
                {
                    this.btnNext.Enabled = null != this.cmbTemplates.SelectedItem;
                }
                else if (rbtnCreateTemplate.Checked)
                {
                    this.btnNext.Enabled = 0 < this.txtTemplateName.Text.Length;
                }
            }
            else if (this.pageTemplateSettings == this.tabTemplates.SelectedTab)
            {
                btnNext.Enabled = this.bHasSettingsChanges && !this.checkDuplicateColumnOrder();
            }
        }

        /// <summary>
        /// Returns true as soon as a column order repeats; rows without an order are ignored. For
        /// orders 1, 2, 2 it returns true at the third row; for 1 and two empty orders it returns
        /// false.
        /// </summary>
        private bool checkDuplicateColumnOrder()
        {
            List<int> columnOrderList = new List<int>();
            foreach (ExportToExcelSchema.TemplateSettingsRow srSettingsRow in this.exportTemplateSettings)
            {
                if (srSettingsRow.IsColumnOrderNull())
                    continue;

                if (columnOrderList.Contains(srSettingsRow.ColumnOrder))
                {
                    return true;
                }

                columnOrderList.Add(srSettingsRow.ColumnOrder);
            }
            return false;
        }

        /// <summary>
        /// Persists the current template and its included columns, then reloads all templates from
        /// the service reply. The local table is accepted and the flag cleared before the call, so
        /// a failed save still leaves Save disabled until the next edit.
        /// </summary>
        private void saveChanges()
        {
            this.exportTemplateSettings.AcceptChanges();
            this.bHasSettingsChanges = false;
            this.updateControlsState();

            // update templates
            ExportToExcelSchema request = new ExportToExcelSchema();
            // The request carries one template row; an existing template keeps its ID, and a new
            // one is sent with -1 and the typed name.
            ExportToExcelSchema.TemplatesRow templatesRow = request.Templates.NewTemplatesRow();

            ComboItem ci = this.cmbTemplates.SelectedItem as ComboItem;
            if (rbtnExistingTemplate.Checked)
            {
                templatesRow.TemplateID = ci.ID;
                templatesRow.TemplateName = ci.Name;
            }
            else if (rbtnCreateTemplate.Checked)
            {
                templatesRow.TemplateID = -1;
                templatesRow.TemplateName = this.txtTemplateName.Text;
            }

            // Mode is stored as 0 for Single and 1 for Multiple; the same codes are read back from
            // ComboItem.Tag when a template is selected.
            templatesRow.Mode = this.rbtnSingleMode.Checked ? 0 : 1;
            templatesRow.CreatedTS = System.DateTime.Now.ToString();
            templatesRow.CreatedUser = WirelessClient.ApplicationClient.Instance.cltCommunicationManager.UserName;
            request.Templates.AddTemplatesRow(templatesRow);

            // Only rows with a column order are sent, so excluded columns are not stored; a header
            // is sent only when one was entered.
            foreach (ExportToExcelSchema.TemplateSettingsRow settingsRow in this.exportTemplateSettings)
            {
                if (settingsRow.IsColumnOrderNull())
                    continue;

                ExportToExcelSchema.TemplateSettingsRow newRow = request.TemplateSettings.NewTemplateSettingsRow();
                newRow.ID = -1;
                // For a new template this copies -1, tying each settings row to the template row
                // of the same request.
                newRow.TemplateID = templatesRow.TemplateID;
                newRow.IncludeColumn = settingsRow.IncludeColumn;
                newRow.ColumnOrder = settingsRow.ColumnOrder;
                if (!settingsRow.IsHeaderNull())
                {
                    newRow.Header = settingsRow.Header;
                }
                request.TemplateSettings.AddTemplateSettingsRow(newRow);
            }

            WirelessSvcClient<IComissionReconciliationService> client =
                MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IComissionReconciliationService>();

            // A missing service client raises NotImplementedException, which is not caught here.
            if (null == client)
            {
                throw new NotImplementedException("Can't find any realization of the comission reconciliation filter service");
            }

            try
            {
                // The reply replaces the local templates and settings wholesale, and AcceptChanges
                // marks them unmodified.
                this.exportTemplatesSchema.Clear();
                this.exportTemplatesSchema.Merge(client.ServiceOperation<ExportToExcelSchema>(
                    o => o.ExportTemplatesModify(request), null));
                this.exportTemplatesSchema.AcceptChanges();

                // Rebuilding the combo clears its selection; Tag keeps the mode so the selection
                // handlers can set the mode radio later.
                this.cmbTemplates.Items.Clear();

                foreach (ExportToExcelSchema.TemplatesRow templatesRow2 in this.exportTemplatesSchema.Templates)
                {
                    ComboItem comboItem = new ComboItem(templatesRow2.TemplateID, templatesRow2.TemplateName);
                    comboItem.Tag = templatesRow2.Mode;
                    this.cmbTemplates.Items.Add(comboItem);
                }

                // The template is found again by name because a new one only gets its ID from the
                // service.
                string tname = this.rbtnExistingTemplate.Checked ? ci.Name : this.txtTemplateName.Text;
                foreach (ComboItem cmbItem in this.cmbTemplates.Items)
                {
                    if (tname == cmbItem.Name)
                    {
                        // Setting the selection raises SelectedIndexChanged, which sets the mode
                        // radio and restores settings from the reply.
                        this.cmbTemplates.SelectedItem = cmbItem;
                        break;
                    }
                }

                // After creating, the dialog switches to the existing-template path; that radio's
                // CheckedChanged handler clears the name box and rebuilds and restores the
                // settings.
                if (this.rbtnCreateTemplate.Checked)
                {
                    this.rbtnExistingTemplate.Checked = true;
                }
            }
            catch (Exception ex)
            {
                // A service failure is logged and shown, and the success message below is skipped.
                ApplicationClient.WriteExceptionToLog(ex);
                System.Windows.Forms.MessageBox.Show(this, ex.Message, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                return;
            }

            System.Windows.Forms.MessageBox.Show(this, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.ChangesSaved),
                    MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// Builds the column list from the settings and the export table from the grid data, then
        /// asks for a file name and writes the file. Only the helper's table and column list are
        /// passed to ExcelSaver. Rows of the grid's data source are edited in place before export.
        /// </summary>
        private void StartExport()
        {
            ExcelHelper.ExcelHelper helper = new ExcelHelper.ExcelHelper();
            helper.DoAsyncronously = true;
            helper.HeaderCellFormat.BackColor = Color.Transparent;
            helper.ReportCaption = "Dispute Manager";
            helper.ReportName = "Dispute Manager List";

            DisputeManagerResponseSchema disputeManagerResponseSchema = gridData.DataSource as DisputeManagerResponseSchema;
            foreach (DisputeManagerResponseSchema.DisputeManagerResponseRow dmrRow in disputeManagerResponseSchema.DisputeManagerResponse)
            {
                // Business customers keep their whole name in the last-name column with an empty
                // first name, so the name columns read alike for every customer type.
                if ("B" == dmrRow.CustomerType)
                {
                    dmrRow.CustomerFirstName = string.Empty;
                    dmrRow.CustomerLastName = dmrRow.CustomerName;
                }

                // Date strings with a time part keep only the text before the first space.
                if (!dmrRow.IsCancelDateNull() && dmrRow.CancelDate.Contains(" "))
                {
                    dmrRow.CancelDate = dmrRow.CancelDate.Remove(dmrRow.CancelDate.IndexOf(" "));
                }

                if (!dmrRow.IsReactivationDateNull() && dmrRow.ReactivationDate.Contains(" "))
                {
                    dmrRow.ReactivationDate = dmrRow.ReactivationDate.Remove(dmrRow.ReactivationDate.IndexOf(" "));
                }

                if (!dmrRow.IsServiceChangeDateNull() && dmrRow.ServiceChangeDate.Contains(" "))
                {
                    dmrRow.ServiceChangeDate = dmrRow.ServiceChangeDate.Remove(dmrRow.ServiceChangeDate.IndexOf(" "));
                }
            }

            // Select with an empty filter and ColumnOrder as the sort key yields every settings
            // row in column order, which sets the order of columns in the file; rows without an
            // order are skipped below.
            foreach (ExportToExcelSchema.TemplateSettingsRow settingsRow in this.exportTemplateSettings.Select("", "ColumnOrder"))
            {
                if (settingsRow.IsColumnOrderNull())
                    continue;

                // A header entered by the user wins over the caption from the settings list.
                ExportColumn ec = new ExportColumn(settingsRow.IncludeColumn, settingsRow.IsHeaderNull() ? settingsRow.IncludeColumnCaption : settingsRow.Header);
                DataColumn dc = disputeManagerResponseSchema.DisputeManagerResponse.Columns[settingsRow.IncludeColumn];
                // Columns found in the grid's table get a format by type: doubles as currency with
                // two decimals, ints as Excel text ("@"), others as TEXT. Names not found there
                // are the per-type amount columns built below, which hold doubles, so they get the
                // currency format.
                if (null != dc)
                {
                    if (typeof(double) == dc.DataType)
                    {
                        ec.Format = "$####0.00";
                    }
                    else if (typeof(int) == dc.DataType)
                    {
                        ec.Format = "@";
                    }
                    else
                    {
                        ec.Format = "TEXT";
                    }
                }
                else
                {
                    ec.Format = "$####0.00";
                }

                helper.ExportColumns.Add(ec);
            }

            // Single mode exports the grid's table as it is, with only the ordered columns listed.
            if (this.rbtnSingleMode.Checked)
            {
                helper.Table = disputeManagerResponseSchema.DisputeManagerResponse;
            }
            else if (this.rbtnMultiplyMode.Checked)
            {
                // Multiple mode builds a table with the grid schema plus one double column per
                // included per-type row, then fills one row per distinct pair of activation and
                // commission item.
                DisputeManagerResponseSchema source = new DisputeManagerResponseSchema();

                DataView dvTemplateSettings = new DataView(this.exportTemplateSettings);
                // Only per-type rows set CommType, and comparisons with a null CommType or
                // ColumnOrder are false, so other rows, and per-type rows without an order above
                // zero, are filtered out.
                dvTemplateSettings.RowFilter = "ColumnOrder > 0 AND CommType > 0";

                Dictionary<string, DataColumn> mapColumns = new Dictionary<string, DataColumn>();
                foreach (DataRowView rvSettingsRow in dvTemplateSettings)
                {
                    ExportToExcelSchema.TemplateSettingsRow settingsRow = rvSettingsRow.Row as ExportToExcelSchema.TemplateSettingsRow;

                    DataColumn dc = new DataColumn();
                    dc.AllowDBNull = true;
                    dc.ColumnName = settingsRow.IncludeColumn;
                    dc.Caption = settingsRow.IsHeaderNull() ? settingsRow.IncludeColumnCaption : settingsRow.Header;
                    dc.DataType = typeof(double);

                    string keyName = string.Empty;
                    // The key links a settings row to data rows by commission type: type 7 gives
                    // "7_Expected" for IsExpected true, "7_Payment" for false, and "7_Balance" for
                    // a balance row.
                    if (!settingsRow.IsIsExpectedNull())
                    {
                        keyName = String.Format("{0}_{1}", settingsRow.CommType, settingsRow.IsExpected ? "Expected" : "Payment");
                    }
                    else if (!settingsRow.IsIsCommBalanceNull() && settingsRow.IsCommBalance)
                    {
                        keyName = String.Format("{0}_{1}", settingsRow.CommType, "Balance");
                    }

                    if (!string.IsNullOrEmpty(keyName))
                    {
                        // Dictionary.Add throws if two settings rows produce the same key.
                        mapColumns.Add(keyName, dc);
                    }

                    source.DisputeManagerResponse.Columns.Add(dc);
                }

                // Each activation ID is processed once; later rows with the same ID were already
                // handled through the Select below.
                List<int> commissionItemIdList = new List<int>();
                // BeginLoadData suspends notifications, index upkeep and constraints until
                // EndLoadData while LoadDataRow adds the rows.
                source.DisputeManagerResponse.BeginLoadData();

                foreach (DisputeManagerResponseSchema.DisputeManagerResponseRow row in disputeManagerResponseSchema.DisputeManagerResponse)
                {
                    if (commissionItemIdList.Contains(row.ActivationDetailsID))
                        continue;
                    else
                        commissionItemIdList.Add(row.ActivationDetailsID);

                    List<int> commissionTypeIdList = new List<int>();
                    // Within an activation, each commission item ID is handled once and yields one
                    // output row.
                    foreach (DisputeManagerResponseSchema.DisputeManagerResponseRow r in disputeManagerResponseSchema.DisputeManagerResponse.Select( "ActivationDetailsID = " + row.ActivationDetailsID.ToString()))
                    {
                        if (commissionTypeIdList.Contains(r.CommissionItemID))
                            continue;
                        else
                            commissionTypeIdList.Add(r.CommissionItemID);

                        string whereClause = string.Format("ActivationDetailsID = {0} AND CommissionItemID = {1}", r.ActivationDetailsID, r.CommissionItemID);
                        DisputeManagerResponseSchema.DisputeManagerResponseRow[] rows =
                            disputeManagerResponseSchema.DisputeManagerResponse.Select(whereClause) as DisputeManagerResponseSchema.DisputeManagerResponseRow[];
                        
                        // BillingCode is dropped from the grid's own table, once, before any item
                        // array is copied from it, so later copies do not carry it.
                        DataTable dt = rows[0].Table;
                        if (dt.Columns.Contains("BillingCode"))
                        {
                            dt.Columns.Remove("BillingCode");
                        }

                        List<int> commTypeRowList = new List<int>();
                        // The first row of the pair supplies every ordinary column by position;
                        // passing true to LoadDataRow accepts the new row at once.
                        DisputeManagerResponseSchema.DisputeManagerResponseRow commTypeRow =
                            source.DisputeManagerResponse.LoadDataRow(rows[0].ItemArray, true) as DisputeManagerResponseSchema.DisputeManagerResponseRow;
                        // The balance starts at zero and is accumulated from the pair's rows
                        // below.
                        commTypeRow.CommissionBalance = 0;
                        
                        // Each commission type within the pair is handled once, summing every row
                        // that matches all three IDs.
                        foreach (DisputeManagerResponseSchema.DisputeManagerResponseRow r2 in rows)
                        {
                            if (commTypeRowList.Contains(r2.CommissionTypeID))
                                continue;
                            else
                                commTypeRowList.Add(r2.CommissionTypeID);

                            string whereClause2 = string.Format("ActivationDetailsID = {0} AND CommissionItemID = {1} AND CommissionTypeID = {2}",
                                r.ActivationDetailsID, r.CommissionItemID, r2.CommissionTypeID);
                            DisputeManagerResponseSchema.DisputeManagerResponseRow[] rows2 =
                                disputeManagerResponseSchema.DisputeManagerResponse.Select(whereClause2) as DisputeManagerResponseSchema.DisputeManagerResponseRow[];

                            double commissionBalance = 0;
                            double expectedCommission = 0;
                            double paymentCommission = 0;
                            
                            // The running sums are written after each row, so the cell ends with
                            // the total: two type 7 rows with expected 10 and 5 leave 15 in the
                            // "7_Expected" column. Types with no included column are summed but
                            // write nothing to per-type columns.
                            foreach (DisputeManagerResponseSchema.DisputeManagerResponseRow r3 in rows2)
                            {
                                string keyName = String.Format("{0}_{1}", r3.CommissionTypeID, "Expected");
                                DataColumn dcExpComm = mapColumns.ContainsKey(keyName) ? mapColumns[keyName] : null;

                                keyName = String.Format("{0}_{1}", r3.CommissionTypeID, "Payment");
                                DataColumn dcPayComm = mapColumns.ContainsKey(keyName) ? mapColumns[keyName] : null;

                                keyName = String.Format("{0}_{1}", r3.CommissionTypeID, "Balance");
                                DataColumn dcBalance = mapColumns.ContainsKey(keyName) ? mapColumns[keyName] : null;

                                commissionBalance += r3.CommissionBalance;
                                expectedCommission += r3.ExpectedCommissionValue;
                                paymentCommission += r3.PaymentCommissionValue;

                                if (null != dcBalance)
                                {
                                    commTypeRow[dcBalance] = commissionBalance;
                                }
                                commTypeRow.CommissionBalance += commissionBalance;

                                if (null != dcExpComm)
                                {
                                    commTypeRow[dcExpComm] = expectedCommission;
                                }

                                if (null != dcPayComm)
                                {
                                    commTypeRow[dcPayComm] = paymentCommission;
                                }
                            }
                        }
                    }
                }
                // Ends load mode, which rebuilds indexes and re-enables constraints on the new
                // table.
                source.DisputeManagerResponse.EndLoadData();

                helper.Table = source.DisputeManagerResponse;
            }

            // The export runs only if the user confirms a file name; cancelling drops the built
            // table, though the in-place row edits above remain.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel files (*.xls)|*.xls|Excel files 2007 (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            saveFileDialog.Title = "Select an unclaimed file";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ExcelSaver.ExportGrid(saveFileDialog.FileName, helper.Table, helper.ExportColumns);
            }
        }

        /// <summary>
        /// Loads commission types before the first settings rebuild, then loads the stored
        /// templates. A failed fetch is only logged, leaving the combo empty and Next disabled,
        /// while a missing service client throws.
        /// </summary>
        private void ExportToExcelScreen_Load(object sender, EventArgs e)
        {
            FillCommissionTypes();
            FillTemplateSettings();

            WirelessSvcClient<ValnoLia.Contract.ComissionReconciliation.IComissionReconciliationService> client =
                MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IComissionReconciliationService>();

            if (null == client)
            {
                throw new NotImplementedException("Can't find any realization of the comission reconciliation filter service");
            }

            try
            {
                this.exportTemplatesSchema.Merge(client.ServiceOperation<ExportToExcelSchema>(o => o.ExportTemplatesGetInfo(), null));
            }
            catch ( Exception ex )
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }

            // Each template's mode is kept in Tag as 0 or 1, read back by the selection handlers.
            foreach (ExportToExcelSchema.TemplatesRow templatesRow in this.exportTemplatesSchema.Templates)
            {
                ComboItem comboItem = new ComboItem(templatesRow.TemplateID, templatesRow.TemplateName);
                comboItem.Tag = templatesRow.Mode;
                cmbTemplates.Items.Add(comboItem);
            }

            if (0 < this.cmbTemplates.Items.Count)
            {
                // Selecting the first template raises SelectedIndexChanged, which sets its mode
                // and restores its settings.
                cmbTemplates.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// CheckedChanged fires on both radios of a group when the choice changes, so each handler
        /// acts only for the radio that became checked.
        /// </summary>
        private void rbtnExistingTemplate_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbtnExistingTemplate.Checked)
                return;

            this.cmbTemplates.Enabled = true;
            this.txtTemplateName.Enabled = false;
            this.txtTemplateName.Text = string.Empty;

            ComboItem templateItem = this.cmbTemplates.SelectedItem as ComboItem;
            if (null == templateItem)
                return;

            // Setting the mode radio rebuilds rows only when the mode actually changes, hence the
            // explicit rebuild and restore below.
            if (0 == (int)templateItem.Tag)
            {
                this.rbtnSingleMode.Checked = true;
            }
            else if (1 == (int)templateItem.Tag)
            {
                this.rbtnMultiplyMode.Checked = true;
            }

            this.FillTemplateSettings();
            this.restoreSettings();
            this.updateControlsState();
        }

        /// <summary>
        /// A new template starts from a fresh rebuild with no column orders, so nothing is included
        /// until the user sets orders.
        /// </summary>
        private void rbtnCreateTemplate_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbtnCreateTemplate.Checked)
                return;

            this.cmbTemplates.Enabled = false;
            this.txtTemplateName.Enabled = true;
            this.txtTemplateName.Focus();

            this.FillTemplateSettings();
            this.updateControlsState();
        }

        /// <summary>
        /// Checking a mode radio rebuilds rows, applies the cache and marks changes;
        /// restoreSettings then overwrites them with the stored template and clears the flag again.
        /// </summary>
        private void cmbTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboItem templateItem = this.cmbTemplates.SelectedItem as ComboItem;

            if (0 == (int)templateItem.Tag)
            {
                this.rbtnSingleMode.Checked = true;
            }
            else if (1 == (int)templateItem.Tag)
            {
                this.rbtnMultiplyMode.Checked = true;
            }

            this.restoreSettings();
            this.updateControlsState();
        }

        /// <summary>
        /// Validates the page being left before the tab switch goes ahead; setting Cancel keeps the
        /// user on that page.
        /// </summary>
        private void tabTemplates_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (this.pageTemplates == this.tabTemplates.SelectedTab)
            {
                if (rbtnExistingTemplate.Checked)
                {
                    if (null == this.cmbTemplates.SelectedItem)
                    {
                        e.Cancel = true;
                        MessageBox.Show(GetLocalizedString("warn_SelectTemplate"), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.cmbTemplates.Focus();
                    }
                }
                else if (rbtnCreateTemplate.Checked)
                {
                    if (0 == this.txtTemplateName.Text.Length)
                    {
                        e.Cancel = true;
                        MessageBox.Show(GetLocalizedString("warn_TempNameEmpty"), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtTemplateName.Focus();
                        return;
                    }
                    else
                    {
                        // Names must not match an existing template exactly; the comparison is
                        // case-sensitive.
                        foreach (ComboItem ci in this.cmbTemplates.Items)
                        {
                            if (this.txtTemplateName.Text == ci.Name)
                            {
                                e.Cancel = true;
                                MessageBox.Show(GetLocalizedString("warn_TemplExists"), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.txtTemplateName.Focus();
                                this.txtTemplateName.SelectAll();
                                return;
                            }
                        }
                    }
                }
            }
            else if (this.pageTemplateSettings == this.tabTemplates.SelectedTab)
            {
                // Duplicate orders block leaving the settings tab until they are resolved.
                if (this.checkDuplicateColumnOrder())
                {
                    e.Cancel = true;
                    MessageBox.Show(GetLocalizedString("warn_ColUnique"), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Yes saves, No reverts to the stored template through restoreSettings, and Cancel
                // stays on the tab.
                if (this.bHasSettingsChanges)
                {
                    DialogResult dr = MessageBox.Show(GetLocalizedString("warn_UnsavedData"), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (DialogResult.Cancel == dr)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else if (DialogResult.Yes == dr)
                    {
                        this.saveChanges();
                    }
                    else if (DialogResult.No == dr)
                    {
                        this.restoreSettings();
                    }
                }
            }
        }

        /// <summary>
        /// Runs after a tab is shown: swaps button captions and images to Export and Next or to
        /// Back and Save, then refreshes button state.
        /// </summary>
        private void tabTemplates_Selected(object sender, TabControlEventArgs e)
        {
            if (this.pageTemplates == this.tabTemplates.SelectedTab)
            {
                btnSelect.Image = Properties.Resources.icon_select_6;
                btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                btnSelect.Text = GetLocalizedString("btSelect_Select");
                btnNext.Image = Properties.Resources.icon_convertright_16;
                btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                btnNext.Text = GetLocalizedString("btNext_Next");
            }
            else if (this.pageTemplateSettings == this.tabTemplates.SelectedTab)
            {
                // The cache starts empty on each visit so edits from an earlier visit do not carry
                // over into another template.
                this.cashedSettings.Clear();

                btnSelect.Image = Properties.Resources.icon_convertleft_16;
                btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                btnSelect.Text = GetLocalizedString("btSelect_Back");
                btnNext.Image = Properties.Resources.save;
                btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                btnNext.Text = GetLocalizedString("btNext_Save");

                if (rbtnCreateTemplate.Checked)
                {
                    // A new template defaults to Single mode.
                    this.rbtnSingleMode.Checked = true;
                }
                else if (rbtnExistingTemplate.Checked)
                {
                    ComboItem templateItem = this.cmbTemplates.SelectedItem as ComboItem;
                    if (0 == (int)templateItem.Tag)
                    {
                        this.rbtnSingleMode.Checked = true;
                    }
                    else if (1 == (int)templateItem.Tag)
                    {
                        this.rbtnMultiplyMode.Checked = true;
                    }
                    // After restoring, the cache is seeded with every ordered column, so a later
                    // mode switch can restore orders for columns present in both modes; a missing
                    // header is cached as an empty string.
                    this.restoreSettings();
                    foreach (ExportToExcelSchema.TemplateSettingsRow settingsRow in this.exportTemplateSettings)
                    {
                        if (settingsRow.IsColumnOrderNull())
                            continue;

                        if (cashedSettings.ContainsKey(settingsRow.IncludeColumn))
                            continue;

                        ComboItem settings = new ComboItem(settingsRow.ColumnOrder, settingsRow.IsHeaderNull() ? string.Empty : settingsRow.Header);
                        cashedSettings[settingsRow.IncludeColumn] = settings;
                    }
                }
            }

            this.updateControlsState();
        }

        /// <summary>
        /// Keeps Next in step with whether a name has been typed.
        /// </summary>
        private void txtTemplateName_TextChanged(object sender, EventArgs e)
        {
            this.updateControlsState();
        }

        /// <summary>
        /// On the Templates tab this button exports with the current settings; on the settings tab
        /// it goes back.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (this.pageTemplates == this.tabTemplates.SelectedTab)
            {
                this.StartExport();
            }
            else if (this.pageTemplateSettings == this.tabTemplates.SelectedTab)
            {
                // Changing SelectedTab runs the Deselecting checks, which can cancel the move.
                this.tabTemplates.SelectedTab = this.pageTemplates;
            }
        }

        /// <summary>
        /// On the Templates tab the button moves to the settings tab, subject to the Deselecting
        /// checks; on the settings tab it saves.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (this.pageTemplates == this.tabTemplates.SelectedTab)
            {
                this.tabTemplates.SelectedTab = this.pageTemplateSettings;
            }
            else if (this.pageTemplateSettings == this.tabTemplates.SelectedTab)
            {
                this.saveChanges();
            }
        }

        /// <summary>
        /// Switching mode changes which rows exist, so the rows are rebuilt and cached choices
        /// reapplied; the mode itself is part of the template, so the switch counts as unsaved.
        /// </summary>
        private void rbtnSingleMode_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.rbtnSingleMode.Checked)
                return;

            this.FillTemplateSettings();
            this.restoreFromCashe();
            this.bHasSettingsChanges = true;
            this.updateControlsState();
        }

        private void rbtnMultiplyMode_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.rbtnMultiplyMode.Checked)
                return;

            this.FillTemplateSettings();
            this.restoreFromCashe();
            this.bHasSettingsChanges = true;
            this.updateControlsState();
        }

        /// <summary>
        /// Keeps the cache in step with committed edits so orders survive a mode switch. Clearing
        /// an order removes the column from the cache and clears its header, excluding the column
        /// from export; any other order caches the order with the current header. A header edit is
        /// cached only when non-empty.
        /// </summary>
        private void dgTemplateSettings_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            string keyName = e.Cell.Row.Cells["IncludeColumn"].Value.ToString();
                
            if ("ColumnOrder" == e.Cell.Column.Key)
            {
                if ( null == e.Cell.Value || string.Empty == e.Cell.Value.ToString() )
                {
                    cashedSettings.Remove(keyName);
                    e.Cell.Row.Cells["Header"].Value = null;
                }
                else
                {
                    int co = (int)e.Cell.Row.Cells["ColumnOrder"].Value;
                    string h = e.Cell.Row.Cells["Header"].Value.ToString();

                    cashedSettings[keyName] = new ComboItem(co, h);
                }
            }
            else if ("Header" == e.Cell.Column.Key)
            {
                if (!string.IsNullOrEmpty(e.Cell.Value.ToString()))
                {
                    int co = (int)e.Cell.Row.Cells["ColumnOrder"].Value;
                    string h = e.Cell.Row.Cells["Header"].Value.ToString();
                    cashedSettings[keyName] = new ComboItem(co, h);
                }
            }

            this.bHasSettingsChanges = true;
            this.updateControlsState();
        }

        /// <summary>
        /// Marks changes as soon as a cell is edited, before the value is committed, so Save reacts
        /// while the user types.
        /// </summary>
        private void dgTemplateSettings_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            this.bHasSettingsChanges = true;
            this.updateControlsState();
        }

        /// <summary>
        /// Rejected input, such as text in the order column, reverts to the old value without the
        /// grid's error message, and the cell stays in edit mode.
        /// </summary>
        private void dgTemplateSettings_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
            e.StayInEditMode = true;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabPage pageTemplates;
        private System.Windows.Forms.TabPage pageTemplateSettings;
        private System.Windows.Forms.RadioButton rbtnExistingTemplate;
        private System.Windows.Forms.ComboBox cmbTemplates;
        private System.Windows.Forms.RadioButton rbtnCreateTemplate;
        private System.Windows.Forms.TextBox txtTemplateName;
        private System.Windows.Forms.RadioButton rbtnSingleMode;
        private System.Windows.Forms.RadioButton rbtnMultiplyMode;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgTemplateSettings;
        /// <summary>
        /// Working settings rows bound to the settings grid and rebuilt by FillTemplateSettings.
        /// </summary>
        private ExportToExcelSchema.TemplateSettingsDataTable exportTemplateSettings;
        /// <summary>
        /// Templates and stored settings as last returned by the service.
        /// </summary>
        private ExportToExcelSchema exportTemplatesSchema;
        private System.Windows.Forms.TabControl tabTemplates;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnNext;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the two tab pages and binds the settings grid to exportTemplateSettings; all
        /// columns but the caption, order and header ones are hidden, and the caption column is
        /// read-only. Event handlers are attached after the initial radio states are set, so those
        /// defaults raise no CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label lblTempateName;
            System.Windows.Forms.Label lblCommAmountMode;
            Infragistics.Win.Appearance gridAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand settingsBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("TemplateSettings", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn colID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colTemplateID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TemplateID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colCommType = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colIsExpected = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsExpected");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colIsCommBalance = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsCommBalance");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colIncludeColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IncludeColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colIncludeColumnCaption = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IncludeColumnCaption");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colColumnOrder = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColumnOrder");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colHeader = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Header");
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.tabTemplates = new System.Windows.Forms.TabControl();
            this.pageTemplates = new System.Windows.Forms.TabPage();
            this.txtTemplateName = new System.Windows.Forms.TextBox();
            this.rbtnCreateTemplate = new System.Windows.Forms.RadioButton();
            this.cmbTemplates = new System.Windows.Forms.ComboBox();
            this.rbtnExistingTemplate = new System.Windows.Forms.RadioButton();
            this.pageTemplateSettings = new System.Windows.Forms.TabPage();
            this.dgTemplateSettings = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.exportTemplateSettings = new ExportToExcelSchema.TemplateSettingsDataTable();
            this.rbtnMultiplyMode = new System.Windows.Forms.RadioButton();
            this.rbtnSingleMode = new System.Windows.Forms.RadioButton();
            this.exportTemplatesSchema = new ExportToExcelSchema();
            lblTempateName = new System.Windows.Forms.Label();
            lblCommAmountMode = new System.Windows.Forms.Label();
            this.tabTemplates.SuspendLayout();
            this.pageTemplates.SuspendLayout();
            this.pageTemplateSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTemplateSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportTemplateSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportTemplatesSchema)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTempateName
            // 
            lblTempateName.AutoSize = true;
            lblTempateName.Location = new System.Drawing.Point(72, 160);
            lblTempateName.Name = "lblTempateName";
            lblTempateName.Size = new System.Drawing.Size(85, 13);
            lblTempateName.TabIndex = 3;
            lblTempateName.Text = "Template Name:";
            // 
            // lblCommAmountMode
            // 
            lblCommAmountMode.AutoSize = true;
            lblCommAmountMode.Location = new System.Drawing.Point(17, 31);
            lblCommAmountMode.Name = "lblCommAmountMode";
            lblCommAmountMode.Size = new System.Drawing.Size(134, 13);
            lblCommAmountMode.TabIndex = 0;
            lblCommAmountMode.Text = "Commission Amount Mode:";
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(305, 493);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(80, 24);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "   Export";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnNext
            // 
            this.btnNext.Enabled = false;
            this.btnNext.Location = new System.Drawing.Point(397, 493);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 24);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "      Next";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // tabTemplates
            // 
            this.tabTemplates.Controls.Add(this.pageTemplates);
            this.tabTemplates.Controls.Add(this.pageTemplateSettings);
            this.tabTemplates.Location = new System.Drawing.Point(13, 13);
            this.tabTemplates.Name = "tabTemplates";
            this.tabTemplates.SelectedIndex = 0;
            this.tabTemplates.Size = new System.Drawing.Size(463, 474);
            this.tabTemplates.TabIndex = 0;
            this.tabTemplates.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabTemplates_Selected);
            this.tabTemplates.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabTemplates_Deselecting);
            // 
            // pageTemplates
            // 
            this.pageTemplates.Controls.Add(this.txtTemplateName);
            this.pageTemplates.Controls.Add(lblTempateName);
            this.pageTemplates.Controls.Add(this.rbtnCreateTemplate);
            this.pageTemplates.Controls.Add(this.cmbTemplates);
            this.pageTemplates.Controls.Add(this.rbtnExistingTemplate);
            this.pageTemplates.Location = new System.Drawing.Point(4, 22);
            this.pageTemplates.Name = "pageTemplates";
            this.pageTemplates.Padding = new System.Windows.Forms.Padding(3);
            this.pageTemplates.Size = new System.Drawing.Size(455, 448);
            this.pageTemplates.TabIndex = 0;
            this.pageTemplates.Text = "Templates";
            this.pageTemplates.UseVisualStyleBackColor = true;
            // 
            // txtTemplateName
            // 
            this.txtTemplateName.Enabled = false;
            this.txtTemplateName.Location = new System.Drawing.Point(159, 156);
            this.txtTemplateName.Name = "txtTemplateName";
            this.txtTemplateName.Size = new System.Drawing.Size(254, 20);
            this.txtTemplateName.TabIndex = 4;
            this.txtTemplateName.TextChanged += new System.EventHandler(this.txtTemplateName_TextChanged);
            // 
            // rbtnCreateTemplate
            // 
            this.rbtnCreateTemplate.AutoSize = true;
            this.rbtnCreateTemplate.Location = new System.Drawing.Point(44, 132);
            this.rbtnCreateTemplate.Name = "rbtnCreateTemplate";
            this.rbtnCreateTemplate.Size = new System.Drawing.Size(122, 17);
            this.rbtnCreateTemplate.TabIndex = 2;
            this.rbtnCreateTemplate.TabStop = true;
            this.rbtnCreateTemplate.Text = "Create new template";
            this.rbtnCreateTemplate.UseVisualStyleBackColor = true;
            this.rbtnCreateTemplate.CheckedChanged += new System.EventHandler(this.rbtnCreateTemplate_CheckedChanged);
            // 
            // cmbTemplates
            // 
            this.cmbTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplates.FormattingEnabled = true;
            this.cmbTemplates.Location = new System.Drawing.Point(159, 89);
            this.cmbTemplates.Name = "cmbTemplates";
            this.cmbTemplates.Size = new System.Drawing.Size(254, 21);
            this.cmbTemplates.TabIndex = 1;
            this.cmbTemplates.SelectedIndexChanged += new System.EventHandler(this.cmbTemplates_SelectedIndexChanged);
            // 
            // rbtnExistingTemplate
            // 
            this.rbtnExistingTemplate.AutoSize = true;
            this.rbtnExistingTemplate.Checked = true;
            this.rbtnExistingTemplate.Location = new System.Drawing.Point(44, 66);
            this.rbtnExistingTemplate.Name = "rbtnExistingTemplate";
            this.rbtnExistingTemplate.Size = new System.Drawing.Size(136, 17);
            this.rbtnExistingTemplate.TabIndex = 0;
            this.rbtnExistingTemplate.TabStop = true;
            this.rbtnExistingTemplate.Text = "Export existing template";
            this.rbtnExistingTemplate.UseVisualStyleBackColor = true;
            this.rbtnExistingTemplate.CheckedChanged += new System.EventHandler(this.rbtnExistingTemplate_CheckedChanged);
            // 
            // pageTemplateSettings
            // 
            this.pageTemplateSettings.Controls.Add(this.dgTemplateSettings);
            this.pageTemplateSettings.Controls.Add(this.rbtnMultiplyMode);
            this.pageTemplateSettings.Controls.Add(this.rbtnSingleMode);
            this.pageTemplateSettings.Controls.Add(lblCommAmountMode);
            this.pageTemplateSettings.Location = new System.Drawing.Point(4, 22);
            this.pageTemplateSettings.Name = "pageTemplateSettings";
            this.pageTemplateSettings.Padding = new System.Windows.Forms.Padding(3);
            this.pageTemplateSettings.Size = new System.Drawing.Size(455, 448);
            this.pageTemplateSettings.TabIndex = 1;
            this.pageTemplateSettings.Text = "Template Settings";
            this.pageTemplateSettings.UseVisualStyleBackColor = true;
            // 
            // dgTemplateSettings
            // 
            this.dgTemplateSettings.DataSource = this.exportTemplateSettings;
            gridAppearance.BackColor = System.Drawing.SystemColors.Window;
            gridAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dgTemplateSettings.DisplayLayout.Appearance = gridAppearance;
            this.dgTemplateSettings.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            colID.Header.VisiblePosition = 0;
            colID.Hidden = true;
            colID.Width = 40;
            colTemplateID.Header.VisiblePosition = 1;
            colTemplateID.Hidden = true;
            colTemplateID.Width = 70;
            colCommType.Header.VisiblePosition = 2;
            colCommType.Hidden = true;
            colCommType.Width = 58;
            colIsExpected.Header.VisiblePosition = 3;
            colIsExpected.Hidden = true;
            colIsExpected.Width = 68;
            colIsCommBalance.Header.VisiblePosition = 4;
            colIsCommBalance.Hidden = true;
            colIsCommBalance.Width = 74;
            colIncludeColumn.Header.VisiblePosition = 5;
            colIncludeColumn.Hidden = true;
            colIncludeColumn.Width = 97;
            colIncludeColumnCaption.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            colIncludeColumnCaption.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            colIncludeColumnCaption.Header.Caption = "Include Column";
            colIncludeColumnCaption.Header.VisiblePosition = 6;
            colIncludeColumnCaption.Width = 171;
            colColumnOrder.Header.Caption = "Order of Column";
            colColumnOrder.Header.VisiblePosition = 7;
            colColumnOrder.Width = 110;
            colHeader.Header.VisiblePosition = 8;
            colHeader.Width = 115;
            settingsBand.Columns.AddRange(new object[] {
                colID,
                colTemplateID,
                colCommType,
                colIsExpected,
                colIsCommBalance,
                colIncludeColumn,
                colIncludeColumnCaption,
                colColumnOrder,
                colHeader});
            this.dgTemplateSettings.DisplayLayout.BandsSerializer.Add(settingsBand);
            this.dgTemplateSettings.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgTemplateSettings.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.dgTemplateSettings.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgTemplateSettings.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgTemplateSettings.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.dgTemplateSettings.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.dgTemplateSettings.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.dgTemplateSettings.Location = new System.Drawing.Point(19, 59);
            this.dgTemplateSettings.Name = "dgTemplateSettings";
            this.dgTemplateSettings.Size = new System.Drawing.Size(417, 373);
            this.dgTemplateSettings.TabIndex = 3;
            this.dgTemplateSettings.Text = "ultraGrid1";
            this.dgTemplateSettings.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgTemplateSettings_AfterCellUpdate);
            this.dgTemplateSettings.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgTemplateSettings_CellChange);
            this.dgTemplateSettings.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.dgTemplateSettings_CellDataError);
            // 
            // exportTemplateSettings
            // 
            this.exportTemplateSettings.TableName = "TemplateSettings";
            // 
            // rbtnMultiplyMode
            // 
            this.rbtnMultiplyMode.AutoSize = true;
            this.rbtnMultiplyMode.Location = new System.Drawing.Point(242, 28);
            this.rbtnMultiplyMode.Name = "rbtnMultiplyMode";
            this.rbtnMultiplyMode.Size = new System.Drawing.Size(61, 17);
            this.rbtnMultiplyMode.TabIndex = 2;
            this.rbtnMultiplyMode.TabStop = true;
            this.rbtnMultiplyMode.Text = "Multiple";
            this.rbtnMultiplyMode.UseVisualStyleBackColor = true;
            this.rbtnMultiplyMode.CheckedChanged += new System.EventHandler(this.rbtnMultiplyMode_CheckedChanged);
            // 
            // rbtnSingleMode
            // 
            this.rbtnSingleMode.AutoSize = true;
            this.rbtnSingleMode.Checked = true;
            this.rbtnSingleMode.Location = new System.Drawing.Point(167, 28);
            this.rbtnSingleMode.Name = "rbtnSingleMode";
            this.rbtnSingleMode.Size = new System.Drawing.Size(54, 17);
            this.rbtnSingleMode.TabIndex = 1;
            this.rbtnSingleMode.TabStop = true;
            this.rbtnSingleMode.Text = "Single";
            this.rbtnSingleMode.UseVisualStyleBackColor = true;
            this.rbtnSingleMode.CheckedChanged += new System.EventHandler(this.rbtnSingleMode_CheckedChanged);
            // 
            // exportTemplatesSchema
            // 
            this.exportTemplatesSchema.DataSetName = "ExportToExcelSchema";
            this.exportTemplatesSchema.Locale = new System.Globalization.CultureInfo("");
            this.exportTemplatesSchema.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ExportToExcelScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 522);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.tabTemplates);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportToExcelScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Commission Payments Template";
            this.Load += new System.EventHandler(this.ExportToExcelScreen_Load);
            this.tabTemplates.ResumeLayout(false);
            this.pageTemplates.ResumeLayout(false);
            this.pageTemplates.PerformLayout();
            this.pageTemplateSettings.ResumeLayout(false);
            this.pageTemplateSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTemplateSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportTemplateSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportTemplatesSchema)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
