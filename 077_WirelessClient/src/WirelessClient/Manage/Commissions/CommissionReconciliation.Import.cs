/*
 * Imports a carrier commission spreadsheet into the reconciliation form and starts matching it
 * against activation commissions. The user picks a reconciliation template and an .xls file.
 * btn_Match_Click checks the file, template and date range, rewrites the template's column
 * positions with PrepareSelectedTemplate, rebuilds the hidden Other-type grid columns in
 * PrepareUpperGrid, and then calls getDataSet. getDataSet first uses getWorkSheets to confirm the
 * workbook opens and has sheets, then reads the template's sheet through Excel interop into a
 * DataTable held in _data. SelectedTemplate is the shared state, and its setter keeps the template
 * label in sync.
 */
#region Using
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

using wscommon.UserAccessControl;

using MelreVex.Wireless.Client.Common.Dialogs;
using MelreVex.Wireless.Client.Common.Forms;


using WirelessClient.CommonLibrary.Permissions;

using MelreVex.Wireless.Business2;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Business2.CommissionTools;
using MelreVex.Wireless.Client;

using MelreVex.Wireless.UIP;

using Excel = Microsoft.Office.Interop.Excel;
#endregion

namespace WirelessClient.Manage.Commissions
{
    public partial class CommissionReconciliation : WirelessBaseForm
    {
        #region Events
        /// <summary>
        /// Runs once when the form loads. It registers three toolbar tools with the screen
        /// permission manager, fills the filter combos and adds one hidden grid column per
        /// commission type.
        /// </summary>
        private void CommissionReconciliation_Load(object sender, EventArgs e)
        {
            // Permissions are scoped to the manager's default store before any items are
            // registered, so the check below evaluates them for that store.
            sfpManager = new ScreenFunctionPermissionManager(applicationClient.MyPermissionManager);
            sfpManager.SetCurrentStoreID(applicationClient.MyPermissionManager.DEFAULT_STORE);

            sfpManager.Add(new ItemSignature("M014A005S001F003"), ultraToolbarsManager1.Tools["matchPosition"], true, true);
            sfpManager.Add(new ItemSignature("M014A005S001F004"), ultraToolbarsManager1.Tools["unmatchPosition"], true, true);
            sfpManager.Add(new ItemSignature("M014A005S001F005"), ultraToolbarsManager1.Tools["toolbarPermanentlySave"], true, true);

            // Applies the permission result to all three registered tools at once. A successful
            // match enables the save tool and then calls this again, so the permission rules still
            // apply to that tool afterwards.
            sfpManager.CheckManagedItemsPermissions();

            // Both range ends default to today, so the first match covers a single day unless the
            // user changes them.
            txtDateFrom.Value = DateTime.Now;
            txtDateTo.Value = DateTime.Now;

            // Each filter radio button takes the same colour as the grid rows of the status it
            // filters, so the buttons double as a colour legend.
            this._rbtnShowOnlyUnmatched.BackColor = this.UG_COLOR_ROW_UNMATCHED;
            this._rbtnShowOnlyFull.BackColor = this.UG_COLOR_ROW_RECEVEDINFULL;
            this._rbtnShowOnlyPartialy.BackColor = this.UG_COLOR_ROW_PARTIALLY_RECEIVED;
            this._rbtnShowOnlyZero.BackColor = this.UG_COLOR_NOT_RECEIVED;
            this._rbtnShowOnlyOver.BackColor = this.UG_COLOR_ROW_OVERRECEVED;
            this._rbtnShowOnlyCharge.BackColor = this.UG_COLOR_ROW_RECEIVED_CHARGEBACK;

            CarrierDictionary carrierDictionary = new CarrierDictionary();
            UltraComboBoxHelper.FillCombo(this.viewCarriers, carrierDictionary.Carriers.AllActive, ValueListHelper.AdditionalElementType.All);

            CommissionItemDictionary commissionItems = new CommissionItemDictionary();
            UltraComboBoxHelper.FillCombo(this.viewCommissionItem, commissionItems, ValueListHelper.AdditionalElementType.All);

            UltraComboBoxHelper.FillCombo(this.viewDealerCode, CarrierDealerCodeDictionary.All, ValueListHelper.AdditionalElementType.All);
            UltraComboBoxHelper.FillCombo(this.viewStatus, CommissionReceivedStatusDictionary.All, ValueListHelper.AdditionalElementType.All);

            // Only stores the user may access for this screen's item are listed, plus an extra
            // <All Available> entry.
            LocalStore[] localStore = LocalStore.CreateFrom(applicationClient.MyPermissionManager.GetAllowedStoresForItemDataTable(new ItemSignature("M014A005"), false, true));
            UltraComboBoxHelper.FillCombo(this.viewStores, localStore, new ValueListHelper.AdditionalElementDescription(ValueListHelper.AdditionalElementType.All, "<All Available>"));

            this.AddFilterHidden = true;

            CommissionTypeDictionary dictionary = new CommissionTypeDictionary();
            // Adds a hidden column keyed xl plus the type's name for every commission type; for
            // example, a type named Bonus yields column xlBonus. PrepareUpperGrid later replaces
            // the column for the Other type with per-template ones.
            foreach (CommissionType ct in dictionary.CommissionTypes)
            {
                UltraGridColumn ugc = this._ugCommissions.DisplayLayout.Bands[0].Columns.Add(string.Format("xl{0}", ct.Name), string.Format("xl{0}", ct.Name));
                ugc.Hidden = true;
            }
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Dispatches toolbar clicks by tool key, and keys not listed here are ignored.
            switch (e.Tool.Key)
            {
                case "matchPosition": MatchPosition();
                    break;
                case "unmatchPosition": UnMatchPosition();
                    break;
                case "toolbarPrint":
                    {
                        throw new Exception("toolbarPrint: BatchControlReportScreen not implemented");
                    }
                case "toolbarExcel":
                    {
                        // A store view sorted by ID is built before the export form opens, and the
                        // form's MyEventExcel is routed to GetExcelDataType.
                        this.dvStores = new DataView(ApplicationClient.dataset.stores);
                        this.dvStores.Sort = "ID";
                        CommissionExcelExport CreateExcel = new CommissionExcelExport(applicationClient);
                        CreateExcel.MyEventExcel += GetExcelDataType;
                        CreateExcel.Show();
                        break;
                    }
                case "toolbarPermanentlySave":
                    PreparePermanentSave();
                    break;
            }
        }

        private void btn_GetTemplate_Click(object sender, EventArgs e)
        {
            // Only one template form is kept open. If one exists, it is brought forward and
            // restored from minimised; otherwise a new one opens preselected with the current
            // template's identity, or -1 when none is chosen.
            Form _frm = applicationClient.GetActiveForm(typeof(CommissionReconciliationTemplate).FullName);
            if (_frm == null)
            {
                CommissionReconciliationTemplate frm = new CommissionReconciliationTemplate(applicationClient, SelectedTemplate != null ? SelectedTemplate.Identity : -1);
                // When the user picks a template in that form, SetTemplateValue receives its
                // identity.
                frm.MyEvent += SetTemplateValue;
                frm.Show();
            }
            else
            {
                _frm.Activate();
                _frm.WindowState = FormWindowState.Normal;
            }
        } 
        #endregion

        #region Logic
        /// <summary>
        /// Assigning a template always refreshes the label; assigning null clears it.
        /// </summary>
        private ReconciliationTemplate SelectedTemplate
        {
            get
            {
                return _selectedTemplate;
            }
            set
            {
                _selectedTemplate = value;
                this.OnSelectedTemplateChanged();
            }
        }

        private void OnSelectedTemplateChanged()
        {
            if (this.SelectedTemplate == null)
                lbl_TemplateName.Text = string.Empty;
            else
                lbl_TemplateName.Text = this.SelectedTemplate.Name;
        }

        /// <summary>
        /// Only the identity is used. The name argument is ignored, and the label shows the name
        /// stored on the looked-up template.
        /// </summary>
        public void SetTemplateValue(string strTemplateName, int iTemplateValue)
        {
            this.SelectedTemplate = ReconciliationTemplateDictionary.Current.GetByID(iTemplateValue);
        }

        /// <summary>
        /// Shows .xls files by default. RestoreDirectory puts the process's current directory back
        /// after the dialog closes, and the path is copied into the text box only when the user
        /// confirms.
        /// </summary>
        private void btn_GetFile_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = "c:\\";
            openFileDialog1.Filter = "Excel files (*.xls)|*.xls|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog(ApplicationClient.ApplicationMainForm) == DialogResult.OK)
            {
                txt_FileName.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Reads rows of the template's sheet into a new DataTable named after the sheet inside
        /// _data, and returns true only when every cell was read. Each failure shows a message and
        /// returns false. SelectedTemplate must be set, and its position fields, FirstRow and
        /// LastRow are parsed with Convert.ToInt32, so any non-empty value must be numeric.
        /// </summary>
        public bool getDataSet(string FileName)
        {
            bool readsucc = true;
            _data = new DataSet("ExcelFile");
            string COL_Commission = "";
            string COL_Spiff = "";
            string COL_Number = "";
            string COL_HeaderRow = "";
            int columnsCount = 0;
            string strSheetName = this.SelectedTemplate.SheetName;
            int intFirstRow = Convert.ToInt32(this.SelectedTemplate.FirstRow);
            int intLastRow = Convert.ToInt32(this.SelectedTemplate.LastRow);

            COL_Number = this.SelectedTemplate.PhoneNumber;
            COL_HeaderRow = this.SelectedTemplate.HeaderRow;

            // An empty header row becomes the sentinel -1. Later this selects generated
            // Column1..ColumnN names instead of names read from the sheet.
            if (COL_HeaderRow == "")
            {
                COL_HeaderRow = "-1";
            }
            // columnsCount becomes the highest column position configured anywhere in the
            // template, so every mapped column is read. For example, RecordType 1, PhoneNumber 3,
            // ESN 5 and a commission type at column 8 give 8; empty fields are skipped.
            columnsCount = 0;
            if (this.SelectedTemplate.RecordType != string.Empty)
            {
                columnsCount = Convert.ToInt32(this.SelectedTemplate.RecordType);
            }
            if (this.SelectedTemplate.AccountName != string.Empty)
            {
                if (columnsCount < Convert.ToInt32(this.SelectedTemplate.AccountName))
                    columnsCount = Convert.ToInt32(this.SelectedTemplate.AccountName);
            }
            if (this.SelectedTemplate.PhoneNumber != string.Empty)
            {
                if (columnsCount < Convert.ToInt32(this.SelectedTemplate.PhoneNumber))
                    columnsCount = Convert.ToInt32(this.SelectedTemplate.PhoneNumber);
            }
            if (this.SelectedTemplate.ESN != string.Empty)
            {
                if (columnsCount < Convert.ToInt32(this.SelectedTemplate.ESN))
                    columnsCount = Convert.ToInt32(this.SelectedTemplate.ESN);
            }
            if (this.SelectedTemplate.SIM != string.Empty)
            {
                if (columnsCount < Convert.ToInt32(this.SelectedTemplate.SIM))
                    columnsCount = Convert.ToInt32(this.SelectedTemplate.SIM);
            }
            if (this.SelectedTemplate.ReferenceID != string.Empty)
            {
                if (columnsCount < Convert.ToInt32(this.SelectedTemplate.ReferenceID))
                    columnsCount = Convert.ToInt32(this.SelectedTemplate.ReferenceID);
            }
            if (this.SelectedTemplate.Note != string.Empty)
            {
                if (columnsCount < Convert.ToInt32(this.SelectedTemplate.Note))
                    columnsCount = Convert.ToInt32(this.SelectedTemplate.Note);
            }
            // Commission type columns count too. An empty CollNumber is skipped by the
            // short-circuit before it reaches Convert.ToInt32.
            foreach (ReconciliationTemplateCommissionType rctct in this.SelectedTemplate.CommissionTypesSettings)
            {
                if (rctct.CollNumber != string.Empty && columnsCount < Convert.ToInt32(rctct.CollNumber))
                    columnsCount = Convert.ToInt32(rctct.CollNumber);
            }

            // getWorkSheets opens the file in a separate Excel instance first. An empty result
            // means the workbook could not be opened or listed, and the import stops before this
            // method starts its own Excel instance.
            if (getWorkSheets(FileName).Length == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.ReconciliationAdditionalInformation2), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            Excel._Application _Xcl = new Excel.ApplicationClass();
            // The major version picks the Open overload. "9.0" splits to 9 and uses the
            // 13-argument _Open, while "12.0" gives 12 and uses the 15-argument Open.
            string[] approw = _Xcl.Version.Split('.');
            int appverstr = 0;
            if (approw.Length != 0)
            {
                appverstr = Convert.ToInt32(approw[0]);
            }
            else
                appverstr = 0;

            Excel._Workbook _Book;

            _Book = null;
            if (appverstr == 9)
                _Book = _Xcl.Workbooks._Open(FileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            else if (appverstr > 9)
                _Book = _Xcl.Workbooks.Open(FileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            Excel._Worksheet _Sheet;
            _Sheet = null;
            // Looking up a sheet name that is not in the workbook throws. The handler reports the
            // name, closes the workbook and quits Excel before returning false.
            try
            {
                _Sheet = (Excel.Worksheet)(_Book.Sheets[strSheetName]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.WorksheetNotFound, strSheetName), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _Book.Close(false, Missing.Value, Missing.Value);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_Book);
                _Book = null;
                _Xcl.Quit();
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_Xcl);
                _Xcl = null;
                GC.Collect();
                return false;
            }

            DataTable _tbl = _data.Tables.Add(strSheetName);
            // Starts as the sheet's row count, which bounds the header loop. The loop's break then
            // sets it to columnsCount.
            int iColumnsCount = _Sheet.Rows.Count;

            try
            {
                // With a header row, names come from that row's cells in columns 1..columnsCount.
                // Each cell reference is the column part from GetParametrPosition joined to the
                // header row number.
                if (COL_HeaderRow != "-1")
                {
                    for (int i = 1; i <= _Sheet.Rows.Count; i++)
                    {
                        if (i <= columnsCount)
                        {
                            string ColHeader = CommissionReconciliationTemplate.GetParametrPosition(i.ToString()) + COL_HeaderRow;
                            string s1 = _Sheet.get_Range(ColHeader, Missing.Value).Text.ToString();
                            // A blank header cell falls back to ColumnN; for example, an empty
                            // third cell names the column Column3.
                            if (s1 == string.Empty)
                            {
                                s1 = "Column" + i.ToString();
                            }
                            // DataTable column names must be unique, so a repeated header text
                            // stops the import with a message naming it, before Columns.Add would
                            // throw.
                            if (i > 1)
                            {
                                for (int j = 0; j < _tbl.Columns.Count; j++)
                                {
                                    if (_tbl.Columns[j].ColumnName == s1)
                                    {
                                        MessageBox.Show(ResManager.GetString(ResourceMessage.ReconciliationAdditionalInformation4, s1), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        _Book.Close(false, Missing.Value, Missing.Value);
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(_Book);
                                        _Book = null;
                                        _Xcl.Quit();
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(_Xcl);
                                        _Xcl = null;
                                        GC.Collect();
                                        return false;
                                    }
                                }
                            }
                            if (i.ToString() == COL_Commission || i.ToString() == COL_Spiff)
                                _tbl.Columns.Add(s1, typeof(Decimal));
                            else
                                _tbl.Columns.Add(s1, typeof(string));

                            // Columns are added in order, so index i - 1 is the column just
                            // created.
                            _tbl.Columns[i - 1].ColumnName = s1;
                            _tbl.Columns[i - 1].Caption = s1;
                        }
                        else
                        {
                            // Reached at i = columnsCount + 1, which leaves iColumnsCount equal to
                            // columnsCount.
                            iColumnsCount = i - 1;
                            break;
                        }
                    }
                }
                else
                {
                    // Without a header row the names are generated, Column1 up to ColumnN where N
                    // is columnsCount.
                    for (int j = 1; j <= columnsCount; j++)
                    {
                        string s1 = "Column" + j.ToString();
                        if (j.ToString() == COL_Commission || j.ToString() == COL_Spiff)
                            _tbl.Columns.Add(s1, typeof(decimal));
                        else
                            _tbl.Columns.Add(s1, typeof(string));

                        _tbl.Columns[j - 1].ColumnName = s1;
                        _tbl.Columns[j - 1].Caption = s1;
                    }
                    iColumnsCount = columnsCount;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.ReconciliationAdditionalInformation0), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ApplicationClient.WriteExceptionToLog(ex);
                _Book.Close(false, Missing.Value, Missing.Value);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_Book);
                _Book = null;
                _Xcl.Quit();
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_Xcl);
                _Xcl = null;
                GC.Collect();
                return false;
            }

            // Reached when the sheet has fewer rows than columnsCount, so the header loop ended
            // before its break.
            if (columnsCount > iColumnsCount)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.ReconciliationAdditionalInformation5), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // FirstRow and LastRow are inclusive sheet row numbers. For 5 and 7 the loop reads
            // rows 5, 6 and 7, addressing each cell as the column part plus the row number.
            for (int i = intFirstRow; i <= intLastRow; i++)
            {
                DataRow nRow = _tbl.NewRow();
                for (int j = 1; j <= iColumnsCount; j++)
                {
                    string CollPosition = CommissionReconciliationTemplate.GetParametrPosition(j.ToString()) + i.ToString();
                    // The phone number column is stripped of brackets, dashes and spaces before
                    // parsing, so "(555) 123-4567" becomes 5551234567. An empty or zero value
                    // leaves the cell DBNull, and text that is still not a whole number sets
                    // readsucc to false.
                    if (j.ToString() == COL_Number)
                    {
                        try
                        {
                            string str = _Sheet.get_Range(CollPosition, Missing.Value).Text.ToString().Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "");
                            long lnum = 0;
                            if (str != string.Empty)
                            {
                                lnum = Convert.ToInt64(str);
                            }
                            if (lnum != 0)
                            {
                                nRow[j - 1] = lnum;
                            }
                        }
                        catch
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.NotNumberPosition, CollPosition), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            readsucc = false;
                        }
                    }
                    else if (j.ToString() == COL_Commission || j.ToString() == COL_Spiff)
                    {
                        decimal mydValue;
                        mydValue = 0;

                        string strcomm = "commission";
                        if (j.ToString() != COL_Commission)
                            strcomm = "spiff";

                        try
                        {
                            DateTime myDate = Convert.ToDateTime(_Sheet.get_Range(CollPosition, Missing.Value).Text.ToString());
                            MessageBox.Show(ResManager.GetString(ResourceMessage.ReconciliationAdditionalInformation1, strcomm, CollPosition), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            readsucc = false;
                        }

                        catch
                        {
                        }
                        try
                        {
                            mydValue = Convert.ToDecimal(_Sheet.get_Range(CollPosition, Missing.Value).Value2);
                        }
                        catch
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.ReconciliationAdditionalInformation3, strcomm, CollPosition), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            readsucc = false;
                        }
                        nRow[j - 1] = mydValue;
                    }
                    else
                    {
                        // Every other column keeps the cell's displayed Text rather than its
                        // underlying value, so formatting from the sheet carries into the table.
                        nRow[j - 1] = _Sheet.get_Range(CollPosition, Missing.Value).Text.ToString();
                    }

                    // Any failed cell ends the import right after that cell. Excel is closed,
                    // false is returned, and the row being built is not added.
                    if (readsucc == false)
                    {
                        _Book.Close(false, Missing.Value, Missing.Value);
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(_Book);
                        _Book = null;
                        _Xcl.Quit();
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(_Xcl);
                        _Xcl = null;
                        GC.Collect();
                        return readsucc;
                    }
                }
                _tbl.Rows.Add(nRow);
            }

            // Column captions are copied by index into strHeaderExcelColumn, so element i holds
            // the caption of column i.
            for (int i = 0; i < _data.Tables[0].Columns.Count; i++)
            {
                strHeaderExcelColumn[i] = _data.Tables[0].Columns[i].Caption;
            }

            // AcceptChanges marks every imported row as Unchanged, so the freshly read data is not
            // reported as pending additions.
            _data.AcceptChanges();

            // The workbook is closed without saving and Excel is quit. Both COM references are
            // released and a collection is forced so the Excel process can exit.
            _Book.Close(false, Missing.Value, Missing.Value);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(_Book);
            _Book = null;
            _Xcl.Quit();
            System.Runtime.InteropServices.Marshal.ReleaseComObject(_Xcl);
            _Xcl = null;
            GC.Collect();
            return readsucc;
        }

        /// <summary>
        /// Opens the workbook through late-bound COM calls and returns its worksheet names in
        /// workbook order. If anything fails, it shows the exception message and returns an empty
        /// array. It works in its own Excel instance, separate from the one getDataSet starts.
        /// </summary>
        private string[] getWorkSheets(string FileName)
        {
            string[] _names = new string[0];
            ArrayList existingExcelIds = new ArrayList();
            // Records the ids of EXCEL processes running before the call, so the finally block can
            // tell them apart from the instance started here.
            foreach (Process existingProcess in Process.GetProcessesByName("EXCEL"))
            {
                existingExcelIds.Add(existingProcess.Id);
            }
            try
            {
                Object oXLApplication = Activator.CreateInstance(Type.GetTypeFromProgID("Excel.Application"));
                Object[] ParamArray = new Object[1];
                ParamArray[0] = FileName;
                String[] NamedParameterNames = new String[1];
                NamedParameterNames[0] = "FileName";
                Object oWorkBooks = oXLApplication.GetType().InvokeMember("Workbooks", BindingFlags.GetProperty, null, oXLApplication, null);
                // Open is invoked with the path passed as the named argument FileName.
                Object oWorkBook = oWorkBooks.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, oWorkBooks, ParamArray, null, System.Globalization.CultureInfo.CurrentCulture, NamedParameterNames);
                Object oWorkSheets = oWorkBook.GetType().InvokeMember("Worksheets", BindingFlags.GetProperty, null, oWorkBook, null);
                int iWorkSheetCount = (int)oWorkSheets.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, oWorkSheets, null);
                ArrayList aList = new ArrayList();
                // Worksheets is indexed from 1, so Item receives i + 1, and ParamArray is reused
                // to carry that single argument.
                for (int i = 0; i < iWorkSheetCount; i++)
                {
                    ParamArray[0] = i + 1;
                    object oWorkSheet = oWorkSheets.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, oWorkSheets, ParamArray);
                    string strName = (string)oWorkSheet.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, oWorkSheet, null);
                    aList.Add(strName);
                }
                _names = (string[])aList.ToArray(typeof(string));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Every process named EXCEL that was not running before this call is killed here.
                // This kills the instance started above, since it is never closed explicitly.
                Process[] myProcesses = Process.GetProcessesByName("EXCEL");
                foreach (Process myProcess in myProcesses)
                {
                    string exeName = myProcess.ProcessName;
                    if (!existingExcelIds.Contains(myProcess.Id))
                        myProcess.Kill();
                }
            }

            return _names;
        }

        /// <summary>
        /// Rebuilds the hidden columns for the Other commission type to match the current template.
        /// </summary>
        private void PrepareUpperGrid()
        {
            // Every column whose key contains the Other type's name, compared case-insensitively,
            // is collected first and removed afterwards, so the column collection is not changed
            // while it is being enumerated. This also removes the xl column added for Other on
            // load.
            ArrayList alColumns = new ArrayList();
            foreach (UltraGridColumn ugc in this._ugCommissions.DisplayLayout.Bands[0].Columns)
            {
                if(ugc.Key.ToLower().IndexOf(CommissionTypeDictionary.Other.Name.ToLower()) != -1)
                    alColumns.Add(ugc);
            }

            foreach (UltraGridColumn ugc in alColumns)
            {
                this._ugCommissions.DisplayLayout.Bands[0].Columns.Remove(ugc);
            }

            // One hidden column is added per template setting of the Other type, keyed with that
            // setting's identity. For example, identity 42 gives xl plus Other's name plus 42, so
            // several Other columns can exist side by side.
            foreach (ReconciliationTemplateCommissionType rct in this.SelectedTemplate.CommissionTypesSettings)
            { 
                if (rct.Commission.Identity == CommissionTypeDictionary.Other.Identity)
                {
                    string ugcCommissionKey = string.Format("xl{0}{1}", CommissionTypeDictionary.Other.Name, rct.Identity);
                    UltraGridColumn ugc = this._ugCommissions.DisplayLayout.Bands[0].Columns.Add(ugcCommissionKey, ugcCommissionKey);
                    ugc.Hidden = true;
                }
            }
        }

        /// <summary>
        /// Passes every position field of the template, and each commission type's CollNumber,
        /// through SetParametrPosition. The results are written back onto SelectedTemplate itself,
        /// which getDataSet then reads with Convert.ToInt32.
        /// </summary>
        private void PrepareSelectedTemplate()
        {
            this.SelectedTemplate.RecordType = CommissionReconciliationTemplate.SetParametrPosition(this.SelectedTemplate.RecordType);
            this.SelectedTemplate.AccountName = CommissionReconciliationTemplate.SetParametrPosition(this.SelectedTemplate.AccountName);
            this.SelectedTemplate.PhoneNumber = CommissionReconciliationTemplate.SetParametrPosition(this.SelectedTemplate.PhoneNumber);
            this.SelectedTemplate.ESN = CommissionReconciliationTemplate.SetParametrPosition(this.SelectedTemplate.ESN);
            this.SelectedTemplate.SIM = CommissionReconciliationTemplate.SetParametrPosition(this.SelectedTemplate.SIM);
            this.SelectedTemplate.ReferenceID = CommissionReconciliationTemplate.SetParametrPosition(this.SelectedTemplate.ReferenceID);
            this.SelectedTemplate.Note = CommissionReconciliationTemplate.SetParametrPosition(this.SelectedTemplate.Note);

            foreach (ReconciliationTemplateCommissionType rctct in this.SelectedTemplate.CommissionTypesSettings)
	        {
                rctct.CollNumber = CommissionReconciliationTemplate.SetParametrPosition(rctct.CollNumber);
	        }
        }

        /// <summary>
        /// Asks for confirmation before replacing existing results, then checks the file, template
        /// and date fields in that order. PrepareSelectedTemplate runs before the date checks, so
        /// it has already rewritten the template's fields even when a date is missing.
        /// </summary>
        private void btn_Match_Click(object sender, EventArgs e)
        {
            if (this._ugCommissions.Rows.Count > 0)
            {
                if (MessageBox.Show(this, ResManager.GetString(ResourceMessage.ConfirmRematch), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                     MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
            }

            if (txt_FileName.Text != "")
            {
                if (this.SelectedTemplate != null)
                {
                    //Presetting parametron CollNumbers
                    PrepareSelectedTemplate();

                    if (txtDateFrom.Value == null || txtDateFrom.Value.ToString() == string.Empty)
                    {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.TransactionsFromDateRequired), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (txtDateTo.Value == null || txtDateTo.Value.ToString() == string.Empty)
                    {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.TransactionsToDateRequired), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The wait dialog closes through MatchingFinished. Each failure path below
                    // raises the event and then sets it to null, which unsubscribes this dialog so
                    // the next click starts without a stale handler.
                    WaitDialog waitDialog = new WaitDialog("Matching Commission.\n\nPlease Wait...", false, ApplicationClient.Instance);

                    this.MatchingFinished += waitDialog.OnWaitFinished;
                    this.DoModal(waitDialog);

                    // DoEvents lets pending window messages, such as painting the wait dialog, run
                    // before the blocking Excel work.
                    System.Windows.Forms.Application.DoEvents();

                    // The comparison allows equal dates, so a single-day range is valid.
                    if (Convert.ToDateTime(txtDateFrom.Value) <= Convert.ToDateTime(txtDateTo.Value))
                    {
                        try
                        {
                            // The Other columns are rebuilt and the Show All filter is selected
                            // before the file is read.
                            PrepareUpperGrid();

                            this._rbtnShowAll.Checked = true;

                            if (getDataSet(txt_FileName.Text))
                            {
                                // After a successful read, the unmatched grid is cleared and the
                                // main grid is bound to the activation commissions view before
                                // getActivationCommissions runs. The permanent save tool is then
                                // enabled and permissions are checked again.
                                this._ugCommissionsUnmatched.DataSource = null;
                                this._ugCommissions.DataSource = dataset.vw_acActivationCommissions;

                                getActivationCommissions();

                                this.ultraToolbarsManager1.Toolbars[0].Tools["toolbarPermanentlySave"].SharedProps.Enabled = true;

                                sfpManager.CheckManagedItemsPermissions();
                            }
                            else
                            {
                                this.MatchingFinished.Invoke(this, new EventArgs());
                                this.MatchingFinished = null;
                            }
                        }
                        catch (Exception eSql)
                        {
                            ApplicationClient.WriteExceptionToLog(eSql);
                            this.SetUnLockWindow();

                            this.MatchingFinished.Invoke(this, new EventArgs());
                            this.MatchingFinished = null;

                            MessageBox.Show(eSql.Message);
                        }
                    }
                    else
                    {
                        this.MatchingFinished.Invoke(this, new EventArgs());
                        this.MatchingFinished = null;
                        MessageBox.Show(this, ResManager.GetString(ResourceMessage.TransactionsFromToDateAdditionalInformation), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(this, ResManager.GetString(ResourceMessage.SelectTemplateRequired), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else
            {
                MessageBox.Show(this, ResManager.GetString(ResourceMessage.SelectFileRequired), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
    }
} 
