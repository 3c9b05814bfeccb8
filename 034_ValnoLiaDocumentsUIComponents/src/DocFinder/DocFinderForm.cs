/*
 * Runs a document search form. The user picks a process in the combo, which selects a filter tab,
 * and that tab's filter control builds a DocumentFilter. GetFilter widens its dates to whole days,
 * and buttonSearch_Click sends it to DocumentFinderManager, rewrites some cells, binds the grid
 * and sets which tools and columns show, partly by asking the same filter control. UpdateToolbar
 * reruns on every selection change to set which tools are enabled. Tool clicks go to open, void,
 * linked-document and export actions, or back to the active filter control. The _hidePO flag
 * shifts the combo and tab indexes, and the two signature dictionaries map type IDs to permission
 * keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.Contract;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Components.DocFinder.Forms;
using ValnoLia.Documents.Contract.SelectDocuments;
using ValnoLia.Documents.UI.Components.LinkedDocuments;
using ValnoLia.Documents.UI.Components.DocFinder.Control;
using ValnoLia.Documents.Client.Common.SelectDocuments;
using ValnoLia.Documents.UI.Components.Document.Forms;
using ValnoLia.Documents.Common;
namespace ValnoLia.Documents.UI.Components.DocFinder
{
    public partial class DocFinderForm : FormBase
    {
        /// <summary>
        /// Set only in the constructor. When true, the Purchase Order combo entry and the first tab
        /// are both removed, which shifts the index mapping in comboEditorProcesses_ValueChanged
        /// and the fallback in ActiveProcess.
        /// </summary>
        readonly bool _hidePO;
        /// <summary>
        /// Maps a process or document type ID to the permission key checked before voiding.
        /// CheckVoidPermission treats any ID missing from the map as allowed. Every key must be
        /// distinct, because Dictionary.Add throws on a duplicate and that would abort the
        /// constructor.
        /// </summary>
        private Dictionary<Int32, String> voidSignatures = new Dictionary<Int32, String>();
        /// <summary>
        /// Maps type IDs to the permission key checked before showing linked documents. It follows
        /// the same missing-key-means-allowed rule, through CheckShowLinkedPermission.
        /// </summary>
        private Dictionary<Int32, String> linkedSignatures = new Dictionary<Int32, String>();

        /// <summary>
        /// Created after InitializeComponent so it can wrap the real grid. It supplies the selected
        /// row and the row under the cursor to almost every handler below.
        /// </summary>
        private GridHelper gridHelper;
        /// <summary>
        /// Runs the actual search in buttonSearch_Click. Its result is a DataSet whose second table
        /// is bound to the grid.
        /// </summary>
        private readonly DocumentFinderManager manager = new DocumentFinderManager();

        /// <summary>
        /// Checks the permission before any control is built. A caller constructing this form must
        /// be ready for the exception thrown when access is not fully allowed.
        /// </summary>
        public DocFinderForm()
        {
            // Any result other than AccessAllowed, partial access included, shows the
            // access-denied message and then throws, so no form instance is returned.
            if (WirelessClient.ApplicationClient.ItemPermission("M029") != wscommon.Accessible.AccessAllowed)
            {
                MessageBoxEx.ShowAccessDeniedException();
                throw new MelreVex.Wireless.Client.Exceptions.UserHasNotPermissionForThisObject();
            }
            InitializeComponent();

            // Returns early when DesignMode is true. This skips the service, permission and
            // dictionary calls below.
            if (this.DesignMode) return;

            gridHelper = new GridHelper(gridDocuments);
            // The grid starts unbound, so only the designer-defined band and columns exist until
            // the first search.
            gridDocuments.DataSource = null;

            Boolean tmp;
            // PO is hidden only if the WEB_BACKOFFICE service is installed and active and its
            // WEB_PO property parses as the boolean true. A missing or unparseable value leaves PO
            // visible.
            if (WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("WEB_BACKOFFICE") && Boolean.TryParse(WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("WEB_BACKOFFICE", "WEB_PO"), out tmp) && tmp)
            {
                _hidePO = true;
                // Removes index 0 from both lists. Combo item i then still lines up with tab i for
                // the first four processes.
                comboEditorProcesses.Items.RemoveAt(0);
                tabControlFilters.Tabs.RemoveAt(0);
            }

            // Makes the first remaining process current, so GetCurrentProcess and
            // GetActiveFilterControl have a value before the first search.
            comboEditorProcesses.SelectedIndex = 0;

            // With nothing bound yet, the selected row is null. Open is disabled and Linked
            // Documents hidden until a row is selected.
            UpdateToolbar();

            // Void keys for these four types come from the ProcessTypes enum, while the entries
            // below use raw IDs and DocumentTypes values in the same map.
            voidSignatures.Add((Int32)DictionarySource.ProcessTypes.PO, "M011A015S001F004");
            voidSignatures.Add((Int32)DictionarySource.ProcessTypes.PR, "M011A016S001F004");
            voidSignatures.Add((Int32)DictionarySource.ProcessTypes.CT, "M011A017S001F005");
            voidSignatures.Add((Int32)DictionarySource.ProcessTypes.ISO, "M011A018S001F004");

            linkedSignatures.Add((Int32)DictionarySource.ProcessTypes.PO, "M011A014");
            linkedSignatures.Add((Int32)DictionarySource.ProcessTypes.PR, "M011A014");
            linkedSignatures.Add((Int32)DictionarySource.ProcessTypes.CT, "M011A014");
            linkedSignatures.Add((Int32)DictionarySource.ProcessTypes.ISO, "M011A014");


            // Raw type IDs; 27 to 30 share a single void key. The same four IDs also hide the
            // tracking number column in buttonSearch_Click and block Linked Documents in
            // UpdateToolbar.
            voidSignatures.Add(8, "M030A003S001F005");
            voidSignatures.Add(9, "M030A004S001F005");
            voidSignatures.Add(10, "M030A005S001F006");
            voidSignatures.Add(27, "M030A007G001");
            voidSignatures.Add(28, "M030A007G001");
            voidSignatures.Add(29, "M030A007G001");
            voidSignatures.Add(30, "M030A007G001");


            linkedSignatures.Add(8, "M030A001");
            linkedSignatures.Add(9, "M030A001");
            linkedSignatures.Add(10, "M030A001");
            linkedSignatures.Add(27, "M030A001");
            linkedSignatures.Add(28, "M030A001");
            linkedSignatures.Add(29, "M030A001");
            linkedSignatures.Add(30, "M030A001");


            // DocumentTypes values, which share the ID space with the ProcessTypes keys above. All
            // keys together must stay unique.
            voidSignatures.Add((Int32)DictionarySource.DocumentTypes.DL, "M031A002S001F005");
            voidSignatures.Add((Int32)DictionarySource.DocumentTypes.KitReturn, "M031A003S001F005");
            voidSignatures.Add((Int32)DictionarySource.DocumentTypes.KitAssembly, "M031A004S001F006");
            voidSignatures.Add((Int32)DictionarySource.DocumentTypes.KitDisassembly, "M031A005S001F006");

            linkedSignatures.Add((Int32)DictionarySource.DocumentTypes.DL, "M031A001");
            linkedSignatures.Add((Int32)DictionarySource.DocumentTypes.KitReturn, "M031A001");
            linkedSignatures.Add((Int32)DictionarySource.DocumentTypes.KitAssembly, "M031A001");
            linkedSignatures.Add((Int32)DictionarySource.DocumentTypes.KitDisassembly, "M031A001");


            voidSignatures.Add((Int32)DictionarySource.DocumentTypes.StockIssue, "M032A003S001F005");
            voidSignatures.Add((Int32)DictionarySource.DocumentTypes.StockRecipe, "M032A004S001F005");
            voidSignatures.Add((Int32)DictionarySource.DocumentTypes.STOCK_COUNT, "M032A005S001F003");

            // SI has a linked-documents key but no void key, so CheckVoidPermission reports it as
            // allowed.
            linkedSignatures.Add((Int32)DictionarySource.DocumentTypes.SI, "M032A001");
            linkedSignatures.Add((Int32)DictionarySource.DocumentTypes.StockIssue, "M032A001");
            linkedSignatures.Add((Int32)DictionarySource.DocumentTypes.StockRecipe, "M032A001");
            linkedSignatures.Add((Int32)DictionarySource.DocumentTypes.STOCK_COUNT, "M032A001");

            // The designer leaves the EStatus value list empty. It is filled here from the
            // dictionary so the hidden E-Status column can map its integer values to names.
            foreach (DictionaryItem obj in DictionarySource.GetEStatusesSimple())
            {
                gridDocuments.DisplayLayout.ValueLists["EStatus"].ValueListItems.Add(obj.ID, obj.Name);
            }
        }

        /// <summary>
        /// Write-only. Assigning Value makes the combo pick the matching process, which moves the
        /// filter tab through comboEditorProcesses_ValueChanged. When PO is hidden, a Purchase
        /// Order request falls back to Return To Vendor.
        /// </summary>
        public int ActiveProcess
        {
            set
            {
                if (_hidePO && value == (Int32)DictionarySource.Processes.PurchaseOrder)
                {
                    comboEditorProcesses.Value = (Int32)DictionarySource.Processes.ReturnToVendor;
                }
                else
                {
                    comboEditorProcesses.Value = value;
                }
            }
        }

        /// <summary>
        /// Sorts the Date column chronologically. After a search that column holds
        /// culture-formatted short date text, and text order would put a day such as "10" before
        /// "9". Anything that is not a grid cell compares as equal.
        /// </summary>
        private class AscComparer : System.Collections.IComparer
        {
            int System.Collections.IComparer.Compare(object x, object y)
            {
                UltraGridCell cell1 = x as UltraGridCell;
                UltraGridCell cell2 = y as UltraGridCell;
                if (cell1 == null || cell2 == null)
                    return 0;

                // Convert.ToDateTime parses with the current culture, the same culture
                // buttonSearch_Click used to write the text.
                DateTime d1 = Convert.ToDateTime(cell1.Value);
                DateTime d2 = Convert.ToDateTime(cell2.Value);
                return DateTime.Compare(d1, d2);
            }
        }

        /// <summary>
        /// Both settings target designer-defined columns, so they work before any data is bound.
        /// buttonSearch_Click reapplies the TotalAmount rule after every search.
        /// </summary>
        private void DocFinderForm_Load(object sender, EventArgs e)
        {
            gridDocuments.DisplayLayout.Bands[0].Columns["TotalAmount"].Hidden = WirelessClient.ApplicationClient.ItemPermission("M026A002S001F001") != wscommon.Accessible.AccessAllowed;
            gridDocuments.DisplayLayout.Bands[0].Columns["CreatingDate"].SortComparer = new AscComparer();
        }

        private void comboEditorProcesses_ValueChanged(object sender, EventArgs e)
        {
            // The combo has six entries and the tab control has seven. The Invoicing tab has no
            // combo entry, so the sixth entry (index 5, Reservation) selects the seventh tab
            // (index 6); with Purchase Order removed from both, index 4 selects tab 5.
            int selectedIndex = comboEditorProcesses.SelectedIndex;
            if (selectedIndex == (_hidePO ? 4 : 5)) selectedIndex++;

            // Combo index 4 (Store Transfer) selects tab 4 and combo index 5 selects tab 6, so no
            // combo entry lands on tab 5. With PO hidden, each of these numbers is one lower.
            tabControlFilters.SelectedTab = tabControlFilters.Tabs[selectedIndex];
        }

        /// <summary>
        /// Fetches, reshapes and binds the results, then sets tool and column visibility for the
        /// active process. Any exception, including a null filter or an empty DocumentTypes list,
        /// ends the batch updates and goes to WorkspaceCore.HandleException.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns null only when no filter control matches the current process. Filters
                // built here already have their dates widened to whole days.
                DocumentFilter filter = GetFilter();

                // Only the second table of the returned DataSet is displayed.
                DataTable result = manager.FindDocument(filter).Tables[1];

                foreach (DataRow item in result.Rows)
                {
                    // DBNull.ToString() is empty, so database nulls are replaced as well, and the
                    // designer's NullText is rarely reached.
                    if (item["TrackingNumber"].ToString().Length == 0)
                        item["TrackingNumber"] = GetLocalizedString("NoneWord");

                    string date = item["CreatingDate"].ToString();
                    // The date is replaced by its short date string in the current culture. The
                    // time part is dropped, which is why AscComparer parses the text back to a
                    // date when sorting.
                    item["CreatingDate"] = Convert.ToDateTime(date, System.Threading.Thread.CurrentThread.CurrentCulture).ToShortDateString();
                }

                // Binding comes first because UpdateStatus and UpdateGrid both read the new row
                // count.
                gridDocuments.DataSource = result;
                UpdateStatus();
                UpdateGrid();

                // Batches the visibility changes below into one repaint of each control. Both
                // calls are paired with EndUpdate on the success path and in the catch.
                toolbarsManager.BeginUpdate();
                gridDocuments.BeginUpdate();

                // Tools with a category, which the designer gives to Open and Linked Documents,
                // are shown. All others are hidden until the active filter control asks for them.
                foreach (ToolBase tool in toolbarsManager.Tools)
                {
                    if (tool.SharedProps.Category == null || tool.SharedProps.Category.Length == 0)
                    {
                        tool.SharedProps.Visible = false;
                    }
                    else
                    {
                        tool.SharedProps.Visible = true;
                    }
                }

                // The hide list is applied after the show list, so a key in both ends up hidden. A
                // key the toolbar manager does not know throws and ends the search in the catch.
                foreach (String buttonTag in GetActiveFilterControl().GetProcessButtons())
                {
                    toolbarsManager.Tools[buttonTag].SharedProps.Visible = true;
                }

                foreach (String buttonTag in GetActiveFilterControl().GetProcessButtonsToHide())
                {
                    toolbarsManager.Tools[buttonTag].SharedProps.Visible = false;
                }

                // A column named in the hide list is hidden. Any other column is shown only if its
                // Tag is "working", so untagged ones such as DocHeaderId and SenderID stay hidden.
                List<String> columnsToHide = GetActiveFilterControl().GetColumnsToHide();
                foreach (UltraGridColumn column in gridDocuments.DisplayLayout.Bands[0].Columns)
                {
                    try
                    {
                        if (columnsToHide.Contains(column.Key))
                            column.Hidden = true;
                        else
                            column.Hidden = column.Tag == null || !column.Tag.Equals("working");
                    }
                    catch {}
                }

                // Reapplied because the column loop above may have unhidden TotalAmount by its
                // "working" tag.
                gridDocuments.DisplayLayout.Bands[0].Columns["TotalAmount"].Hidden =
                    WirelessClient.ApplicationClient.ItemPermission("M026A002S001F001") != wscommon.Accessible.AccessAllowed;
                // Only the first document type in the filter decides this, and an empty list
                // throws into the catch.
                if (27 == filter.DocumentTypes[0] || 28 == filter.DocumentTypes[0] || 29 == filter.DocumentTypes[0] || 30 == filter.DocumentTypes[0])
                {
                    gridDocuments.DisplayLayout.Bands[0].Columns["TrackingNumber"].Hidden = true;
                }
                else
                {
                    gridDocuments.DisplayLayout.Bands[0].Columns["TrackingNumber"].Hidden = false;
                }

                // For type 17 reservation searches, adds an unbound text column named Completed.
                // It shows "Yes" or "No" from the boolean flag and hides the raw flag column. The
                // unboxing cast throws if a row has DBNull in isConfirmedReservation.
                if (17 == filter.DocumentTypes[0] && filter.IsReservation )
                {
                    if (gridDocuments.DisplayLayout.Bands[0].Columns.Exists("isConfirmedReservation"))
                        gridDocuments.DisplayLayout.Bands[0].Columns["isConfirmedReservation"].Hidden = true;
                    if (gridDocuments.DisplayLayout.Bands[0].Columns.Exists("CreatedTS"))
                        gridDocuments.DisplayLayout.Bands[0].Columns["CreatedTS"].Hidden = false;
                    if (gridDocuments.DisplayLayout.Bands[0].Columns.Exists("ReferenceNumber"))
                        gridDocuments.DisplayLayout.Bands[0].Columns["ReferenceNumber"].Hidden = false;
                    if (!gridDocuments.DisplayLayout.Bands[0].Columns.Exists("isConfirmedReservationString"))
                        gridDocuments.DisplayLayout.Bands[0].Columns.Add("isConfirmedReservationString");
                    gridDocuments.DisplayLayout.Bands[0].Columns["isConfirmedReservationString"].DataType = typeof(String);
                    gridDocuments.DisplayLayout.Bands[0].Columns["isConfirmedReservationString"].Hidden = false;
                    gridDocuments.DisplayLayout.Bands[0].Columns["isConfirmedReservationString"].Header.Caption = "Completed";
                    gridDocuments.DisplayLayout.Bands[0].Columns["isConfirmedReservationString"].CellAppearance.TextHAlign = HAlign.Center;

                    // Walks the top-level rows of the freshly bound result. The added column is
                    // unbound, so its values live only in the grid until the next search.
                    foreach (UltraGridRow row in gridDocuments.Rows)
                    {
                        row.Cells["isConfirmedReservationString"].Value = ((Boolean)row.Cells["isConfirmedReservation"].Value) ? "Yes" : "No";
                    }
                }
                else
                {
                    // hide colunm
                    if (gridDocuments.DisplayLayout.Bands[0].Columns.Exists("isConfirmedReservation"))
                        gridDocuments.DisplayLayout.Bands[0].Columns["isConfirmedReservation"].Hidden = true;
                    if (gridDocuments.DisplayLayout.Bands[0].Columns.Exists("CreatedTS"))
                        gridDocuments.DisplayLayout.Bands[0].Columns["CreatedTS"].Hidden = true;
                    if (gridDocuments.DisplayLayout.Bands[0].Columns.Exists("ReferenceNumber"))
                        gridDocuments.DisplayLayout.Bands[0].Columns["ReferenceNumber"].Hidden = true;
                    if (gridDocuments.DisplayLayout.Bands[0].Columns.Exists("isConfirmedReservationString"))
                        gridDocuments.DisplayLayout.Bands[0].Columns["isConfirmedReservationString"].Hidden = true;
                }
                // UpdateToolbar runs after both batches end so its enable states apply to the new
                // result and selection.
                toolbarsManager.EndUpdate();
                gridDocuments.EndUpdate();
                UpdateToolbar();
            }
            catch (Exception ex)
            {
                toolbarsManager.EndUpdate(true);
                gridDocuments.EndUpdate();
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Also fired by Esc, since buttonClear is the form's CancelButton. Enter fires Search
        /// through AcceptButton.
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            try
            {
                GetActiveFilterControl().Clear();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Right-clicking first selects the row under the cursor. The "Popup" context menu the
        /// designer attaches to the grid then acts on that row.
        /// </summary>
        private void gridDocuments_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;

            gridHelper.SelectRowUnderCursor(e.Location);

            UpdateToolbar();
        }

        private void gridDocuments_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            UpdateToolbar();
        }

        /// <summary>
        /// Opens only when the pointer is over a data row and the Open tool is enabled, so
        /// double-clicks on headers or the filter row do nothing.
        /// </summary>
        private void gridDocuments_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (gridHelper.IsRegularRowUnderCursor(e.Location) && toolbarsManager.Tools["Open"].SharedProps.Enabled)
            {
                OpenSelectedDocument();
            }
        }

        /// <summary>
        /// Print opens the document editor just as Open does. Any key not listed here, such as
        /// PrintBarcodes, goes to the active filter control with the selected row, which may be
        /// null.
        /// </summary>
        private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "Open":
                    case "Print":
                        {
                            OpenSelectedDocument();
                        }
                        break;
                    case "Void":
                        {
                            BtnVoidClick();
                        }
                        break;
                    case "Linked Documents":
                        {
                            ShowLinkedDocuments();
                        }
                        break;
                    case "Export":
                        {
                            ShowExportDocuments();
                        }
                        break;
                    default:
                        GetActiveFilterControl().OnToolClick(e.Tool.Key, gridHelper.GetSelectedRow());
                        break;
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Unboxes the combo value, so a null value throws here.
        /// </summary>
        private DictionarySource.Processes GetCurrentProcess()
        {
            return (DictionarySource.Processes)comboEditorProcesses.Value;
        }

        /// <summary>
        /// Widens dates to whole days. A From date is cut back to midnight. A To date becomes the
        /// last second of its day: an afternoon time on some day becomes 23:59:59 of that day. The
        /// first parse failure, or a null field, skips every field after it.
        /// </summary>
        private DocumentFilter GetFilter()
        {
            if (GetActiveFilterControl() != null)
            {
                DocumentFilter filter = GetActiveFilterControl().GetFilter();
                try
                {
                    // Only an exact empty string skips a field. A null passes this check and
                    // throws in DateTime.Parse, which the empty catch then swallows.
                    if (string.Empty != filter.DateFrom)
                    {
                        DateTime date = DateTime.Parse(filter.DateFrom);
                        filter.DateFrom = new DateTime(date.Year, date.Month, date.Day).ToString();
                    }

                    if (string.Empty != filter.DateTo)
                    {
                        DateTime date = DateTime.Parse(filter.DateTo);
                        date = new DateTime(date.Year, date.Month, date.Day);
                        date = date.AddDays(1);
                        filter.DateTo = date.AddSeconds(-1).ToString();
                    }

                    if (string.Empty != filter.DueDateFrom)
                    {
                        DateTime date = DateTime.Parse(filter.DueDateFrom);
                        filter.DueDateFrom = new DateTime(date.Year, date.Month, date.Day).ToString();
                    }

                    if (string.Empty != filter.DueDateTo)
                    {
                        DateTime date = DateTime.Parse(filter.DueDateTo);
                        date = new DateTime(date.Year, date.Month, date.Day);
                        date = date.AddDays(1);
                        filter.DueDateTo = date.AddSeconds(-1).ToString();
                    }
                }
                catch { }
                return filter;
            }

            return null;
        }

        /// <summary>
        /// Returns null for a process with no case here. Callers such as UpdateGrid, UpdateToolbar
        /// and buttonClear_Click then throw, and each catches or hides that error.
        /// </summary>
        private FilterControlBase GetActiveFilterControl()
        {
            switch (GetCurrentProcess())
            {
                case DictionarySource.Processes.PurchaseOrder:
                    return filterControlPO;
                case DictionarySource.Processes.ReturnToVendor:
                    return filterControlRV;
                case DictionarySource.Processes.InventoryAdjustment:
                    return filterControlInv;
                case DictionarySource.Processes.StockMaintenance:
                    return filterControlSM;
                case DictionarySource.Processes.StoreTransfer:
                    return filterControlST;
                case DictionarySource.Processes.Invoicing:
                    return filterControlInvoicing;
                case DictionarySource.Processes.Reservation:
                    return filterReservationControl;
            }

            return null;
        }

        /// <summary>
        /// Recomputes tool captions, visibility and enabled state from the selected row and the
        /// current process. It is called after searches, selection changes, right-clicks and voids,
        /// and any exception is swallowed.
        /// </summary>
        protected void UpdateToolbar()
        {
            try
            {
                if (gridDocuments == null)
                {
                    labelCount.Text = string.Empty;
                    return;
                }

                // Processes pending window messages before the selected row is read, so other
                // event handlers may run at this point.
                Application.DoEvents();

                UltraGridRow row = gridHelper.GetSelectedRow();

                bool reportAvailable = row != null;
                bool openAvailable = row != null;
                bool doAction = true;

                // For a row that is not voided and has a stock-applicable type, doAction is true
                // only when the store code checked equals the logged-in store. Type 22 checks
                // SenderCode and type 23 checks ReceiverCode. Any other type checks ReceiverCode
                // when VendorIsSender is true, else SenderCode; for example, ReceiverCode 5 with
                // login store 5 gives true.
                if (row != null)
                {
                    if ((int)DictionarySource.EStatuses.Voided != (int)row.Cells["StatusId"].Value)
                    {
                        int docTypeId = (int)gridHelper.GetSelectedRow().Cells["DocumentTypeId"].Value;
                        ValnoLia.Documents.Client.Management.DocumentType docType = DictionarySource.LookupDictionaryObject("DocumentTypes", docTypeId, false) as ValnoLia.Documents.Client.Management.DocumentType;
                        if ( docType != null )
                        {
                            if (docType.IsStockApplicable)
                            {
                                if( 22 == docType.ID)
                                    doAction = ((int)row.Cells["SenderCode"].Value == WorkspaceCore.GetCurrentLoginedStoreID());
                                else if (23 == docType.ID)
                                    doAction = ((int)row.Cells["ReceiverCode"].Value == WorkspaceCore.GetCurrentLoginedStoreID());
                                else
                                {
                                    doAction = ((int)row.Cells[docType.VendorIsSender ? "ReceiverCode" : "SenderCode"].Value == WorkspaceCore.GetCurrentLoginedStoreID());
                                }
                            }
                            else
                            {
                                doAction = true;
                            }
                        }
                    }

                    // Types 27 to 30 hide Linked Documents for the selected row.
                    int DocumentTypeId = (int)gridHelper.GetSelectedRow().Cells["DocumentTypeId"].Value;
                    if (27 == DocumentTypeId || 28 == DocumentTypeId || 29 == DocumentTypeId || 30 == DocumentTypeId)
                    {
                        openAvailable = false;
                    }
                }

                toolbarsManager.Tools["Open"].SharedProps.Enabled = reportAvailable;
                toolbarsManager.Tools["Linked Documents"].SharedProps.Visible = openAvailable;
                toolbarsManager.Tools["Void"].SharedProps.Enabled = doAction;
                if (row != null)
                {
                    // A Draft row gets the localized Delete caption; any other status gets Void.
                    toolbarsManager.Tools["Void"].SharedProps.Caption = (int)DictionarySource.EStatuses.Draft == (int)row.Cells["StatusId"].Value ? GetLocalizedString("DeleteWord") : GetLocalizedString("VoidWord");
                }

                // Every tool without a category, Void and Print included, takes its enabled state
                // from the active filter control for the current row.
                foreach (ToolBase tool in toolbarsManager.Tools)
                {
                    if (String.IsNullOrEmpty(tool.SharedProps.Category))
                        tool.SharedProps.Enabled = GetActiveFilterControl().IsToolEnable(tool.Key, row);
                }

                if (row != null)
                {
                    // A voided row leaves Void disabled here. The Reservation branch below
                    // recomputes Void on its own terms.
                    toolbarsManager.Tools["Void"].SharedProps.Enabled = toolbarsManager.Tools["Void"].SharedProps.Enabled && !((int)DictionarySource.EStatuses.Voided == (int)row.Cells["StatusId"].Value);
                }

                // Void Reservation
                if (GetCurrentProcess() == DictionarySource.Processes.Reservation)
                {
                    // For reservations, Void shows only when a row is selected and the flag column
                    // exists. It is enabled only for an unconfirmed reservation and a fully
                    // allowed permission.
                    if (row != null && gridDocuments.DisplayLayout.Bands[0].Columns.Exists("isConfirmedReservation"))
                    {
                        toolbarsManager.Tools["Void"].SharedProps.Visible = true;

                        Boolean isConfirmed = ((Boolean)row.Cells["isConfirmedReservation"].Value);
                        wscommon.Accessible voidPermission = WirelessClient.ApplicationClient.ItemPermission("M033A002S001F003");

                        toolbarsManager.Tools["Void"].SharedProps.Enabled =
                            !isConfirmed && voidPermission == wscommon.Accessible.AccessAllowed;
                    }
                    else
                    {
                        toolbarsManager.Tools["Void"].SharedProps.Visible = false;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the count label: one row uses the singular phrase, and zero rows use the
        /// not-found phrase. For more rows the count is put into the resource format, and 12 rows
        /// with a missing resource give "12 documents".
        /// </summary>
        protected void UpdateStatus()
        {
            string documentsCount;
            if (gridDocuments.Rows.Count == 1)
            {
                documentsCount = GetLocalizedString("1DocumentWords");
            }
            else
            {
                if (gridDocuments.Rows.Count > 0)
                {
                    documentsCount = string.Format(GetLocalizedString("NoneDocumentsWords") ?? "{0} documents", gridDocuments.Rows.Count);
                }
                else
                {
                    documentsCount = GetLocalizedString("NoDocumentsFoundWords");
                }
            }

            labelCount.Text = documentsCount;
        }

        /// <summary>
        /// The filter row is offered only when there are rows to filter. The Sender and Receiver
        /// headers are relabeled by the active process's filter control.
        /// </summary>
        protected void UpdateGrid()
        {
            gridDocuments.DisplayLayout.Override.AllowRowFiltering = gridDocuments.Rows.Count > 0 ? DefaultableBoolean.True : DefaultableBoolean.False;
            gridDocuments.DisplayLayout.Override.FilterUIType = gridDocuments.Rows.Count > 0 ? FilterUIType.FilterRow : FilterUIType.Default;

            gridDocuments.DisplayLayout.Bands[0].Columns["SenderName"].Header.Caption = GetActiveFilterControl().GetSenderName();
            gridDocuments.DisplayLayout.Bands[0].Columns["ReceiverName"].Header.Caption = GetActiveFilterControl().GetReceiverName();
        }

        /// <summary>
        /// Checks the per-type open permission through DocumentFactory before opening. The hidden
        /// DocHeaderId column must hold a Guid, or the cast throws into the catch.
        /// </summary>
        protected void OpenSelectedDocument()
        {
            if (gridHelper.GetSelectedRow() == null) return;

            try
            {
                if (!Document.DocumentFactory.CheckPermission((int)gridHelper.GetSelectedRow().Cells["DocumentTypeId"].Value))
                {
                    MessageBoxEx.ShowAccessDeniedException();
                    return;
                }

                Guid documentID = (Guid)gridHelper.GetSelectedRow().Cells["DocHeaderId"].Value;
                OpenDocument(documentID);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Types without a void key count as allowed. Others return whatever the permission service
        /// reports for their key.
        /// </summary>
        protected wscommon.Accessible CheckVoidPermission(Int32 docType)
        {
            if (!voidSignatures.ContainsKey(docType))
                return wscommon.Accessible.AccessAllowed;
            return WirelessClient.ApplicationClient.ItemPermission(voidSignatures[docType]);
        }

        /// <summary>
        /// Picks the reservation path from the first document type of the filter currently on
        /// screen, not from the selected row.
        /// </summary>
        protected void BtnVoidClick()
        {
            if (17 == GetFilter().DocumentTypes[0])
                VoidReservationSelectedDocument();
            else
                VoidSelectedDocument();
        }

        /// <summary>
        /// Confirms with the row's status and number, then voids by document number and the store
        /// in SenderCode. The search reruns afterward even if the user cancelled or the void
        /// failed; only a missing selection returns before it.
        /// </summary>
        protected void VoidReservationSelectedDocument()
        {
            if (gridHelper.GetSelectedRow() == null) return;

            try
            {
                string docNum = (string)gridHelper.GetSelectedRow().Cells["DocNumber"].Value;
                Int32 status = (Int32)gridHelper.GetSelectedRow().Cells["StatusId"].Value;
                using (VoidReservationConfirmationForm voidform = new VoidReservationConfirmationForm(status, docNum))
                if (voidform.ShowDialog() == DialogResult.OK)
                {
                    Int32 StoreID = (int)gridHelper.GetSelectedRow().Cells["SenderCode"].Value;
                    if ( VoidReservationDocument(docNum, StoreID))
                        MessageBox.Show(ResManager.GetString(ResourceMessage.DocumentVoidingSucceeded), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            buttonSearch_Click(null, null);
        }

        /// <summary>
        /// Both denied and partial access stop the void with a message. On success the row is
        /// marked voided in place instead of searching again, and UpdateToolbar then disables Void
        /// for it.
        /// </summary>
        protected void VoidSelectedDocument()
        {
            if (gridHelper.GetSelectedRow() == null) return;

            try
            {
                int DocumentTypeId = (int)gridHelper.GetSelectedRow().Cells["DocumentTypeId"].Value;
                wscommon.Accessible result = CheckVoidPermission(DocumentTypeId);
                if (wscommon.Accessible.AccessDenied == result)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.ObjectAccessDeniedForYourRole), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (wscommon.Accessible.AccessAllowedPartially == result)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.ObjectAccessPartialForYourRole), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                UltraGridRow row = gridHelper.GetSelectedRow();

                using (VoidConfirmationForm voidform = new VoidConfirmationForm((int)row.Cells["StatusId"].Value, null))
                if (voidform.ShowDialog() == DialogResult.OK)
                {
                    Guid documentID = (Guid)gridHelper.GetSelectedRow().Cells["DocHeaderId"].Value;
                    // Passes lock ID 0. VoidDocument returns false when the factory call throws,
                    // leaving the row unchanged.
                    if (VoidDocument(documentID, 0))
                    {
                        row.Cells["StatusName"].Value = GetLocalizedString("VoidedWord");
                        row.Cells["StatusId"].Value = (int)DictionarySource.EStatuses.Voided;
                        UpdateToolbar();
                        MessageBox.Show(ResManager.GetString(ResourceMessage.DocumentVoidingSucceeded), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Same rule as CheckVoidPermission, but looked up in the linked-documents map.
        /// </summary>
        protected wscommon.Accessible CheckShowLinkedPermission(Int32 docType)
        {
            if (!linkedSignatures.ContainsKey(docType))
                return wscommon.Accessible.AccessAllowed;
            return WirelessClient.ApplicationClient.ItemPermission(linkedSignatures[docType]);
        }

        /// <summary>
        /// Applies the same denied and partial checks as voiding. It then loads the full document
        /// by its header ID and shows its linked documents with this form as the owner.
        /// </summary>
        protected void ShowLinkedDocuments()
        {
            if (gridHelper.GetSelectedRow() == null) return;

            try
            {
                Int32 docType = (int)gridHelper.GetSelectedRow().Cells["DocumentTypeId"].Value;
                wscommon.Accessible result = CheckShowLinkedPermission(docType);
                if (wscommon.Accessible.AccessDenied == result)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.ObjectAccessDeniedForYourRole), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (wscommon.Accessible.AccessAllowedPartially == result)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.ObjectAccessPartialForYourRole), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                WirelessDocument document = Document.DocumentFactory.OpenDocument((Guid)gridHelper.GetSelectedRow().Cells["DocHeaderId"].Value);
                LinkedDocumentsComponent.ShowLinkedDocuments(document, this);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        /// <summary>
        /// Exports every selected row, not just the one GetSelectedRow returns, because the grid
        /// allows extended multi-selection. Constraints are turned off before rows are added, and
        /// the selection is cleared once the export dialog closes.
        /// </summary>
        private void ShowExportDocuments()
        {
            if (gridHelper.GetSelectedRow() == null) return;

            CommonDocumentSchema commonDocSchema = new CommonDocumentSchema();
            commonDocSchema.EnforceConstraints = false;

            CommonDocumentSchema.CommonDocumentRow docRow;
            foreach (UltraGridRow row in gridDocuments.Selected.Rows)
            {
                docRow = commonDocSchema.CommonDocument.NewCommonDocumentRow();
                docRow.ID = row.Cells["DocHeaderId"].Value.ToString();
                docRow.DocumentTypeId = (int)row.Cells["DocumentTypeId"].Value;
                docRow.DocumentNumber = row.Cells["DocNumber"].Value.ToString();
                commonDocSchema.CommonDocument.AddCommonDocumentRow(docRow);
            }

            using (ExportQuestionForm exportQuestionForm = new ExportQuestionForm(commonDocSchema))
                exportQuestionForm.ShowDialog(this);

            gridDocuments.Selected.Rows.Clear();

        }
        #region Document action methods

        /// <summary>
        /// Errors from the editor are passed to WorkspaceCore.HandleException and never reach the
        /// caller.
        /// </summary>
        protected void OpenDocument(Guid DocumentID)
        {
            try
            {
                Document.DocumentFactory.OpenDocumentEditor(DocumentID);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns true only when the factory call returns without throwing. Failures go to
        /// HandleException and return false.
        /// </summary>
        protected bool VoidDocument(Guid DocumentID, int lockID)
        {
            try
            {
                Document.DocumentFactory.VoidDocument(DocumentID, lockID);
                return true;
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            return false;
        }

        /// <summary>
        /// Unlike VoidDocument, shows the exception message directly in an information box and
        /// returns false.
        /// </summary>
        protected bool VoidReservationDocument(string docNum, int storeId)
        {
            try
            {
                Document.DocumentFactory.VoidReservationDocument(docNum, storeId);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ResManager.GetString(ResourceMessage.Error), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return false;
        }

        #endregion Document action methods
    }
}
