/*
 * Provides the screen for an inventory adjustment "add" document. Header controls and a details
 * grid are bound to the document, and the viewer decides which toolbar actions are enabled and
 * drives saving and posting. OnInitViewer sets up the sender and receiver of a new document from
 * the logged-in store, unless the document has a parent (recon mode). It then registers toolbar
 * keys and permission signatures before the base initialization runs. Post commits the grid row,
 * gathers serial numbers, and may ask for EOL confirmation, a reference number and the AlreRen
 * inventory step before calling the base post. A flag shared between Post calls records whether
 * the AlreRen inventory step has already run.
 */
using ValnoLia.Documents;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.InvAdjustment;
using ValnoLia.Documents.UI.Components.Document.Control;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;
using ValnoLia.Documents.UI.Components.Document.Forms;
using ValnoLia.Documents.UI.Controls;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client;
using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValnoLia.Documents.UI.Components.Document.InvAdjustment
{
    public class InvAdjustmentAddViewer : WirelessDocumentViewerBase
    {
        /// <summary>
        /// Set only by a browser-only Post call. Once true, later Post calls skip the
        /// ProcessAlreRenInventory prompt.
        /// </summary>
        private bool _isAlreRenInventoryPerformed = false;

        /// <summary>
        /// Recon mode hides Save Draft, disables the Save key, and treats the document's receiver
        /// as the current location.
        /// </summary>
        private bool IsReconMode
        {
            get { return Document.ParentID != Guid.Empty; }
        }

        private bool isInitialized;
        private bool IsInitialized
        { get { return isInitialized; } }

        private const string PrintBarcodes = "PrintInvWorkSheet";
        /// <summary>
        /// Filled by SetupToolBarKeys during OnInitViewer and returned unchanged by
        /// GetToolbarButtons.
        /// </summary>
        private List<string> toolbarKeys = new List<string>();

        [System.ComponentModel.Browsable(false)]
        public InvAdjustmentAdd Document
        {
            get
            {
                // The designer has no document, so null is returned there. Outside the designer
                // the result is also null when the base document is not an InvAdjustmentAdd.
                if (this.DesignMode) return null;

                return base.Document as InvAdjustmentAdd;
            }
        }

        private int DetailsCount
        {
            get { return detailsGridControl.GridControl.Count; }
        }

        private bool isNew;
        [System.ComponentModel.Bindable(false)]
        public bool IsNew
        {
            get
            {
                return isNew;
            }
            set
            {
                // The data binding added in OnInitViewer pushes Document.IsNew here. So the
                // document number can be edited only on new documents, and the date only while the
                // document is not posted.
                isNew = value;
                editorControlDocNum.Enabled = isNew ;
                editorControlStartDate.Enabled = !Document.IsPosted;
            }
        }

        private void RefreshDocumentTitle()
        {
            try
            {
                InvAdjustmentAdd invAdjAdd = this.Document;
                if (invAdjAdd == null) return;
                string documentText;
                // An empty number means the document is not numbered yet, so the title shows only
                // the type name. Otherwise the number is added through the "Document2Words"
                // format.
                if (invAdjAdd.DocumentNumber.Length == 0)
                {
                    documentText = string.Format(GetLocalizedString("DocumentWords"), DictionarySource.LookupName("DocumentTypes", Document.DocumentTypeID));
                }
                else  // Loaded document
                {
                    documentText = string.Format(GetLocalizedString("Document2Words"),
                        DictionarySource.LookupName("DocumentTypes", Document.DocumentTypeID),
                        invAdjAdd.DocumentNumber);
                }

                // New documents get the localized "new" word appended, for example "<type>
                // <number> <new>".
                if (invAdjAdd.IsNew)
                    documentText += " " + GetLocalizedString("NewWord");

                ((WirelessDocumentContainer)this.ContainerControl).SetTitleParentalForm(documentText);
            }
            catch { }
        }

        public InvAdjustmentAddViewer()
            : base()
        {
            InitializeComponent();
        }

        private void FormatHeader()
        {

            // Dates later than today are rejected by the editor. The store combo stays disabled
            // because the receiver is set in code.
            editorControlStartDate.DateTimeEditor.MaxDate = System.DateTime.Now.Date;
            dictionaryComboControLocation.Enabled = false; 

            mainToolbarControl.HideSaveDraft = IsReconMode;

        }

        private void SetupToolBarKeys()
        {
            toolbarKeys.Add(PostKey);
            toolbarKeys.Add(SaveKey);
            toolbarKeys.Add(VoidKey);
            toolbarKeys.Add(PrintKey);
            toolbarKeys.Add("ImportShipment");
        }

        private void SetupPermissions()
        {
            signatureKeys.Add(PostKey, "M032A003S001F001");
            signatureKeys.Add(SaveKey, "M032A003S001F002");
            signatureKeys.Add(ModifyDocumentKey, "M032A003S001F003");
            signatureKeys.Add(ModifyDraftKey, "M032A003S001F004");
            signatureKeys.Add(VoidKey, "M032A003S001F005");
            signatureKeys.Add(PrintKey, "M032A003S001F006");
            signatureKeys.Add(LinkedDocument, "M032A001");
        }

        /// <summary>
        /// Default/ Basic rule implementation
        /// </summary>
        public override bool IsToolEnable(string Key)
        {
            bool Result = false;
            // The document counts as this location's when its receiver code matches the logged-in
            // store. In recon mode the check always passes.
            bool isMyLocation = Document.ReceiverCode == WorkspaceCore.GetCurrentLoginedStoreID() || IsReconMode;

            // Access is looked up through the signature registered for the key in
            // SetupPermissions; only execute access counts.
            bool IsAccess = IsAccessAllowed(Key) == wscommon.Accessible.eExecute;
            // For example, Post is enabled only when the toolbar is Saveable, the location matches
            // and access is granted. Save also requires that the viewer is not in recon mode.
            // ImportShipment is always enabled, and any other key is disabled.
            switch (Key)
            {
                case VoidKey: Result = mainToolbarControl.Voidable && isMyLocation && IsAccess; break;
                case PostKey: Result = mainToolbarControl.Saveable && isMyLocation && IsAccess; break;
                case SaveKey: Result = (mainToolbarControl.SaveableDraft && IsAccess) && !IsReconMode; break;
                case PrintKey: Result = (IsAccess); break;
                case LinkedDocument: Result = (IsAccess); break;
                case "ImportShipment": Result = true; break;
                default: break;
            }
            return Result;
        }

        /// <summary>
        /// Initializes the viewer
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void OnInitViewer()
        {
            if (this.DesignMode)
                return;

            if (this.Document == null)
                throw new DocumentsUIException("There is no valid document passed to InvReconciliationViewer viewer class");

            // The current location starts as the logged-in store's dictionary entry. In recon mode
            // it is then replaced by a location built from the document's receiver.
            CurrentLocation = DictionarySource.LookupDictionaryObject("Locations", WorkspaceCore.GetCurrentLoginedStoreID(), false) as LocationItem;

            if (IsReconMode)
            {
                CurrentLocation = new LocationItem();
                CurrentLocation.ID = this.Document.ReceiverCode;
                CurrentLocation.LastVersionID = this.Document.ReceiverID;
            }
            // A new document outside recon mode is sent from the fixed Alreren store to the
            // current location. Pending UI messages are processed before the title is refreshed.
            if (this.Document.IsNew && !IsReconMode)
            {
                Document.SenderID = (int)StoreType.Alreren;
                Document.SenderCode = (int)StoreCode.AlrerenCode;
                Document.ReceiverID = CurrentLocation.LastVersionID;
                Document.ReceiverCode = CurrentLocation.ID;
                LoadConfigurationSettings();

                Application.DoEvents();
            }

            RefreshDocumentTitle();

            Prepare4ReconMode();
           
            this.SetupToolBarKeys();
            this.SetupPermissions();

           
            try
            {
                // Binding IsNew runs the IsNew setter, which enables or disables the editors. A
                // binding failure is reported, and initialization still continues.
                DataBindings.Add("IsNew", this.Document, "IsNew");
            }
            catch (Exception err)
            {
                WorkspaceCore.HandleException(err);
            }


            // Runs after the toolbar keys and permission signatures are registered, so the base
            // initialization can use them.
            base.OnInitViewer();

            //display document status bar
            this.DocumentStatusID = DocumentStatusID;
            
        }

        /// <summary>
        /// Shown Viewer 
        /// </summary>
        public override void OnShownForm()
        {
            if (this.DesignMode)
                return;

            if (this.Document == null)
                throw new DocumentsUIException("There is no valid document passed to InvReconciliationViewer viewer class");

            // The header is formatted on show, not on initialization.
            FormatHeader();
        }

        private void Prepare4ReconMode()
        {

        }

        protected override void UpdateViewerData() { }

        public override void Post(bool IsInteractive, bool showOnlyAlrerenInventoryBrowser = false, bool isShipAndReceive = false)
        {
            this.CommintRow();
            // An unposted document uses every serial of its serial-category details. A posted
            // document uses only the serials whose operation is Add, when any exist, and otherwise
            // all of them. For example, serials A(Add) and B(other) give [A], while A and B with
            // no Add entry give [A, B].
            var serialProductsToCheck = Document.IsPosted 
                ? (Document.Details.Where(o => o.SystemCategory == (int)WirelessProdCategory.Serial).SelectMany(o => o.SerialList)
                    .Where(o => o.OperationType == (int)WirelessActionType.Add).Any() 
                    ? Document.Details.Where(o => o.SystemCategory == (int)WirelessProdCategory.Serial)
                        .SelectMany(o => o.SerialList)
                        .Where(o => o.OperationType == (int)WirelessActionType.Add)
                        .Select(o => o.Serial1)
                        .ToList()
                    : Document.Details.Where(o => o.SystemCategory == (int)WirelessProdCategory.Serial)
                        .SelectMany(o => o.SerialList.Select(s => s.Serial1))
                        .ToList())
                : Document.Details.Where(o => o.SystemCategory == (int)WirelessProdCategory.Serial).SelectMany(o => o.SerialList.Select(s => s.Serial1)).ToList();  
                
            // In browser-only mode the result is remembered so a later Post skips the inventory
            // prompt; nothing is posted here.
            if (showOnlyAlrerenInventoryBrowser)
            {
                _isAlreRenInventoryPerformed = ProcessAlreRenInventory((DocumentTypes)Document.DocumentTypeID, serialProductsToCheck, null, null);
                return;
            }

            //save the status id in case exception is occurred.
            int statusIDBak = Document.DocumentStatusID;
            try
            {
                // Pending grid edits are committed first so the EOL scan and the base post see
                // the row being edited.
                this.CommintRow();

                // The EOL check applies only to MaterialAdjustment documents. One EOL detail is
                // enough to show the confirmation, and answering No leaves without posting and
                // without touching the status.
                if ((int)DocumentTypes.MaterialAdjustment == Document.DocumentTypeID)
                {
                    bool isEOL = false;

                    foreach (InvAdjustmentDetail det in Document.Details)
                    {
                        if (det.IsEOL)
                        {
                            isEOL = true;
                            break;
                        }
                    }
                    if (isEOL)
                    {
                        EOLConfirmationForm eolCfmrm = new EOLConfirmationForm(Document);

                        DialogResult cfmresult = eolCfmrm.ShowDialog(this);
                        eolCfmrm.Dispose();
                        if (DialogResult.No == cfmresult)
                        {
                            return;
                        }
                    }

                }
                // When configuration requires a reference number, an empty field shows a warning
                // and stops the post.
                if (WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.RefNum"))
                { if (controlRefNum.Text == "") {


                        System.Windows.Forms.MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.Message_ReferenceNumberError),
                                       WorkspaceCore.MessageBoxCaption,
                                      System.Windows.Forms.MessageBoxButtons.OK,
                                      System.Windows.Forms.MessageBoxIcon.Warning);
                    
                        return; }
                
                }

                // A false result from the inventory process cancels the post before anything is
                // sent to the base.
                if (!_isAlreRenInventoryPerformed)
                {
                    if (!ProcessAlreRenInventory((DocumentTypes)Document.DocumentTypeID, serialProductsToCheck,
                        "In order to complete the process you must register device serial numbers in the AlreRen Inventory Management System. Do you want to continue the process in the AlreRen Inventory Management System?",
                        null))
                    {
                        return;
                    }
                }

                // The status is set to posted only after the base post returns normally.
                base.Post(IsInteractive, false, false);

                //change the document state
                Document.DocumentStatusID = (int)DocumentStates.PostedCode;

            }
            catch (DocumentNotValidException)
            {
                // A validation failure restores the earlier status. It is rethrown only for
                // interactive posts, so non-interactive callers just return.
                Document.DocumentStatusID = statusIDBak;
                if (IsInteractive)
                    throw;
            }
            catch
            {
                // Any other failure is rethrown after restoring the status, so the caller can
                // tell the post did not happen.
                Document.DocumentStatusID = statusIDBak;
                throw;
            }

        }

        public override void Save(bool IsInteractive)
        {
            // The row being edited is committed first so the base save includes it.
            this.CommintRow();
            base.Save(IsInteractive);
        }

        private void CommintRow()
        {
            // When the grid is not an InvAdjAddGrid the cast gives null, and no row is committed.
            InvAdjAddGrid invAdj = (detailsGridControl.GridControl as InvAdjAddGrid);

            if (invAdj != null)
            {
                invAdj.CommintRow();
            }
        }

        private void LockStok()
        {
        }

        bool InvAdjustmentFillInModeScanning, InvAdjustmentFillInModeScanHideSystemQuantity, InvAdjustmentFillInModeCheckListHideSystemQuantity, InvAdjustmentFillInModeCheckListPrefillQuantity,
        InvAdjustmentDataEntryScanning, InvAdjustmentDataEntryLookUpbyserial;
        InvAdjustmentAverageCost InvAdjustmentAverageCost;
        MelreVex.Wireless.Business.LocationItem CurrentLocation;
        /// <summary>
        /// Reads six configuration flags into fields. It is called only for new documents outside
        /// recon mode.
        /// </summary>
        private void LoadConfigurationSettings()
        {
            InvAdjustmentFillInModeScanning = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.FillInMode_Scanning");
            InvAdjustmentFillInModeScanHideSystemQuantity = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.FillInMode_ScanHideSystemQuantity");
            InvAdjustmentFillInModeCheckListHideSystemQuantity = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.FillInMode_CheckList_HideSystemQuantity");
            InvAdjustmentFillInModeCheckListPrefillQuantity = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.FillInMode_CheckList_PrefillQuantity");
            InvAdjustmentDataEntryScanning = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.DataEntry_Scanning");
            InvAdjustmentDataEntryLookUpbyserial = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.DataEntry_LookUpbyserial");
        }


        public override List<string> GetToolbarButtons() { return toolbarKeys; }
        public override void OnClickCustomTool(string Key)
        {
            switch (Key)
            {
                // Importing adds rows through the details grid's ImportAdd.
                case "ImportShipment": (detailsGridControl.GridControl as InvAdjAddGrid).ImportAdd(); break;
                default:
                    break;
            }
            
        }

        private void dictionaryComboControLocation_Load(object sender, EventArgs e)
        {

        }

        private void editorControl1_Load(object sender, EventArgs e)
        {

        }

        private void editorControlAssignedTo_Load(object sender, EventArgs e)
        {

        }

        private void detailsGridControl_Enter(object sender, EventArgs e)
        {
            

        }

        private void editorControlDocNum_Leave(object sender, EventArgs e)
        {

        }

        private void editorControlStartDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private System.ComponentModel.IContainer components = null;
        private DetailsGridControl detailsGridControl;
        private TotalLabelControl totalLabelControl;
        private System.Windows.Forms.Panel panel1;
        private DictionaryComboControlEx dictionaryComboControLocation;
        private UltraLabel labelLocation;
        private DateTimeControl editorControlStartDate;
        private UltraLabel labeStartDate;
        private DocNumberEditor editorControlDocNum;
        private SectionLabelControl sectionLabelControl;
        private MainToolbarControl mainToolbarControl;
        private EditorControl editorControlNote;
        private UltraLabel ultraLabel2;
        private EditorControl editorControlTitle;
        private UltraLabel labelTitle;
        private EditorControl controlRefNum;
        private UltraLabel labelRefNo;
        private DocNumStaticControl docNumStaticControl;

        /// <summary>
        /// Disposes designer components when disposing is true, then lets the base class release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The details grid is created from the InvAdjAddGrid type name and bound to Details. Each
        /// editor's BindingMember names the document property it edits, and the store combo stores
        /// LastVersionID into ReceiverID. The fill grid is added first and the toolbar last, so
        /// docking stacks the toolbar, section label and header panel at the top, and the grid
        /// takes the remaining space. The totals control is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.detailsGridControl = new DetailsGridControl();
            this.totalLabelControl = new TotalLabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.docNumStaticControl = new DocNumStaticControl();
            this.controlRefNum = new EditorControl();
            this.labelRefNo = new UltraLabel();
            this.editorControlTitle = new EditorControl();
            this.labelTitle = new UltraLabel();
            this.editorControlNote = new EditorControl();
            this.ultraLabel2 = new UltraLabel();
            this.dictionaryComboControLocation = new DictionaryComboControlEx();
            this.labelLocation = new UltraLabel();
            this.editorControlStartDate = new DateTimeControl();
            this.labeStartDate = new UltraLabel();
            this.editorControlDocNum = new DocNumberEditor();
            this.sectionLabelControl = new SectionLabelControl();
            this.mainToolbarControl = new MainToolbarControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // detailsGridControl
            // 
            this.detailsGridControl.BindingMember = "Details";
            this.detailsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsGridControl.GridClassName = "ValnoLia.Documents.UI.Components.Document.Control.Grid.InvAdjAddGrid,ValnoLia.Documents.UI";
            this.detailsGridControl.Location = new System.Drawing.Point(0, 158);
            this.detailsGridControl.Name = "detailsGridControl";
            this.detailsGridControl.Size = new System.Drawing.Size(950, 319);
            this.detailsGridControl.TabIndex = 2;
            this.detailsGridControl.Value = null;
            this.detailsGridControl.Enter += new System.EventHandler(this.detailsGridControl_Enter);
            // 
            // totalLabelControl
            // 
            this.totalLabelControl.AddionalAmountDataMember = "TermDiscount";
            this.totalLabelControl.AdditionalAmount = new decimal(new int[] { 0, 0, 0, 0 });
            this.totalLabelControl.AdditionalAmountCaption = "Bill Due Amount";
            this.totalLabelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.totalLabelControl.Location = new System.Drawing.Point(0, 477);
            this.totalLabelControl.Name = "totalLabelControl";
            this.totalLabelControl.SalesTax = new decimal(new int[] { 0, 0, 0, 0 });
            this.totalLabelControl.ShippingCost = new decimal(new int[] { 0, 0, 0, 0 });
            this.totalLabelControl.ShowSalesTax = false;
            this.totalLabelControl.ShowTopLine = false;
            this.totalLabelControl.Size = new System.Drawing.Size(950, 63);
            this.totalLabelControl.SubTotal = new decimal(new int[] { 0, 0, 0, 0 });
            this.totalLabelControl.TabIndex = 3;
            this.totalLabelControl.TabStop = false;
            this.totalLabelControl.TotalAmount = new decimal(new int[] { 0, 0, 0, 0 });
            this.totalLabelControl.TotalRestockingFee = new decimal(new int[] { 0, 0, 0, 0 });
            this.totalLabelControl.Value = null;
            this.totalLabelControl.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.docNumStaticControl);
            this.panel1.Controls.Add(this.controlRefNum);
            this.panel1.Controls.Add(this.labelRefNo);
            this.panel1.Controls.Add(this.editorControlTitle);
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.editorControlNote);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.dictionaryComboControLocation);
            this.panel1.Controls.Add(this.labelLocation);
            this.panel1.Controls.Add(this.editorControlStartDate);
            this.panel1.Controls.Add(this.labeStartDate);
            this.panel1.Controls.Add(this.editorControlDocNum);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(950, 98);
            this.panel1.TabIndex = 1;
            this.panel1.TabStop = true;
            // 
            // docNumStaticControl
            // 
            this.docNumStaticControl.BindingMember = "DocumentTypeID";
            this.docNumStaticControl.Location = new System.Drawing.Point(12, 12);
            this.docNumStaticControl.Name = "docNumStaticControl";
            this.docNumStaticControl.RightAligned = false;
            this.docNumStaticControl.Size = new System.Drawing.Size(90, 21);
            this.docNumStaticControl.TabIndex = 0;
            this.docNumStaticControl.Value = null;
            // 
            // controlRefNum
            // 
            this.controlRefNum.BindingMember = "ReferenceNumber";
            this.controlRefNum.Location = new System.Drawing.Point(108, 66);
            this.controlRefNum.Name = "controlRefNum";
            this.controlRefNum.Size = new System.Drawing.Size(125, 21);
            this.controlRefNum.TabIndex = 5;
            this.controlRefNum.Value = null;
            // 
            // labelRefNo
            // 
            this.labelRefNo.Location = new System.Drawing.Point(12, 70);
            this.labelRefNo.Name = "labelRefNo";
            this.labelRefNo.Size = new System.Drawing.Size(90, 14);
            this.labelRefNo.TabIndex = 4;
            this.labelRefNo.Text = "&Reference#";
            // 
            // editorControlTitle
            // 
            this.editorControlTitle.BindingMember = "Title";
            this.editorControlTitle.Location = new System.Drawing.Point(326, 38);
            this.editorControlTitle.Name = "editorControlTitle";
            this.editorControlTitle.RightAligned = false;
            this.editorControlTitle.Size = new System.Drawing.Size(202, 21);
            this.editorControlTitle.TabIndex = 9;
            this.editorControlTitle.Value = null;
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(239, 41);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(81, 14);
            this.labelTitle.TabIndex = 8;
            this.labelTitle.Text = "&Title";
            // 
            // editorControlNote
            // 
            this.editorControlNote.BindingMember = "Note";
            this.editorControlNote.Location = new System.Drawing.Point(326, 62);
            this.editorControlNote.Name = "editorControlNote";
            this.editorControlNote.RightAligned = false;
            this.editorControlNote.Size = new System.Drawing.Size(610, 21);
            this.editorControlNote.TabIndex = 11;
            this.editorControlNote.Value = null;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(239, 67);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(81, 14);
            this.ultraLabel2.TabIndex = 10;
            this.ultraLabel2.Text = "&Notes";
            // 
            // dictionaryComboControLocation
            // 
            this.dictionaryComboControLocation.BindingMember = "ReceiverID";
            this.dictionaryComboControLocation.DataSource = null;
            this.dictionaryComboControLocation.DictionaryName = "Stores";
            this.dictionaryComboControLocation.DisplayMember = "Name";
            this.dictionaryComboControLocation.DropDownListWidth = 157;
            this.dictionaryComboControLocation.EmptyCaption = null;
            this.dictionaryComboControLocation.Location = new System.Drawing.Point(326, 13);
            this.dictionaryComboControLocation.Name = "dictionaryComboControLocation";
            this.dictionaryComboControLocation.SelectedIndex = -1;
            this.dictionaryComboControLocation.Size = new System.Drawing.Size(201, 21);
            this.dictionaryComboControLocation.TabIndex = 7;
            this.dictionaryComboControLocation.TabStop = false;
            this.dictionaryComboControLocation.Value = null;
            this.dictionaryComboControLocation.ValueMember = "LastVersionID";
            this.dictionaryComboControLocation.ValuePropertyMemberName = "ReceiverName";
            this.dictionaryComboControLocation.Load += new System.EventHandler(this.dictionaryComboControLocation_Load);
            // 
            // labelLocation
            // 
            this.labelLocation.Location = new System.Drawing.Point(239, 16);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(81, 14);
            this.labelLocation.TabIndex = 6;
            this.labelLocation.Text = "&Store";
            // 
            // editorControlStartDate
            // 
            this.editorControlStartDate.BindingMember = "CreatingDate";
            this.editorControlStartDate.Location = new System.Drawing.Point(108, 38);
            this.editorControlStartDate.Name = "editorControlStartDate";
            this.editorControlStartDate.Size = new System.Drawing.Size(125, 21);
            this.editorControlStartDate.TabIndex = 3;
            this.editorControlStartDate.TabStop = false;
            this.editorControlStartDate.Value = null;
            this.editorControlStartDate.Validating += new System.ComponentModel.CancelEventHandler(this.editorControlStartDate_Validating);
            // 
            // labeStartDate
            // 
            this.labeStartDate.Location = new System.Drawing.Point(12, 40);
            this.labeStartDate.Name = "labeStartDate";
            this.labeStartDate.Size = new System.Drawing.Size(90, 14);
            this.labeStartDate.TabIndex = 2;
            this.labeStartDate.Text = "&Date";
            // 
            // editorControlDocNum
            // 
            this.editorControlDocNum.BindingMember = "DocumentNumber";
            this.editorControlDocNum.Location = new System.Drawing.Point(108, 11);
            this.editorControlDocNum.Name = "editorControlDocNum";
            this.editorControlDocNum.Size = new System.Drawing.Size(125, 21);
            this.editorControlDocNum.TabIndex = 1;
            this.editorControlDocNum.Value = null;
            this.editorControlDocNum.Leave += new System.EventHandler(this.editorControlDocNum_Leave);
            // 
            // sectionLabelControl
            // 
            this.sectionLabelControl.CreatedTS = new System.DateTime(2006, 11, 3, 0, 0, 0, 0);
            this.sectionLabelControl.CreatedUser = -1;
            this.sectionLabelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.sectionLabelControl.DocumentStatus = 0;
            this.sectionLabelControl.Location = new System.Drawing.Point(0, 30);
            this.sectionLabelControl.Name = "sectionLabelControl";
            this.sectionLabelControl.Size = new System.Drawing.Size(950, 30);
            this.sectionLabelControl.TabIndex = 7;
            this.sectionLabelControl.TabStop = false;
            this.sectionLabelControl.Value = null;
            // 
            // mainToolbarControl
            // 
            this.mainToolbarControl.AllowChangeStatus = true;
            this.mainToolbarControl.BackTotalQuantity = 0;
            this.mainToolbarControl.Dirty = true;
            this.mainToolbarControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainToolbarControl.DocumentStatusID = 0;
            this.mainToolbarControl.Location = new System.Drawing.Point(0, 0);
            this.mainToolbarControl.Name = "mainToolbarControl";
            this.mainToolbarControl.Saveable = true;
            this.mainToolbarControl.SaveableDraft = true;
            this.mainToolbarControl.Size = new System.Drawing.Size(950, 30);
            this.mainToolbarControl.TabIndex = 6;
            this.mainToolbarControl.TabStop = false;
            this.mainToolbarControl.Value = null;
            this.mainToolbarControl.Voidable = true;
            // 
            // InvAdjustmentAddViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.detailsGridControl);
            this.Controls.Add(this.totalLabelControl);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.sectionLabelControl);
            this.Controls.Add(this.mainToolbarControl);
            this.MinimumSize = new System.Drawing.Size(950, 540);
            this.Name = "InvAdjustmentAddViewer";
            this.Size = new System.Drawing.Size(950, 540);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
