/*
 * Drives an inventory count document from load to post, void or exit. On load it checks reserved
 * bins through a stored procedure, reads the count settings and, for a new count, asks for the
 * count's scope, locks the matching stock and may prefill details from the stock list. When the
 * form is shown it wires a product lookup component and a serial scanner and starts a thread-pool
 * worker. The worker takes lookup strings that Enter presses queue up and runs each one on the UI
 * thread. Products picked in the lookup become grid rows or serials according to the blind-count
 * and fill-in flags. Save and Post lengthen transport timeouts and keep a document number assigned
 * during a failed attempt; Void, and closing a new count unsaved, release the stock lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.Windows.Forms;
using ValnoLia.Client.ProductCatalog;
using ValnoLia.Contract.RabbitMQ;
using ValnoLia.Document.Base.Core;
using ValnoLia.Documents;
using ValnoLia.Documents.Client.Common.Stock;
using ValnoLia.Documents.Client.Management;
using ValnoLia.Documents.Client.Common.Management;
using ValnoLia.Documents.Contract;
using ValnoLia.Documents.Processes.InvAdjustment;
using ValnoLia.Documents.SerialInventoryScanner;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;
using ValnoLia.Documents.UI.Components.Document.InvAdjustment.Forms;
using ValnoLia.Documents.UI.Controls;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using static ValnoLia.ProductCatalogService.Contract.ProductCatalogResponse;
using Belikov.GenuineChannels.GenuineTcp;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using wscommon;
using DialogResult = System.Windows.Forms.DialogResult;
using Application = System.Windows.Forms.Application;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using Timer = System.Windows.Forms.Timer;

namespace ValnoLia.Documents.UI.Components.Document.InvAdjustment
{
    public partial class InvCountViewer : WirelessDocumentViewerBase
    {
        private const string SerialBandKey = "SerialList";

        private const string PrintBarcodes = "PrintInvWorkSheet";

        /// <summary>
        /// Read once in the constructor and shown as an OK/Cancel confirmation before stock is
        /// locked for a new count.
        /// </summary>
        private string InitialWarningMessage = string.Empty;

        private bool isInitialized;

        private bool IsInitialized
        {
            get { return isInitialized; }
        }

        /// <summary>
        /// Null in design mode or when the base document is not an InvCount; most members below use
        /// it without a null check.
        /// </summary>
        [Browsable(false)]
        public InvCount Document
        {
            get
            {
                //Unified Viewer.openDocument this method is called first then the Document variable is setup
                //later by the form. Because that it is required to check the Base Class Type in order to cast
                //it safety way.
                if (DesignMode) return null;
                return base.Document as InvCount;
            }
        }

        /// <summary>
        /// The designer sets GridClassName to InvCountGrid; with any other grid class this cast
        /// yields null and every Grid call here would fail.
        /// </summary>
        private InvCountGrid Grid
        {
            get { return detailsGridControl.GridControl as InvCountGrid; }
        }

        private int DetailsCount
        {
            get { return detailsGridControl.GridControl.Count; }
        }
        
        //Control functionality depends on knowing what the current location
        //is.  We store it here on OnAfterLoadDocument for that purpose.
        private LocationItem CurrentLocation;

        /// <summary>
        /// Stock list from LoadCheckList, handed to the grid in OnShownForm. It stays null for
        /// existing documents and in fill-in scanning mode, because no checklist is loaded then.
        /// </summary>
        private DataSet currentStock;

        private bool isNew;

        /// <summary>
        /// Enter presses in the lookup box on the UI thread add to this queue and QueueProcessing
        /// takes from it on a pool thread. CompleteAdding in OnExit ends the consumer loop.
        /// </summary>
        private BlockingCollection<string> queueLookups = new BlockingCollection<string>();
        /// <summary>
        /// Set when OnAfterLoadDocument aborts a load (locked stock, a cancelled dialog or reserved
        /// bins). OnShownForm then closes the parent form instead of setting up the viewer.
        /// </summary>
        private bool CancelShowForm;
        private ProductLookupComponent lookupComponent;
        /// <summary>
        /// Reset to false before each lookup or product-manager call and set to true in
        /// LookupComponent_OnProductSelected, only after the product passes every check.
        /// </summary>
        private bool LookupComponentProductSelected;
        /// <summary>
        /// Filled by SetupToolBarKeys and returned as-is by GetToolbarButtons.
        /// </summary>
        private List<string> toolbarKeys = new List<string>();
        /// <summary>
        /// Shared with the grid through Grid.Scanner. Its events are wired in OnShownForm and
        /// unwired in OnExit.
        /// </summary>
        private SerialScanner scanner = new SerialScanner();
        /// <summary>
        /// Product from the last accepted lookup. SetFocusToQuantity uses it to pick the row to
        /// edit and clears it afterwards; InvokeLookupComponent clears it before each lookup.
        /// </summary>
        private ProductRow _lastProduct = null;
        /// <summary>
        /// Dictionary entry for the document's reconciliation type, loaded in OnShownForm.
        /// LookupComponent_OnProductSelected rejects products whose inventory type or system
        /// category differs from it.
        /// </summary>
        private InvReconciliationType ReconciliationType;
        /// <summary>
        /// Chooses which scope dialog a new count shows: Method shows the reconciliation-type
        /// dialog, any other value shows the department dialog.
        /// </summary>
        private InvReconciliationMode InvAdjustmentReconciliationMode;

        /// <summary>
        /// These flags are filled by LoadConfigurationSettings during OnAfterLoadDocument and stay
        /// false until then.
        /// </summary>
        private bool InvAdjustmentBlindCount;
        private bool InvAdjustmentFillInModeScanning;
        private bool InvAdjustmentFillInModeScanHideSystemQuantity;
        private bool InvAdjustmentFillInModeCheckListHideSystemQuantity;
        private bool InvAdjustmentFillInModeCheckListPrefillQuantity;
        private bool InvAdjustmentDataEntryScanning;
        private bool InvAdjustmentDataEntryLookUpbyserial;
        /// <summary>
        /// Derived: it takes the scan-mode hide setting when fill-in scanning is on, otherwise the
        /// checklist hide setting.
        /// </summary>
        private bool HideSystemQuantity;
        private bool Documents_FullDescription;
        /// <summary>
        /// Setting the value also enables the document number editor only for new documents.
        /// </summary>
        [Bindable(false)]
        public bool IsNew
        {
            get { return isNew; }
            set
            {
                Try(() =>
                    {
                        isNew = value;
                        editorControlDocNum.Enabled = isNew;
                    }
                );
            }
        }

        /// <summary>
        /// Design mode stops after InitializeComponent, so the resource lookup below never runs
        /// inside the designer.
        /// </summary>
        public InvCountViewer()
        {
            Try(() =>
                {
                    InitializeComponent();

                    if (DesignMode)
                    {
                        return;
                    }

                    //Cache resource message to avoid reading it each time
                    InitialWarningMessage = ResManager.GetString(ResourceMessage.InitialInvCountWarning);
                }
            );
        }

        /// <summary>
        /// Reads every count setting from workspace configuration. Errors are swallowed, so any
        /// flag not yet read keeps its earlier value (false on first load). Example:
        /// FillInMode_Scanning true, ScanHideSystemQuantity true and CheckList_HideSystemQuantity
        /// false give HideSystemQuantity = true.
        /// </summary>
        private void LoadConfigurationSettings()
        {
          try
          {
            this.InvAdjustmentBlindCount                     = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.BlindCount");
            this.InvAdjustmentFillInModeScanning             = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.FillInMode_Scanning");
            this.InvAdjustmentFillInModeScanHideSystemQuantity          = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.FillInMode_ScanHideSystemQuantity");
            this.InvAdjustmentFillInModeCheckListHideSystemQuantity     = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.FillInMode_CheckList_HideSystemQuantity");
            this.InvAdjustmentFillInModeCheckListPrefillQuantity        = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.FillInMode_CheckList_PrefillQuantity");
            this.InvAdjustmentDataEntryScanning              = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.DataEntry_Scanning");
            this.InvAdjustmentDataEntryLookUpbyserial        = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.DataEntry_LookUpbyserial");
            // The parameter comes back untyped and is cast straight to the enum.
            this.InvAdjustmentReconciliationMode = (InvReconciliationMode)WorkspaceCore.GetConfigurationParameter("InvAdjustment.ReconciliationMode");

            this.Documents_FullDescription = WorkspaceCore.GetConfigurationParameterBool("Documents.FullDescription");

            if (InvAdjustmentFillInModeScanning)
            {
              HideSystemQuantity = this.InvAdjustmentFillInModeScanHideSystemQuantity;
            }
            else
            {
              HideSystemQuantity = this.InvAdjustmentFillInModeCheckListHideSystemQuantity;
            }
          }
          catch
          {
          }
          
        }

        /// <summary>
        /// Makes start date, store, reconciliation type and assigned-to read-only and out of the
        /// tab order, and hides the end date with its label. Only the document number and title
        /// stay editable. Errors are ignored.
        /// </summary>
        private void FormatHeader()
        {
            try
            {
                //Disabled StartDate, EndDate, Location, ReconciliationType and Assigned To controls
                editorControlStartDate.DateTimeEditor.Enabled = false;
                editorControlStartDate.TabStop = false;
                dictionaryComboControLocation.Enabled = false;
                dictionaryComboControLocation.TabStop = false;
                editorControlAssignedTo.Enabled = false;
                editorControlAssignedTo.TabStop = false;
                dictionaryComboControlReconciliationType.Enabled = false;
                dictionaryComboControlReconciliationType.TabStop = false;
                editorControlEndDate.DateTimeEditor.Visible = false;
                LabelEndDate.Visible = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the reserved-bin check, the base load and then the count-specific setup. Any
        /// refusal sets both IsCancel and CancelShowForm, so OnShownForm can close the form.
        /// </summary>
        public override void OnAfterLoadDocument(ref bool IsCancel)
        {
            // This check runs for every document, new or reopened, before the base load.
            var request = new RequestMessage("sp_execute", "spCheckReservedBin");
            request.addReturnTable("spCheckReservedBin");
            request.addParameter("locationID", (long)WorkspaceCore.GetCurrentLoginedStoreID());
            var response = ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(request.ToString(), null));

            // The reply is XML read into a DataSet. If no table or no row comes back, or the first
            // cell is false, the load continues normally.
            var result = new DataSet();
            result.ReadXml(new StringReader(response.Data));
            if (result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0 &&
                Convert.ToBoolean(result.Tables[0].Rows[0][0]))
            {
                var message = "Count Stock is not available at the moment as some products are found in Reserved Bin. Please wait till all sale transactions are synchronized to back-office";
                ShowWarning(message, MessageBoxButtons.OK);
                IsCancel = true;
                CancelShowForm = true;
                return;
            }
            else
            {
                base.OnAfterLoadDocument(ref IsCancel);
            }

            // A ref parameter cannot be captured by a lambda, so the lambda works on a local copy
            // that is written back to IsCancel at the end.
            var cancel = IsCancel;

            Try(() =>
                {
                    try
                    {
                        // All later lock, stock and lookup calls use this location's ID or
                        // LastVersionID.
                        CurrentLocation = DictionarySource.LookupDictionaryObject("Locations", WorkspaceCore.GetCurrentLoginedStoreID(), false) as LocationItem;

                        // Start date shows the UI culture's short date plus short time pattern,
                        // for example "M/d/yyyy h:mm tt" under en-US.
                        editorControlStartDate.DateTimeEditor.FormatString  = Thread.CurrentThread.CurrentUICulture.DateTimeFormat.ShortDatePattern + " " + Thread.CurrentThread.CurrentUICulture.DateTimeFormat.ShortTimePattern;
                        LoadConfigurationSettings();
                        //Hide the lookup button when the count mode is blind
                        if (InvAdjustmentBlindCount)
                        {
                            // Removing the editor button stops the product manager from opening in
                            // blind mode. Enter-key lookups still go through
                            // InvokeLookupComponent.
                            txtQuickLookup.ButtonsRight.Clear();
                            Document.BlindCountMode = InvAdjustmentBlindCount;
                        }
                        if (Document.IsNew)
                        {
                            // A new count is refused while the location's stock is already locked.
                            // If the status query fails, Try<T> returns false and the count goes
                            // ahead.
                            if (GetLockStockStatus())
                            {
                                this.ShowWarning(ResManager.GetString(ResourceMessage.Documents_UI_InvCountViewer_LockStatematch_Warning), MessageBoxButtons.OK);
                                cancel = true;
                                CancelShowForm = true;
                                return;
                            }
                            // SenderID and ReceiverID take the location's LastVersionID and ReceiverCode its ID
                            // (the saved count carries the ids: a reconciliation's chooser finds it by its store on
                            // both sides). IsToolEnable compares ReceiverCode with the logged-in store ID.
                            Document.SenderID = Document.ReceiverID = CurrentLocation.LastVersionID;
                            Document.ReceiverCode = CurrentLocation.ID;

                            if (InvAdjustmentReconciliationMode == InvReconciliationMode.Method)
                            {
                                //Select ReconciliationType
                                SelectReconciliationTypeForm ReconciliationTypeDlg = new SelectReconciliationTypeForm();
                                ReconciliationTypeDlg.ShowDialog();
                                if (ReconciliationTypeDlg.DialogResult == DialogResult.Cancel)
                                {
                                    cancel = true;
                                    CancelShowForm = true;
                                    return;
                                }
                                // The type is stored before the confirmation warning, but locking
                                // happens only after the user confirms. Cancelling either dialog
                                // therefore returns before any stock is locked.
                                Document.ReconciliationType = ReconciliationTypeDlg.ReconciliationType;

                                //Display the warning initial warning
                                if (ShowWarning(InitialWarningMessage, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                {
                                    cancel = true;
                                    CancelShowForm = true;
                                    return;
                                }

                                //Lock appropiate products
                                DataSet ResultTables = StockListManager.SetStockBlockStatus(CurrentLocation.ID, true,
                                                                                            ReconciliationTypeDlg.
                                                                                                ReconciliationType,
                                                                                            ReconciliationTypeDlg.
                                                                                                CheckedBinsCSV);
                                // The memo takes the dialog's description of the chosen scope. The
                                // lock ID from the lock call is kept so Void and OnExit can
                                // release exactly this lock.
                                Document.Memo = ReconciliationTypeDlg.GetDescription();
                                //Keep the LockID for this Session
                                Document.LockID = GetLockID(ResultTables);
                            }
                            else
                            {
                                SelectReconciliationByDepartmentForm SelectReconciliationByDepartmentDlg = new SelectReconciliationByDepartmentForm();
                                SelectReconciliationByDepartmentDlg.ShowDialog();
                                if (SelectReconciliationByDepartmentDlg.DialogResult == DialogResult.Cancel)
                                {
                                    cancel = true;
                                    CancelShowForm = true;
                                    return;
                                }
                                if (ShowWarning(InitialWarningMessage, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                {
                                    cancel = true;
                                    CancelShowForm = true;
                                    return;
                                }

                                // Department mode locks by departments, categories, bins and
                                // system category. GetLockID then reads the lock ID from that
                                // result.
                                DataSet ResultTables = StockListManager.SetStockBlockStatus(CurrentLocation.ID, true,
                                                                                            SelectReconciliationByDepartmentDlg.DepartmentIDs,
                                                                                            SelectReconciliationByDepartmentDlg.CheckedCategoriesCSV,
                                                                                            SelectReconciliationByDepartmentDlg.CheckedBinsCSV,
                                                                                            SelectReconciliationByDepartmentDlg.SystemCategory);
                                Document.Memo = SelectReconciliationByDepartmentDlg.GetDescription();
                                //Keep the LockID for this Session
                                Document.LockID = GetLockID(ResultTables);
                            }

                            if (Document.BlindCountMode)
                            {
                                // The blind marker is appended as its own line. The reopen branch
                                // below strips it again when the count is no longer blind.
                                Document.Memo += Environment.NewLine + "Count mode: Blind";
                            }
                            edDescription.Text = Document.Memo;

                            // Processes pending window messages after the dialogs close and before
                            // the checklist load, which may take a while.
                            Application.DoEvents();

                            // The checklist is prefilled only when fill-in mode is not scanning;
                            // in scanning mode a new count starts with an empty grid.
                            if (!InvAdjustmentFillInModeScanning)
                            {
                                LoadCheckList();
                            }
                        }
                        else
                        {
                            // For a reopened blind count, BlindLookup is rebuilt for each detail.
                            // Serial products use the first serial's Serial2, or null if the list
                            // is empty. Other defined types use the UPC, and Undefined details
                            // keep their stored value.
                            if (Document.BlindCountMode)
                            {
                                foreach (var detail in Document.Details)
                                {
                                    //For serialized product the Lookup is null, instead we should use
                                    //the Serial2 value
                                    if (detail.InventoryType == (byte)ProductTypeItem.ProductTypes.Serial)
                                    {
                                        detail.BlindLookup = detail.SerialList.FirstOrDefault()?.Serial2;
                                    }
                                    else if (detail.InventoryType != (byte)ProductTypeItem.ProductTypes.Undefined)
                                    {
                                        detail.BlindLookup = detail.BlindLookup = detail.UPC;
                                    }
                                }
                            }
                            //If it is reopening the document, check if the document is in BlindCountMode and remove
                            //the indicator from the Memo.
                            else
                            {
                                // Removes the marker and everything after it. For example, a memo
                                // of "Bins A\r\nCount mode: Blind" gives index 8 and leaves "Bins
                                // A\r\n". A marker at position 0 is not removed.
                                var blindIndex = Document.Memo.IndexOf("Count mode: Blind", StringComparison.Ordinal);
                                if (blindIndex > 0)
                                {
                                    Document.Memo = Document.Memo.Remove(blindIndex, Document.Memo.Length - blindIndex);
                                }
                            }
                        }
                    }
                    catch
                    {
                        // The outer Try logs the rethrown exception and does not pass it on, so
                        // the load ends with IsCancel true rather than a crash.
                        cancel = true;
                        throw;
                    }
                }
            );

            IsCancel = cancel;
        }

        /// <summary>
        /// Reads LockID from the first row of the table named "Table". For example, a value of 42
        /// returns 42; no rows or a DBNull returns 0.
        /// </summary>
        private int GetLockID(DataSet ds)
        {
            if (ds.Tables.Count > 0 && ds.Tables["Table"].Rows.Count > 0 && !Convert.IsDBNull(ds.Tables["Table"].Rows[0]["LockID"]))
                return (int)ds.Tables["Table"].Rows[0]["LockID"];
            else
                return 0;
        }

        /// <summary>
        /// Each call appends the three keys again; OnInitViewer makes the only call shown.
        /// </summary>
        private void SetupToolBarKeys()
        {
            Try(() =>
                {
                    toolbarKeys.Add(PostKey);
                    toolbarKeys.Add(SaveKey);
                    toolbarKeys.Add(VoidKey);
                }
            );
        }

        /// <summary>
        /// Maps toolbar keys to permission signatures. Modify-document and modify-draft share the
        /// same signature.
        /// </summary>
        private void SetupPermissions()
        {
            Try(() =>
                {
                    signatureKeys.Add(PostKey, "M032A002S001F001");
                    signatureKeys.Add(SaveKey, "M032A002S001F002");
                    signatureKeys.Add(ModifyDocumentKey, "M032A002S001F003");
                    signatureKeys.Add(ModifyDraftKey, "M032A002S001F003");
                    signatureKeys.Add(VoidKey, "M032A002S001F004");
                    signatureKeys.Add(PrintKey, "M032A002S001F005");
                    signatureKeys.Add(LinkedDocument, "M032A001");
                }
            );
        }

        /// <summary>
        /// Void needs a voidable document, the logged-in store and access; Post needs the store and
        /// access; Save, Print and LinkedDocument need access only. Any other key is disabled. The
        /// store test compares ReceiverCode, set to the location ID for new counts. An exception
        /// returns false through Try&lt;T&gt;.
        /// </summary>
        public override bool IsToolEnable(string Key)
        {
            return Try(() =>
            {
                bool enabled = false;
                bool isLocCurrentLogged = (this.Document.ReceiverCode == WorkspaceCore.GetCurrentLoginedStoreID());
                bool isAccessAllowed = IsAccessAllowed(Key) == Accessible.Granted;
                switch (Key)
                {
                    case VoidKey:
                        enabled = mainToolbarControl.Voidable && isLocCurrentLogged && isAccessAllowed;
                        break;
                    case PostKey:
                        enabled = isLocCurrentLogged && isAccessAllowed;
                        break;
                    case SaveKey:
                        enabled = isAccessAllowed;
                        break;
                    case PrintKey:
                        enabled = isAccessAllowed;
                        break;
                    case LinkedDocument:
                        enabled = isAccessAllowed;
                        break;
                }
                return enabled;
            }
                );
        }

        /// <summary>
        /// The header is formatted and keys, permissions and title are set up before the base
        /// initialisation. Grid.KeyDown is subscribed here and unsubscribed in OnExit.
        /// </summary>
        protected override void OnInitViewer()
        {
            Try(() =>
                {
                    if (DesignMode)
                    {
                        return;
                    }

                    if (Document == null)
                    {
                        throw new DocumentsUIException("There is no valid document passed to InvCountViewer viewer class");
                    }

                    FormatHeader();

                    SetupToolBarKeys();
                    SetupPermissions();
                    RefreshDocumentTitle();

                    Grid.KeyDown += Grid_KeyDown;

                    mainToolbarControl.HidePrintPreview = true;

                    base.OnInitViewer();
                    // Assigning the property to itself runs its setter again once base
                    // initialisation is done.
                    DocumentStatusID = DocumentStatusID;
                }
                );
        }

        /// <summary>
        /// Builds details from the location's stock list, sorted by ProductID, merging consecutive
        /// rows of the same product. For inventoryType 2, the first row creates the detail and each
        /// row adds its serial. Other types add each row's Quantity to the detail. For example,
        /// rows of 5 and -5 for one product sum to 0 and the detail is removed.
        /// </summary>
        private void LoadCheckList()
        {
            Try(
                () =>
                    {
                        var ds = new StockListManager().StockGetList(
                            CurrentLocation.ID, Document.ReconciliationType);
                        currentStock = ds;
                        InvAdjustmentDetail currentDetail = null;
                        var lastId = -1;

                        ds.Tables[1].DefaultView.Sort = "ProductID";

                        // Bulk-load mode covers every row added below, and totals are recalculated
                        // once at the end.
                        Document.BeginBulkLoad();

                        foreach (DataRow r in ds.Tables[1].Select("", "ProductID"))
                        {
                            if ((int)r["inventoryType"] == 2)
                            {
                                if (lastId != (int)r["ProductID"])
                                {
                                    currentDetail = InvAdjustmentDetail.NewInvAdjustmentDetail();
                                    currentDetail.ProductID = (int)r["ProductID"];

                                    Document.Details.Add(currentDetail);
                                    BuildProductFromStockRow(currentDetail, r);
                                    lastId = currentDetail.ProductID;

                                    // With the system quantity hidden and no prefill, serials are
                                    // not listed. The count only grows by one for each later row
                                    // that has a serial.
                                    if (InvAdjustmentFillInModeCheckListHideSystemQuantity && !InvAdjustmentFillInModeCheckListPrefillQuantity)
                                    {
                                        continue;
                                    }

                                    AddSerialFromStockRow(currentDetail, r);
                                }
                                else
                                {
                                    if (InvAdjustmentFillInModeCheckListHideSystemQuantity && !InvAdjustmentFillInModeCheckListPrefillQuantity)
                                    {
                                        if (!Convert.IsDBNull(r["Serial"]))
                                            currentDetail.Quantity++;
                                        continue;
                                    }

                                    AddSerialFromStockRow(currentDetail, r);
                                }
                            }
                            else if (lastId != (int)r["ProductID"])
                            {
                                currentDetail = InvAdjustmentDetail.NewInvAdjustmentDetail();
                                currentDetail.ProductID = (int)r["ProductID"];

                                Document.Details.Add(currentDetail);
                                BuildProductFromStockRow(currentDetail, r);
                                lastId = currentDetail.ProductID;
                            }
                            else
                            {
                                currentDetail.Quantity += (int)r["Quantity"];
                                if (currentDetail.Quantity == 0)
                                {
                                    Document.Details.Remove(currentDetail);
                                }
                                //For prefill in hidden mode, we have to set the BackQuantity for the products that not defined in the system
                                else if (InvAdjustmentFillInModeCheckListPrefillQuantity)
                                {
                                    if (currentDetail.Quantity > 0)
                                        currentDetail.BackQuantity = currentDetail.Quantity;
                                    else
                                        currentDetail.BackQuantity = 0;
                                }
                            }
                        }
                        Document.EndBulkLoad();
                        Document.ManuallyRecalcTotals();
                    }
                    );
        }

        /// <summary>
        /// Copies one stock row into a detail, using the same text for short and full description.
        /// Quantity is the row's quantity. With prefill on, BackQuantity copies a positive quantity
        /// and is otherwise 0. A DBNull in any cast column throws; Try logs it and leaves the
        /// detail partly filled.
        /// </summary>
        private void BuildProductFromStockRow(InvAdjustmentDetail detail, DataRow r)
        {
            Try(
                () =>
                    {
                        detail.ProductID = (int)r["ProductID"];
                        detail.LastVersionID = (int)r["LastVersionID"];
                        detail.Quantity = (int)r["Quantity"];
                        if (InvAdjustmentFillInModeCheckListPrefillQuantity)
                        {
                            if (detail.Quantity > 0)
                                detail.BackQuantity = detail.Quantity;
                            else
                                detail.BackQuantity = 0;
                        }
                        detail.UPC = (string)r["UPC"];
                        string description = (string)r["Description"];
                        detail.ShortDescription = description;
                        detail.FullDescription = description;
                        detail.SystemCategory = (int)r["SystemCategory"];
                        detail.InventoryType = (int)r["InventoryType"];
                        detail.SystemCategory = (int)r["SystemCategory"];
                        detail.InventoryType = (int)r["InventoryType"];
                        detail.BinId = (int)r["BinId"];
                        detail.GradeCodeId = (int)r["GradeCodeId"];
                    }
                );
        }

        /// <summary>
        /// Rows without a serial add nothing. Quantity is recounted from the serial list, so a
        /// third serial row gives 3.
        /// </summary>
        private void AddSerialFromStockRow(InvAdjustmentDetail detail, DataRow r)
        {
            Try(
                () =>
                    {
                        if (Convert.IsDBNull(r["Serial"]))
                        {
                            return;
                        }

                        var newSerial = detail.SerialList.AddNew();
                        newSerial.Serial1 = (string) r["Serial"];
                        newSerial.BinId = (int)r["BinId"];
                        newSerial.GradeCodeId = (int)r["GradeCodeId"];

                        detail.Quantity = detail.SerialList.Count;

                        //Only assign Serial2 if the FillInMode is on AND Scanner is off AND prefill is on
                        if (! InvAdjustmentFillInModeScanning && InvAdjustmentFillInModeCheckListPrefillQuantity)
                            newSerial.Serial2 = newSerial.Serial1;

                        //Only set BackQuantity if the FillInMode is on AND prefill is on
                        if (InvAdjustmentFillInModeCheckListPrefillQuantity)
                            detail.BackQuantity = detail.Quantity;
                        else
                            detail.BackQuantity = 0;
                    }
                );
        }

        /// <summary>
        /// Wires the lookup and scanner handlers before any checks, then closes the form if loading
        /// was cancelled. Otherwise it finishes the UI: status changes off, the lookup box in the
        /// grid toolbar, initial focus, and the lookup consumer thread.
        /// </summary>
        public override void OnShownForm()
        {
            Try(() =>
                {
                    #region Initialize Lookup component

                    var parentalForm = FindForm() as FormBase;

                    lookupComponent = new ProductLookupComponent(parentalForm, Document.DocumentTypeID);
                    lookupComponent.OnProductSelected += LookupComponent_OnProductSelected;
                    lookupComponent.OnCloseProductManager += LookupComponent_OnClosed;

                    scanner.OnGetSerialNumbersEvent += Scanner_OnGetSerialNumbersEvent;
                    scanner.OnCancelEvent += Scanner_OnCancelEvent;

                    #endregion
                    if (DesignMode)
                    {
                        return;
                    }

                    if (Document == null)
                    {
                        throw new DocumentsUIException("There is no valid document passed to InvCountViewer viewer class");
                    }

                    if (CancelShowForm)
                    {
                        ContainerControl.CloseParentalForm(true);
                        return;
                    }

                    if (!Document.IsNew)
                    {
                        // For reopened documents the start date shows the creation date and the
                        // number can no longer change.
                        Document.StartDateTime = Document.CreatingDate;
                        editorControlDocNum.Enabled = false;
                        edDescription.Text = Document.Memo;
                    }
                    Document.IsAllowChangeStatus = false;
                    mainToolbarControl.AllowChangeStatus = false;
                    SelectNextControl(panel1, true, true, true, true);
                    SelectNextControl(panel1, true, true, true, true);
                    // Passes the stock loaded by LoadCheckList, which is null unless a checklist
                    // was built in this session.
                    Grid.SetCurrentStock(currentStock);
                    ReconciliationType = DictionarySource.LookupDictionaryObject("ReconciliationTypes", Document.ReconciliationType, false) as InvReconciliationType;

                    //Add a control in the bar
                    var ctl = new ControlContainerTool("LookupContainer");
                    // Hosts txtQuickLookup in a container tool, inserted at position 0 of the
                    // grid's first toolbar. Width is set on both shared and instance properties.
                    ctl.InstanceProps.IsFirstInGroup = true;
                    ctl.SharedProps.Caption = "&Lookup";
                    ctl.Control = txtQuickLookup;
                    ctl.SharedProps.Width = 184;
                    ctl.InstanceProps.Width = 184;
                    ctl.SharedProps.Visible = true;
                    detailsGridControl.ToolbarsManager.Tools.Add(ctl);
                    detailsGridControl.ToolbarsManager.Toolbars[0].Tools.InsertTool(0, "LookupContainer");

                    // Handles the grid toolbar's Delete tool; OnExit removes this handler.
                    detailsGridControl.ToolbarsManager.ToolClick += ToolbarsManager_ToolClick;

                    // The grid reads this shared scanner, and its events are handled in this
                    // class.
                    Grid.Scanner = scanner;

                    //Sets the focus on the Quick lookup when loads the form and does not press any lookup button
                    var tm = new Timer();
                    // A one-shot timer: 500 ms after the form is shown, the handler stops the
                    // timer, unsubscribes itself and focuses the lookup box. The handler is
                    // declared as null first so the lambda can refer to itself.
                    EventHandler ev = null;
                    ev = (sender, e) =>
                    {
                        tm.Stop();
                        tm.Tick -= ev;
                        txtQuickLookup.Focus();
                    };
                    tm.Interval = 500;
                    tm.Tick += ev;
                    tm.Start();

                    // The consumer starts last, once lookupComponent and the grid are ready for
                    // the lookups it will run.
                    ThreadPool.QueueUserWorkItem(QueueProcessing);
                }
                );
        }

        /// <summary>
        /// Grid edits are committed into the document before the base class reads viewer data.
        /// </summary>
        protected override void UpdateViewerData()
        {
            Try(
                () =>
                    {
                        detailsGridControl.UpdateData();
                        base.UpdateViewerData();
                    }
                );
        }

        /// <summary>
        /// Drops hidden grid rows, such as rows hidden when a serial was merged into an existing
        /// row, then applies pending edits to the document.
        /// </summary>
        public void BeforeSaveAndPost()
        {
            Try(
                () =>
                    {
                        var ig = detailsGridControl.GridControl as InvCountGrid;
                        if (ig != null)
                        {
                            ig.RemoveHiddenRows();
                        }
                        Document.ApplyEdit();
                    }
                );
        }

        /// <summary>
        /// Post the document
        /// </summary>
        public override void Post(bool IsInteractive, bool showOnlyAlrerenInventoryBrowser=false, bool isShipAndReceive=false)
        {
            // Before posting, every timeout on the first registered GenuineTcp channel is set to
            // 120 minutes (CallTimeOutDS in seconds, 7200) and the lease to 365 days. These
            // settings are not restored afterwards. Any failure here is ignored and the post goes
            // ahead.
            try
            {
                var gtc = FindGenuineChannel();
                if (gtc != null)
                {
                    var timeout = TimeSpan.FromMinutes(120);
                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.ResendMessageIfSecurityContextChanged] = true;
                    // call parameters

                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.ReceiveTimeout] = timeout;
                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.ConnectionTimeout] = timeout;
                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.CallTimeOut] = timeout;
                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.CallTimeOutDS] = (int)timeout.TotalSeconds;
                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.MessageSendTimeout] = timeout;
                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.MessageReceiveTimeout] = timeout;
                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.AllowDropConnection] = true;
                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.LeaseTime] = TimeSpan.FromDays(365);
                }
            }
            catch
            {
            }

            // The number is captured after BeforeSaveAndPost, just before base.Post runs.
            string lastDocNumber = string.Empty;

            try
            {
                Document.BeginEdit();

                // End date is today's date at midnight, not the current time.
                Document.EndDateTime = DateTime.Now.Date;
                BeforeSaveAndPost();
                lastDocNumber = Document.DocumentNumber;
                base.Post(IsInteractive, false, false);
            }
            catch (Exception ex)
            {
                // Read before any rollback, so a number assigned during the failed post survives
                // CancelEdit and is written back. The edit is kept, not rolled back, when the
                // message contains "-3001". The exception is not passed on.
                var currentDocNumber = Document.DocumentNumber;

                if (!ex.Message.Contains("-3001"))
                {
                    Document.CancelEdit();
                }

                if (currentDocNumber != lastDocNumber)
                {
                    Document.DocumentNumber = currentDocNumber;
                }
            }
        }

        /// <summary>
        /// Releases the stock lock after the base void, using LockID, or 0 when no document is set.
        /// If base.Void throws, Try logs it and the lock is not released.
        /// </summary>
        public override void Void()
        {
            Try(
                () =>
                {
                    base.Void();
                    int strLockID = 0;
                    if (Document != null)
                        strLockID = Document.LockID;

                    LockStock(false, strLockID);
                }
                );
        }

        /// <summary>
        /// Sets up the channel the same way as Post, then saves. Here the end date is set after
        /// BeforeSaveAndPost.
        /// </summary>
        public override void Save(bool IsInteractive)
        {
            try
            {
                var gtc = FindGenuineChannel();
                if (gtc != null)
                {
                    var timeout = TimeSpan.FromMinutes(120);
                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.ResendMessageIfSecurityContextChanged] = true;
                    // call parameters

                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.ReceiveTimeout] = timeout;
                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.ConnectionTimeout] = timeout;
                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.CallTimeOut] = timeout;
                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.CallTimeOutDS] = (int)timeout.TotalSeconds;
                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.MessageSendTimeout] = timeout;
                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.MessageReceiveTimeout] = timeout;
                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.AllowDropConnection] = true;
                    gtc.ITransportContext.IParameterProvider[Belikov.GenuineChannels.Parameters.GenuineParameter.LeaseTime] = TimeSpan.FromDays(365);
                }
            }
            catch
            {
            }

            var docNum = string.Empty;

            try
            {
                Document.BeginEdit();
                BeforeSaveAndPost();
                Document.EndDateTime = DateTime.Now.Date;
                docNum = Document.DocumentNumber;
                base.Save(IsInteractive);
            }
            catch
            {
                // On failure the edit is always cancelled, and a number assigned during the
                // attempt is put back. This block is wrapped in Try, so only errors from the
                // rollback itself are logged.
                Try(() =>
                        {
                            var currentDocNumber = Document.DocumentNumber;
                            Document.CancelEdit();

                            if (currentDocNumber != docNum)
                            {
                                Document.DocumentNumber = currentDocNumber;
                            }
                        }
                );
            }
        }

        /// <summary>
        /// Returns the first registered GenuineTcpChannel, or null when none is registered; Save
        /// and Post then skip the timeout setup.
        /// </summary>
        private static GenuineTcpChannel FindGenuineChannel()
        {
            foreach (IChannel ch in ChannelServices.RegisteredChannels)
            {
                if (ch is GenuineTcpChannel)
                    return (GenuineTcpChannel)ch;
            }
            return null;
        }

        /// <summary>
        /// Removes the handlers added in OnInitViewer and OnShownForm. The stock lock is released
        /// only for a new count closed without saving. CompleteAdding lets the consumer take any
        /// strings still queued, then leave its loop.
        /// </summary>
        public override void OnExit(bool DocumentSaved)
        {
            Try(
                () =>
                    {
                        detailsGridControl.ToolbarsManager.ToolClick -= ToolbarsManager_ToolClick;

                        scanner.OnGetSerialNumbersEvent -= Scanner_OnGetSerialNumbersEvent;
                        scanner.OnCancelEvent -= Scanner_OnCancelEvent;

                        Grid.KeyDown -= Grid_KeyDown;
                        if (!DocumentSaved && Document.IsNew)
                        {
                            LockStock(false, Document.LockID);
                        }
                        queueLookups.CompleteAdding();
                        base.OnExit(DocumentSaved);
                    }
            );
        }

        /// <summary>
        /// True when the draft counter for the logged-in store and user has a count above 0 for
        /// this document type. A missing type or an error gives false.
        /// </summary>
        private bool DraftsExists(InvCount document)
        {
            return Try(() =>
                {
                    var draftcounter = DraftCounterManager.GetDraftCount(6, WorkspaceCore.GetCurrentLoginedStoreID(), WorkspaceCore.GetCurrentLoginedUserID());
                    if (!draftcounter.ContainsKey(document.DocumentTypeID))
                    {
                        return false;
                    }

                    return draftcounter[document.DocumentTypeID] > 0;
                }
                );
        }

        /// <summary>
        /// Locks or unlocks stock at the current location for the given lock ID; errors are logged
        /// only.
        /// </summary>
        private void LockStock(bool block, int lockID)
        {
            Try(() =>
            {
                    StockListManager.SetStockBockStatus(CurrentLocation.ID, block, lockID);
                }
                );
        }

        /// <summary>
        /// Reads the second column of the first row of the second table; a value of 1 means locked.
        /// Any error, such as a missing table, returns false.
        /// </summary>
        private bool GetLockStockStatus()
        {
            return Try(() =>
                           {
                               DataSet StatusData = StockListManager.GetStockBlockStatus(CurrentLocation.ID);
                               return ((int)StatusData.Tables[1].Rows[0][1] == 1);
                           }
            );
        }

        /// <summary>
        /// Shows a warning box with the default caption and returns the user's button so callers
        /// can act on Cancel.
        /// </summary>
        private DialogResult ShowWarning(string message, MessageBoxButtons buttons)
        {
            return MessageBox.Show(message, ResManager.DefaultMessageCaption, buttons, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Builds the form title from the document type name, adding the number once one exists and
        /// a "new" word for new documents. An empty number uses the DocumentWords format, otherwise
        /// DocumentWords2. Any failure, including a container of another type, is ignored.
        /// </summary>
        private void RefreshDocumentTitle()
        {
            try
            {
                WirelessDocument d = this.Document;
                if (d == null)
                {
                    return;
                }
                string title;

                if (d.DocumentNumber.Length == 0)
                {
                    title = string.Format(GetLocalizedString("DocumentWords"), DictionarySource.LookupName("DocumentTypes", Document.DocumentTypeID));
                }
                else
                {
                    title = string.Format(GetLocalizedString("DocumentWords2"), DictionarySource.LookupName("DocumentTypes", Document.DocumentTypeID), d.DocumentNumber);
                }
                if (d.IsNew)
                {
                    title += " " + GetLocalizedString("NewWord");
                }
                (this.ContainerControl as WirelessDocumentContainer).SetTitleParentalForm(title);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs one lookup on the UI thread. Empty strings do nothing. ChildDialogOpened is set
        /// first, so QueueProcessing drops further strings until a handler clears it. Blind mode
        /// searches by location ID; otherwise the search uses LastVersionID, document type,
        /// reconciliation type and scan option 1 when lookup by serial is configured.
        /// </summary>
        private void InvokeLookupComponent(string LookupString)
        {
            Try(() =>
            {
                _lastProduct = null;
                if (string.IsNullOrEmpty(LookupString))
                {
                    return false;
                }

                InvCount currentDocument = Document;
                LookupComponentProductSelected = false;
                Grid.ChildDialogOpened = true;

                int scanByOption = 0;
                if (InvAdjustmentDataEntryLookUpbyserial)
                    scanByOption = 1;
                try
                {
                    if (InvAdjustmentBlindCount)
                        lookupComponent.InvAdjLookupProductBlindCount(LookupString, CurrentLocation.ID);
                    else
                        lookupComponent.InvAdjLookupProduct(LookupString, CurrentLocation.LastVersionID, currentDocument.DocumentTypeID, currentDocument.ReconciliationType, scanByOption);
                }
                catch
                {
                    // Clears the flag on failure so later queued lookups are not blocked, then
                    // rethrows to Try, which logs the error.
                    Grid.ChildDialogOpened = false;
                    throw;

                }
                return LookupComponentProductSelected;
            }
            );
        }

        /// <summary>
        /// After a standard product from a lookup, with DataEntry_Scanning off, it puts the
        /// product's BackQuantity cell into edit mode. The row is found by comparing the ProductID
        /// cell text with the product code. In every other case focus returns to the lookup box and
        /// _lastProduct is cleared. The setting is read again here, not taken from the cached flag.
        /// </summary>
        private void SetFocusToQuantity()
        {
            Try(
                () =>
                    {
                        //This Focus should be avaiable only when user interacts with the control by typing, scanning or pressing a key
                        //so we validate if the last product added came through the LookupComponent_OnProductSelected or came from Scanner
                        if (_lastProduct != null && _lastProduct.InventoryTypeID == (int)ProductTypeItem.ProductTypes.Standard && !WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.DataEntry_Scanning"))
                        {
                            var row = Grid.Rows.ToList().Find(r => Convert.ToString(r.Cells["ProductID"].Value) == _lastProduct.Code);
                            if (row != null)
                            {
                                Grid.ActiveRow = row;
                                Grid.ActiveCell = row.Cells["BackQuantity"];
                                Application.DoEvents();
                                Grid.PerformAction(UltraGridAction.EnterEditMode);
                                Grid.PerformAction(UltraGridAction.NextCellByTab);
                                return;
                            }
                        }

                        FindForm().Activate();
                        txtQuickLookup.Focus();
                        Application.DoEvents();
                        // switching to lookup text 2 times to ensure it's captured in reference to the issue of scanning attempting to exit.
                        Application.DoEvents();
                        _lastProduct = null;
                    }
            );
        }

        /// <summary>
        /// Returns the same list instance each time, so callers see later additions.
        /// </summary>
        public override List<string> GetToolbarButtons()
        {
            return toolbarKeys;
        }

        /// <summary>
        /// The viewer adds no custom tools of its own, so there is nothing to handle.
        /// </summary>
        public override void OnClickCustomTool(string Key)
        {
        }

        #region UI Events
        /// <summary>
        /// Double-clicking the header panel moves focus back to the lookup box.
        /// </summary>
        private void panel1_DoubleClick(object sender, EventArgs e)
        {
            Try(() =>
                    {
                        txtQuickLookup.Focus();
                    }
            );
        }

        /// <summary>
        /// Opens the product manager with the current lookup text (empty if none), the receiver ID
        /// and the lock ID. ChildDialogOpened stays true until the manager raises its closed event.
        /// </summary>
        private void txtQuickLookup_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Try(() =>
                    {
                        string sLookuptxt=String.Empty;
                        if (!string.IsNullOrEmpty(txtQuickLookup.Text))
                            sLookuptxt = txtQuickLookup.Text;

                        Grid.ChildDialogOpened = true;
                        LookupComponentProductSelected = false;
                        txtQuickLookup.Text = txtQuickLookup.Text ?? "";
                       lookupComponent.ShowProductManager(sLookuptxt, Document.ReceiverID, Document.LockID);
                    }
            );
        }

        /// <summary>
        /// Deleting through the grid toolbar clears the lookup box and moves focus to it.
        /// </summary>
        private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "Delete")
            {
                txtQuickLookup.Text = String.Empty;
                txtQuickLookup.Focus();
            }
        }

        /// <summary>
        /// Tab or Enter in a BackQuantity cell ends that entry and returns focus to the lookup box.
        /// Either key commits grid data, and errors are ignored. Delete removes the first selected
        /// row if the grid allows it; with nothing selected, the key goes to the viewer's own
        /// OnKeyDown.
        /// </summary>
        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            Try(() =>
            {
                switch (e.KeyCode)
                {
                    case Keys.Tab:
                    case Keys.Enter:
                        try
                        {
                            if ((Grid.ActiveCell != null) && (Grid.ActiveCell.Column.Key.Equals("BackQuantity")))
                            {
                                txtQuickLookup.Text = String.Empty;
                                txtQuickLookup.Focus();
                                e.Handled = true;
                            }
                            detailsGridControl.UpdateData();
                        }
                        catch
                        {
                        }
                        break;
                    case Keys.Delete:
                        if (Grid.Selected.Rows.Count > 0)
                        {
                            var RowToDelete = Grid.Selected.Rows[0];
                            if (Grid.CanBeDeleted(RowToDelete))
                            {
                                Grid.DeleteRow(RowToDelete);
                                txtQuickLookup.Text = String.Empty;
                                txtQuickLookup.Focus();
                                e.Handled = true;
                            }
                        }
                        else
                            base.OnKeyDown(e);
                        break;
                }
            }
                );
        }

        /// <summary>
        /// Enter in the lookup box queues the trimmed text, even an empty string, which the
        /// consumer skips. The box is cleared only when trimming changed nothing: "123" is cleared,
        /// " 123" is queued as "123" but stays in the box. The key is still passed to the base
        /// handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (txtQuickLookup.Focused && Keys.Return == keyData)
            {
                string LookupString = txtQuickLookup.Text.Trim();
                queueLookups.Add(LookupString);
                if (LookupString.Equals(txtQuickLookup.Text))
                {
                    txtQuickLookup.Text = String.Empty;
                }
                Trace.WriteLine("ProcessCmdKey: " + LookupString);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Runs on a pool thread and blocks until a string arrives or adding is completed. Strings
        /// that are empty, or that arrive while a child dialog is open, are dropped, not retried.
        /// Invoke is synchronous, so lookups run one at a time in queue order. A disposed viewer or
        /// a missing window handle ends the loop.
        /// </summary>
        private void QueueProcessing(object state)
        {
            Trace.WriteLine("QueueProcessing started.");

            foreach (var LookupString in queueLookups.GetConsumingEnumerable())
            {
                if (!string.IsNullOrEmpty(LookupString) && !Grid.ChildDialogOpened)
                {
                    Trace.WriteLine("LookupString: " + LookupString);
                    try
                    {
                        Invoke(new Action<string>(InvokeLookupComponent), LookupString);
                    }
                    catch (ObjectDisposedException)
                    {
                        break;
                    }
                    catch (InvalidOperationException)
                    {
                        break;
                    }
                }
                Application.DoEvents();
            }

            Trace.WriteLine("QueueProcessing finished.");
        }
        #endregion

        #region Lookup Component's events handlers
        /// <summary>
        /// Validates the picked product, then adds a grid row, a serial or an undefined-product
        /// entry depending on the mode flags. Existing rows are found by ProductID, or by Lookup in
        /// blind mode.
        /// </summary>
        private void LookupComponent_OnProductSelected(ProductRow Product, ProductRow LinkedSIM)
        {
            _lastProduct = Product;
            try
            {
                var key = "ProductID";

                if (InvAdjustmentBlindCount)
                {
                    key = "Lookup";
                }

                if (Product != null)
                {
                    #region -Verify Reconciliation Type-
                    // A value of -1 on the reconciliation type skips that part of the check, so
                    // only the set inventory type or system category must match.
                    if ((Product.InventoryTypeID != ReconciliationType.InventoryTypeId &&
                         ReconciliationType.InventoryTypeId != -1) ||
                        (Product.SystemCategoryID != ReconciliationType.SystemCategoryId &&
                         ReconciliationType.SystemCategoryId != -1))
                    {
                        ShowWarning(
                            string.Format(
               ResManager.GetString(ResourceMessage.ProductIsNotFromCorrectReconciliationType_Warning_Message),
                    ReconciliationType.Name),
                            MessageBoxButtons.OK);
                        return;
                    }
                    #endregion

                    #region -IMEIs and lottery products (new inventory types) are not available in inventory adjustments-
                    if (Product.InventoryTypeID == (int)ProductTypeItem.ProductTypes.Lottery)
                    {
                        //replacing the message to handle the display of the message when the product type is IMEI and 
                        //intended as Inventory Adjustment
                        ShowWarning(ResManager.GetString(ResourceMessage.IMEIsOrQuantifierNotControlledQuantityWarning), MessageBoxButtons.OK);
                        return;
                    }
                    if (Product.SystemCategoryID == (int)ProductTypeItem.ProductTypes.Lottery)
                    {
                        ShowWarning(string.Format(ResManager.GetString(ResourceMessage.ProductIsNotFromCorrectReconciliationType_Warning_Message), this.ReconciliationType.Name),
                                    MessageBoxButtons.OK);
                        return;
                    }
                    #endregion

                    #region -Verifies if the product exists-
                    // Repeats are allowed for standard products under data-entry scanning (each
                    // scan adds quantity), for serial products carrying a serial, and for
                    // undefined products in blind count. Any other product already in the grid is
                    // refused.
                    var simFlag = InvAdjustmentDataEntryScanning && Product.InventoryTypeID == (int)ProductTypeItem.ProductTypes.Standard;
                    var serialFlag = !string.IsNullOrWhiteSpace(Product.Serial) && Product.InventoryTypeID == (int)ProductTypeItem.ProductTypes.Serial;
                    var unidentifiedFlag = InvAdjustmentBlindCount && Product.InventoryTypeID == (int) ProductTypeItem.ProductTypes.Undefined;
                    var isRepeatAllowed = simFlag || serialFlag || unidentifiedFlag;

                    if (Grid.ProductExists(Product.Code) && !isRepeatAllowed)
                    {
                        ShowWarning(ResManager.GetString(ResourceMessage.ProductAlreadyInListWarningMessage), MessageBoxButtons.OK);
                        txtQuickLookup.Text = string.Empty;
                        return;
                    }
                    #endregion

                    #region -Verifies if the serial has been already registered-
                    // In blind count, a scanned serial already in the grid is refused, unless
                    // checklist prefill with visible quantity is on.
                    if (InvAdjustmentBlindCount && !string.IsNullOrWhiteSpace(Product.Serial))
                    {
                        if (InvAdjustmentFillInModeScanning || !InvAdjustmentFillInModeCheckListPrefillQuantity || InvAdjustmentFillInModeCheckListHideSystemQuantity)
                        { 
                            if (Grid.InOrder(Product.Serial.Trim(), Product.VersionID))
                            {
                                MessageBox.Show(ResManager.GetString(ResourceMessage.Documents_UI_InvCountViewer_Already_inc), WorkspaceCore.MessageBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }
                    #endregion

                    // The flag is set only once every check has passed. Each early return above
                    // still runs the finally block but skips the two data updates at the end.
                    LookupComponentProductSelected = true;
                    Grid.BeginUpdate();
                    var newRow = Grid.Rows.Band.AddNew();
                    var oldRow = Grid.GetRowForCellValue(key, Product.Code, false);

                    //Get the row associated to the Undefined product
                    if (oldRow == null || String.IsNullOrWhiteSpace(Product.Serial))
                    {
                        // Builds a fresh row with quantity 1 when there is no matching row or no
                        // serial. Otherwise the placeholder row only receives a ProductID of -997;
                        // the serial goes onto the existing row's detail, and the placeholder is
                        // hidden and later removed.
                        Grid.BuildRowByProduct(newRow, Product, 1);
                        Grid.UpdateRowFlags(newRow);
                    }
                    //If the row exists, we don't want the BuildRowByProduct to call the OnWasAdded events, so we deactive the onWasAdded
                    //to avoid the re postion of the undefined product in the grid row
                    else
                    {
                        newRow.Cells["ProductID"].Value = -997;
                    }

                    // Only checklist prefill with visible quantity loads system stock into the new
                    // row.
                    if(!InvAdjustmentFillInModeScanning && InvAdjustmentFillInModeCheckListPrefillQuantity && !InvAdjustmentFillInModeCheckListHideSystemQuantity)
                    {
                        Grid.LoadStock4Product(newRow);
                    }

                    InvAdjustmentDetail detail = null;
                    // A detail is matched to its grid row through the row's ID Guid.
                    var RowId = (Guid)newRow.Cells["ID"].Value;
                    if (String.IsNullOrWhiteSpace(Product.Serial))
                    {
                        detail = Document.Details[RowId];
                    }
                    else
                    {
                        if(oldRow != null)
                            detail = oldRow.ListObject as InvAdjustmentDetail;
                        if (detail == null)
                        {
                            detail = Document.Details[RowId];    
                        }
                        else if (newRow != oldRow)
                        {
                            newRow.Hidden = true;
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(Product.Serial))
                    {
                        //Fill in Mode: Scanner hides the system's quantity OR fill in mode doesn't use the checklist...
                        //Instead of showing an Warning the backquantity works same as the serialized product in no fill mode in
                        //count
                        if (!InvAdjustmentFillInModeScanning && InvAdjustmentFillInModeCheckListPrefillQuantity && !InvAdjustmentFillInModeCheckListHideSystemQuantity)
                        {
                            if (oldRow != null)
                            {
                                ShowWarning(ResManager.GetString(ResourceMessage.Product_Already_Exist_In_List), MessageBoxButtons.OK);
                            }
                        }
                        else
                        {
                            if (Grid.InOrder(Product.Serial.Trim(), Product.VersionID))
                            {
                                MessageBox.Show(ResManager.GetString(ResourceMessage.Documents_UI_InvCountViewer_Already_inc), WorkspaceCore.MessageBoxCaption,
                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                                
                            InvSerialProduct newSerial = detail.SerialList.AddNew();
                            detail.BackQuantity++;
                            newSerial.Serial2 = Product.Serial;
                            newSerial.BinId = Product.BinID;
                            newSerial.GradeCodeId = Product.GradeCodeId;
                        }

                        // The existing row is selected and activated so the user sees where the
                        // serial went.
                        if (oldRow != null)
                        {
                            Grid.Selected.Rows.Clear();
                            Grid.ActiveRow = null;
                            oldRow.Selected = true;
                            oldRow.Activate();
                        }
                    }
                    else if (Product.InventoryTypeID == (int)ProductTypeItem.ProductTypes.Serial)
                    {
                        // A serial product picked without a serial builds its row and opens the
                        // serial scanner, except in checklist prefill with visible quantity.
                        if (InvAdjustmentFillInModeScanning || !InvAdjustmentFillInModeCheckListPrefillQuantity || InvAdjustmentFillInModeCheckListHideSystemQuantity)
                        {
                            Grid.BuildRowByProduct(newRow, Product, 1);
                            Grid.UpdateRowFlags(newRow);
                            Grid.InvokeSerialScanner(newRow);
                        }
                    }
                    else if (InvAdjustmentDataEntryScanning)
                    {
                        // In blind count, undefined products are tallied by their BlindLookup
                        // identifier. A repeat adds 1; a first scan takes the product's quantity
                        // and the row ID.
                        if (InvAdjustmentBlindCount && Product.InventoryTypeID == (int)ProductTypeItem.ProductTypes.Undefined)
                        {
                            var product = Document.UndefinedProducts.FirstOrDefault(up => up.Identifier == Product.BlindLookup);

                            //Id was already added in the undefinedproduct list, so just add one to the quantity
                            if (product != null)
                            {
                                product.Quantity += 1;
                            }
                            // Add a new id to the list
                            else
                            {
                                var newUnidentifiedProduct = Document.UndefinedProducts.AddNew();
                                newUnidentifiedProduct.Quantity = Product.Quantity;
                                newUnidentifiedProduct.Id = RowId;
                                newUnidentifiedProduct.Identifier = Product.BlindLookup;
                            }
                        }

                        Grid.UpdateStdProductQty(newRow);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only. The finally block ends the grid update and, unless the
                // scanner is running, removes hidden rows, clears the dialog flag and sets focus.
                // The scanner's event handlers do the same when the scanner finishes.
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                Try(
                    () =>
                    {
                        Grid.EndUpdate();
                        if (!Grid.IsScannerRunning)
                        {
                            Grid.RemoveHiddenRows();
                            Grid.ChildDialogOpened = false;
                            SetFocusToQuantity();
                        }
                    }
                    );
            }
            detailsGridControl.UpdateData();
            Grid.UpdateGridData();
        }

        /// <summary>
        /// Clears the dialog flag so queued lookups resume. Focus moves only when no scanner
        /// session is active.
        /// </summary>
        private void LookupComponent_OnClosed(object sender, EventArgs e)
        {
            Try(() =>
                    {
                        Grid.ChildDialogOpened = false;
                        if (!Grid.IsScannerRunning)
                        {
                            SetFocusToQuantity();
                        }
                    }
            );
        }

        #endregion
        #region Scanner Events

        /// <summary>
        /// For each scanned serial, a serial the detail already knows gets Serial2 set, marking it
        /// counted. An unknown serial is added with an empty Serial1 and the scan as Serial2, and
        /// empty scans are skipped. The row's quantity is then recomputed from the serial list. The
        /// finally block always clears both the dialog and scanner flags.
        /// </summary>
        private void Scanner_OnGetSerialNumbersEvent(WirelessDetail Detail, DataTable v_DataTable)
        {
            try
            {
                Grid.ChildDialogOpened = false;

                var detail = Detail as InvAdjustmentDetail;

                foreach (DataRow dr in v_DataTable.Rows)
                {
                    var srl = dr["Serial"].ToString();

                    var idx = detail.GetSerialIndex(srl);

                    if (idx != -1)
                    {
                        if (srl.Length > 0)
                        {
                            var serial = (SerialProduct)detail.SerialList[idx];
                            serial.Serial2 = srl;
                        }
                        continue;
                    }

                    if (srl.Length > 0)
                    {
                        var newProduct = (SerialProduct)detail.SerialList.AddNew();
                        newProduct.Serial1 = "";
                        newProduct.Serial2 = srl;
                    }
                }
                var newRow = Grid.GetRowForCellValue("ID", detail.ID, false);

                if (newRow == null)
                    return;

                Grid.SetProductQuantity(detail, Grid.GetSerialsCount(detail, 2));
                // Activating Cost and then moving back and tab-forward leaves the cursor in the
                // next editable cell after the quantity update.
                Grid.ActiveCell = Grid.GetRowForCellValue("ID", detail.ID, false).Cells["Cost"];
                Grid.ReactivateLostCell();
                Grid.PerformAction(UltraGridAction.PrevCell);
                Grid.PerformAction(UltraGridAction.NextCellByTab);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                Try(() =>
                {
                    Grid.RemoveHiddenRows();
                    SetFocusToQuantity();
                    Grid.ChildDialogOpened = false;
                    Grid.IsScannerRunning = false;
                }
                );
            }
        }

        /// <summary>
        /// On cancel, quantities are recomputed from the serials already recorded, for the detail
        /// and any linked detail, and the row's BackQuantity cell is reactivated. The finally block
        /// resets the same flags as a completed scan.
        /// </summary>
        private void Scanner_OnCancelEvent(WirelessDetail Detail)
        {
            try
            {
                Grid.ChildDialogOpened = false;

                var detail = Detail as InvAdjustmentDetail;
                Grid.SetProductQuantity(detail, Grid.GetSerialsCount(detail, 2));

                var linked = Grid.GetLinkedProductDetail(detail);

                if (linked != null)
                {
                    Grid.SetProductQuantity(linked, Grid.GetSerialsCount(linked, 2));
                }

                var newRow = Grid.GetRowForCellValue("ID", detail.ID, false);

                if (newRow == null)
                    return;

                Grid.ActiveCell = newRow.Cells["BackQuantity"];
                Grid.ReactivateLostCell();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                Try(() =>
                {
                    Grid.RemoveHiddenRows();
                    SetFocusToQuantity();
                    Grid.ChildDialogOpened = false;
                    Grid.IsScannerRunning = false;
                }
                );
            }
        }
        #endregion
        #region Try Catch Wrappers

        /// <summary>
        /// Logs any exception through the workspace handler and never rethrows, so a failure midway
        /// leaves earlier steps applied.
        /// </summary>
        private void Try(Action f)
        {
            try
            {
                f();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// On an exception it returns default(T): false for the bool callers here, null for
        /// references.
        /// </summary>
        private T Try<T>(Func<T> f)
        {
            try
            {
                return f();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            return default(T);
        }
        #endregion
    }
}
