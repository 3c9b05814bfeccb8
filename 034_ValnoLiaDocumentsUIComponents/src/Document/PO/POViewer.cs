/*
 * Hosts the editor for purchase orders, quotes, receivings and bills of lading. OnInitViewer picks
 * the toolbar keys, permission codes, bindings and visible fields by document type. OnShownForm
 * then runs the opening flow: a new document either picks a vendor or, through
 * SelectParentDocuments, picks parent documents whose header and lines are copied in. The sender
 * and receiver combos rerun that selection on every change, but only while _isInitialized is true;
 * the selection clears the flag while it writes those IDs itself. Post and Save wrap the base
 * calls in BeginEdit/ApplyEdit and roll back with CancelEdit, keeping any document number assigned
 * during the attempt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DaldeNo.Api;
using MelreVex.Wireless;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Client;
using ValnoLia.Contract.ImportSlip;
using ValnoLia.Documents.Client;
using ValnoLia.Documents.Client.Management;
using static ValnoLia.Documents.Contract.SelectDocuments.LinkedDocumentsSchema;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Documents.UI.Components.Document.Control;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;
using ValnoLia.Documents.UI.Components.Document.Forms;
using ValnoLia.Documents.UI.Components.Document.PO.Forms;
using ValnoLia.Documents.UI.Controls;
using ValnoLia.Documents.UI.Controls.Custom;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Documents.UI.Forms;
using Infragistics.Win.UltraWinGrid;
using wscommon;
using DocumentType = ValnoLia.Documents.Client.Management.DocumentType;

namespace ValnoLia.Documents.UI.Components.Document.PO
{
    public class POViewer : WirelessDocumentViewerBase
    {
        /// <summary>
        /// Holds the result of the last browser-only Post call. Its only assignment is in that
        /// branch of Post, so once true it stays true for the life of the viewer.
        /// </summary>
        private bool _isAlreRenInventoryPerformed;
        /// <summary>
        /// Gate for the sender and receiver BeforeValueChanged handlers, which return at once while
        /// it is false. OnInitViewer sets it near its end. SelectParentDocuments clears it around
        /// its own writes to SenderID and ReceiverID, so handlers raised by those writes return
        /// without starting another selection.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// Backing value for IsNew, which reaches the viewer through the IsNew data binding added
        /// in OnInitViewer.
        /// </summary>
        private bool _isNew;
        /// <summary>
        /// Due-date and payment-terms controls that are enabled or disabled together by
        /// checkEditorBilling_CheckedChanged; the constructor starts them all disabled.
        /// </summary>
        private List<System.Windows.Forms.Control> BillGroup = new List<System.Windows.Forms.Control>();
        /// <summary>
        /// While true, IsToolEnable turns the ReceiveAll tool off for receivings.
        /// </summary>
        private bool hasImported;
        /// <summary>
        /// Child bill rows filled by LoadBills on a thread-pool thread and read back through the
        /// locked ChildBills property.
        /// </summary>
        private ChildDocumentsDataTable _billsList;
        /// <summary>
        /// Templates assigned to the document's sender code, reloaded when the form is shown and
        /// after each vendor change.
        /// </summary>
        private TemplateSchema _templateList;

        /// <summary>
        /// In design mode only the layout is built. Otherwise the bill controls are collected so
        /// checkEditorBilling_CheckedChanged can toggle them as one group, and they start disabled
        /// until Generate Bill is ticked.
        /// </summary>
        public POViewer()
        {
            this.InitializeComponent();

            if (DesignMode)
            {
                return;
            }

            this.BillGroup.Add(this.labelDateDue);
            this.BillGroup.Add(this.dateTimeControlDueDate);
            this.BillGroup.Add(this.labelPaymentTerms);
            this.BillGroup.Add(this.dictionaryComboControlPaymentTerms);

            foreach (System.Windows.Forms.Control control in this.BillGroup)
            {
                control.Enabled = false;
            }
        }

        private bool IsInitialized
        {
            get
            {
                return this._isInitialized;
            }
        }

        /// <summary>
        /// Row count of the details grid, used by SelectParentDocuments to decide whether existing
        /// lines must be cleared before a new selection.
        /// </summary>
        private int DetailsCount
        {
            get
            {
                return this.detailsGridControl.GridControl.Count;
            }
        }

        /// <summary>
        /// Builds the window title from the document type name and number. With no number, the
        /// "DocumentWords" format gets only the type name; with a number, "Document2Words" gets
        /// both. A new document then gets a space and the localized new word appended. Nothing is
        /// set when the container is not a WirelessDocumentContainer, and any exception is
        /// swallowed so a title problem cannot stop initialisation.
        /// </summary>
        private void RefreshDocumentTitle()
        {
            try
            {
                var title = string.Empty;
                var doc = this.Document;
                if (doc == null)
                {
                    return;
                }

                if (doc.DocumentNumber.Length == 0)
                {
                    title = string.Format(this.GetLocalizedString("DocumentWords"), DictionarySource.LookupName("DocumentTypes", Document.DocumentTypeID));
                }
                else
                {
                    title = string.Format(this.GetLocalizedString("Document2Words"), DictionarySource.LookupName("DocumentTypes", Document.DocumentTypeID), doc.DocumentNumber);
                }

                if (doc.IsNew)
                {
                    title += " " + this.GetLocalizedString("NewWord");
                }

                var container = this.ContainerControl as WirelessDocumentContainer;
                container?.SetTitleParentalForm(title);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, queued by OnInitViewer for existing receivings. It fetches
        /// the linked documents of this document's ID and keeps the ChildDocuments table. It then
        /// calls ShowBillButton through Invoke, because that method touches controls and must run
        /// on the UI thread. Failures go to the workspace exception handler.
        /// </summary>
        private void LoadBills(object stateInfo)
        {
            try
            {
                var ds = ValnoLia.Documents.Client.Common.LinkedDocuments.LinkedDocumentsManager.GetLinkedDocument(this.Document.ID);
                // The as-cast leaves _billsList null when the table is absent or of another type,
                // which ShowBillButton treats the same as having no bills.
                this._billsList = ds.Tables["ChildDocuments"] as ChildDocumentsDataTable;

                this.Invoke(new SimplyEvent(this.ShowBillButton));
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// With one or more bills, the Show Bill button replaces the billing panel; its caption is
        /// singular for exactly one row and plural otherwise. With none, the billing panel and the
        /// Generate Bill box appear only when "Generate bill" access is allowed. The totals' extra
        /// amount then shows only when that box is both visible and checked.
        /// </summary>
        private void ShowBillButton()
        {
            if (!(this.ChildBills == null) && this.ChildBills.Rows.Count > 0)
            {
                this.buttonShowBill.Visible = true;
                this.buttonShowBill.Text = this.ChildBills.Rows.Count == 1 ? this.GetLocalizedString("ShowBillWords") : this.GetLocalizedString("ShowBillsWords");
                this.panelBill.Visible = false;
            }
            else
            {
                this.panelBill.Visible = this.IsAccessAllowed("Generate bill") == Accessible.Allowed;
                this.checkMakeBilling.Visible = this.IsAccessAllowed("Generate bill") == Accessible.Allowed;
                this.totalLabelControl.ShowAddionalAmount = this.checkMakeBilling.Visible && this.checkMakeBilling.Checked;
            }
        }

        /// <summary>
        /// Reads the bill table under a lock on the viewer instance, since LoadBills assigns the
        /// field from a pool thread.
        /// </summary>
        private ChildDocumentsDataTable ChildBills
        {
            get
            {
                lock (this)
                {
                    return this._billsList;
                }
            }
        }

        /// <summary>
        /// Allow change shipping cost.
        /// </summary>
        [Bindable(false)]
        public bool AllowChangeShippingCost
        {
            // Mirrors the shipping-cost editor's Enabled state. OnInitViewer binds this property
            // to the document's IsAllowChangeShippingCost, so that document flag drives the
            // editor.
            get
            {
                return this.currencyControlShippingCost.Enabled;
            }

            set
            {
                this.currencyControlShippingCost.Enabled = value;
            }
        }

        /// <summary>
        /// Bound in OnInitViewer to the document's IsAllowChangeDocDate; the value is the
        /// document-date editor's Enabled state.
        /// </summary>
        [Bindable(false)]
        public bool AllowChangeDocDate
        {
            get
            {
                return this.dateTimeControlDocDate.Enabled;
            }

            set
            {
                this.dateTimeControlDocDate.Enabled = value;
            }
        }

        /// <summary>
        /// If the current document is new
        /// </summary>
        [Bindable(false)]
        public bool IsNew
        {
            get
            {
                return this._isNew;
            }

            // Set through the IsNew binding. Only a new document gets an editable number and
            // sender, and the receiver combo is editable only for a new document whose type is not
            // stock-applicable. If the type lookup finds nothing, the receiver combo keeps its
            // current state.
            set
            {
                this._isNew = value;
                this.editorControlDocNum.Enabled = this._isNew;
                this.dictionaryComboControlSender.Enabled = this._isNew;

                DocumentType dt = DictionarySource.LookupDictionaryObject("DocumentTypes", Document.DocumentTypeID, false) as DocumentType;
                if (dt != null)
                {
                    this.dictionaryComboControlReceiver.Enabled = this._isNew && !dt.IsStockApplicable;
                }
            }
        }

        /// <summary>
        /// True for a receiving none of whose lines carries a parent document number. False for any
        /// other document type, and as soon as one line has a non-empty parent number. If reading
        /// the lines throws, including when a line is not a ReceivingDetail and the as-cast yields
        /// null, the catch answers true.
        /// </summary>
        [Bindable(false)]
        public bool IsExpressReceiving
        {
            get
            {
                try
                {
                    if (this.DocumentType.ID != (int)DocumentTypes.PurchaseOrderReceiving)
                    {
                        return false;
                    }

                    foreach (var detail in this.Document.Details)
                    {
                        var rd = detail as ReceivingDetail;
                        if (rd.ParentDocNumber.Length > 0)
                        {
                            return false;
                        }
                    }

                    return true;
                }
                catch
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Pass-through to the document's TermDiscount. For receivings and bills of lading,
        /// OnInitViewer binds this property to the document's TotalAmount, so the term discount
        /// follows the total as it changes.
        /// </summary>
        [Bindable(false)]
        public decimal TermDiscount
        {
            get
            {
                return this.Document.TermDiscount;
            }

            set
            {
                this.Document.TermDiscount = value;
            }
        }

        /// <summary>
        /// Looks the version ID up in the Vendors dictionary and copies that vendor's address; an
        /// unknown ID leaves the current sender address untouched.
        /// </summary>
        protected void FillSenderAddress(int senderVersionId)
        {
            Vendor vendor = DictionarySource.LookupDictionaryObject("Vendors", senderVersionId, true) as Vendor;
            if (vendor != null)
            {
                this.Document.SenderAddress = vendor.Address;
            }
        }

        /// <summary>
        /// Overload for a vendor already at hand; the caller must pass a non-null vendor, since its
        /// Address is read directly.
        /// </summary>
        protected void FillSenderAddress(Vendor vendor)
        {
            this.Document.SenderAddress = vendor.Address;
        }

        /// <summary>
        /// Composes the receiver address from the entry found in the Stores dictionary, as
        /// CRLF-joined lines. The lines are: display name; both address lines; "City, State Zip";
        /// the localized phone word with the phone; the localized fax word with the fax. A field
        /// with no data is left blank, because string concatenation treats null as empty. Nothing
        /// changes when the store is not found or the document is null.
        /// </summary>
        protected void FillReceiverAddress(int receiverVersionId)
        {
            CommodityWirelessDocument doc = this.Document;
            LocationItem loc = DictionarySource.LookupDictionaryObject("Stores", receiverVersionId, true) as LocationItem;
            if (loc != null)
            {
                string address = Convert.ToString(loc.DisplayName) + "\r\n"
                                                                + Convert.ToString(loc.Address1)
                                                                + " " + Convert.ToString(loc.Address2) + "\r\n"
                                                                + Convert.ToString(loc.City) + ", "
                                                                + Convert.ToString(loc.State) + " " + Convert.ToString(loc.Zip)
                                                                + "\r\n"
                                                                + this.GetLocalizedString("PhoneWord") + ": "
                                                                + Convert.ToString(loc.PrimaryPhone)
                                                                + "\r\n"
                                                                + this.GetLocalizedString("FaxWord") + ": "
                                                                + Convert.ToString(loc.PrimaryFax);
                if (doc != null)
                {
                    doc.ReceiverAddress = address;
                }
            }
        }

        /// <summary>
        /// Settles the sender, the receiver and the initial lines, and returns false when the user
        /// backs out or an error is handled. Types that are first in their process just take the
        /// given IDs and set the electronic status. Other types open a chooser of parent documents
        /// for the vendor; on OK, the first parent's header and every chosen parent's lines are
        /// copied in. Callers react to false: the combo handlers cancel the change, and OnShownForm
        /// closes the form.
        /// </summary>
        protected bool SelectParentDocuments(int senderVersionId, int receiverVersionId)
        {
            try
            {
                var doc = this.Document;
                // Existing lines must be cleared before a new selection. The details dialog must
                // return OK and the user must answer Yes; otherwise the method returns false with
                // the document unchanged.
                if (this.DetailsCount > 0)
                {
                    DetailsProcReqForm frm = new DetailsProcReqForm();
                    if (DialogResult.OK == frm.ShowDialog(this))
                    {
                        if (MessageBox.Show(
                                ResManager.GetString(ResourceMessage.MSG_DetailsWillCleaned),
                                WorkspaceCore.MessageBoxCaption,
                                MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            doc?.Details.Clear();
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                // Null when the version ID is not a known vendor. Then, for types with a parent,
                // no chooser opens, and the method goes straight on to the permission check and
                // returns true.
                Vendor mSender = DictionarySource.LookupDictionaryObject("Vendors", senderVersionId, true) as Vendor;
                if (!this.DocumentType.IsFirstInProcess)
                {
                    // Stays -1 when the receiver version ID is not in the Locations dictionary;
                    // the chooser receives it as its store argument either way.
                    int storeId = -1;
                    LocationItem loc = DictionarySource.LookupDictionaryObject("Locations", receiverVersionId, true) as LocationItem;
                    if (loc != null)
                    {
                        storeId = loc.ID;
                    }

                    int parentDocumentType = this.DocumentType.Parent.ID;

                    if (mSender != null)
                    {
                        // The fourth argument tells the chooser whether this call came from
                        // OnShownForm. The multi-select flag becomes false when the type leaves it
                        // unset. The last argument is true only at the corporate office, and only
                        // for types other than receiving and bill of lading.
                        var frm = new DocChooser.DocChooserForm(
                            mSender.BAN,
                            this.Document.DocumentTypeID,
                            parentDocumentType,
                            StackTraceHelper.IsCalledFrom("OnShownForm"),
                            DocumentType.IsExpress,
                            DocumentType.IsParentMultiSelect ?? false,
                            storeId,
                            WorkspaceCore.IsThisCorporateOffice && this.Document.DocumentTypeID != (int)DocumentTypes.PurchaseOrderReceiving && this.Document.DocumentTypeID != (int)DocumentTypes.BillOfLanding);

                        var dlgRes = frm.DoSemiModal(this.Form as FormBase);
                        if (DialogResult.OK == dlgRes)
                        {
                            // The flag is cleared while the chosen IDs are written, so any combo
                            // handler raised meanwhile sees IsInitialized false and returns.
                            // DoEvents lets pending messages run while the flag is still false,
                            // before it is set again.
                            _isInitialized = false;
                            this.Document.SenderID = frm.GetSelectedSenderVersionID();
                            this.Document.ReceiverID = frm.GetSelectedReceiverVersionID();
                            mSender = frm.GetSelectedSender();
                            Application.DoEvents();
                            this._isInitialized = true;

                            // Every chosen document is opened before copying starts. The first
                            // one, which Peek leaves in the queue, supplies the header, and all of
                            // them, the first included, then add their lines.
                            var ip = new Queue<CommodityWirelessDocument>();
                            foreach (var docId in frm.GetSelectedDocumentIDs())
                            {
                                var item = DocumentFactory.OpenDocument(docId) as CommodityWirelessDocument;
                                ip.Enqueue(item);
                            }

                            try
                            {
                                var timer = Stopwatch.StartNew();

                                DocumentFactory.CopyHeader(
                                    ref doc,
                                    ip.Peek());

                                // Lines are added inside a bulk load. The finally block ends the
                                // bulk load and refreshes the grid even when copying throws; the
                                // elapsed time is traced only on success.
                                this.Document.BeginBulkLoad();

                                foreach (var item in ip)
                                {
                                    DocumentFactory.AddParentDocument(
                                        ref doc,
                                        item);
                                }

                                timer.Stop();

                                Trace.TraceInformation(
                                    $"Document was loaded for about {timer.ElapsedMilliseconds} milliseconds.");
                            }
                            finally
                            {
                                ip.Clear();
                                this.Document.EndBulkLoad();

                                this.detailsGridControl.UpdateData();
                            }
                        }
                        else if (DialogResult.Ignore == dlgRes)
                        {
                            // Ignore keeps the chosen vendor and store without any parent
                            // documents. Only the two IDs and the vendor's address are taken, and
                            // the method still returns true.
                            _isInitialized = false;
                            this.Document.SenderID = frm.GetSelectedSenderVersionID();
                            mSender = frm.GetSelectedSender();
                            if (mSender != null)
                            {
                                this.Document.SenderAddress = mSender.Address;
                            }

                            this.Document.ReceiverID = frm.GetSelectedReceiverVersionID();
                            Application.DoEvents();
                            this._isInitialized = true;
                        }
                        else
                        {
                            // Any other dialog result leaves sender, receiver and lines as they
                            // were and reports false to the caller.
                            return false;
                        }
                    }
                }
                else
                {
                    // First-in-process types take the IDs as given. An electronic vendor puts the
                    // order in the Ordered e-status and shows that status's name; any other vendor
                    // hides the panel and resets the status to Undefined. Both casts expect the
                    // document to be a PurchaseOrderOrdering.
                    this.Document.SenderID = senderVersionId;
                    this.Document.ReceiverID = receiverVersionId;
                    if (mSender != null && mSender.IsElectronic)
                    {
                        this.panelEStatus.Visible = true;
                        ((PurchaseOrderOrdering)this.Document).EStatus = (int)EStatus.Ordered;
                        this.labelEStatusName.Text = DictionarySource.LookupEStatusObject((int)EStatus.Ordered, false).Name;
                    }
                    else
                    {
                        this.panelEStatus.Visible = false;
                        ((PurchaseOrderOrdering)this.Document).EStatus = (int)EStatus.Undefined;
                    }
                }

                // The vendor address is copied here only for types with no parent, and only when
                // not called from OnShownForm, which fills both addresses itself before calling
                // in.
                if (mSender != null && !StackTraceHelper.IsCalledFrom("OnShownForm") && this.DocumentType.Parent == null)
                {
                    this.FillSenderAddress(mSender);
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
                return false;
            }

            // After a successful selection, a receiving that is not express is locked down for a
            // user who lacks the code OnInitViewer registers for the receiving ModifyDocumentKey
            // but holds the code it registers for the receiving PostKey.
            if (this.Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrderReceiving
                && WirelessClient.ApplicationClient.ItemPermission("M011A017S001F004") != Accessible.Allowed
                && WirelessClient.ApplicationClient.ItemPermission("M011A017S001F003") == Accessible.Allowed && !this.IsExpressReceiving)
            {
                this.DisableForReceivingByPrem();
            }

            return true;
        }

        /// <summary>
        /// True when every serialized line has as many serials as its quantity; a line with
        /// quantity 3 and two serials makes it false. Documents other than receivings give true,
        /// and so does any exception while the lines are read.
        /// </summary>
        protected bool IsAllProductsReceived
        {
            get
            {
                if (this.Document.DocumentTypeID != (int)DocumentTypes.PurchaseOrderReceiving)
                {
                    return true;
                }

                try
                {
                    foreach (CommodityWirelessDetail detail in this.Document.Details)
                    {
                        if (detail.InventoryType == (int)InventoryType.SerializedInventory &&
                            detail.Quantity != detail.SerialList.Count)
                        {
                            return false;
                        }
                    }

                    return true;
                }
                catch
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Get Document
        /// </summary>
        [Browsable(false)]
        public CommodityWirelessDocument Document
        {
            // Null in design mode, so designer-time code does not touch the base document;
            // otherwise the base document cast to CommodityWirelessDocument, which is null if it
            // is another type.
            get
            {
                if (this.DesignMode)
                {
                    return null;
                }

                return base.Document as CommodityWirelessDocument;
            }
        }

        /// <summary>
        /// Post a document
        /// </summary>
        /// <param name="isInteractive">interaction is allowed</param>
        public override void Post(bool isInteractive, bool showOnlyAlrerenInventoryBrowser = false, bool isShipAndReceive = false)
        {
            // Recorded after BeginEdit, so the catch blocks can tell whether the document number
            // changed during the attempt; it stays empty if the failure comes earlier.
            string oldDocNum = string.Empty;

            List<string> serials;

            // Collects the handset serials passed to the inventory step. For a posted document
            // that has handset serials with operation type 0, only those are sent. Otherwise, and
            // for every unposted document, all handset serials are sent. For example, a posted
            // document with serials at types 0, 1 and 0 sends the two type-0 serials.
            if (this.Document.IsPosted)
            {
                if (this.Document.Details.Where(o => o.SystemCategory == (int)DetailCategory.MobileHandset)
                    .SelectMany(o => o.SerialList).Any(o => o.OperationType == 0))
                {
                    serials = this.Document.Details.Where(o => o.SystemCategory == (int)DetailCategory.MobileHandset)
                        .SelectMany(o => o.SerialList).Where(o => o.OperationType == 0).Select(o => o.Serial1).ToList();
                }
                else
                {
                    serials = this.Document.Details.Where(o => o.SystemCategory == (int)DetailCategory.MobileHandset)
                        .SelectMany(o => o.SerialList.Select(s => s.Serial1)).ToList();
                }
            }
            else
            {
                serials = this.Document.Details.Where(o => o.SystemCategory == (int)DetailCategory.MobileHandset)
                    .SelectMany(o => o.SerialList.Select(s => s.Serial1)).ToList();
            }

            // Browser-only mode runs the inventory step alone, remembers its result for a later
            // normal post, and returns without posting anything.
            if (showOnlyAlrerenInventoryBrowser)
            {
                this._isAlreRenInventoryPerformed = ProcessAlreRenInventory((DocumentTypes)this.Document.DocumentTypeID, serials);
                return;
            }

            try
            {
                // For orders and receivings, a line flagged end-of-life needs confirmation.
                // Answering No throws WirelessException, which the catch below rethrows; BeginEdit
                // has not run yet, so there is nothing to roll back.
                if (this.Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrder
                    || (int)DocumentTypes.PurchaseOrderReceiving == this.Document.DocumentTypeID)
                {
                    bool eolPresents = false;

                    foreach (var d in this.Document.Details)
                    {
                        if (d.IsEOL)
                        {
                            eolPresents = true;
                            break;
                        }
                    }

                    if (eolPresents)
                    {
                        // Message about EOL with confirmation.
                        EOLConfirmationForm frm = new EOLConfirmationForm(this.Document);
                        DialogResult dlgRes = frm.ShowDialog(this);
                        if (DialogResult.No == dlgRes)
                        {
                            throw new WirelessException();
                        }
                    }
                }

                // A receiving dated on or after tomorrow is refused. If today is day D, a date of
                // D+1 or later shows the warning and aborts, while D or any earlier day passes.
                // Only the date part of the editor value is compared.
                if ((int)DocumentTypes.PurchaseOrderReceiving == this.Document.DocumentTypeID)
                {
                    if (this.dateTimeControlDocDate.DateTimeEditor.DateTime.Date >=
                        DateTime.Today.AddDays(1))
                    {
                        MessageBox.Show(
                            ResManager.GetString(ResourceMessage.MSG_RECEIVINGDATESHOULDBETODAY),
                            WorkspaceCore.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                        throw new WirelessException();
                    }
                }

                // Pending grid and viewer values reach the document before BeginEdit, so they are
                // already in place when the edit starts.
                this.UpdateViewerData();
                this.Document.BeginEdit();

                oldDocNum = this.Document.DocumentNumber;

                // A purchase order in the SavedToOrder or Ordered e-status is reset to Undefined
                // before posting; any other e-status is left as it is.
                if (this.Document.DocumentTypeID == (int)DocumentTypes.PurchaseOrder)
                {
                    if (((PurchaseOrderOrdering)this.Document).EStatus == (int)EStatus.SavedToOrder ||
                        ((PurchaseOrderOrdering)this.Document).EStatus == (int)EStatus.Ordered)
                    {
                        ((PurchaseOrderOrdering)this.Document).EStatus = (int)EStatus.Undefined;
                    }
                }

                // Serial-tracked lines whose serial count does not match their quantity stop the
                // post here. The dialog opens and the method returns with the edit cancelled.
                if ((int)DocumentTypes.PurchaseOrderReceiving == this.Document.DocumentTypeID && !this.IsAllProductsReceived)
                {
                    // Asks for entering not-received products.
                    NotReceivedProductsForm frm =
                        new NotReceivedProductsForm(
                            this.Document as PurchaseOrderReceiving);
                    frm.ShowDialog(this);

                    this.Document.CancelEdit();
                    return;
                }
                else
                {
                    // _isAlreRenInventoryPerformed is set only by the browser-only mode above, so a
                    // normal post asks once unless that mode already ran.
                    if (!this._isAlreRenInventoryPerformed)
                    {
                        // A false answer from the inventory step cancels the edit and ends the
                        // post without calling the base post.
                        if (!ProcessAlreRenInventory(
                            (DocumentTypes)this.Document.DocumentTypeID,
                            serials,
                            "In order to complete the process you must register device serial numbers in the AlreRen Inventory Management System. Do you want to continue the process in the AlreRen Inventory Management System?"))
                        {
                            this.Document.CancelEdit();
                            return;
                        }
                    }

                    // The browser-only and ship-and-receive flags are not passed on; the base post
                    // gets false for both, whatever this call received.
                    base.Post(isInteractive, false, false);
                }

                // Reached only when the base post returns without throwing; it commits the edit
                // started above.
                this.Document.ApplyEdit();
            }
            catch (DocumentNotValidException)
            {
                // Keeps a document number assigned during the failed attempt. The number is read
                // before CancelEdit and put back afterwards if it differs from the one recorded at
                // the start. When the call is not interactive, the exception is swallowed and
                // execution continues to the barcode step after the try.
                string lastDocNum = this.Document.DocumentNumber;

                this.Document.CancelEdit();

                if (lastDocNum != oldDocNum)
                {
                    this.Document.DocumentNumber = lastDocNum;
                }

                if (isInteractive)
                {
                    throw;
                }
            }
            catch (WirelessException)
            {
                // WirelessException goes out unchanged, and the edit is not cancelled here.
                throw;
            }
            catch (Exception)
            {
                // Any other failure is rolled back the same way, rethrown when interactive and
                // otherwise swallowed, so the barcode prompt below runs only after a successful post.
                string lastDocNum = this.Document.DocumentNumber;

                this.Document.CancelEdit();

                if (lastDocNum != oldDocNum)
                {
                    this.Document.DocumentNumber = lastDocNum;
                }

                if (isInteractive)
                {
                    throw;
                }

                return;
            }

            // After a post that did not throw, barcode printing is offered for a receiving that is
            // neither ConfirmedQtyAndWeight nor Void. It also needs the StoreTransfer.ShowBarcodes
            // setting on and PrintBarcodes access.
            CommodityWirelessDocument doc = this.Document;
            if (doc is PurchaseOrderReceiving
                && doc.DocumentStatusID != (int)DocumentStatus.ConfirmedQtyAndWeight
                && doc.DocumentStatusID != (int)DocumentStatus.Void
                && WorkspaceCore.GetConfigurationParameterBool("StoreTransfer.ShowBarcodes")
                && this.IsAccessAllowed(PrintBarcodes) == Accessible.Allowed)
            {
                PrintBarcodesComponent.ShowPrintBarcodesForm(doc.ID);
            }
        }

        /// <summary>
        /// Save document
        /// </summary>
        /// <param name="isInteractive">interaction is allowed</param>
        public override void Save(bool isInteractive)
        {
            // Same shape as Post without the EOL, e-status, serial and inventory steps. It applies
            // the future-date check, wraps the base save in an edit, and uses the same
            // number-keeping rollback.
            string oldDocNum = string.Empty;

            try
            {
                if ((int)DocumentTypes.PurchaseOrderReceiving == this.Document.DocumentTypeID)
                {
                    if (this.dateTimeControlDocDate.DateTimeEditor.DateTime.Date >=
                        DateTime.Today.AddDays(1))
                    {
                        MessageBox.Show(
                            ResManager.GetString(ResourceMessage.MSG_RECEIVINGDATESHOULDBETODAY),
                            WorkspaceCore.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                        throw new WirelessException();
                    }
                }

                this.UpdateViewerData();
                this.Document.BeginEdit();

                oldDocNum = this.Document.DocumentNumber;

                base.Save(isInteractive);
                this.Document.ApplyEdit();
            }
            catch (DocumentNotValidException)
            {
                // As in Post, a number assigned during the attempt survives CancelEdit, and a
                // non-interactive call swallows the failure and returns normally.
                string lastDocNum = this.Document.DocumentNumber;

                this.Document.CancelEdit();

                if (lastDocNum != oldDocNum)
                {
                    this.Document.DocumentNumber = lastDocNum;
                }

                if (isInteractive)
                {
                    throw;
                }
            }
            catch (WirelessException)
            {
                throw;
            }
            catch
            {
                // As in Post, any other failure is rolled back the same way, rethrown when
                // interactive and otherwise swallowed.
                string lastDocNum = this.Document.DocumentNumber;

                this.Document.CancelEdit();

                if (lastDocNum != oldDocNum)
                {
                    this.Document.DocumentNumber = lastDocNum;
                }

                if (isInteractive)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns the tracking-number text when asked about its editor and that editor is not
        /// empty, and an empty string for every other control.
        /// </summary>
        protected override string OnCheckControl(System.Windows.Forms.Control control)
        {
            string messageToShow = "";

            if (control == this.editorControl5 && this.editorControl5.Text != "")
            {
                messageToShow = this.editorControl5.Value.ToString();
            }

            return messageToShow;
        }

        /// <summary>
        /// The details grid pushes its data first, then the base update runs.
        /// </summary>
        protected override void UpdateViewerData()
        {
            this.detailsGridControl.UpdateData();
            base.UpdateViewerData();
        }

        /// <summary>
        /// Makes the header fields and the Cost column of the first grid band read-only. It also
        /// clears the document's IsAllowChangeShippingCost, the member that the
        /// AllowChangeShippingCost binding reads.
        /// </summary>
        private void DisableForReceivingByPrem()
        {
            this.Document.IsAllowChangeShippingCost = false;
            this.currencyControlShippingCost.Enabled = false;
            this.editorControlReceiverAddress.Enabled = false;
            this.editorControlSenderAddress.Enabled = false;
            this.groupBoxShipping.Enabled = false;
            this.editorControlTitle.Enabled = false;
            this.editorControlNotes.Enabled = false;

            this.detailsGridControl.GridControl
                .DisplayLayout.Bands[0]
                .Columns["Cost"]
                .CellActivation = Activation.NoEdit;
        }

        /// <summary>
        /// True as soon as any line has a non-empty ParentItemID; a document with no lines gives
        /// false.
        /// </summary>
        public bool HasParent()
        {
            foreach (CommodityWirelessDetail detail in this.Document.Details)
            {
                if (Guid.Empty != detail.ParentItemID)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sets up, by document type, the toolbar keys, permission codes, bindings and visibility
        /// that OnShownForm and IsToolEnable read later. It throws DocumentsUIException when no
        /// document is attached.
        /// </summary>
        protected override void OnInitViewer()
        {
            if (this.DesignMode)
            {
                return;
            }
            
            if (this.Document == null)
            {
                throw new DocumentsUIException("There is no valid document passed to POViewer viewer class");
            }

            LocationItem currentStore = DictionarySource.LookupDictionaryObject(
                "Locations",
                WorkspaceCore.GetCurrentLoginedStoreID(),
                false) as LocationItem;

            // A new document starts with the first vendor in the sender combo and, when the login
            // store is found, that store's latest version as receiver. DoEvents then lets pending
            // messages run.
            if (this.Document.IsNew)
            {
                this.Document.SenderID =
                    (int)this.dictionaryComboControlSender.ComboEditor.Items[0].DataValue;

                if (currentStore != null)
                {
                    this.Document.ReceiverID = currentStore.LastVersionID;
                }

                Application.DoEvents();
            }

            // Print is on the toolbar for every type, and the linked-document key gets its
            // permission code, before the per-type keys are added.
            this.toolbarKeys.Add(PrintKey);
            this.signatureKeys.Add(LinkedDocument, "M011A014");

            this.totalLabelControl.ShowTotalRestockingFee = false;

            DocumentTypes docType = (DocumentTypes)this.Document.DocumentTypeID;
            // Types outside the four cases below keep only the Print toolbar key and the
            // linked-document permission.
            switch (docType)
            {
                // Orders show the billing panel without the due date. For an electronic vendor,
                // looked up here by SenderID, they also show the Status Log tab bound to the
                // order's log.
                case DocumentTypes.PurchaseOrder:
                    this.panelBill.Visible = true;
                    this.labelDateDue.Visible = false;
                    this.dateTimeControlDueDate.Visible = false;

                    // Set toolbar.
                    this.toolbarKeys.Add(VoidKey);
                    this.toolbarKeys.Add("ImportShipment");

                    // Set access keys.
                    this.signatureKeys.Add(PostKey, "M011A015S001F002");
                    this.signatureKeys.Add(SaveKey, "M011A015S001F001");
                    this.signatureKeys.Add(ModifyDocumentKey, "M011A015S001F003");
                    this.signatureKeys.Add(ModifyDraftKey, "M011A015S001F006");
                    this.signatureKeys.Add(VoidKey, "M011A015S001F004");
                    this.signatureKeys.Add(PrintKey, "M011A015S001F005");

                    Vendor vendor = DictionarySource.LookupVendorObject(this.Document.SenderID, true);
                    if (vendor != null && vendor.IsElectronic)
                    {
                        this.tabControlMain.Tabs["Status Log"].Visible = true;
                        FormBase.SetGridStyle(this.ultraGridLog);

                        this.ultraGridLog.DataSource = (this.Document as PurchaseOrderOrdering)?.OrderingLog;
                    }

                    break;
                // Quotes add permission codes only; their toolbar holds just the Print key added
                // above.
                case DocumentTypes.Quote:
                    // Set access keys.
                    this.signatureKeys.Add(PostKey, "M011A016S001F002");
                    this.signatureKeys.Add(SaveKey, "M011A016S001F001");
                    this.signatureKeys.Add(ModifyDocumentKey, "M011A016S001F003");
                    this.signatureKeys.Add(ModifyDraftKey, "M011A016S001F006");
                    this.signatureKeys.Add(VoidKey, "M011A016S001F004");
                    this.signatureKeys.Add(PrintKey, "M011A016S001F005");

                    break;
                // Receivings get the most tools. They also register a permission code for
                // "Generate bill", which IsAccessAllowed reads below and in ShowBillButton.
                case DocumentTypes.PurchaseOrderReceiving:
                    // Set toolbar.
                    this.toolbarKeys.Add(PostKey);
                    this.toolbarKeys.Add(VoidKey);
                    this.toolbarKeys.Add(PrintBarcodes);
                    this.toolbarKeys.Add(ReceiveAll);
                    this.toolbarKeys.Add("ImportShipment");

                    // Set access keys.
                    this.signatureKeys.Add(PostKey, "M011A017S001F003");
                    this.signatureKeys.Add(SaveKey, "M011A017S001F002");
                    this.signatureKeys.Add(ModifyDocumentKey, "M011A017S001F004");
                    this.signatureKeys.Add(ModifyDraftKey, "M011A017S001F010");
                    this.signatureKeys.Add(VoidKey, "M011A017S001F005");
                    this.signatureKeys.Add(PrintKey, "M011A017S001F006");
                    this.signatureKeys.Add(ReceiveAll, "M011A017S001F007");
                    this.signatureKeys.Add(PrintBarcodes, "M011A017S001F008");
                    this.signatureKeys.Add("Generate bill", "M011A017S001F009");
                    this.signatureKeys.Add("ImportShipment", "M011A017S001F010");

                    // Enable fields; the bins are the receiving type's.
                    BinManager.DocumentTypeID = this.Document.DocumentTypeID;
                    this.groupBoxExchange.Visible = true;

                    // If the user in allowed make a bill...
                    if (this.IsAccessAllowed("Generate bill") == Accessible.Allowed)
                    {
                        this.checkMakeBilling.Visible = true;
                        this.panelBill.Visible = true;
                    }
                    else
                    {
                        this.checkMakeBilling.Visible = false;
                        this.panelBill.Visible = false;
                    }

                    // Shipping cost stays fixed on a receiving that has parent lines when the user
                    // lacks the ModifyDocumentKey code but holds the PostKey code;
                    // SelectParentDocuments applies the same permission test.
                    if (WirelessClient.ApplicationClient.ItemPermission("M011A017S001F004") != Accessible.Allowed
                        && WirelessClient.ApplicationClient.ItemPermission("M011A017S001F003") == Accessible.Allowed && this.HasParent())
                    {
                        this.Document.IsAllowChangeShippingCost = false;
                    }

                    // New receivings show the extra amount according to the Generate Bill box,
                    // clear the disabled fore colour of the due date and payment terms, and take
                    // the default bin when there is one. Existing receivings tick Exchange when an
                    // RMA number is stored, and load their linked bills in the background.
                    if (this.IsNewDocument)
                    {
                        this.totalLabelControl.ShowAddionalAmount = this.checkMakeBilling.Checked;
                        this.dateTimeControlDueDate.DateTimeEditor.Appearance.ForeColorDisabled = System.Drawing.Color.Empty;
                        this.dictionaryComboControlPaymentTerms.ComboEditor.Appearance.ForeColorDisabled = System.Drawing.Color.Empty;
                        
                        if (BinManager.DefaultBin != null)
                        {
                            this.Document.BinID = BinManager.DefaultBin.BinID;
                        }
                    }
                    else
                    {
                        if (this.Document.RMANumber.Length > 0)
                        {
                            this.checkExchange.Checked = true;
                        }

                        ThreadPool.QueueUserWorkItem(this.LoadBills);
                    }

                    // Add a binding to total discount for the purpose of showing bill total.
                    this.DataBindings.Add("TermDiscount", this.Document, "TotalAmount");
                    // For receivings the totals' extra amount reads TotalAmount, while bills of
                    // lading below read TermDiscount.
                    this.totalLabelControl.AddionalAmountDataMember = "TotalAmount";

                    // A bin of -1 still falls back to the default bin here, which also covers
                    // existing receivings that have no bin.
                    if (-1 == this.Document.BinID && BinManager.DefaultBin != null)
                    {
                        this.Document.BinID = BinManager.DefaultBin.BinID;
                    }

                    // Shown (and so bound) once its bin is set: the box shows the bin the stock goes to.
                    this.labelBins.Visible = this.comboControlBins.Visible = true;
                    this.comboControlBins.Enabled = !this.Document.IsPosted;

                    break;
                // Bills of lading start with Generate Bill ticked and the shipping cost hidden and
                // disabled; the totals' extra amount reads TermDiscount, which the binding keeps
                // equal to TotalAmount.
                case DocumentTypes.BillOfLanding:
                    this.panelBill.Visible = true;
                    this.checkMakeBilling.Checked = true;
                    this.labelShipCost.Visible = this.currencyControlShippingCost.Visible = false;
                    this.currencyControlShippingCost.Enabled = false;
                    this.totalLabelControl.AddionalAmountDataMember = "TermDiscount";
                    this.DataBindings.Add("TermDiscount", this.Document, "TotalAmount");

                    // Set access keys.
                    this.signatureKeys.Add(PostKey, "M011A018S001F002");
                    this.signatureKeys.Add(SaveKey, "M011A018S001F001");
                    this.signatureKeys.Add(ModifyDocumentKey, "M011A018S001F003");
                    this.signatureKeys.Add(ModifyDraftKey, "M011A018S001F006");
                    this.signatureKeys.Add(VoidKey, "M011A018S001F004");
                    this.signatureKeys.Add(PrintKey, "M011A018S001F005");

                    break;
            }

            // Set current access.
            try
            {
                // These bindings feed the document's flags into the matching viewer properties,
                // whose setters enable or disable controls. A binding failure is reported and
                // initialisation continues.
                this.DataBindings.Add("AllowChangeShippingCost", this.Document, "IsAllowChangeShippingCost");
                this.DataBindings.Add("AllowChangeDocDate", this.Document, "IsAllowChangeDocDate");
                this.DataBindings.Add("IsNew", this.Document, "IsNew");
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }

            // From here on the sender and receiver handlers react to changes. The defaults and
            // bindings set above ran while the flag was still false.
            this._isInitialized = true;

            // Enable/disable receiver controls if document type has no access to inventory.
            DocumentType docType2 = DictionarySource.LookupDictionaryObject("DocumentTypes", Document.DocumentTypeID, false) as DocumentType;
            // Applies the IsNew setter's rule again now that the type is known: the receiver is
            // editable only for new documents of a type that is not stock-applicable.
            if (docType2 != null)
            {
                this.dictionaryComboControlReceiver.Enabled = this._isNew && !docType2.IsStockApplicable;
            }

            this.RefreshDocumentTitle();
            base.OnInitViewer();

            // Disable controls for editors for EStatus
            var po = this.Document as PurchaseOrderOrdering;
            // Orders whose e-status is manually closed, partially fulfilled, confirmed, fulfilled
            // by invoice or receiving, or cancelled open read-only. Other statuses, Ordered and
            // SavedToOrder included, stay editable.
            if (po != null)
            {
                var eStatus = po.EStatus;
                switch (eStatus)
                {
                    case (int)EStatus.ManuallyClosed:
                    case (int)EStatus.PartiallyFullfilled:
                    case (int)EStatus.Confirmed:
                    case (int)EStatus.FullfilledByInvoice:
                    case (int)EStatus.FullfilledByReceiving:
                    case (int)EStatus.Canceled:
                        this.ReadOnly = true;
                        break;
                }
            }

            // Assigning the property to itself runs its setter once more after the base
            // initialisation.
            this.DocumentStatusID = this.DocumentStatusID;
        }

        /// <summary>
        /// Runs the opening dialogs once the form is shown. An existing document gets its
        /// electronic-status display restored and its vendor templates loaded. A new document gets
        /// its vendor or parent documents picked, and the form closes if the user backs out. A
        /// template-loading failure returns before the grid's OnShownGrid call.
        /// </summary>
        public override void OnShownForm()
        {
            if (this.DesignMode)
            {
                return;
            }

            if (this.Document == null)
            {
                throw new DocumentsUIException("There is no valid document passed to POViewer viewer class");
            }

            // Set default focus
            this.SelectNextControl(this.tabControlMain, true, true, true, true);
            this.SelectNextControl(this.tabControlMain, true, true, true, true);

            // Sync events with buttons
            foreach (string key in this.GetToolbarButtons())
            {
                // IsToolEnable decides each key; an exception for one key is ignored so the
                // remaining tools are still set.
                try
                {
                    this.ToolbarControl.ToolbarsManager.Tools[key].SharedProps.Enabled = this.IsToolEnable(key);
                }
                catch
                {
                }
            }

            if (!this.Document.IsNew)
            {
                {
                    // An existing order whose vendor, looked up here by sender code, is electronic
                    // shows the Status Log tab (unless OnInitViewer already did) and the name of
                    // its current e-status.
                    var po = this.Document as PurchaseOrderOrdering;
                    if (po != null)
                    {
                        Vendor vendor = DictionarySource.LookupVendorObject(this.Document.SenderCode, false);
                        if (vendor != null && vendor.IsElectronic)
                        {
                            if (!this.tabControlMain.Tabs["Status Log"].Visible)
                            {
                                this.tabControlMain.Tabs["Status Log"].Visible = true;
                                FormBase.SetGridStyle(this.ultraGridLog);

                                this.ultraGridLog.DataSource = po.OrderingLog;
                            }

                            this.panelEStatus.Visible = true;
                            this.labelEStatusName.Text = DictionarySource.LookupEStatusObject(po.EStatus, false).Name;
                        }
                    }
                }

                this.SelectNextControl(this.currencyControlShippingCost, true, true, true, true);
                this.detailsGridControl.Focus();

                // Load templates assigned to the vendor
                try
                {
                    // Fetches the templates for the sender code through the service proxy. On
                    // failure the exception is reported and the method returns early, skipping
                    // OnShownGrid.
                    WirelessSvcClient<ITemplateManager> proxy = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient <ITemplateManager> ();
                    this._templateList = proxy.ServiceOperation(delegate(ITemplateManager o)
                        {
                            return o.GetAssignedTemplates(this.Document.SenderCode);
                        }, null);
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                    return;
                }
            }

            if (this.Document.IsNew)
            {
                // First-in-process types ask for a vendor. OK stores the vendor's latest version
                // as sender and fills both addresses, and an electronic vendor also starts the
                // order in the Ordered e-status; cancelling closes the form.
                if (this.DocumentType.IsFirstInProcess)
                {
                    var frm = new VendorChooser.VendorChooserForm(this.Document.DocumentTypeID);
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        this.Document.SenderID = frm.SelectedVendor.LastVersionID;
                        var senderVersionId = this.Document.SenderID;
                        var receiverVersionId = this.Document.ReceiverID;

                        this.FillSenderAddress(senderVersionId);
                        this.FillReceiverAddress(receiverVersionId);

                        if (frm.SelectedVendor.IsElectronic)
                        {
                            ((PurchaseOrderOrdering)this.Document).EStatus = (int)EStatus.Ordered;
                            this.panelEStatus.Visible = true;
                            this.labelEStatusName.Text = DictionarySource.LookupEStatusObject((int)EStatus.Ordered, false).Name;
                        }
                    }
                    else
                    {
                        this.ContainerControl.CloseParentalForm(true);
                    }
                }
                else
                {
                    // Other types fill both addresses from the IDs set in OnInitViewer, then run
                    // the parent selection. Because the call comes from here,
                    // SelectParentDocuments does not copy the vendor address again.
                    var senderVersionId = this.Document.SenderID;
                    var receiverVersionId = this.Document.ReceiverID;

                    this.FillSenderAddress(senderVersionId);
                    this.FillReceiverAddress(receiverVersionId);

                    if (!this.SelectParentDocuments(
                        senderVersionId,
                        receiverVersionId))
                    {
                        // A declined selection hides the container before closing the form.
                        this.ContainerControl.Visible = false;
                        this.ContainerControl.CloseParentalForm(true);
                    }
                    else
                    {
                        // Load templates assigned to the vendor
                        try
                        {
                            var proxy = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ITemplateManager>();
                            this._templateList = proxy.ServiceOperation(delegate (ITemplateManager o)
                            {
                                return o.GetAssignedTemplates(this.Document.SenderCode);
                            }, null);
                        }
                        catch (Exception ex)
                        {
                            WorkspaceCore.HandleException(ex);
                            return;
                        }
                    }
                }
            }

            this.detailsGridControl.GridControl.OnShownGrid();
        }

        /// <summary>
        /// Reruns the parent selection with the new vendor and the current store, and cancels the
        /// combo change when it returns false. It does nothing before initialisation or when the
        /// combo has no value. The template reload runs whether or not the change was cancelled,
        /// using the document's sender code at that moment.
        /// </summary>
        private void dictionaryComboControlSender_BeforeValueChanged(object sender, DictionaryComboControlEx.BeforeValueChangedEventArg args)
        {
            if (!this.IsInitialized)
            {
                return;
            }

            if (this.dictionaryComboControlSender.ComboEditor.Value == null)
            {
                return;
            }

            int senderVersionId = (int)args.NewValue;
            int receiverVersionId = this.Document.ReceiverID;

            if (!this.SelectParentDocuments(
                senderVersionId,
                receiverVersionId))
            {
                args.Cancel = true;
            }

            // Load templates assigned to the vendor
            try
            {
                var proxy = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ITemplateManager>();
                this._templateList = proxy.ServiceOperation(delegate (ITemplateManager o)
                {
                    return o.GetAssignedTemplates(this.Document.SenderCode);
                }, null);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Works like the vendor handler with the new store, but a false result cancels the change
        /// and returns at once. Only parentless types rebuild the store address afterwards.
        /// </summary>
        private void dictionaryComboControlReceiver_BeforeValueChanged(object sender, DictionaryComboControlEx.BeforeValueChangedEventArg args)
        {
            if (!this.IsInitialized)
            {
                return;
            }

            if (this.dictionaryComboControlReceiver.ComboEditor.Value == null)
            {
                return;
            }

            int senderVersionId = this.Document.SenderID;
            int receiverVersionId = (int)args.NewValue;

            if (!this.SelectParentDocuments(
                    senderVersionId,
                    receiverVersionId))
            {
                args.Cancel = true;
                return;
            }
                
            if (!this.DocumentType.IsFirstInProcess)
            {
                // The chooser may have written a different receiver. Overriding NewValue makes the
                // combo show the document's receiver instead of the value the user picked.
                args.NewValue = this.Document.ReceiverID;
            }

            try
            {
                if (this.DocumentType.Parent == null)
                {
                    this.FillReceiverAddress(this.Document.ReceiverID);
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Ticking copies the current total into TermDiscount and enables the due date and payment
        /// terms; unticking only disables them and leaves TermDiscount as it was. For bills of
        /// lading this handler hides the extra amount. For other types the extra amount follows the
        /// box, and the Checked assignment writes back the value the box already holds.
        /// </summary>
        private void checkEditorBilling_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool enabled = this.checkMakeBilling.Checked;

                if (this.checkMakeBilling.Checked)
                {
                    this.Document.TermDiscount = this.Document.TotalAmount;
                }

                foreach (var control in this.BillGroup)
                {
                    control.Enabled = enabled;
                }

                if ((int)DocumentTypes.BillOfLanding == this.Document.DocumentTypeID)
                {
                    this.totalLabelControl.ShowAddionalAmount = false;
                }
                else
                {
                    if (this.totalLabelControl.ShowAddionalAmount != enabled)
                    {
                        this.totalLabelControl.ShowAddionalAmount = enabled;
                        this.checkMakeBilling.Checked = enabled;
                    }
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// The RMA label and editor are usable only while Exchange is ticked. Unticking clears the
        /// RMA number, and ticking moves focus to the editor.
        /// </summary>
        private void checkExchange_CheckedChanged(object sender, EventArgs e)
        {
            this.labelRMA.Enabled = this.editorControlRMA.Enabled = this.checkExchange.Checked;
            if (!this.checkExchange.Checked)
            {
                this.editorControlRMA.Value = string.Empty;
            }
            else
            {
                this.editorControlRMA.Focus();
            }
        }

        /// <summary>
        /// The General tab focuses the number editor for a new document and the grid otherwise, and
        /// Additional Info focuses the title. The Status Log tab, index 2, moves no focus.
        /// </summary>
        private void tabControlMain_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            switch (e.Tab.Index)
            {
                case 0:
                    if (this.IsNewDocument)
                    {
                        this.editorControlDocNum.Focus();
                    }
                    else
                    {
                        this.detailsGridControl.Focus();
                    }
                    break;

                case 1:
                    this.editorControlTitle.Focus();
                    break;
            }
        }

        /// <summary>
        /// Opens the linked bills. With several, a picker lists them and each chosen one opens in
        /// its own editor; with exactly one, it opens directly. A null or empty table does nothing.
        /// </summary>
        private void buttonShowBill_Click(object sender, EventArgs e)
        {
            if (this.ChildBills == null)
            {
                return;
            }

            if (this.ChildBills.Rows.Count == 0)
            {
                return;
            }

            if (this.ChildBills.Rows.Count > 1)
            {
                DocsToOpenForm frm = new DocsToOpenForm(this.GetLocalizedString("BillsWord"), this.ChildBills);
                if (frm.ShowDialog(this.buttonShowBill) == DialogResult.OK)
                {
                    if (frm.SelectedDocIDs != null)
                    {
                        foreach (Guid id in frm.SelectedDocIDs)
                        {
                            DocumentFactory.OpenDocumentEditor(id);
                        }
                    }
                }
            }
            else
            {
                ChildDocumentsRow row = this.ChildBills.Rows[0] as ChildDocumentsRow;
                if (row != null)
                {
                    DocumentFactory.OpenDocumentEditor(row.DocHeaderId);
                }
            }
        }

        #region toolbar

        /// <summary>
        /// Toolbar keys in the order OnInitViewer adds them; GetToolbarButtons returns them and
        /// OnShownForm walks them to set each tool's state.
        /// </summary>
        private List<string> toolbarKeys = new List<string>();

        public override List<string> GetToolbarButtons()
        {
            return this.toolbarKeys;
        }

        /// <summary>
        /// Access is looked up once per key from the permission codes OnInitViewer registered. Post
        /// ignores it and follows the toolbar's Saveable flag, and Import Shipment ignores it too.
        /// Unhandled keys, and PrintBarcodes or ReceiveAll on documents that are not receivings,
        /// fall through to false.
        /// </summary>
        public override bool IsToolEnable(string key)
        {
            bool isAccessAllowed = this.IsAccessAllowed(key) == Accessible.Allowed;
            switch (key)
            {
                case PostKey:
                    // For stock-applicable types, posting also needs the document's receiver code
                    // to equal the login store's ID.
                    DocumentType docType2 = DictionarySource.LookupDictionaryObject("DocumentTypes", Document.DocumentTypeID, false) as DocumentType;
                     
                    if (docType2 != null && docType2.IsStockApplicable)
                    {
                        // On toolbar
                        return this.mainToolbarControl.Saveable && Document.ReceiverCode == WorkspaceCore.GetCurrentLoginedStoreID();
                    }

                    // On toolbar
                    return this.mainToolbarControl.Saveable;

                // Void needs the toolbar's Voidable flag, access, and the login store as receiver,
                // for every document type.
                case VoidKey:
                    // On toolbar
                    return this.mainToolbarControl.Voidable && isAccessAllowed && Document.ReceiverCode == WorkspaceCore.GetCurrentLoginedStoreID();

                case PrintBarcodes:
                    // On toolbar
                    if ((int)DocumentTypes.PurchaseOrderReceiving == Document.DocumentTypeID)
                    {
                        if (!isAccessAllowed)
                        {
                            return false;
                        }

                        return true;
                    }

                    break;

                // Receive All is off without access, after an import, for express receivings and
                // for partly received ones; otherwise it follows the POGrid's own
                // IsReceiveAllEnabled.
                case ReceiveAll:
                    if ((int)DocumentTypes.PurchaseOrderReceiving == this.Document.DocumentTypeID)
                    {
                        if (!isAccessAllowed)
                        {
                            return false;
                        }

                        if (this.hasImported)
                        {
                            return false;
                        }

                        if (this.IsExpressReceiving || (int)DocumentStatus.PartlyReceived == this.DocumentStatusID)
                        {
                            return false;
                        }

                        return ((POGrid)this.detailsGridControl.GridControl).IsReceiveAllEnabled;
                    }
                    break;

                case PrintKey:
                    // On toolbar
                    return isAccessAllowed;
                    
                case LinkedDocument:
                    return isAccessAllowed;

                case "ImportShipment":
                    // On toolbar
                    if ((int)DocumentTypes.PurchaseOrderReceiving == this.Document.DocumentTypeID
                        || (int)DocumentTypes.PurchaseOrder == this.Document.DocumentTypeID)
                    {
                        return true;
                    }

                    break;
            }

            return false;
        }

        /// <summary>
        /// Shows a single-file open dialog with the given filter and returns the chosen path, or an
        /// empty string on cancel or after a reported exception.
        /// </summary>
        private string OpenFileDialog(string filter)
        {
            try
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.Multiselect = false;
                    dlg.RestoreDirectory = true;
                    dlg.Filter = filter;

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        return dlg.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }

            return "";
        }

        /// <summary>
        /// Dispatches the three custom tools; any other key is ignored here.
        /// </summary>
        public override void OnClickCustomTool(string key)
        {
            if (key == PrintBarcodes)
            {
                PrintBarcodesComponent.ShowPrintBarcodesForm(this.Document as PurchaseOrderReceiving);
                return;
            }

            if (key == ReceiveAll)
            {
                POGrid grid = this.detailsGridControl.GridControl as POGrid;
                if (grid == null)
                {
                    return;
                }

                grid.ReceiveAll();

                return;
            }

            if (key == "ImportShipment")
            {
                this.ImportShipmentFromFile();
            }
        }

        /// <summary>
        /// Asks for a spreadsheet or CSV file and hands it to the POGrid import along with a
        /// progress form. A cancelled or missing file returns before the progress form opens. The
        /// finally block closes that form even when the grid is not a POGrid or the import throws,
        /// in which case the exception propagates to the caller.
        /// </summary>
        public void ImportShipmentFromFile()
        {
            string fileName = this.OpenFileDialog("Excel files 2007 (*.xlsx)|*.xlsx|Excel files (*.xls)|*.xls|CSV files (*.csv)|*.csv|All files (*.*)|*.*");

            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return;
            }
            
            LoadingProgressForm loadingProcess = null;

            try
            {
                loadingProcess = new LoadingProgressForm() { TopMost = false };
                loadingProcess.Show(this);

                POGrid grid = this.detailsGridControl.GridControl as POGrid;
                if (grid == null)
                {
                    return;
                }
                
                grid.ImportPOData(fileName, loadingProcess);
            }
            finally
            {
                if (loadingProcess != null)
                {
                    loadingProcess.Close();
                }
            }
        }

        #endregion

        #region Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only when called with disposing set to true, then
            // hands over to the base disposal.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LogDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Note");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControlGeneral = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.detailsGridControl = new DetailsGridControl();
            this.panelGeneralHeader = new System.Windows.Forms.Panel();
            this.docNumStaticControl = new Documents.UI.Controls.DocNumStaticControl();
            this.panelBill = new System.Windows.Forms.Panel();
            this.panelEStatus = new System.Windows.Forms.Panel();
            this.labelEStatusName = new Infragistics.Win.Misc.UltraLabel();
            this.labelEStatus = new Infragistics.Win.Misc.UltraLabel();
            this.dictionaryComboControlPaymentTerms = new Documents.UI.Controls.DictionaryComboControl();
            this.labelPaymentTerms = new Infragistics.Win.Misc.UltraLabel();
            this.labelDateDue = new Infragistics.Win.Misc.UltraLabel();
            this.dateTimeControlDueDate = new Documents.UI.Controls.DateTimeControl();
            this.comboControlBins = new Documents.UI.Controls.Custom.BinDictionaryComboControl();
            this.labelBins = new Infragistics.Win.Misc.UltraLabel();
            this.buttonShowBill = new Infragistics.Win.Misc.UltraButton();
            this.labelStore = new Infragistics.Win.Misc.UltraLabel();
            this.labelVendor = new Infragistics.Win.Misc.UltraLabel();
            this.controlRefNum = new Documents.UI.Controls.EditorControl();
            this.currencyControlShippingCost = new Documents.UI.Controls.CurrencyControl();
            this.labelRefNo = new Infragistics.Win.Misc.UltraLabel();
            this.labelShipCost = new Infragistics.Win.Misc.UltraLabel();
            this.dictionaryComboControlReceiver = new Documents.UI.Controls.DictionaryComboControlEx();
            this.dictionaryComboControlSender = new Documents.UI.Controls.DictionaryComboControlEx();
            this.dateTimeControlDocDate = new Documents.UI.Controls.DateTimeControl();
            this.labelDate = new Infragistics.Win.Misc.UltraLabel();
            this.editorControlDocNum = new Documents.UI.Controls.DocNumberEditor();
            this.checkMakeBilling = new Documents.UI.Controls.CheckBoxControl();
            this.ultraTabPageControlDetails = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBoxNotes = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControlNotes = new Documents.UI.Controls.EditorControl();
            this.groupBoxGeneral = new Infragistics.Win.Misc.UltraGroupBox();
            this.dictionaryComboControlConfirmedBy = new Documents.UI.Controls.DictionaryComboControl();
            this.labelConfirmedBy = new Infragistics.Win.Misc.UltraLabel();
            this.editorControlTitle = new Documents.UI.Controls.EditorControl();
            this.labelTitle = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBoxSender = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControlSenderAddress = new Documents.UI.Controls.EditorControl();
            this.ultraGroupBoxReceiver = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControlReceiverAddress = new Documents.UI.Controls.EditorControl();
            this.groupBoxShipping = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControl5 = new Documents.UI.Controls.EditorControl();
            this.labelTrackNum = new Infragistics.Win.Misc.UltraLabel();
            this.controlFOB = new Documents.UI.Controls.EditorControl();
            this.labelFOBPoint = new Infragistics.Win.Misc.UltraLabel();
            this.editorControlFreight = new Documents.UI.Controls.EditorControl();
            this.labelFreight = new Infragistics.Win.Misc.UltraLabel();
            this.dictionaryComboControlShipVia = new Documents.UI.Controls.DictionaryComboControl();
            this.labelShipVia = new Infragistics.Win.Misc.UltraLabel();
            this.groupBoxMemo = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControl1 = new Documents.UI.Controls.EditorControl();
            this.groupBoxExchange = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControlRMA = new Documents.UI.Controls.EditorControl();
            this.labelRMA = new Infragistics.Win.Misc.UltraLabel();
            this.checkExchange = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControlLogs = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGridLog = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.mainToolbarControl = new MainToolbarControl();
            this.sectionLabelControl = new SectionLabelControl();
            this.totalLabelControl = new TotalLabelControl();
            this.tabControlMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControlGeneral.SuspendLayout();
            this.panelGeneralHeader.SuspendLayout();
            this.panelBill.SuspendLayout();
            this.panelEStatus.SuspendLayout();
            this.ultraTabPageControlDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxNotes)).BeginInit();
            this.groupBoxNotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxGeneral)).BeginInit();
            this.groupBoxGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxSender)).BeginInit();
            this.ultraGroupBoxSender.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxReceiver)).BeginInit();
            this.ultraGroupBoxReceiver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxShipping)).BeginInit();
            this.groupBoxShipping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxMemo)).BeginInit();
            this.groupBoxMemo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxExchange)).BeginInit();
            this.groupBoxExchange.SuspendLayout();
            this.ultraTabPageControlLogs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).BeginInit();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControlGeneral
            // 
            this.ultraTabPageControlGeneral.Controls.Add(this.detailsGridControl);
            this.ultraTabPageControlGeneral.Controls.Add(this.panelGeneralHeader);
            this.ultraTabPageControlGeneral.Location = new System.Drawing.Point(2, 21);
            this.ultraTabPageControlGeneral.Name = "ultraTabPageControlGeneral";
            this.ultraTabPageControlGeneral.Size = new System.Drawing.Size(946, 394);
            // 
            // detailsGridControl
            // 
            this.detailsGridControl.BindingMember = "Details";
            this.detailsGridControl.GridClassName = "ValnoLia.Documents.UI.Components.Document.Control.Grid.POGrid,ValnoLia.Documents.UI" +
    "";
            this.detailsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsGridControl.Location = new System.Drawing.Point(0, 100);
            this.detailsGridControl.Name = "detailsGridControl";
            this.detailsGridControl.Size = new System.Drawing.Size(946, 294);
            this.detailsGridControl.TabIndex = 1;
            this.detailsGridControl.Value = null;
            // 
            // panelGeneralHeader
            // 
            this.panelGeneralHeader.Controls.Add(this.docNumStaticControl);
            this.panelGeneralHeader.Controls.Add(this.panelBill);
            this.panelGeneralHeader.Controls.Add(this.comboControlBins);
            this.panelGeneralHeader.Controls.Add(this.labelBins);
            this.panelGeneralHeader.Controls.Add(this.buttonShowBill);
            this.panelGeneralHeader.Controls.Add(this.labelStore);
            this.panelGeneralHeader.Controls.Add(this.labelVendor);
            this.panelGeneralHeader.Controls.Add(this.controlRefNum);
            this.panelGeneralHeader.Controls.Add(this.currencyControlShippingCost);
            this.panelGeneralHeader.Controls.Add(this.labelRefNo);
            this.panelGeneralHeader.Controls.Add(this.labelShipCost);
            this.panelGeneralHeader.Controls.Add(this.dictionaryComboControlReceiver);
            this.panelGeneralHeader.Controls.Add(this.dictionaryComboControlSender);
            this.panelGeneralHeader.Controls.Add(this.dateTimeControlDocDate);
            this.panelGeneralHeader.Controls.Add(this.labelDate);
            this.panelGeneralHeader.Controls.Add(this.editorControlDocNum);
            this.panelGeneralHeader.Controls.Add(this.checkMakeBilling);
            this.panelGeneralHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGeneralHeader.Location = new System.Drawing.Point(0, 0);
            this.panelGeneralHeader.Name = "panelGeneralHeader";
            this.panelGeneralHeader.Size = new System.Drawing.Size(946, 100);
            this.panelGeneralHeader.TabIndex = 0;
            // 
            // docNumStaticControl
            // 
            this.docNumStaticControl.BindingMember = "DocumentTypeID";
            this.docNumStaticControl.Location = new System.Drawing.Point(10, 13);
            this.docNumStaticControl.Name = "docNumStaticControl";
            this.docNumStaticControl.RightAligned = false;
            this.docNumStaticControl.Size = new System.Drawing.Size(106, 21);
            this.docNumStaticControl.TabIndex = 0;
            this.docNumStaticControl.Value = null;
            // 
            // panelBill
            // 
            this.panelBill.Controls.Add(this.panelEStatus);
            this.panelBill.Controls.Add(this.dictionaryComboControlPaymentTerms);
            this.panelBill.Controls.Add(this.labelPaymentTerms);
            this.panelBill.Controls.Add(this.labelDateDue);
            this.panelBill.Controls.Add(this.dateTimeControlDueDate);
            this.panelBill.Location = new System.Drawing.Point(524, 40);
            this.panelBill.Name = "panelBill";
            this.panelBill.Size = new System.Drawing.Size(286, 49);
            this.panelBill.TabIndex = 18;
            this.panelBill.Visible = false;
            // 
            // panelEStatus
            // 
            this.panelEStatus.Controls.Add(this.labelEStatusName);
            this.panelEStatus.Controls.Add(this.labelEStatus);
            this.panelEStatus.Location = new System.Drawing.Point(0, 0);
            this.panelEStatus.Name = "panelEStatus";
            this.panelEStatus.Size = new System.Drawing.Size(286, 31);
            this.panelEStatus.TabIndex = 20;
            this.panelEStatus.Visible = false;
            // 
            // labelEStatusName
            // 
            this.labelEStatusName.Location = new System.Drawing.Point(93, 2);
            this.labelEStatusName.Name = "labelEStatusName";
            this.labelEStatusName.Size = new System.Drawing.Size(173, 23);
            this.labelEStatusName.TabIndex = 1;
            this.labelEStatusName.Text = "Status Name";
            // 
            // labelEStatus
            // 
            appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
            this.labelEStatus.Appearance = appearance1;
            this.labelEStatus.Location = new System.Drawing.Point(3, 2);
            this.labelEStatus.Name = "labelEStatus";
            this.labelEStatus.Size = new System.Drawing.Size(66, 16);
            this.labelEStatus.TabIndex = 0;
            this.labelEStatus.Text = "E-Status";
            // 
            // dictionaryComboControlPaymentTerms
            // 
            this.dictionaryComboControlPaymentTerms.BindingMember = "PaymentTermID";
            this.dictionaryComboControlPaymentTerms.DataSource = null;
            this.dictionaryComboControlPaymentTerms.DictionaryName = "PaymentTerms";
            this.dictionaryComboControlPaymentTerms.DisplayMember = "Name";
            this.dictionaryComboControlPaymentTerms.EmptyCaption = null;
            this.dictionaryComboControlPaymentTerms.Location = new System.Drawing.Point(93, 27);
            this.dictionaryComboControlPaymentTerms.Name = "dictionaryComboControlPaymentTerms";
            this.dictionaryComboControlPaymentTerms.SelectedIndex = -1;
            this.dictionaryComboControlPaymentTerms.Size = new System.Drawing.Size(188, 21);
            this.dictionaryComboControlPaymentTerms.TabIndex = 13;
            this.dictionaryComboControlPaymentTerms.Value = null;
            this.dictionaryComboControlPaymentTerms.ValueMember = "LastVersionID";
            this.dictionaryComboControlPaymentTerms.ValuePropertyMemberName = "PaymentTermName";
            this.dictionaryComboControlPaymentTerms.Visible = false;
            // 
            // labelPaymentTerms
            // 
            this.labelPaymentTerms.Location = new System.Drawing.Point(3, 31);
            this.labelPaymentTerms.Name = "labelPaymentTerms";
            this.labelPaymentTerms.Size = new System.Drawing.Size(84, 14);
            this.labelPaymentTerms.TabIndex = 12;
            this.labelPaymentTerms.Text = "&Payment Terms";
            this.labelPaymentTerms.Visible = false;
            // 
            // labelDateDue
            // 
            this.labelDateDue.Location = new System.Drawing.Point(3, 2);
            this.labelDateDue.Name = "labelDateDue";
            this.labelDateDue.Size = new System.Drawing.Size(52, 14);
            this.labelDateDue.TabIndex = 0;
            this.labelDateDue.Text = "D&ue Date";
            // 
            // dateTimeControlDueDate
            // 
            this.dateTimeControlDueDate.BindingMember = "DiscontDate";
            this.dateTimeControlDueDate.Location = new System.Drawing.Point(93, 0);
            this.dateTimeControlDueDate.Name = "dateTimeControlDueDate";
            this.dateTimeControlDueDate.Size = new System.Drawing.Size(92, 21);
            this.dateTimeControlDueDate.TabIndex = 1;
            this.dateTimeControlDueDate.Value = null;
            // 
            // comboControlBins
            // 
            this.comboControlBins.BindingMember = "BinID";
            this.comboControlBins.DataSource = null;
            this.comboControlBins.DisplayMember = null;
            this.comboControlBins.Location = new System.Drawing.Point(306, 67);
            this.comboControlBins.Name = "comboControlBins";
            this.comboControlBins.SelectedIndex = -1;
            this.comboControlBins.Size = new System.Drawing.Size(195, 21);
            this.comboControlBins.TabIndex = 11;
            this.comboControlBins.Value = null;
            this.comboControlBins.ValueMember = null;
            this.comboControlBins.Visible = false;
            // 
            // labelBins
            // 
            appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
            this.labelBins.Appearance = appearance2;
            this.labelBins.Location = new System.Drawing.Point(233, 70);
            this.labelBins.Name = "labelBins";
            this.labelBins.Size = new System.Drawing.Size(67, 14);
            this.labelBins.TabIndex = 10;
            this.labelBins.Text = "&Bin";
            this.labelBins.Visible = false;
            // 
            // buttonShowBill
            // 
            this.buttonShowBill.Location = new System.Drawing.Point(715, 12);
            this.buttonShowBill.Name = "buttonShowBill";
            this.buttonShowBill.Size = new System.Drawing.Size(100, 23);
            this.buttonShowBill.TabIndex = 16;
            this.buttonShowBill.Text = "&Show Bill";
            this.buttonShowBill.Visible = false;
            this.buttonShowBill.Click += new System.EventHandler(this.buttonShowBill_Click);
            // 
            // labelStore
            // 
            appearance3.TextHAlign = Infragistics.Win.HAlign.Left;
            this.labelStore.Appearance = appearance3;
            this.labelStore.Location = new System.Drawing.Point(233, 42);
            this.labelStore.Name = "labelStore";
            this.labelStore.Size = new System.Drawing.Size(67, 14);
            this.labelStore.TabIndex = 8;
            this.labelStore.Text = "&Store";
            // 
            // labelVendor
            // 
            appearance4.TextHAlign = Infragistics.Win.HAlign.Left;
            this.labelVendor.Appearance = appearance4;
            this.labelVendor.Location = new System.Drawing.Point(233, 17);
            this.labelVendor.Name = "labelVendor";
            this.labelVendor.Size = new System.Drawing.Size(67, 14);
            this.labelVendor.TabIndex = 6;
            this.labelVendor.Text = "&Vendor";
            // 
            // controlRefNum
            // 
            this.controlRefNum.BindingMember = "ReferenceNumber";
            this.controlRefNum.Location = new System.Drawing.Point(122, 67);
            this.controlRefNum.Name = "controlRefNum";
            this.controlRefNum.Size = new System.Drawing.Size(105, 21);
            this.controlRefNum.TabIndex = 5;
            this.controlRefNum.Value = null;
            // 
            // currencyControlShippingCost
            // 
            this.currencyControlShippingCost.BindingMember = "ShippingCost";
            this.currencyControlShippingCost.Location = new System.Drawing.Point(617, 13);
            this.currencyControlShippingCost.Name = "currencyControlShippingCost";
            this.currencyControlShippingCost.Size = new System.Drawing.Size(92, 21);
            this.currencyControlShippingCost.TabIndex = 15;
            this.currencyControlShippingCost.Value = null;
            // 
            // labelRefNo
            // 
            appearance5.TextHAlign = Infragistics.Win.HAlign.Left;
            this.labelRefNo.Appearance = appearance5;
            this.labelRefNo.Location = new System.Drawing.Point(10, 70);
            this.labelRefNo.Name = "labelRefNo";
            this.labelRefNo.Size = new System.Drawing.Size(107, 14);
            this.labelRefNo.TabIndex = 4;
            this.labelRefNo.Text = "&Reference #";
            // 
            // labelShipCost
            // 
            appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
            this.labelShipCost.Appearance = appearance6;
            this.labelShipCost.Location = new System.Drawing.Point(507, 17);
            this.labelShipCost.Name = "labelShipCost";
            this.labelShipCost.Size = new System.Drawing.Size(95, 14);
            this.labelShipCost.TabIndex = 14;
            this.labelShipCost.Text = "S&hipping Cost";
            // 
            // dictionaryComboControlReceiver
            // 
            this.dictionaryComboControlReceiver.BindingMember = "ReceiverID";
            this.dictionaryComboControlReceiver.DataSource = null;
            this.dictionaryComboControlReceiver.DictionaryName = "Stores";
            this.dictionaryComboControlReceiver.DisplayMember = "Name";
            this.dictionaryComboControlReceiver.DropDownListWidth = 300;
            this.dictionaryComboControlReceiver.EmptyCaption = null;
            this.dictionaryComboControlReceiver.Location = new System.Drawing.Point(306, 40);
            this.dictionaryComboControlReceiver.Name = "dictionaryComboControlReceiver";
            this.dictionaryComboControlReceiver.SelectedIndex = -1;
            this.dictionaryComboControlReceiver.Size = new System.Drawing.Size(195, 21);
            this.dictionaryComboControlReceiver.TabIndex = 9;
            this.dictionaryComboControlReceiver.Value = null;
            this.dictionaryComboControlReceiver.ValueCodePropertyName = "ReceiverCode";
            this.dictionaryComboControlReceiver.ValueMember = "LastVersionID";
            this.dictionaryComboControlReceiver.ValuePropertyMemberName = "ReceiverName";
            this.dictionaryComboControlReceiver.BeforeValueChanged += new Documents.UI.Controls.DictionaryComboControlEx.BeforeValueChangedDelegate(this.dictionaryComboControlReceiver_BeforeValueChanged);
            // 
            // dictionaryComboControlSender
            // 
            this.dictionaryComboControlSender.BindingMember = "SenderID";
            this.dictionaryComboControlSender.DataSource = null;
            this.dictionaryComboControlSender.DictionaryName = "Vendors";
            this.dictionaryComboControlSender.DisplayMember = "Name";
            this.dictionaryComboControlSender.DropDownListWidth = 300;
            this.dictionaryComboControlSender.EmptyCaption = null;
            this.dictionaryComboControlSender.Location = new System.Drawing.Point(306, 13);
            this.dictionaryComboControlSender.Name = "dictionaryComboControlSender";
            this.dictionaryComboControlSender.SelectedIndex = -1;
            this.dictionaryComboControlSender.Size = new System.Drawing.Size(195, 21);
            this.dictionaryComboControlSender.TabIndex = 7;
            this.dictionaryComboControlSender.Value = null;
            this.dictionaryComboControlSender.ValueCodePropertyName = "SenderCode";
            this.dictionaryComboControlSender.ValueMember = "LastVersionID";
            this.dictionaryComboControlSender.ValuePropertyMemberName = "SenderName";
            this.dictionaryComboControlSender.BeforeValueChanged += new Documents.UI.Controls.DictionaryComboControlEx.BeforeValueChangedDelegate(this.dictionaryComboControlSender_BeforeValueChanged);
            // 
            // dateTimeControlDocDate
            // 
            this.dateTimeControlDocDate.BindingMember = "CreatingDate";
            this.dateTimeControlDocDate.Location = new System.Drawing.Point(122, 40);
            this.dateTimeControlDocDate.Name = "dateTimeControlDocDate";
            this.dateTimeControlDocDate.Size = new System.Drawing.Size(105, 21);
            this.dateTimeControlDocDate.TabIndex = 3;
            this.dateTimeControlDocDate.Value = null;
            // 
            // labelDate
            // 
            appearance7.TextHAlign = Infragistics.Win.HAlign.Left;
            this.labelDate.Appearance = appearance7;
            this.labelDate.Location = new System.Drawing.Point(10, 42);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(106, 14);
            this.labelDate.TabIndex = 2;
            this.labelDate.Text = "&Date";
            // 
            // editorControlDocNum
            // 
            this.editorControlDocNum.BindingMember = "DocumentNumber";
            this.editorControlDocNum.Location = new System.Drawing.Point(122, 13);
            this.editorControlDocNum.Name = "editorControlDocNum";
            this.editorControlDocNum.Size = new System.Drawing.Size(105, 21);
            this.editorControlDocNum.TabIndex = 1;
            this.editorControlDocNum.Value = null;
            // 
            // checkMakeBilling
            // 
            this.checkMakeBilling.BindingMember = "IsCombine";
            this.checkMakeBilling.Caption = "Generate Bill";
            this.checkMakeBilling.Checked = false;
            this.checkMakeBilling.Location = new System.Drawing.Point(715, 12);
            this.checkMakeBilling.Name = "checkMakeBilling";
            this.checkMakeBilling.Size = new System.Drawing.Size(112, 21);
            this.checkMakeBilling.TabIndex = 19;
            this.checkMakeBilling.Value = null;
            this.checkMakeBilling.Visible = false;
            this.checkMakeBilling.CheckedChanged += new System.EventHandler(this.checkEditorBilling_CheckedChanged);
            // 
            // ultraTabPageControlDetails
            // 
            this.ultraTabPageControlDetails.Controls.Add(this.groupBoxNotes);
            this.ultraTabPageControlDetails.Controls.Add(this.groupBoxGeneral);
            this.ultraTabPageControlDetails.Controls.Add(this.ultraGroupBoxSender);
            this.ultraTabPageControlDetails.Controls.Add(this.ultraGroupBoxReceiver);
            this.ultraTabPageControlDetails.Controls.Add(this.groupBoxShipping);
            this.ultraTabPageControlDetails.Controls.Add(this.groupBoxMemo);
            this.ultraTabPageControlDetails.Controls.Add(this.groupBoxExchange);
            this.ultraTabPageControlDetails.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControlDetails.Name = "ultraTabPageControlDetails";
            this.ultraTabPageControlDetails.Size = new System.Drawing.Size(946, 394);
            // 
            // groupBoxNotes
            // 
            this.groupBoxNotes.Controls.Add(this.editorControlNotes);
            this.groupBoxNotes.Location = new System.Drawing.Point(599, 14);
            this.groupBoxNotes.Name = "groupBoxNotes";
            this.groupBoxNotes.Size = new System.Drawing.Size(292, 88);
            this.groupBoxNotes.SupportThemes = false;
            this.groupBoxNotes.TabIndex = 2;
            this.groupBoxNotes.Text = "Notes to Vendor";
            // 
            // editorControlNotes
            // 
            this.editorControlNotes.BindingMember = "Note";
            this.editorControlNotes.Location = new System.Drawing.Point(7, 20);
            this.editorControlNotes.Multiline = true;
            this.editorControlNotes.Name = "editorControlNotes";
            this.editorControlNotes.RightAligned = false;
            this.editorControlNotes.Size = new System.Drawing.Size(279, 57);
            this.editorControlNotes.TabIndex = 0;
            this.editorControlNotes.Value = null;
            // 
            // groupBoxGeneral
            // 
            this.groupBoxGeneral.Controls.Add(this.dictionaryComboControlConfirmedBy);
            this.groupBoxGeneral.Controls.Add(this.labelConfirmedBy);
            this.groupBoxGeneral.Controls.Add(this.editorControlTitle);
            this.groupBoxGeneral.Controls.Add(this.labelTitle);
            this.groupBoxGeneral.Location = new System.Drawing.Point(3, 14);
            this.groupBoxGeneral.Name = "groupBoxGeneral";
            this.groupBoxGeneral.Size = new System.Drawing.Size(292, 88);
            this.groupBoxGeneral.SupportThemes = false;
            this.groupBoxGeneral.TabIndex = 0;
            this.groupBoxGeneral.Text = "Misc";
            // 
            // dictionaryComboControlConfirmedBy
            // 
            this.dictionaryComboControlConfirmedBy.BindingMember = "ConfirmedBy";
            this.dictionaryComboControlConfirmedBy.DataSource = null;
            this.dictionaryComboControlConfirmedBy.DisplayMember = "Name";
            this.dictionaryComboControlConfirmedBy.EmptyCaption = null;
            this.dictionaryComboControlConfirmedBy.HasEmptyItem = true;
            this.dictionaryComboControlConfirmedBy.Location = new System.Drawing.Point(84, 46);
            this.dictionaryComboControlConfirmedBy.Name = "dictionaryComboControlConfirmedBy";
            this.dictionaryComboControlConfirmedBy.SelectedIndex = -1;
            this.dictionaryComboControlConfirmedBy.Size = new System.Drawing.Size(201, 21);
            this.dictionaryComboControlConfirmedBy.TabIndex = 3;
            this.dictionaryComboControlConfirmedBy.Value = null;
            this.dictionaryComboControlConfirmedBy.ValueMember = "LastVersionID";
            this.dictionaryComboControlConfirmedBy.ValuePropertyMemberName = "ConfirmedByName";
            this.dictionaryComboControlConfirmedBy.Visible = false;
            // 
            // labelConfirmedBy
            // 
            appearance8.TextHAlign = Infragistics.Win.HAlign.Left;
            this.labelConfirmedBy.Appearance = appearance8;
            this.labelConfirmedBy.Location = new System.Drawing.Point(6, 50);
            this.labelConfirmedBy.Name = "labelConfirmedBy";
            this.labelConfirmedBy.Size = new System.Drawing.Size(71, 14);
            this.labelConfirmedBy.TabIndex = 2;
            this.labelConfirmedBy.Text = "&Confirmed by";
            this.labelConfirmedBy.Visible = false;
            // 
            // editorControlTitle
            // 
            this.editorControlTitle.BindingMember = "Title";
            this.editorControlTitle.Location = new System.Drawing.Point(84, 19);
            this.editorControlTitle.Name = "editorControlTitle";
            this.editorControlTitle.RightAligned = false;
            this.editorControlTitle.Size = new System.Drawing.Size(202, 21);
            this.editorControlTitle.TabIndex = 1;
            this.editorControlTitle.Value = null;
            // 
            // labelTitle
            // 
            appearance9.TextHAlign = Infragistics.Win.HAlign.Left;
            this.labelTitle.Appearance = appearance9;
            this.labelTitle.Location = new System.Drawing.Point(6, 19);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(72, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "&Title";
            // 
            // ultraGroupBoxSender
            // 
            this.ultraGroupBoxSender.Controls.Add(this.editorControlSenderAddress);
            this.ultraGroupBoxSender.Location = new System.Drawing.Point(299, 108);
            this.ultraGroupBoxSender.Name = "ultraGroupBoxSender";
            this.ultraGroupBoxSender.Size = new System.Drawing.Size(292, 140);
            this.ultraGroupBoxSender.SupportThemes = false;
            this.ultraGroupBoxSender.TabIndex = 4;
            this.ultraGroupBoxSender.Text = "&Vendor Address";
            // 
            // editorControlSenderAddress
            // 
            this.editorControlSenderAddress.BindingMember = "SenderAddress";
            this.editorControlSenderAddress.Location = new System.Drawing.Point(6, 19);
            this.editorControlSenderAddress.Multiline = true;
            this.editorControlSenderAddress.Name = "editorControlSenderAddress";
            this.editorControlSenderAddress.RightAligned = false;
            this.editorControlSenderAddress.Size = new System.Drawing.Size(279, 106);
            this.editorControlSenderAddress.TabIndex = 0;
            this.editorControlSenderAddress.Value = null;
            // 
            // ultraGroupBoxReceiver
            // 
            this.ultraGroupBoxReceiver.Controls.Add(this.editorControlReceiverAddress);
            this.ultraGroupBoxReceiver.Location = new System.Drawing.Point(597, 108);
            this.ultraGroupBoxReceiver.Name = "ultraGroupBoxReceiver";
            this.ultraGroupBoxReceiver.Size = new System.Drawing.Size(292, 140);
            this.ultraGroupBoxReceiver.SupportThemes = false;
            this.ultraGroupBoxReceiver.TabIndex = 5;
            this.ultraGroupBoxReceiver.Text = "&Store Address";
            // 
            // editorControlReceiverAddress
            // 
            this.editorControlReceiverAddress.BindingMember = "ReceiverAddress";
            this.editorControlReceiverAddress.Location = new System.Drawing.Point(7, 19);
            this.editorControlReceiverAddress.Multiline = true;
            this.editorControlReceiverAddress.Name = "editorControlReceiverAddress";
            this.editorControlReceiverAddress.RightAligned = false;
            this.editorControlReceiverAddress.Size = new System.Drawing.Size(279, 106);
            this.editorControlReceiverAddress.TabIndex = 0;
            this.editorControlReceiverAddress.Value = null;
            // 
            // groupBoxShipping
            // 
            this.groupBoxShipping.Controls.Add(this.editorControl5);
            this.groupBoxShipping.Controls.Add(this.labelTrackNum);
            this.groupBoxShipping.Controls.Add(this.controlFOB);
            this.groupBoxShipping.Controls.Add(this.labelFOBPoint);
            this.groupBoxShipping.Controls.Add(this.editorControlFreight);
            this.groupBoxShipping.Controls.Add(this.labelFreight);
            this.groupBoxShipping.Controls.Add(this.dictionaryComboControlShipVia);
            this.groupBoxShipping.Controls.Add(this.labelShipVia);
            this.groupBoxShipping.Location = new System.Drawing.Point(1, 108);
            this.groupBoxShipping.Name = "groupBoxShipping";
            this.groupBoxShipping.Size = new System.Drawing.Size(292, 140);
            this.groupBoxShipping.SupportThemes = false;
            this.groupBoxShipping.TabIndex = 3;
            this.groupBoxShipping.Text = "Shipping";
            // 
            // editorControl5
            // 
            this.editorControl5.BindingMember = "TrackingNumber";
            this.editorControl5.Location = new System.Drawing.Point(85, 104);
            this.editorControl5.Name = "editorControl5";
            this.editorControl5.Size = new System.Drawing.Size(201, 21);
            this.editorControl5.TabIndex = 7;
            this.editorControl5.Value = null;
            this.editorControl5.RightAligned = false;
            // 
            // labelTrackNum
            // 
            appearance10.TextHAlign = Infragistics.Win.HAlign.Left;
            this.labelTrackNum.Appearance = appearance10;
            this.labelTrackNum.Location = new System.Drawing.Point(6, 111);
            this.labelTrackNum.Name = "labelTrackNum";
            this.labelTrackNum.Size = new System.Drawing.Size(73, 14);
            this.labelTrackNum.TabIndex = 6;
            this.labelTrackNum.Text = "&Tracking #";
            // 
            // controlFOB
            // 
            this.controlFOB.BindingMember = "FOB";
            this.controlFOB.Location = new System.Drawing.Point(85, 77);
            this.controlFOB.Name = "controlFOB";
            this.controlFOB.Size = new System.Drawing.Size(201, 21);
            this.controlFOB.TabIndex = 5;
            this.controlFOB.Value = null;
            this.controlFOB.RightAligned = false;
            // 
            // labelFOBPoint
            // 
            appearance11.TextHAlign = Infragistics.Win.HAlign.Left;
            this.labelFOBPoint.Appearance = appearance11;
            this.labelFOBPoint.Location = new System.Drawing.Point(6, 84);
            this.labelFOBPoint.Name = "labelFOBPoint";
            this.labelFOBPoint.Size = new System.Drawing.Size(73, 14);
            this.labelFOBPoint.TabIndex = 4;
            this.labelFOBPoint.Text = "FO&B Point";
            // 
            // editorControlFreight
            // 
            this.editorControlFreight.BindingMember = "Freight";
            this.editorControlFreight.Location = new System.Drawing.Point(85, 50);
            this.editorControlFreight.Name = "editorControlFreight";
            this.editorControlFreight.Size = new System.Drawing.Size(201, 21);
            this.editorControlFreight.TabIndex = 3;
            this.editorControlFreight.Value = null;
            this.editorControlFreight.RightAligned = false;
            // 
            // labelFreight
            // 
            appearance12.TextHAlign = Infragistics.Win.HAlign.Left;
            this.labelFreight.Appearance = appearance12;
            this.labelFreight.Location = new System.Drawing.Point(6, 57);
            this.labelFreight.Name = "labelFreight";
            this.labelFreight.Size = new System.Drawing.Size(73, 14);
            this.labelFreight.TabIndex = 2;
            this.labelFreight.Text = "&Freight";
            // 
            // dictionaryComboControlShipVia
            // 
            this.dictionaryComboControlShipVia.BindingMember = "ShipVia";
            this.dictionaryComboControlShipVia.DataSource = null;
            this.dictionaryComboControlShipVia.DictionaryName = "Shippers";
            this.dictionaryComboControlShipVia.DisplayMember = "Name";
            this.dictionaryComboControlShipVia.EmptyCaption = null;
            this.dictionaryComboControlShipVia.HasEmptyItem = true;
            this.dictionaryComboControlShipVia.Location = new System.Drawing.Point(86, 23);
            this.dictionaryComboControlShipVia.Name = "dictionaryComboControlShipVia";
            this.dictionaryComboControlShipVia.SelectedIndex = -1;
            this.dictionaryComboControlShipVia.Size = new System.Drawing.Size(200, 21);
            this.dictionaryComboControlShipVia.TabIndex = 1;
            this.dictionaryComboControlShipVia.Value = null;
            this.dictionaryComboControlShipVia.ValueMember = "LastVersionID";
            this.dictionaryComboControlShipVia.ValuePropertyMemberName = "ShippViaName";
            // 
            // labelShipVia
            // 
            appearance13.TextHAlign = Infragistics.Win.HAlign.Left;
            this.labelShipVia.Appearance = appearance13;
            this.labelShipVia.Location = new System.Drawing.Point(6, 26);
            this.labelShipVia.Name = "labelShipVia";
            this.labelShipVia.Size = new System.Drawing.Size(73, 14);
            this.labelShipVia.TabIndex = 0;
            this.labelShipVia.Text = "&Ship Via";
            // 
            // groupBoxMemo
            // 
            this.groupBoxMemo.Controls.Add(this.editorControl1);
            this.groupBoxMemo.Location = new System.Drawing.Point(301, 14);
            this.groupBoxMemo.Name = "groupBoxMemo";
            this.groupBoxMemo.Size = new System.Drawing.Size(292, 88);
            this.groupBoxMemo.SupportThemes = false;
            this.groupBoxMemo.TabIndex = 1;
            this.groupBoxMemo.Text = "&Memo";
            // 
            // editorControl1
            // 
            this.editorControl1.BindingMember = "Memo";
            this.editorControl1.Location = new System.Drawing.Point(7, 20);
            this.editorControl1.Multiline = true;
            this.editorControl1.Name = "editorControl1";
            this.editorControl1.RightAligned = false;
            this.editorControl1.Size = new System.Drawing.Size(279, 57);
            this.editorControl1.TabIndex = 0;
            this.editorControl1.Value = null;
            // 
            // groupBoxExchange
            // 
            this.groupBoxExchange.Controls.Add(this.editorControlRMA);
            this.groupBoxExchange.Controls.Add(this.labelRMA);
            this.groupBoxExchange.Controls.Add(this.checkExchange);
            this.groupBoxExchange.Location = new System.Drawing.Point(1, 254);
            this.groupBoxExchange.Name = "groupBoxExchange";
            this.groupBoxExchange.Size = new System.Drawing.Size(292, 80);
            this.groupBoxExchange.SupportThemes = false;
            this.groupBoxExchange.TabIndex = 6;
            this.groupBoxExchange.Text = "Exchange";
            this.groupBoxExchange.Visible = false;
            // 
            // editorControlRMA
            // 
            this.editorControlRMA.BindingMember = "RMANumber";
            this.editorControlRMA.Enabled = false;
            this.editorControlRMA.Location = new System.Drawing.Point(86, 42);
            this.editorControlRMA.Name = "editorControlRMA";
            this.editorControlRMA.RightAligned = false;
            this.editorControlRMA.Size = new System.Drawing.Size(201, 21);
            this.editorControlRMA.TabIndex = 2;
            this.editorControlRMA.Value = null;
            // 
            // labelRMA
            // 
            this.labelRMA.Enabled = false;
            this.labelRMA.Location = new System.Drawing.Point(12, 46);
            this.labelRMA.Name = "labelRMA";
            this.labelRMA.Size = new System.Drawing.Size(39, 14);
            this.labelRMA.TabIndex = 1;
            this.labelRMA.Text = "&RMA";
            // 
            // checkExchange
            // 
            this.checkExchange.Location = new System.Drawing.Point(12, 16);
            this.checkExchange.Name = "checkExchange";
            this.checkExchange.Size = new System.Drawing.Size(274, 22);
            this.checkExchange.TabIndex = 0;
            this.checkExchange.Text = "Exchange for Return";
            this.checkExchange.CheckedChanged += new System.EventHandler(this.checkExchange_CheckedChanged);
            // 
            // ultraTabPageControlLogs
            // 
            this.ultraTabPageControlLogs.Controls.Add(this.ultraGridLog);
            this.ultraTabPageControlLogs.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControlLogs.Name = "ultraTabPageControlLogs";
            this.ultraTabPageControlLogs.Size = new System.Drawing.Size(946, 394);
            // 
            // ultraGridLog
            // 
            this.ultraGridLog.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.Width = 195;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.Caption = "Date";
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.Width = 125;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.Caption = "Description";
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this.ultraGridLog.DisplayLayout.BandsSerializer.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridBand[] {
            ultraGridBand2});
            this.ultraGridLog.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridLog.DisplayLayout.GroupByBox.Hidden = true;
            this.ultraGridLog.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridLog.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridLog.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridLog.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGridLog.DisplayLayout.Override.CellPadding = 0;
            this.ultraGridLog.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridLog.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridLog.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridLog.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGridLog.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGridLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraGridLog.Location = new System.Drawing.Point(0, 0);
            this.ultraGridLog.Name = "ultraGridLog";
            this.ultraGridLog.Size = new System.Drawing.Size(946, 394);
            this.ultraGridLog.TabIndex = 0;
            this.ultraGridLog.Text = "ultraGridLog";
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
            this.mainToolbarControl.TabIndex = 0;
            this.mainToolbarControl.TabStop = false;
            this.mainToolbarControl.Value = null;
            this.mainToolbarControl.Voidable = true;
            // 
            // sectionLabelControl
            // 
            this.sectionLabelControl.CreatedTS = new System.DateTime(2006, 11, 3, 0, 0, 0, 0);
            this.sectionLabelControl.CreatedUser = -1;
            this.sectionLabelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.sectionLabelControl.DocumentStatus = 0;
            this.sectionLabelControl.Location = new System.Drawing.Point(0, 30);
            this.sectionLabelControl.Name = "sectionLabelControl";
            this.sectionLabelControl.ShowBottomBorder = false;
            this.sectionLabelControl.Size = new System.Drawing.Size(950, 30);
            this.sectionLabelControl.TabIndex = 1;
            this.sectionLabelControl.TabStop = false;
            this.sectionLabelControl.Value = null;
            // 
            // totalLabelControl
            // 
            this.totalLabelControl.AddionalAmountDataMember = "TermDiscount";
            this.totalLabelControl.AdditionalAmount = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalLabelControl.AdditionalAmountCaption = "Bill Due Amount";
            this.totalLabelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.totalLabelControl.Location = new System.Drawing.Point(0, 477);
            this.totalLabelControl.Name = "totalLabelControl";
            this.totalLabelControl.SalesTax = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalLabelControl.ShippingCost = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalLabelControl.ShowSalesTax = false;
            this.totalLabelControl.ShowTopLine = false;
            this.totalLabelControl.Size = new System.Drawing.Size(950, 63);
            this.totalLabelControl.SubTotal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalLabelControl.TabIndex = 3;
            this.totalLabelControl.TabStop = false;
            this.totalLabelControl.TotalAmount = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalLabelControl.TotalRestockingFee = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalLabelControl.Value = null;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControlMain.Controls.Add(this.ultraTabPageControlGeneral);
            this.tabControlMain.Controls.Add(this.ultraTabPageControlDetails);
            this.tabControlMain.Controls.Add(this.ultraTabPageControlLogs);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 60);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControlMain.Size = new System.Drawing.Size(950, 417);
            this.tabControlMain.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Excel;
            this.tabControlMain.SupportThemes = false;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabControlMain.TabHeaderAreaAppearance = appearance20;
            this.tabControlMain.TabIndex = 2;
            ultraTab1.Key = "General";
            ultraTab1.TabPage = this.ultraTabPageControlGeneral;
            ultraTab1.Text = "General";
            ultraTab2.Key = "Additional Info";
            ultraTab2.TabPage = this.ultraTabPageControlDetails;
            ultraTab2.Text = "Additional Info";
            ultraTab3.Key = "Status Log";
            ultraTab3.TabPage = this.ultraTabPageControlLogs;
            ultraTab3.Text = "Status Log";
            ultraTab3.Visible = false;
            this.tabControlMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.tabControlMain.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabControlMain_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(946, 394);
            // 
            // POViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.totalLabelControl);
            this.Controls.Add(this.sectionLabelControl);
            this.Controls.Add(this.mainToolbarControl);
            this.MinimumSize = new System.Drawing.Size(950, 510);
            this.Name = "POViewer";
            this.Size = new System.Drawing.Size(950, 510);
            this.ultraTabPageControlGeneral.ResumeLayout(false);
            this.panelGeneralHeader.ResumeLayout(false);
            this.panelBill.ResumeLayout(false);
            this.panelEStatus.ResumeLayout(false);
            this.ultraTabPageControlDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxNotes)).EndInit();
            this.groupBoxNotes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxGeneral)).EndInit();
            this.groupBoxGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxSender)).EndInit();
            this.ultraGroupBoxSender.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxReceiver)).EndInit();
            this.ultraGroupBoxReceiver.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxShipping)).EndInit();
            this.groupBoxShipping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxMemo)).EndInit();
            this.groupBoxMemo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxExchange)).EndInit();
            this.groupBoxExchange.ResumeLayout(false);
            this.ultraTabPageControlLogs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).EndInit();
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private MainToolbarControl mainToolbarControl;
        private SectionLabelControl sectionLabelControl;
        private TotalLabelControl totalLabelControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControlMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlGeneral;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlDetails;
        private System.Windows.Forms.Panel panelGeneralHeader;
        /// <summary>
        /// Hosts the POGrid type named in InitializeComponent, bound to the document's Details.
        /// </summary>
        private DetailsGridControl detailsGridControl;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxGeneral;
        private Documents.UI.Controls.DictionaryComboControl dictionaryComboControlConfirmedBy;
        private Infragistics.Win.Misc.UltraLabel labelConfirmedBy;
        private Documents.UI.Controls.EditorControl editorControlTitle;
        private Infragistics.Win.Misc.UltraLabel labelTitle;
        private Documents.UI.Controls.EditorControl editorControlNotes;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxSender;
        private Documents.UI.Controls.EditorControl editorControlSenderAddress;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxReceiver;
        private Documents.UI.Controls.EditorControl editorControlReceiverAddress;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxShipping;
        /// <summary>
        /// Bound to TrackingNumber; OnCheckControl returns its text.
        /// </summary>
        private Documents.UI.Controls.EditorControl editorControl5;
        private Infragistics.Win.Misc.UltraLabel labelTrackNum;
        private Documents.UI.Controls.EditorControl controlFOB;
        private Infragistics.Win.Misc.UltraLabel labelFOBPoint;
        private Documents.UI.Controls.EditorControl editorControlFreight;
        private Infragistics.Win.Misc.UltraLabel labelFreight;
        private Documents.UI.Controls.DictionaryComboControl dictionaryComboControlShipVia;
        private Infragistics.Win.Misc.UltraLabel labelShipVia;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxMemo;
        /// <summary>
        /// Bound to the document's Memo.
        /// </summary>
        private Documents.UI.Controls.EditorControl editorControl1;
        private Documents.UI.Controls.DocNumberEditor editorControlDocNum;
        private Documents.UI.Controls.DateTimeControl dateTimeControlDocDate;
        private Infragistics.Win.Misc.UltraLabel labelDate;
        /// <summary>
        /// Bound to SenderID with values from the Vendors dictionary; its BeforeValueChanged
        /// handler reruns the parent selection.
        /// </summary>
        private Documents.UI.Controls.DictionaryComboControlEx dictionaryComboControlSender;
        private Documents.UI.Controls.EditorControl controlRefNum;
        private Infragistics.Win.Misc.UltraLabel labelRefNo;
        /// <summary>
        /// Bound to ReceiverID with values from the Stores dictionary; its BeforeValueChanged
        /// handler reruns the parent selection.
        /// </summary>
        private Documents.UI.Controls.DictionaryComboControlEx dictionaryComboControlReceiver;
        private Infragistics.Win.Misc.UltraLabel labelVendor;
        /// <summary>
        /// Placed at the same spot as checkMakeBilling; ShowBillButton makes one of the two
        /// visible.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton buttonShowBill;
        private Documents.UI.Controls.DateTimeControl dateTimeControlDueDate;
        private Infragistics.Win.Misc.UltraLabel labelDateDue;
        /// <summary>
        /// Bound to ShippingCost; its Enabled state is what AllowChangeShippingCost exposes.
        /// </summary>
        private Documents.UI.Controls.CurrencyControl currencyControlShippingCost;
        private Infragistics.Win.Misc.UltraLabel labelShipCost;
        private Documents.UI.Controls.DictionaryComboControl dictionaryComboControlPaymentTerms;
        private Infragistics.Win.Misc.UltraLabel labelPaymentTerms;
        private Infragistics.Win.Misc.UltraLabel labelStore;
        /// <summary>
        /// Bound to BinID; hidden except for receivings, and disabled once the document is posted.
        /// </summary>
        private Documents.UI.Controls.Custom.BinDictionaryComboControl comboControlBins;
        private Infragistics.Win.Misc.UltraLabel labelBins;
        /// <summary>
        /// Holds the e-status panel and the bill fields, made visible per type and by bill access.
        /// </summary>
        private System.Windows.Forms.Panel panelBill;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxNotes;
        /// <summary>
        /// Bound to IsCombine; its changes drive the bill fields and the totals' extra amount.
        /// </summary>
        private Documents.UI.Controls.CheckBoxControl checkMakeBilling;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxExchange;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkExchange;
        private Infragistics.Win.Misc.UltraLabel labelRMA;
        /// <summary>
        /// Bound to RMANumber and enabled only while checkExchange is ticked.
        /// </summary>
        private Documents.UI.Controls.EditorControl editorControlRMA;
        /// <summary>
        /// Bound to DocumentTypeID.
        /// </summary>
        private Documents.UI.Controls.DocNumStaticControl docNumStaticControl;
        private System.Windows.Forms.Panel panelEStatus;
        private Infragistics.Win.Misc.UltraLabel labelEStatus;
        private Infragistics.Win.Misc.UltraLabel labelEStatusName;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlLogs;
        /// <summary>
        /// Status log grid, given the order's OrderingLog as data source for electronic vendors.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridLog;

        #endregion
    }
}
