/*
 * Shows and edits return-to-vendor documents of several document types (RTV, RMA, RTVShipping and
 * others) in one WinForms viewer built on WirelessDocumentViewerBase. The constructor builds the
 * controls and loads the shipper service types. OnInitViewer then sets visibility, signature keys
 * and toolbar keys for the document type. OnShownForm lets the user pick a vendor or parent
 * documents for a new document, then sets the restocking method. The sender and receiver
 * BeforeValueChanged handlers run the same parent selection again and refill the addresses. Post
 * and Save wrap the base calls in BeginEdit/ApplyEdit and call CancelEdit on failure, and Post for
 * RTVShipping can also call the external RMA service and print its label.
 */
#region Using Declarations

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelreVex.Wireless;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common.Dialogs;
using MelreVex.Wireless.Service.Facade.Interfaces;
using ValnoLia.Document.Base.Validation;
using ValnoLia.Documents.Client.Management;
using ValnoLia.Documents.UI.Components.Document.Control;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;
using ValnoLia.Documents.UI.Components.Document.ReturnToVendor.Forms;
using ValnoLia.Documents.UI.Components.DocChooser;
using ValnoLia.Documents.UI.Components.Document.Forms;
using ValnoLia.Documents.UI.Components.VendorChooser;
using ValnoLia.Documents.UI.Controls;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.ReturnToVendor;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinMaskedEdit;
using Service.Facade.Interfaces.Contracts;
using Service.Facade.Interfaces.Contracts.IxvazaRma;
using wscommon;
using DocumentType = ValnoLia.Documents.Client.Management.DocumentType;

#endregion

namespace ValnoLia.Documents.UI.Components.Document.ReturnToVendor
{
    /// <summary>
    /// Viewer for ReturnDocument instances; the isInitialized flag decides whether the combo change
    /// handlers act, and toolbarKeys, filled during OnInitViewer, is what the toolbar shows.
    /// </summary>
    public class RTV_Viewer : WirelessDocumentViewerBase
    {
        /// <summary>
        /// Stays false until OnInitViewer has bound IsNew; SelectParentDocuments also clears it
        /// while it writes SenderID and ReceiverID, so the combo BeforeValueChanged handlers return
        /// early during those writes.
        /// </summary>
        private bool isInitialized;
        /// <summary>
        /// Used as a toolbar key and as a signature key for RTVShipping documents, and handled by
        /// both IsToolEnable and OnClickCustomTool.
        /// </summary>
        private const string ShipAll = "ShipAll";
        /// <summary>
        /// Backing field for IsNew, which OnInitViewer binds to the document's own IsNew property.
        /// </summary>
        private bool isNew;
        /// <summary>
        /// Exists only while Post waits on the external RMA request; Post's finally block closes it
        /// and sets it back to null.
        /// </summary>
        private WaitDialog waitDlg;

        /// <summary>
        /// InitializeComponent must run first, because the steps that follow use controls it
        /// creates; in design mode the constructor stops before touching items or calling services.
        /// </summary>
        public RTV_Viewer()
        {
            this.InitializeComponent();
            if (this.DesignMode)
            {
                return;
            }

            try
            {
                // Item order matters: index 0 means one document-level fee and index 1 means
                // per-line fees, and comboRestockingMethod_ValueChanged and the restocking logic
                // elsewhere test SelectedIndex against these two positions.
                this.comboRestockingMethod.ComboEditor.Items.Add(0, "Single");
                this.comboRestockingMethod.ComboEditor.Items.Add(1, "Line Item");
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            // Runs outside the try block, so a failure while loading service types propagates out
            // of the constructor instead of going to HandleException.
            GetShipperServiceType();
        }

        /// <summary>
        /// Loaded once at construction and filtered by shipper id each time Ship Via changes; it is
        /// not refreshed afterwards.
        /// </summary>
        public List<ShipperTypes> ShipperServiceTypes { get; set; }

        /// <summary>
        /// Fetches the full list of shipper service types for all shippers through the store
        /// transfer facade.
        /// </summary>
        private void GetShipperServiceType()
        {
            ShipperServiceTypes = TransportFacade.GetStoreTransfer().ServiceOperation(o => o.GetShipperServiceTypeList());
        }

        /// <summary>
        /// Filled by OnInitViewer according to document type; GetToolbarButtons returns this same
        /// list instance.
        /// </summary>
        private List<string> toolbarKeys = new List<string>();
        /// <summary>
        /// Lets the first Ship Via change after load restore the service type saved on the
        /// document; once cleared, later changes start from "Not Selected".
        /// </summary>
        private bool IsJustLoad = true;

        /// <summary>
        /// Set when Post runs in inventory-browser-only mode; a later normal Post skips the
        /// inventory prompt when this is already true.
        /// </summary>
        private bool _isAlreRenInventoryPerformed;

        /// <summary>
        /// Getter which indicates if this viewer is initialized. It's necessary to for
        /// preventing invalid double value setting in .Net on IsInitialized_Changed event
        /// </summary>
        /// <example>
        /// if (!this.IsInitialized)
		///     return;
        /// </example>
        private bool IsInitialized
        {
            get { return this.isInitialized; }
        }

        /// <summary>
        /// Number of rows in the details grid; SelectParentDocuments uses it to decide whether to
        /// ask before it replaces the existing details.
        /// </summary>
        private int DetailsCount
        {
            get { return this.detailsGridControl.GridControl.Count; }
        }

        /// <summary>
        /// Builds the parent form title from localized formats: the document type name alone when
        /// no number exists yet, otherwise the type name and the number, with the localized "new"
        /// word added for new documents.
        /// </summary>
        private void RefreshDocumentTitle()
        {
            try
            {
                string parentFormTitle = String.Empty;
                var doc = this.Document;
                if (doc == null) return;

                // An empty DocumentNumber chooses the one-argument format; if a format resource is
                // missing, the title stays empty at this point.
                if (doc.DocumentNumber.Length == 0)
                {
                    var format = base.GetLocalizedString("DocumentWords");
                    if (format != null)
                        parentFormTitle = String.Format(format, DictionarySource.LookupName("DocumentTypes", this.Document.DocumentTypeID));
                }
                else
                {
                    var format = base.GetLocalizedString("Document2Words");
                    if (format != null)
                        parentFormTitle = String.Format(format, DictionarySource.LookupName("DocumentTypes", this.Document.DocumentTypeID),
                                                    doc.DocumentNumber);
                }

                // For a new document the "new" word is appended even when the format lookup left
                // the title empty.
                if (doc.IsNew)
                {
                    parentFormTitle = String.Concat(parentFormTitle, " ", GetLocalizedString("NewWord"));
                }

                (this.ContainerControl as WirelessDocumentContainer).SetTitleParentalForm(parentFormTitle);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Bindable(false) keeps this proxy for the shipping cost editor's Enabled state out of
        /// data binding.
        /// </summary>
        [Bindable(false)]
        public bool AllowChangeShippingCost
        {
            get { return currencyControlShippingCost.Enabled; }
            set { currencyControlShippingCost.Enabled = value; }
        }

        /// <summary>
        /// Proxies the document date editor's Enabled state and is excluded from data binding like
        /// AllowChangeShippingCost.
        /// </summary>
        [Bindable(false)]
        public bool AllowChangeDocDate
        {
            get { return dateTimeControlDocDate.Enabled; }
            set { dateTimeControlDocDate.Enabled = value; }
        }

        /// <summary>
        /// Getter/setter for IsNew property of the associated reademption document
        /// </summary>
        [Bindable(false)]
        public bool IsNew
        {
            get { return isNew; }
            set 
            {
                isNew = value;
                // The document number can be typed only while the document is new.
                this.editorControlDocNum.Enabled = isNew;
                // The setter reads this.Document, so it must not run before a document is
                // attached.
                var dmDocType = DictionarySource.LookupDictionaryObject("DocumentTypes", this.Document.DocumentTypeID, false) as DocumentType;
                // The sender store can be changed only on a new document whose type is not
                // stock-applicable; the receiver needs only a new document.
                dictionaryComboControlSender.Enabled = IsNew && !dmDocType.IsStockApplicable;
                dictionaryComboControlReceiver.Enabled = IsNew;
            }
        }

        [Bindable(false)]
        public bool IsExpressShipping
        {
            get
            {
                try
                {
                    if ((int)DocumentTypes.RTVShipping != this.DocumentType.ID)
                    {
                        return false;
                    }

                    foreach (ReturnWirelessDetail item in this.Document.Details)
                    {
                        ReturnShippingDetail dt = (ReturnShippingDetail)item;
                        // The first detail that carries a parent document number means the
                        // shipment came from parent documents, so the result is false.
                        if (0 < dt.ParentDocNumber.Length)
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
        /// Fills the address with all required information for SenderCode.
        /// </summary>
        /// <param name="SenderVersionID">SenderCode of store whose address should be written to.</param>
        protected void FillSenderAddress(int SenderVersionID)
        {			
            ReturnDocument doc = this.Document;

            var st = DictionarySource.LookupDictionaryObject("Stores", SenderVersionID, true) as LocationItem;
            // When the store lookup fails, SenderAddress keeps its previous value;
            // Convert.ToString turns null parts into empty strings, so a missing Address2 leaves a
            // blank line.
            if (st != null) 
			{
                string addr = Convert.ToString(st.DisplayName) + "\r\n"
                    + Convert.ToString(st.Address1) + "\r\n"
                    + Convert.ToString(st.Address2) + "\r\n"
                    + Convert.ToString(st.City) + ", "
                    + Convert.ToString(st.State) + " "
                    + Convert.ToString(st.Zip) + "\r\n"
                    + base.GetLocalizedString("PhoneWord") + ": " + Convert.ToString(st.PrimaryPhone) + "\r\n"
                    + base.GetLocalizedString("FaxWord") + ": " + Convert.ToString(st.PrimaryFax);
                doc.SenderAddress = addr;
            }
        }

        /// <summary>
        /// Fills the address with all required information for receiver code.
        /// </summary>
        /// <param name="ReceiverVersionID">Receiver CODE for which address information should be written to.</param>
        protected void FillReceiverAddress(int ReceiverVersionID)
        {          
            var v = DictionarySource.LookupDictionaryObject("Vendors", ReceiverVersionID, true) as Vendor;
            this.Document.ReceiverAddress = v.Address.ToString();
        }

        /// <summary>
        /// Selects the parent document for return to vendor document. When new RTV is created. First select all POs that 
        /// have the same sender/receiver. Then select RMA that have the same sender/receiver (if any). Return True if 
        /// successful.
        /// </summary>
        /// <returns>true if successful otherwise false</returns>
        protected bool SelectParentDocuments(int SenderVersionID, int ReceiverVersionID)
        {
            try
            {
                ReturnDocument doc = this.Document;
                Vendor v = null;

                // Existing rows are replaced only after both the DetailsProcReqForm dialog returns
                // OK and the user answers Yes; any other answer leaves the details untouched and
                // returns false.
                if (0 < this.DetailsCount)
                {
                    DetailsProcReqForm frmcons = new DetailsProcReqForm();
                    if (DialogResult.OK == frmcons.ShowDialog(this))
                    {
                        if (DialogResult.Yes == MessageBox.Show(ResManager.GetString(ResourceMessage.Doc_ReplaceDocumentDetails), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo))
                        {
                            doc.Details.Clear();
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

                // The vendor found here supplies the BAN passed to the chooser and, on the
                // first-in-process path, the address used at the end.
                v = DictionarySource.LookupDictionaryObject("Vendors", ReceiverVersionID, true) as Vendor;

                // Document types that are first in their process have no parent documents, so they
                // only take the given sender and receiver.
                if (!this.DocumentType.IsFirstInProcess)
                {
                    // -1 is passed to the chooser when the sender version id does not resolve to a
                    // location.
                    int sender_store_id = -1;
                    LocationItem senderStore = DictionarySource.LookupDictionaryObject("Locations", SenderVersionID, true) as LocationItem;
                    if (senderStore != null)
                    {
                        sender_store_id = senderStore.ID;
                    }

                    int parent_id = this.DocumentType.Parent.ID;

                    DocChooserForm frmchoose = new DocChooserForm(
                        sender_store_id,
                        this.Document.DocumentTypeID,
                        parent_id, 
                        WorkspaceCore.IsThisCorporateOffice && ((int)DocumentTypes.RTVShipping != this.Document.DocumentTypeID),
                        this.DocumentType.IsExpress,
						this.DocumentType.IsParentMultiSelect.GetValueOrDefault(),
                        v.BAN,
                        true
                        );

                    // OK loads the selected parents, Ignore keeps only the chosen sender and
                    // receiver, and any other result aborts with false.
                    DialogResult dr = frmchoose.DoSemiModal(this.Form as FormBase);
                    if (DialogResult.OK == dr)
                    {
                        // Keeps the combo BeforeValueChanged handlers from acting on these writes,
                        // so they do not start another parent selection.
                        this.isInitialized = false;
                        this.Document.SenderID = frmchoose.GetSelectedSenderVersionID();
                        this.Document.ReceiverID = frmchoose.GetSelectedReceiverVersionID();

                        
                        // For RMA, RTVShipping and ExpressShipping the document date cannot be
                        // earlier than the date the chooser returns.
                        switch ((DocumentTypes)this.Document.DocumentTypeID)
                        {
                            case DocumentTypes.RMA:
                            case DocumentTypes.RTVShipping:
                            case DocumentTypes.ExpressShipping:
                                this.dateTimeControlDocDate.DateTimeEditor.MinDate = frmchoose.GetSelectedDateTime();
                                break;
                        }

                        // From here on v is the chooser's selected Vendor, and its LastVersionID
                        // decides the receiver address filled at the end.
                        v = frmchoose.GetSelectedSender();
                        // Pending window messages are processed while isInitialized is still
                        // false, so the handlers ignore them.
                        Application.DoEvents();
                        this.isInitialized = true;

                        // Every selected document id is opened before any change to the target
                        // document, so an open failure leaves the document as it was.
                        Queue<ReturnDocument> docqueue = new Queue<ReturnDocument>();
                        foreach (Guid docid in frmchoose.GetSelectedDocumentIDs())
                        {
                            ReturnDocument rd = (DocumentFactory.OpenDocument(docid) as ReturnDocument);
                            docqueue.Enqueue(rd);
                        }

                        try
                        {
                            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

                            // The header comes from the first selected document; with no selection
                            // Peek throws, and the outer catch reports the error and returns
                            // false.
                            DocumentFactory.CopyHeader(ref doc, docqueue.Peek());
                            // Bulk load is started after the header copy and is ended in finally,
                            // so the document always leaves bulk mode and the grid is refreshed
                            // even if adding a parent fails.
                            this.Document.BeginBulkLoad();

                            foreach (ReturnDocument docdt in docqueue)
                            {
                                // Each parent document is added in the order the chooser returned
                                // it; with three selected documents, three parents are added to
                                // the same target.
                                DocumentFactory.AddParentDocument(ref doc, docdt);
                            }

                            sw.Stop();

                            System.Diagnostics.Trace.TraceInformation(String.Format("Document was loaded for about {0} milliseconds.", sw.ElapsedMilliseconds));

                        }
                        finally
                        {
                            docqueue.Clear();
                            this.Document.EndBulkLoad();
                            this.detailsGridControl.UpdateData();
                        }

                    }
                    else if (DialogResult.Ignore == dr)
                    {
                        // Ignore skips loading parents: only the sender and receiver ids change,
                        // and the receiver address is taken directly from the chooser's vendor
                        // when one exists.
                        this.isInitialized = false;
                        this.Document.SenderID = frmchoose.GetSelectedSenderVersionID();
                        this.Document.ReceiverID = frmchoose.GetSelectedReceiverVersionID();
                        
                        v = frmchoose.GetSelectedSender();
                        if (v!=null)
                        {
                            this.Document.ReceiverAddress = v.Address;
                        }
                        Application.DoEvents();
                        this.isInitialized = true;
                    }
                    else
                    {
						return false;
                    }
                }
                else
                {
                    // Without a chooser, the ids passed in become the document's sender and
                    // receiver as they are.
                    this.Document.SenderID = SenderVersionID;
                    this.Document.ReceiverID = ReceiverVersionID;
                }

                // When the call comes from OnShownForm, the receiver address is not rewritten
                // here, because OnShownForm fills both addresses itself just before this call.
                if (v !=null
                    && !StackTraceHelper.IsCalledFrom("OnShownForm"))
                {
                    this.FillReceiverAddress(v.LastVersionID);
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// For RTVShipping, every IMEI-tracked line must have as many serials as its quantity: a
        /// line with quantity 3 and 2 serials makes this false. Other document types, and any
        /// exception, give true.
        /// </summary>
        protected bool IsAllProductsShipped
        {
            get
            {
                if (this.Document.DocumentTypeID != (int) DocumentTypes.RTVShipping)
                {
                    return true;
                }
                try
                {
                    foreach (ReturnWirelessDetail item in Document.Details)
                    {
                        if ((CommodityInventoryTypes) item.InventoryType == CommodityInventoryTypes.IMEI &&
                            item.Quantity != item.SerialList.Count)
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
        /// Returns null in design mode; otherwise the base document cast to ReturnDocument, which
        /// is also null when the base document is of another type.
        /// </summary>
        [Browsable(false)]
        public ReturnDocument Document
        {
            get 
            {
                if (this.DesignMode)
                {
                    return null;
                }

                return (base.Document as ReturnDocument); 
            }
        }

        #region DocumentViewerBase

        /// <summary>
        /// Posts in stages: it checks the date and shipped quantities, runs the inventory step, may
        /// call the external RMA service for RTVShipping, and then runs base.Post inside a
        /// BeginEdit/ApplyEdit pair.
        /// </summary>
        public override void Post(bool IsInteractive, bool showOnlyAlrerenInventoryBrowser = false, bool isShipAndReceive = false)
        {
            string prevDocumentNumber = string.Empty;
            // Query over serials of category-1 details whose OperationType is 0; it is evaluated
            // lazily, so it reflects the details at the moment it is read.
            var serialList =
                this.Document.Details.Where(o => o.SystemCategory == 1)
                    .SelectMany(o => o.SerialList)
                    .Where(o => o.OperationType == 0);
            List<string> serials;
            // A posted document with such serials sends only those; otherwise every serial of
            // category-1 details is sent, whatever its OperationType.
            if (this.Document.IsPosted && serialList.Any())
            {
                serials = serialList.Select(o => o.Serial1).ToList();
            }
            else
            {
                serials =
                    this.Document.Details.Where(o => o.SystemCategory == 1)
                        .SelectMany(o => o.SerialList)
                        .Select(s => s.Serial1)
                        .ToList();
            }

            // Browser-only mode runs the inventory step with no prompt text, remembers its result
            // for the next Post, and returns without posting anything.
            if (showOnlyAlrerenInventoryBrowser)
            {
                _isAlreRenInventoryPerformed = ProcessAlreRenInventory((DocumentTypes)this.Document.DocumentTypeID,
                    serials, null, null);
                return;
            }

            try
            {
                // This check runs before BeginEdit, so the WirelessException it throws needs no
                // CancelEdit; the WirelessException catch below rethrows it as it is.
                if (this.Document.IsNew && (int) DocumentTypes.RTVShipping == this.Document.DocumentTypeID)
                {
                    if (this.dateTimeControlDocDate.DateTimeEditor.DateTime.Date < DateTime.Today)
                    {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.RTV_PastDateErrorMessage),
                            WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        throw new WirelessException();
                    }
                }
                // Grid edits are pushed into the document before BeginEdit takes its snapshot, so
                // they are part of what CancelEdit can undo.
                this.UpdateViewerData();
                this.Document.BeginEdit();
                // Remembered so that a document number assigned during a failed attempt can be
                // told apart and kept after CancelEdit.
                prevDocumentNumber = this.Document.DocumentNumber;

                // Unshipped IMEI lines are shown in NotShippedProductsForm, and the thrown
                // DocumentNotValidException goes through the cancel path below.
                if ((int) DocumentTypes.RTVShipping == this.Document.DocumentTypeID && !this.IsAllProductsShipped)
                {
                    NotShippedProductsForm messageForm = new NotShippedProductsForm(this.Document as ReturnShipping);
                    messageForm.ShowDialog(this);
                    throw new DocumentNotValidException();
                }


                // If the user declines the inventory step, the edit is cancelled and Post returns
                // quietly without posting.
                if (!_isAlreRenInventoryPerformed)
                {
                    if (
                        !ProcessAlreRenInventory((DocumentTypes) this.Document.DocumentTypeID, serials,
                            "In order to complete the process you must register device serial numbers in the AlreRen Inventory Management System. Do you want to continue the process in the AlreRen Inventory Management System?", null))
                    {
                        this.Document.CancelEdit();
                        return;
                    }
                }

                // The external RMA request is made only for RTVShipping, only when the
                // ExtRMAProcess service is active, and only while ReferenceNumber is blank, so
                // once a reference is stored a later Post skips the request.
                if ((int) DocumentTypes.RTVShipping == this.Document.DocumentTypeID && WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("ExtRMAProcess") && String.IsNullOrWhiteSpace(this.Document.ReferenceNumber))
                {
                    this.waitDlg = new WaitDialog("Processing. Please wait ...", false);
                    this.waitDlg.Show(this);

                    // Builds one request product per non-blank serial across all details, each
                    // paired with its detail's ProductID; a detail with serials "A" and "" adds
                    // one product.
                    List<IxvazaRmaRequestProduct> products =
                        this.Document.Details.SelectMany(details => details.SerialList, (details, sl) => new { details, sl })
                                             .Where(e => !String.IsNullOrWhiteSpace(e.sl.Serial1)).Select(e => 
                                                new IxvazaRmaRequestProduct
                                                    {
                                                        ProductId = e.details.ProductID,
                                                        Serial = e.sl.Serial1
                                                    }).ToList();

                    // With no serials, no request is sent and posting continues as usual.
                    if (products.Any())
                    {
                        // The request carries the selected service type and carrier display texts
                        // (null when nothing is selected), the ShipVia id, the sender code as
                        // location and the document number as order id.
                        var res = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IIxvazaRmaService>().ServiceOperation(o => o.ReturnOrder(new IxvazaRmaRequest
                        {
                            ShipperServiceType = cbxShipperServicetype.SelectedItem?.DisplayText,
                            ShippingCarrier = this.dictionaryComboControlShipVia.GetSelectedItem()?.DisplayText,
                            ShippingCarrierId = this.Document.ShipVia,
                            LocationId = this.Document.SenderCode,
                            OrderId = this.Document.DocumentNumber,
                            Products = products
                        }));

                        // A failed request returns before base.Post, so nothing is posted. The
                        // edit begun above is cancelled, and the wait dialog is closed by
                        // finally.
                        if (!res.IsSuccess)
                        {
                            MessageBox.Show(res.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Document.CancelEdit();
                            return;
                        }

                        // Tracking and reference numbers are stored before base.Post, so they are
                        // saved with the posted document; the label is printed only when the
                        // response reports label success, otherwise the response message is shown.
                        if (res.Data != null)
                        {
                            this.Document.ShippingTrackingNumber = res.Data.TrackingNumber;
                            this.Document.ReferenceNumber = res.Data.ReferenceNumber;

                            if (!res.Data.IsShippingLabelSuccess)
                            {
                                MessageBox.Show(res.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                PrintRmaLabel(res.Data.LabelImage);
                            }
                        }
                    }
                }



                // The second argument false is always passed to base.Post, whatever
                // showOnlyAlrerenInventoryBrowser was.
                base.Post(IsInteractive, false);

                this.Document.ApplyEdit();
            }
            catch (DocumentNotValidException)
            {
                // CancelEdit rolls the document back, but a number assigned during this attempt is
                // written back so it is not lost.
                string tempDocNumber = this.Document.DocumentNumber;
                this.Document.CancelEdit();

                if (tempDocNumber != prevDocumentNumber)
                {
                    this.Document.DocumentNumber = tempDocNumber;
                }

                // A non-interactive Post swallows validation failures once the edit is cancelled.
                if (IsInteractive)
                {
                    throw;
                }
            }
            catch (WirelessException)
            {
                throw;
            }
            catch (Exception)
            {
                // Any other exception gets the same rollback and number restore as a validation
                // failure, but is always rethrown.
                string tempDocNumber = this.Document.DocumentNumber;
                this.Document.CancelEdit();
                if (tempDocNumber != prevDocumentNumber)
                {
                    this.Document.DocumentNumber = tempDocNumber;
                }
                throw;
            }
            finally
            {
                // Closes the wait dialog on every path, including early returns and exceptions.
                if (this.waitDlg != null)
                {
                    this.waitDlg.Close();
                    this.waitDlg = null;
                }
            }
        }


        /// <summary>
        /// Same edit, rollback and number-restore pattern as Post, minus the shipping, inventory
        /// and external RMA steps; the past-date check again comes before BeginEdit.
        /// </summary>
        public override void Save(bool IsInteractive)
        {
            string prevDocumentNumber = string.Empty;
            try
            {
                if (this.Document.IsNew && (int)DocumentTypes.RTVShipping == this.Document.DocumentTypeID)
                {
                    if (this.dateTimeControlDocDate.DateTimeEditor.DateTime.Date < DateTime.Today)
                    {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.RTV_PastDateErrorMessage),
                            WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        throw new WirelessException();
                    }
                }

                this.UpdateViewerData();
                this.Document.BeginEdit();
                prevDocumentNumber = this.Document.DocumentNumber;
                base.Save(IsInteractive);
                this.Document.ApplyEdit();
            }
            catch (DocumentNotValidException)
            {
                string tempDocNumber = this.Document.DocumentNumber;
                this.Document.CancelEdit();

                if (tempDocNumber != prevDocumentNumber)
                {
                    this.Document.DocumentNumber = tempDocNumber;
                }

                if (IsInteractive)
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
                string tempDocNumber = this.Document.DocumentNumber;
                this.Document.CancelEdit();
                if (tempDocNumber != prevDocumentNumber)
                {
                    this.Document.DocumentNumber = tempDocNumber;
                }
                throw;
            }
        }

        /// <summary>
        /// The grid is committed first, so the base update works on the latest detail values.
        /// </summary>
        protected override void UpdateViewerData()
        {
            this.detailsGridControl.UpdateData();
            base.UpdateViewerData();
        }

        /// <summary>
        /// This method is used in CheckNumber funcion for returning
        /// reference number
        /// </summary>
        /// <param name="control">check control</param>
        protected override string OnCheckControl(System.Windows.Forms.Control control)
        {
            string refNumber = "";
            if (control == this.editorControlShipTrackNum && this.editorControlShipTrackNum.Text != "")
                refNumber = this.editorControlShipTrackNum.Value.ToString();
            return refNumber;
        }

        /// <summary>
        /// Function for initialization of visual components of viewer - bind to business object property, and
        /// assign dictionary objects, where needed.
        /// </summary>
        protected override void OnInitViewer()
        {
            if (this.DesignMode)
            {
                return;
            }

            // A viewer without a ReturnDocument cannot be set up, so initialization stops with an
            // exception.
            if (this.Document == null)
            {
                throw new DocumentsUIException("There is no valid document passed to POViewer viewer class");
            }

            LocationItem store = DictionarySource.LookupDictionaryObject("Locations", WorkspaceCore.GetCurrentLoginedStoreID(), false) as LocationItem;

            if(this.Document.IsNew)
            {
                // A new document takes the first receiver in the combo and the current login
                // location's latest version as sender, which requires a non-empty receiver list
                // and a known login location.
                this.Document.ReceiverID = (int)this.dictionaryComboControlReceiver.ComboEditor.Items[0].DataValue;
                this.Document.SenderID = store.LastVersionID;
                
                Application.DoEvents();
            }
            else if (!this.Document.IsAllowVoid)
            {
                    dictionaryComboControlReturnMethod.Enabled = false;
            }

            // The linked-document signature and the Print button are added for every document
            // type; the switch adds the rest.
            signatureKeys.Add(LinkedDocument, "M030A001");
            toolbarKeys.Add(PrintKey);
            // RTV and RMA hide shipping cost and get post/save buttons, RMA also shows the RMA
            // number, RTVShipping gets shipping cost plus Void and ShipAll, and the remaining
            // types keep only Print.
            switch ((DocumentTypes)this.Document.DocumentTypeID)
            {
                case DocumentTypes.RTV:
                    currencyControlShippingCost.Visible = false;
                    labelShipCost.Visible = false;
                    signatureKeys.Add(PostKey, "M030A003S001F001");
                    signatureKeys.Add(SaveKey, "M030A003S001F002");
                    signatureKeys.Add(ModifyDocumentKey, "M030A003S001F003");
                    signatureKeys.Add(ModifyDraftKey, "M030A003S001F004");
                    signatureKeys.Add(VoidKey, "M030A003S001F005");
                    signatureKeys.Add(PrintKey, "M030A003S001F006");
                    toolbarKeys.Add(PostKey);
                    toolbarKeys.Add(SaveKey);
					break;

                case DocumentTypes.RMA:
                    currencyControlShippingCost.Visible = false;
                    labelShipCost.Visible = false;
                    controlRMANum.Visible = true;
                    labelRMANo.Visible = true;
                    signatureKeys.Add(PostKey, "M030A004S001F001");
                    signatureKeys.Add(SaveKey, "M030A004S001F002");
                    signatureKeys.Add(ModifyDocumentKey, "M030A004S001F003");
                    signatureKeys.Add(ModifyDraftKey, "M030A004S001F004");
                    signatureKeys.Add(VoidKey, "M030A004S001F005");
                    signatureKeys.Add(PrintKey, "M030A004S001F006");
                    toolbarKeys.Add(PostKey);
                    toolbarKeys.Add(SaveKey);
                    break;
				
				case DocumentTypes.RTVShipping:
                    currencyControlShippingCost.Visible = true;
                    labelShipCost.Visible = true;
                    this.totalLabelControl.ShowShippingCost = true;
                    // On RTVShipping the document date can be edited only while the document is
                    // new.
                    dateTimeControlDocDate.DateTimeEditor.Enabled = this.IsNewDocument;
                    toolbarKeys.Add(PostKey);
                    toolbarKeys.Add(SaveKey);
                    toolbarKeys.Add(VoidKey);
                    toolbarKeys.Add(ShipAll);

                // With the ExtRMAProcess service active, reference and tracking numbers come from
                // the RMA response in Post, so their editors are disabled; the label button
                // appears only once a reference number exists.
                if (WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("ExtRMAProcess"))
                {
                    if (!String.IsNullOrWhiteSpace(this.Document?.ReferenceNumber))
                    {
                        toolbarKeys.Add(RmaLabel);
                    }

                    controlRefNum.Enabled = false;
                    editorControlShipTrackNum.Enabled = false;
				}

					signatureKeys.Add(PostKey, "M030A005S001F002");
                    signatureKeys.Add(SaveKey, "M030A005S001F003");
                    signatureKeys.Add(ModifyDocumentKey, "M030A005S001F004");
                    signatureKeys.Add(ModifyDraftKey, "M030A005S001F005");
                    signatureKeys.Add(VoidKey, "M030A005S001F006");
                    signatureKeys.Add(PrintKey, "M030A005S001F007");
                    signatureKeys.Add(ShipAll, "M030A005S001F008");
                    break;

                case DocumentTypes.Standart:
            break;
                case DocumentTypes.Express:
                    break;

                case DocumentTypes.ExpressShipping:
                    break;
            }
            
            try
            {
                // Binding runs the IsNew setter with the document's value, which enables the
                // number, sender and receiver fields; a binding failure goes to HandleException
                // and initialization continues.
                this.DataBindings.Add("IsNew", this.Document, "IsNew");
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }

            // Set only after binding, so the combo handlers ignore value changes raised while the
            // viewer is set up.
            this.isInitialized = true;
            
            var docType = DictionarySource.LookupDictionaryObject("DocumentTypes", this.Document.DocumentTypeID, false) as DocumentType;
            // Applies the same sender rule as the IsNew setter, so it holds even if the binding
            // above failed.
            this.dictionaryComboControlSender.Enabled = this.IsNew && !docType.IsStockApplicable;

            this.RefreshDocumentTitle();
            base.OnInitViewer();
            // Assigning the current value runs the DocumentStatusID setter again after base
            // initialization.
            this.DocumentStatusID = this.DocumentStatusID;
        }


        /// <summary>
        /// Completes setup once the form is visible: focus, party selection for new documents, the
        /// restocking method choice, the RMA number field state, and a first validation pass.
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

            // Each call moves focus to the next tab-stop control after the tab control, so two
            // calls move it two controls forward.
            this.SelectNextControl(this.tabControlMain, true, true, true, true);
            this.SelectNextControl(this.tabControlMain, true, true, true, true);

            this.totalLabelControl.SetShippingCostOnLeft();

            if (!this.Document.IsNew)
            {
                this.detailsGridControl.Focus();
            }

            if (this.Document.IsNew)
            {
                // A first-in-process document only needs a vendor; cancelling the vendor chooser
                // closes the parent form.
                if (this.DocumentType.IsFirstInProcess)
                {
                    VendorChooserForm frmchoose = new VendorChooserForm(this.Document.DocumentTypeID);
                    if (frmchoose.ShowDialog(this) == DialogResult.OK)
                    {
                        this.Document.ReceiverID = frmchoose.SelectedVendor.LastVersionID;
                        int sender_ver_id = this.Document.SenderID;
                        int recv_ver_id = this.Document.ReceiverID;
                        this.FillSenderAddress(sender_ver_id);
                        this.FillReceiverAddress(recv_ver_id);
                    }
                    else
                    {
                        this.ContainerControl.CloseParentalForm(true);
                    }
                }
                else
                {
                    // Addresses are filled before parent selection, which is why
                    // SelectParentDocuments skips its own receiver refresh when called from here.
                    int sender_ver_id = this.Document.SenderID;
                    int recv_ver_id = this.Document.ReceiverID;
                    this.FillSenderAddress(sender_ver_id);
                    this.FillReceiverAddress(recv_ver_id);
                    if (!this.SelectParentDocuments(sender_ver_id, recv_ver_id))
                    {
                        // The container is hidden before closing, so the empty form does not stay
                        // on screen.
                        this.ContainerControl.Visible = false;
                        this.ContainerControl.CloseParentalForm(true);
                    }
                }
            }
            // The restocking combo is bound here, after any parent documents are loaded, and its
            // index is then set from the fees that were loaded.
            comboRestockingMethod.BindDocumentProperty(this.comboRestockingMethod.EditControl, comboRestockingMethod.BindingMember);
            if ((int)DocumentTypes.RTVShipping == this.DocumentType.ID)
            {
                // Any line with a positive restocking fee selects per-line fees (index 1); if no
                // line has one and nothing is selected yet, index 0 is used.
                foreach (ReturnWirelessDetail item in this.Document.Details)
                {
                    if (Decimal.Zero < item.RestockingFee)
                    {
                        this.comboRestockingMethod.SelectedIndex = 1;
                        break;
                    }
                }
                if (-1 == this.comboRestockingMethod.SelectedIndex)
                {
                    this.comboRestockingMethod.SelectedIndex = 0;
                }
                // The RMA number can be edited only on a new RTVShipping document that is express
                // or when the Documents.RTVApproving setting is off; otherwise it is shown
                // disabled.
                if (this.IsNewDocument && (this.IsExpressShipping || !WorkspaceCore.GetConfigurationParameterBool("Documents.RTVApproving")))
                {

                    controlRMANum.Visible = true;
                    labelRMANo.Visible = true;

                }
                else
                {
                    controlRMANum.Enabled = labelRMANo.Enabled = false;

                    controlRMANum.Visible = labelRMANo.Visible = true;
                }
            }
            else
            {
                // Other types choose per-line fees when the total item restocking fee is positive
                // and the single fee otherwise.
                if (0 < this.Document.TotalItemsRestockingFee)
                {
                    this.comboRestockingMethod.SelectedIndex = 1;
                }
                else
                {
                    this.comboRestockingMethod.SelectedIndex = 0;
                }
            }

            this.ValidateDocument();

            this.detailsGridControl.GridControl.OnShownGrid();
        }

        /// <summary>
        /// Puts the error image on the editor bound to a broken rule's property; the loop stops
        /// after the first rule whose control is found, so one call marks at most one control.
        /// </summary>
        protected override void ValidateDocument()
        {
            foreach (BrokenRule bn in Document.BrokenRulesCollection)
            {
                string prop = bn.Property;
                // A rule whose property has no bound control is skipped and the search moves on to
                // the next rule.
                DocumentControlContainerBase ctrl = FindControlByBindingMember(this, prop);
                if (ctrl != null)
                {
                    if (ctrl.EditControl is UltraComboEditor)
                    {
                        (ctrl.EditControl as UltraComboEditor).Appearance.Image = ImageHelper.GetImage16("Error").ToBitmap();
                    }
                    if (ctrl.EditControl is UltraTextEditor)
                    {
                        (ctrl.EditControl as UltraTextEditor).Appearance.Image = ImageHelper.GetImage16("Error").ToBitmap();
                    }
                    if (ctrl.EditControl is UltraDateTimeEditor)
                    {
                        (ctrl.EditControl as UltraDateTimeEditor).Appearance.Image = ImageHelper.GetImage16("Error").ToBitmap();
                    }
                    if(ctrl.EditControl is UltraMaskedEdit)
                    {
                        (ctrl.EditControl as UltraMaskedEdit).Appearance.Image = ImageHelper.GetImage16("Error").ToBitmap();
                    }
                    if (ctrl.EditControl is UltraCurrencyEditor)
                    {
                        (ctrl.EditControl as UltraCurrencyEditor).Appearance.Image = ImageHelper.GetImage16("Error").ToBitmap();
                    }

                    break;
                }

            }
        }


        /// <summary>
        /// Depth-first search of the control tree: each child is tested, then its own children, and
        /// the first match in Controls order is returned, or null when none matches.
        /// </summary>
        private static DocumentControlContainerBase FindControlByBindingMember(System.Windows.Forms.Control parent, string property)
        {
            foreach (System.Windows.Forms.Control ctrl in parent.Controls)
            {
                // IsSubclassOf is false for the exact DocumentControlContainerBase type, so only
                // derived containers are matched.
                if (ctrl.GetType().IsSubclassOf(typeof(DocumentControlContainerBase)))
                {
                    DocumentControlContainerBase docctrl = ctrl as DocumentControlContainerBase;
                    if (property == docctrl.BindingMember)
                    {
                        return docctrl;
                    }
                }

                DocumentControlContainerBase tmpctrl = FindControlByBindingMember(ctrl, property);
                if (tmpctrl != null)
                {
                    return tmpctrl;
                }
            }

            return null;
        }

        /// <summary>
        /// Before a new sender is accepted, parent selection is run again with that sender and the
        /// current receiver; if it fails or is declined the combo change is cancelled.
        /// </summary>
        private void dictionaryComboControlSender_BeforeValueChanged(
            object Sender,
            DictionaryComboControlEx.BeforeValueChangedEventArg Args
            )
        {
            // Ignores changes made while the viewer initializes or while SelectParentDocuments
            // writes the ids.
            if (!this.IsInitialized)
            {
                return;
            }

            if (null == this.dictionaryComboControlSender.ComboEditor.Value)
            {
                return;
            }

            int NewSenderVersionID = (int)Args.NewValue;
            int CurrentReceiverVersionID = this.Document.ReceiverID;
            // The restocking method is reset to single before parent selection, so a kept index 1
            // always comes from the newly loaded lines.
            this.comboRestockingMethod.SelectedIndex = 0;
            if (!this.SelectParentDocuments(NewSenderVersionID, CurrentReceiverVersionID))
            {
                Args.Cancel = true;
                return;
            }


            try
            {
                // The combo takes the sender that parent selection stored, which can differ from
                // the value the user picked.
                Args.NewValue = this.Document.SenderID;

                // For RTVShipping only a positive line fee changes the index, since it was already
                // reset to 0 above.
                if ((int)DocumentTypes.RTVShipping == this.DocumentType.ID)
                {
                    foreach (ReturnWirelessDetail item in this.Document.Details)
                    {
                        if (Decimal.Zero < item.RestockingFee)
                        {
                            this.comboRestockingMethod.SelectedIndex = 1;
                            break;
                        }
                    }
                }
                else
                {
                    if (0 < this.Document.TotalItemsRestockingFee)
                    {
                        this.comboRestockingMethod.SelectedIndex = 1;
                    }
                    else
                    {
                        this.comboRestockingMethod.SelectedIndex = 0;
                    }
                }

                this.FillSenderAddress(this.Document.SenderID);

            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }

        }

        /// <summary>
        /// Mirrors the sender handler for the receiver: it reruns parent selection with the current
        /// sender, cancels the change on failure, then recalculates the restocking method and
        /// refreshes the receiver address.
        /// </summary>
        private void dictionaryComboControlReceiver_BeforeValueChanged(
            object Sender,
            DictionaryComboControlEx.BeforeValueChangedEventArg Args
            )
        {
            if (!this.IsInitialized)
            {
                return;
            }

            if (null == this.dictionaryComboControlReceiver.ComboEditor.Value)
            {
                return;
            }

            int CurrentSenderVersionID = this.Document.SenderID;
            int NewReceiverVersionID = (int)Args.NewValue;
            this.comboRestockingMethod.SelectedIndex = 0;

            if (!this.SelectParentDocuments(CurrentSenderVersionID, NewReceiverVersionID))
            {
                Args.Cancel = true;
                return;
            }

            try
            {
                // Only a chooser can return a different receiver; first-in-process documents
                // already store the picked value.
                if (!this.DocumentType.IsFirstInProcess)
                {
                    Args.NewValue = this.Document.ReceiverID;
                }

                if ((int)DocumentTypes.RTVShipping == this.DocumentType.ID)
                {
                    foreach (ReturnWirelessDetail item in this.Document.Details)
                    {
                        if (Decimal.Zero < item.RestockingFee)
                        {
                            this.comboRestockingMethod.SelectedIndex = 1;
                            break;
                        }
                    }
                }
                else
                {
                    if (0 < this.Document.TotalItemsRestockingFee)
                    {
                        this.comboRestockingMethod.SelectedIndex = 1;
                    }
                    else
                    {
                        this.comboRestockingMethod.SelectedIndex = 0;
                    }
                }

                this.FillReceiverAddress(this.Document.ReceiverID);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        #endregion

        #region Control events

        /// <summary>
        /// Function for switching between tabs properly - needed because of tab resizing issues
        /// </summary>
		private void tabControlMain_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			switch(e.Tab.Index)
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
				default:
					break;
			}
		}

        /// <summary>
        /// Switches between the document-level fee field (index 0) and the per-line RestockingFee
        /// grid column (index 1); nothing happens until the viewer is in a container.
        /// </summary>
        private void comboRestockingMethod_ValueChanged(object sender, EventArgs e)
        {
            if (null == this.ContainerControl)
            {
                return;
            }

            if (0 == this.comboRestockingMethod.SelectedIndex)
            {
                this.labelDocRestockingFee.Visible = true;
                this.controlDocRestFee.Visible = true;
                this.detailsGridControl.GridControl.DisplayLayout.Bands[0].Columns["RestockingFee"].Hidden = true;
            }
            else if (1 == this.comboRestockingMethod.SelectedIndex)
            {

                this.labelDocRestockingFee.Visible = false;
                this.controlDocRestFee.Visible = false;
                // Auto-fit is turned off while the column width is set to 123, then all columns
                // are refit around it.
                this.detailsGridControl.GridControl.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
                this.detailsGridControl.GridControl.DisplayLayout.Bands[0].Columns["RestockingFee"].Hidden = false;
                this.detailsGridControl.GridControl.DisplayLayout.Bands[0].Columns["RestockingFee"].Width = 123;
                this.detailsGridControl.GridControl.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            }
        }

        /// <summary>
        /// Rebuilds the service type list for the selected shipper: key 0 "Not Selected" plus that
        /// shipper's types, e.g. shipper 5 with types 11 and 12 gives keys 0, 11 and 12. Nothing
        /// changes when no shipper is selected.
        /// </summary>
        private void ShipVia_ValueChanged(object sender, System.EventArgs e)
        {
            ValueListItem lst = this.dictionaryComboControlShipVia.GetSelectedItem();
            if (lst != null)
            {
                int shipperId = (int)((DictionaryItem) lst.ListObject).ID;
                Dictionary<int, string> items = new Dictionary<int, string> {{0, "Not Selected"}};
                // Each service type id must be unique within a shipper, because Dictionary.Add
                // throws on a duplicate key.
                foreach (var s in ShipperServiceTypes)
                {
                    if (s.ShipperId == shipperId)
                    {
                        items.Add(s.Id, s.ShippingServiceType);
                    }
                }

                cbxShipperServicetype.DataSource = new BindingSource(items, null);
                cbxShipperServicetype.ValueMember = "Key";
                cbxShipperServicetype.DisplayMember = "Value";
                cbxShipperServicetype.SelectedIndex = 0;

                // The saved service type is restored only on the first rebuild with a nonzero
                // saved id; while that id is 0, IsJustLoad stays true.
                if (Document.ShipperServiceIdReceived != 0 && IsJustLoad)
                {
                    foreach (ValueListItem valueListItem in cbxShipperServicetype.Items)
                    {
                        if ((int)valueListItem.DataValue == Document.ShipperServiceIdReceived)
                        {
                            cbxShipperServicetype.SelectedItem = valueListItem;
                            break;
                        }
                    }
                    IsJustLoad = false;
                }
            }
        }

        /// <summary>
        /// Copies the selected key into ShipperServiceId only when it differs, so reselecting the
        /// same item does not modify the document.
        /// </summary>
        private void cbxShipperServicetype_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbxShipperServicetype.SelectedItem != null && Document.ShipperServiceId != (int) cbxShipperServicetype.SelectedItem.DataValue)
            {
                Document.ShipperServiceId = (int)cbxShipperServicetype.SelectedItem.DataValue;
            }
        }

        #endregion

        #region IDocumentActionHandler Members

        /// <summary>
        /// Function which returns the list of tool buttons. Depends on document type .
        /// </summary>
        public override List<string> GetToolbarButtons()
        {
            return this.toolbarKeys;
        }

        /// <summary>
        /// RTVShipping documents have rules for Post, Save, Void, ShipAll and the RMA label; other
        /// types have rules only for Post and Save. Every other key, and any case that breaks out
        /// of the switch, falls to the final Print/LinkedDocument access check.
        /// </summary>
        public override bool IsToolEnable(string Key)
        {
            if ((int)DocumentTypes.RTVShipping == this.Document.DocumentTypeID)
            {
                switch (Key)
                {
                    case PostKey:
                        bool IsPostEnabled;
                        DocumentType docType = DictionarySource.LookupDictionaryObject("DocumentTypes", this.Document.DocumentTypeID, false) as DocumentType;
                        // For stock-applicable types, posting also requires the sender to be the
                        // store the user is logged into.
                        if (docType.IsStockApplicable)
                        {
                            if (this.mainToolbarControl.Saveable)
                            {
                                IsPostEnabled = this.Document.SenderCode == WorkspaceCore.GetCurrentLoginedStoreID();
                            }
                            else
                            {
                                IsPostEnabled = false;
                            }
                        }
                        else
                        {
                            IsPostEnabled = this.mainToolbarControl.Saveable;
                        }

                        // A receiver vendor that is not returnable disables Post; an unknown
                        // receiver does not block it on this path.
                        Vendor Receiver = DictionarySource.LookupDictionaryObject("Vendors", this.Document.ReceiverCode, false) as Vendor;
                        if (Receiver != null)
                        {
                            if (!Receiver.IsReturnable)
                            {
                                return false;
                            }
                        }

                        return IsPostEnabled;

                    case SaveKey:
                        Vendor Receiver1 = DictionarySource.LookupDictionaryObject("Vendors", this.Document.ReceiverCode, false) as Vendor;
                        if (Receiver1 == null)
                        {
                            // An unknown receiver breaks out of the switch, and since SaveKey is
                            // neither Print nor LinkedDocument the method returns false.
                            break;
                        }

                        
                        if (Receiver1.IsReturnable)
                        {
                            return this.mainToolbarControl.SaveableDraft;
                        }
						return false;

                    case VoidKey:
                        DocumentType docType1 = DictionarySource.LookupDictionaryObject("DocumentTypes", this.Document.DocumentTypeID, false) as DocumentType;
                        // Voiding a stock-applicable type is allowed only from the sender store.
                        if (docType1.IsStockApplicable)
                        {
                            if (this.mainToolbarControl.Voidable)
                            {
                                return this.Document.SenderCode == WorkspaceCore.GetCurrentLoginedStoreID();
                            }

                            return false;
                        }

                        return this.mainToolbarControl.Voidable;

                    case ShipAll:
                        var isEnabled = this.IsAccessAllowed(Key) == Accessible.Enabled;

                        if (!isEnabled)
                        {
                            return isEnabled;
                        }

                        // Ship All needs access, a non-express document that is not yet posted,
                        // and the grid's own approval; the cast relies on the grid being created
                        // as RTVGrid.
                        return !this.IsExpressShipping && DocumentStatuses.Posted != this.DocumentStatusID && ((this.detailsGridControl.GridControl) as RTVGrid).IsShipAllEnabled;
                    case RmaLabel:
                        return true;
                }
            }
            else
            {
                switch (Key)
                {
                    case PostKey:
                        Vendor Receiver = DictionarySource.LookupDictionaryObject("Vendors", this.Document.ReceiverCode, false) as Vendor;
                        if (Receiver == null)
                        {
                            break;
                        }

                        if (!Receiver.IsReturnable)
                        {
                            return false;
                        }

                        return this.mainToolbarControl.Saveable;

                    case SaveKey:
                        Vendor Receiver1 = DictionarySource.LookupDictionaryObject("Vendors", this.Document.ReceiverCode, false) as Vendor;
                        if (Receiver1 == null)
                        {
                            break;
                        }

                        if (Receiver1.IsReturnable)
                        {
                            return this.mainToolbarControl.SaveableDraft;
                        }
                        return false;
                }
            }

            // Only Print and LinkedDocument reach true here, and only when the user has access to
            // them.
            return (Key == PrintKey || Key == LinkedDocument) && this.IsAccessAllowed(Key) == Accessible.Enabled;
        }

        /// <summary>
        /// Ship All is delegated to the RTVGrid; the RMA label is fetched from the service and
        /// shown under a wait cursor; other keys are ignored.
        /// </summary>
        public override void OnClickCustomTool(string Key)
        {
            switch (Key)
            {
                case ShipAll:
                    ((this.detailsGridControl.GridControl) as RTVGrid).ShipAll();
                    break;
                case RmaLabel:
                    this.Cursor = Cursors.WaitCursor;
                    PrintRmaLabel(GetRmaLabel());
                    this.Cursor = Cursors.Default;
                    break;
            }
        }

        /// <summary>
        /// Resets the cursor first, then shows the decoded label bytes in a modeless
        /// RMAReportScreen; a null or empty string shows nothing, and text that is not valid Base64
        /// makes Convert.FromBase64String throw.
        /// </summary>
        private void PrintRmaLabel(string base64)
        {
            this.Cursor = Cursors.Default;
            if (string.IsNullOrEmpty(base64))
            {
                return;
            }
            RMAReportScreen rmaReportScreen = new RMAReportScreen(Convert.FromBase64String(base64));
            rmaReportScreen.Show();
        }

        /// <summary>
        /// Requests the label for the stored ReferenceNumber and returns its Base64 image only when
        /// both the call and label creation succeed; otherwise it shows the response message and
        /// returns null.
        /// </summary>
        private string GetRmaLabel()
        {
            string sfile = null;
            var res = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IIxvazaRmaService>().ServiceOperation(o => o.ShippingLabel(this.Document.ReferenceNumber));

            if (!res.IsSuccess)
            {
                MessageBox.Show(res.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (res.Data != null)
                {
                    if (!res.Data.IsShippingLabelSuccess)
                    {
                        MessageBox.Show(res.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        sfile = res.Data.LabelImage;
                    }

                }
            }

            return sfile;
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container when one exists, then lets the base class
        /// dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: toolbar, section label, totals, and a tab control with a General page
        /// (header fields over the details grid) and an Additional Info page. Each document control
        /// names its document property in BindingMember, and the grid is created from the RTVGrid
        /// class name.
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
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControlGeneral = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.detailsGridControl = new ValnoLia.Documents.UI.Components.Document.Control.Grid.DetailsGridControl();
            this.panelGeneralHeader = new System.Windows.Forms.Panel();
            this.docNumStaticControl = new ValnoLia.Documents.UI.Controls.DocNumStaticControl();
            this.comboRestockingMethod = new ValnoLia.Documents.UI.Controls.DictionaryComboControl();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.controlDocRestFee = new ValnoLia.Documents.UI.Controls.CurrencyControl();
            this.labelDocRestockingFee = new Infragistics.Win.Misc.UltraLabel();
            this.labelReturnMethod = new Infragistics.Win.Misc.UltraLabel();
            this.dictionaryComboControlReturnMethod = new ValnoLia.Documents.UI.Controls.DictionaryComboControl();
            this.labelStore = new Infragistics.Win.Misc.UltraLabel();
            this.labelVendor = new Infragistics.Win.Misc.UltraLabel();
            this.controlRMANum = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.currencyControlShippingCost = new ValnoLia.Documents.UI.Controls.CurrencyControl();
            this.labelRMANo = new Infragistics.Win.Misc.UltraLabel();
            this.labelShipCost = new Infragistics.Win.Misc.UltraLabel();
            this.dictionaryComboControlReceiver = new ValnoLia.Documents.UI.Controls.DictionaryComboControlEx();
            this.dictionaryComboControlSender = new ValnoLia.Documents.UI.Controls.DictionaryComboControlEx();
            this.dateTimeControlDocDate = new ValnoLia.Documents.UI.Controls.DateTimeControl();
            this.labelDate = new Infragistics.Win.Misc.UltraLabel();
            this.editorControlDocNum = new ValnoLia.Documents.UI.Controls.DocNumberEditor();
            this.ultraTabPageControlDetails = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBoxNotes = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControlNotes = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.groupBoxGeneral = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControlTitle = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.labelTitle = new Infragistics.Win.Misc.UltraLabel();
            this.controlRefNum = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.labelRefNo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBoxSender = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControlSenderAddress = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.ultraGroupBoxReceiver = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControlReceiverAddress = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.groupBoxShipping = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.editorControlShipTrackNum = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.labelShippingTrackNum = new Infragistics.Win.Misc.UltraLabel();
            this.controlFOB = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.labelFOBPoint = new Infragistics.Win.Misc.UltraLabel();
            this.editorControlFreight = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.labelFreight = new Infragistics.Win.Misc.UltraLabel();
            this.dictionaryComboControlShipVia = new ValnoLia.Documents.UI.Controls.DictionaryComboControl();
            this.labelShipVia = new Infragistics.Win.Misc.UltraLabel();
            this.groupBoxMemo = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControlMemo = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.mainToolbarControl = new ValnoLia.Documents.UI.Components.Document.Control.MainToolbarControl();
            this.sectionLabelControl = new ValnoLia.Documents.UI.Components.Document.Control.SectionLabelControl();
            this.totalLabelControl = new ValnoLia.Documents.UI.Components.Document.Control.TotalLabelControl();
            this.tabControlMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.cbxShipperServicetype = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTabPageControlGeneral.SuspendLayout();
            this.panelGeneralHeader.SuspendLayout();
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
            this.ultraTabPageControlGeneral.Size = new System.Drawing.Size(946, 374);
            // 
            // detailsGridControl
            // 
            this.detailsGridControl.BindingMember = "Details";
            this.detailsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsGridControl.GridClassName = "ValnoLia.Documents.UI.Components.Document.Control.Grid.RTVGrid,ValnoLia.Documents.UI" +
    "";
            this.detailsGridControl.Location = new System.Drawing.Point(0, 100);
            this.detailsGridControl.Name = "detailsGridControl";
            this.detailsGridControl.Size = new System.Drawing.Size(946, 274);
            this.detailsGridControl.TabIndex = 1;
            this.detailsGridControl.Value = null;
            // 
            // panelGeneralHeader
            // 
            this.panelGeneralHeader.Controls.Add(this.docNumStaticControl);
            this.panelGeneralHeader.Controls.Add(this.comboRestockingMethod);
            this.panelGeneralHeader.Controls.Add(this.ultraLabel1);
            this.panelGeneralHeader.Controls.Add(this.controlDocRestFee);
            this.panelGeneralHeader.Controls.Add(this.labelDocRestockingFee);
            this.panelGeneralHeader.Controls.Add(this.labelReturnMethod);
            this.panelGeneralHeader.Controls.Add(this.dictionaryComboControlReturnMethod);
            this.panelGeneralHeader.Controls.Add(this.labelStore);
            this.panelGeneralHeader.Controls.Add(this.labelVendor);
            this.panelGeneralHeader.Controls.Add(this.controlRMANum);
            this.panelGeneralHeader.Controls.Add(this.currencyControlShippingCost);
            this.panelGeneralHeader.Controls.Add(this.labelRMANo);
            this.panelGeneralHeader.Controls.Add(this.labelShipCost);
            this.panelGeneralHeader.Controls.Add(this.dictionaryComboControlReceiver);
            this.panelGeneralHeader.Controls.Add(this.dictionaryComboControlSender);
            this.panelGeneralHeader.Controls.Add(this.dateTimeControlDocDate);
            this.panelGeneralHeader.Controls.Add(this.labelDate);
            this.panelGeneralHeader.Controls.Add(this.editorControlDocNum);
            this.panelGeneralHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGeneralHeader.Location = new System.Drawing.Point(0, 0);
            this.panelGeneralHeader.Name = "panelGeneralHeader";
            this.panelGeneralHeader.Size = new System.Drawing.Size(946, 100);
            this.panelGeneralHeader.TabIndex = 0;
            // 
            // docNumStaticControl
            // 
            this.docNumStaticControl.BindingMember = "DocumentTypeID";
            this.docNumStaticControl.Location = new System.Drawing.Point(7, 13);
            this.docNumStaticControl.Name = "docNumStaticControl";
            this.docNumStaticControl.Size = new System.Drawing.Size(88, 21);
            this.docNumStaticControl.TabIndex = 0;
            this.docNumStaticControl.Value = null;
            // 
            // comboRestockingMethod
            // 
            this.comboRestockingMethod.BindingMember = "RestockingFeeMethod";
            this.comboRestockingMethod.DataSource = null;
            this.comboRestockingMethod.DisplayMember = "Name";
            this.comboRestockingMethod.EmptyCaption = null;
            this.comboRestockingMethod.Location = new System.Drawing.Point(700, 13);
            this.comboRestockingMethod.Name = "comboRestockingMethod";
            this.comboRestockingMethod.SelectedIndex = -1;
            this.comboRestockingMethod.Size = new System.Drawing.Size(131, 21);
            this.comboRestockingMethod.TabIndex = 21;
            this.comboRestockingMethod.Value = null;
            this.comboRestockingMethod.ValueMember = "ID";
            this.comboRestockingMethod.ValueChanged += new System.EventHandler(this.comboRestockingMethod_ValueChanged);
            // 
            // ultraLabel1
            // 
            appearance1.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Location = new System.Drawing.Point(527, 15);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(167, 14);
            this.ultraLabel1.TabIndex = 20;
            this.ultraLabel1.Text = "Restocking &Method";
            // 
            // controlDocRestFee
            // 
            this.controlDocRestFee.BindingMember = "DocumentRestockingFee";
            this.controlDocRestFee.Location = new System.Drawing.Point(700, 40);
            this.controlDocRestFee.Name = "controlDocRestFee";
            this.controlDocRestFee.Size = new System.Drawing.Size(131, 21);
            this.controlDocRestFee.TabIndex = 15;
            this.controlDocRestFee.Value = null;
            // 
            // labelDocRestockingFee
            // 
            appearance2.TextHAlignAsString = "Right";
            this.labelDocRestockingFee.Appearance = appearance2;
            this.labelDocRestockingFee.Location = new System.Drawing.Point(527, 42);
            this.labelDocRestockingFee.Name = "labelDocRestockingFee";
            this.labelDocRestockingFee.Size = new System.Drawing.Size(167, 14);
            this.labelDocRestockingFee.TabIndex = 14;
            this.labelDocRestockingFee.Text = "Restocking &Fee";
            // 
            // labelReturnMethod
            // 
            appearance3.TextHAlignAsString = "Right";
            this.labelReturnMethod.Appearance = appearance3;
            this.labelReturnMethod.Location = new System.Drawing.Point(212, 70);
            this.labelReturnMethod.Name = "labelReturnMethod";
            this.labelReturnMethod.Size = new System.Drawing.Size(102, 14);
            this.labelReturnMethod.TabIndex = 16;
            this.labelReturnMethod.Text = "Return &Type";
            // 
            // dictionaryComboControlReturnMethod
            // 
            this.dictionaryComboControlReturnMethod.BindingMember = "ReturnMethod";
            this.dictionaryComboControlReturnMethod.DataSource = null;
            this.dictionaryComboControlReturnMethod.DictionaryName = "ReturnMethods";
            this.dictionaryComboControlReturnMethod.DisplayMember = "Name";
            this.dictionaryComboControlReturnMethod.EmptyCaption = null;
            this.dictionaryComboControlReturnMethod.Location = new System.Drawing.Point(320, 68);
            this.dictionaryComboControlReturnMethod.Name = "dictionaryComboControlReturnMethod";
            this.dictionaryComboControlReturnMethod.SelectedIndex = -1;
            this.dictionaryComboControlReturnMethod.Size = new System.Drawing.Size(203, 21);
            this.dictionaryComboControlReturnMethod.TabIndex = 17;
            this.dictionaryComboControlReturnMethod.Value = null;
            this.dictionaryComboControlReturnMethod.ValueMember = "LastVersionID";
            this.dictionaryComboControlReturnMethod.ValuePropertyMemberName = "ReturnMethodName";
            // 
            // labelStore
            // 
            appearance4.TextHAlignAsString = "Right";
            this.labelStore.Appearance = appearance4;
            this.labelStore.Location = new System.Drawing.Point(212, 42);
            this.labelStore.Name = "labelStore";
            this.labelStore.Size = new System.Drawing.Size(102, 14);
            this.labelStore.TabIndex = 8;
            this.labelStore.Text = "&Vendor";
            // 
            // labelVendor
            // 
            appearance5.TextHAlignAsString = "Right";
            this.labelVendor.Appearance = appearance5;
            this.labelVendor.Location = new System.Drawing.Point(212, 16);
            this.labelVendor.Name = "labelVendor";
            this.labelVendor.Size = new System.Drawing.Size(102, 14);
            this.labelVendor.TabIndex = 6;
            this.labelVendor.Text = "&Store";
            // 
            // controlRMANum
            // 
            this.controlRMANum.BindingMember = "RMANumber";
            this.controlRMANum.Location = new System.Drawing.Point(101, 67);
            this.controlRMANum.Name = "controlRMANum";
            this.controlRMANum.Size = new System.Drawing.Size(105, 21);
            this.controlRMANum.TabIndex = 5;
            this.controlRMANum.Value = null;
            this.controlRMANum.Visible = false;
            // 
            // currencyControlShippingCost
            // 
            this.currencyControlShippingCost.BindingMember = "ShippingCost";
            this.currencyControlShippingCost.Location = new System.Drawing.Point(700, 67);
            this.currencyControlShippingCost.Name = "currencyControlShippingCost";
            this.currencyControlShippingCost.Size = new System.Drawing.Size(131, 21);
            this.currencyControlShippingCost.TabIndex = 19;
            this.currencyControlShippingCost.Value = null;
            // 
            // labelRMANo
            // 
            appearance6.TextHAlignAsString = "Right";
            this.labelRMANo.Appearance = appearance6;
            this.labelRMANo.Location = new System.Drawing.Point(7, 70);
            this.labelRMANo.Name = "labelRMANo";
            this.labelRMANo.Size = new System.Drawing.Size(88, 14);
            this.labelRMANo.TabIndex = 4;
            this.labelRMANo.Text = "&RMA#";
            this.labelRMANo.Visible = false;
            // 
            // labelShipCost
            // 
            appearance7.TextHAlignAsString = "Right";
            this.labelShipCost.Appearance = appearance7;
            this.labelShipCost.Location = new System.Drawing.Point(527, 70);
            this.labelShipCost.Name = "labelShipCost";
            this.labelShipCost.Size = new System.Drawing.Size(167, 14);
            this.labelShipCost.TabIndex = 18;
            this.labelShipCost.Text = "S&hipping Cost";
            // 
            // dictionaryComboControlReceiver
            // 
            this.dictionaryComboControlReceiver.BindingMember = "ReceiverID";
            this.dictionaryComboControlReceiver.DataSource = null;
            this.dictionaryComboControlReceiver.DictionaryName = "VendorsReturnable";
            this.dictionaryComboControlReceiver.DisplayMember = "Name";
            this.dictionaryComboControlReceiver.DropDownListWidth = 300;
            this.dictionaryComboControlReceiver.EmptyCaption = null;
            this.dictionaryComboControlReceiver.Location = new System.Drawing.Point(320, 40);
            this.dictionaryComboControlReceiver.Name = "dictionaryComboControlReceiver";
            this.dictionaryComboControlReceiver.SelectedIndex = -1;
            this.dictionaryComboControlReceiver.Size = new System.Drawing.Size(203, 21);
            this.dictionaryComboControlReceiver.TabIndex = 9;
            this.dictionaryComboControlReceiver.Value = null;
            this.dictionaryComboControlReceiver.ValueCodePropertyName = "ReceiverCode";
            this.dictionaryComboControlReceiver.ValueMember = "LastVersionID";
            this.dictionaryComboControlReceiver.ValuePropertyMemberName = "ReceiverName";
            this.dictionaryComboControlReceiver.BeforeValueChanged += new ValnoLia.Documents.UI.Controls.DictionaryComboControlEx.BeforeValueChangedDelegate(this.dictionaryComboControlReceiver_BeforeValueChanged);
            // 
            // dictionaryComboControlSender
            // 
            this.dictionaryComboControlSender.BindingMember = "SenderID";
            this.dictionaryComboControlSender.DataSource = null;
            this.dictionaryComboControlSender.DictionaryName = "Stores";
            this.dictionaryComboControlSender.DisplayMember = "Name";
            this.dictionaryComboControlSender.DropDownListWidth = 300;
            this.dictionaryComboControlSender.EmptyCaption = null;
            this.dictionaryComboControlSender.Location = new System.Drawing.Point(320, 13);
            this.dictionaryComboControlSender.Name = "dictionaryComboControlSender";
            this.dictionaryComboControlSender.SelectedIndex = -1;
            this.dictionaryComboControlSender.Size = new System.Drawing.Size(203, 21);
            this.dictionaryComboControlSender.TabIndex = 7;
            this.dictionaryComboControlSender.Value = null;
            this.dictionaryComboControlSender.ValueCodePropertyName = "SenderCode";
            this.dictionaryComboControlSender.ValueMember = "LastVersionID";
            this.dictionaryComboControlSender.ValuePropertyMemberName = "SenderName";
            this.dictionaryComboControlSender.BeforeValueChanged += new ValnoLia.Documents.UI.Controls.DictionaryComboControlEx.BeforeValueChangedDelegate(this.dictionaryComboControlSender_BeforeValueChanged);
            // 
            // dateTimeControlDocDate
            // 
            this.dateTimeControlDocDate.BindingMember = "CreatingDate";
            this.dateTimeControlDocDate.Location = new System.Drawing.Point(101, 40);
            this.dateTimeControlDocDate.Name = "dateTimeControlDocDate";
            this.dateTimeControlDocDate.Size = new System.Drawing.Size(105, 21);
            this.dateTimeControlDocDate.TabIndex = 3;
            this.dateTimeControlDocDate.Value = null;
            // 
            // labelDate
            // 
            appearance8.TextHAlignAsString = "Right";
            this.labelDate.Appearance = appearance8;
            this.labelDate.Location = new System.Drawing.Point(7, 42);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(88, 14);
            this.labelDate.TabIndex = 2;
            this.labelDate.Text = "&Date";
            // 
            // editorControlDocNum
            // 
            this.editorControlDocNum.BindingMember = "DocumentNumber";
            this.editorControlDocNum.Location = new System.Drawing.Point(101, 13);
            this.editorControlDocNum.Name = "editorControlDocNum";
            this.editorControlDocNum.Size = new System.Drawing.Size(105, 21);
            this.editorControlDocNum.TabIndex = 1;
            this.editorControlDocNum.Value = null;
            // 
            // ultraTabPageControlDetails
            // 
            this.ultraTabPageControlDetails.Controls.Add(this.groupBoxNotes);
            this.ultraTabPageControlDetails.Controls.Add(this.groupBoxGeneral);
            this.ultraTabPageControlDetails.Controls.Add(this.ultraGroupBoxSender);
            this.ultraTabPageControlDetails.Controls.Add(this.ultraGroupBoxReceiver);
            this.ultraTabPageControlDetails.Controls.Add(this.groupBoxShipping);
            this.ultraTabPageControlDetails.Controls.Add(this.groupBoxMemo);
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
            this.groupBoxNotes.TabIndex = 2;
            this.groupBoxNotes.Text = "&Notes to Vendor";
            // 
            // editorControlNotes
            // 
            this.editorControlNotes.BindingMember = "Note";
            this.editorControlNotes.Location = new System.Drawing.Point(7, 19);
            this.editorControlNotes.Multiline = true;
            this.editorControlNotes.Name = "editorControlNotes";
            this.editorControlNotes.RightAligned = false;
            this.editorControlNotes.Size = new System.Drawing.Size(279, 57);
            this.editorControlNotes.TabIndex = 0;
            this.editorControlNotes.Value = null;
            // 
            // groupBoxGeneral
            // 
            this.groupBoxGeneral.Controls.Add(this.editorControlTitle);
            this.groupBoxGeneral.Controls.Add(this.labelTitle);
            this.groupBoxGeneral.Controls.Add(this.controlRefNum);
            this.groupBoxGeneral.Controls.Add(this.labelRefNo);
            this.groupBoxGeneral.Location = new System.Drawing.Point(3, 14);
            this.groupBoxGeneral.Name = "groupBoxGeneral";
            this.groupBoxGeneral.Size = new System.Drawing.Size(292, 88);
            this.groupBoxGeneral.TabIndex = 0;
            this.groupBoxGeneral.Text = "Misc";
            // 
            // editorControlTitle
            // 
            this.editorControlTitle.BindingMember = "Title";
            this.editorControlTitle.Location = new System.Drawing.Point(100, 19);
            this.editorControlTitle.Name = "editorControlTitle";
            this.editorControlTitle.RightAligned = false;
            this.editorControlTitle.Size = new System.Drawing.Size(186, 21);
            this.editorControlTitle.TabIndex = 1;
            this.editorControlTitle.Value = null;
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(6, 22);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(88, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "&Title";
            // 
            // controlRefNum
            // 
            this.controlRefNum.BindingMember = "ReferenceNumber";
            this.controlRefNum.Location = new System.Drawing.Point(100, 49);
            this.controlRefNum.Name = "controlRefNum";
            this.controlRefNum.Size = new System.Drawing.Size(185, 21);
            this.controlRefNum.TabIndex = 5;
            this.controlRefNum.Value = null;
            // 
            // labelRefNo
            // 
            this.labelRefNo.Location = new System.Drawing.Point(6, 53);
            this.labelRefNo.Name = "labelRefNo";
            this.labelRefNo.Size = new System.Drawing.Size(88, 14);
            this.labelRefNo.TabIndex = 4;
            this.labelRefNo.Text = "&Reference #";
            // 
            // ultraGroupBoxSender
            // 
            this.ultraGroupBoxSender.Controls.Add(this.editorControlSenderAddress);
            this.ultraGroupBoxSender.Location = new System.Drawing.Point(299, 108);
            this.ultraGroupBoxSender.Name = "ultraGroupBoxSender";
            this.ultraGroupBoxSender.Size = new System.Drawing.Size(292, 155);
            this.ultraGroupBoxSender.TabIndex = 4;
            this.ultraGroupBoxSender.Text = "Store &Address";
            // 
            // editorControlSenderAddress
            // 
            this.editorControlSenderAddress.BindingMember = "SenderAddress";
            this.editorControlSenderAddress.Location = new System.Drawing.Point(6, 19);
            this.editorControlSenderAddress.Multiline = true;
            this.editorControlSenderAddress.Name = "editorControlSenderAddress";
            this.editorControlSenderAddress.RightAligned = false;
            this.editorControlSenderAddress.Size = new System.Drawing.Size(279, 129);
            this.editorControlSenderAddress.TabIndex = 0;
            this.editorControlSenderAddress.Value = null;
            // 
            // ultraGroupBoxReceiver
            // 
            this.ultraGroupBoxReceiver.Controls.Add(this.editorControlReceiverAddress);
            this.ultraGroupBoxReceiver.Location = new System.Drawing.Point(597, 108);
            this.ultraGroupBoxReceiver.Name = "ultraGroupBoxReceiver";
            this.ultraGroupBoxReceiver.Size = new System.Drawing.Size(292, 155);
            this.ultraGroupBoxReceiver.TabIndex = 5;
            this.ultraGroupBoxReceiver.Text = "&Vendor Address";
            // 
            // editorControlReceiverAddress
            // 
            this.editorControlReceiverAddress.BindingMember = "ReceiverAddress";
            this.editorControlReceiverAddress.Location = new System.Drawing.Point(7, 19);
            this.editorControlReceiverAddress.Multiline = true;
            this.editorControlReceiverAddress.Name = "editorControlReceiverAddress";
            this.editorControlReceiverAddress.RightAligned = false;
            this.editorControlReceiverAddress.Size = new System.Drawing.Size(279, 129);
            this.editorControlReceiverAddress.TabIndex = 0;
            this.editorControlReceiverAddress.Value = null;
            // 
            // groupBoxShipping
            // 
            this.groupBoxShipping.Controls.Add(this.cbxShipperServicetype);
            this.groupBoxShipping.Controls.Add(this.ultraLabel2);
            this.groupBoxShipping.Controls.Add(this.editorControlShipTrackNum);
            this.groupBoxShipping.Controls.Add(this.labelShippingTrackNum);
            this.groupBoxShipping.Controls.Add(this.controlFOB);
            this.groupBoxShipping.Controls.Add(this.labelFOBPoint);
            this.groupBoxShipping.Controls.Add(this.editorControlFreight);
            this.groupBoxShipping.Controls.Add(this.labelFreight);
            this.groupBoxShipping.Controls.Add(this.dictionaryComboControlShipVia);
            this.groupBoxShipping.Controls.Add(this.labelShipVia);
            this.groupBoxShipping.Location = new System.Drawing.Point(1, 108);
            this.groupBoxShipping.Name = "groupBoxShipping";
            this.groupBoxShipping.Size = new System.Drawing.Size(292, 155);
            this.groupBoxShipping.TabIndex = 3;
            this.groupBoxShipping.Text = "Shipping";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(6, 49);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(90, 14);
            this.ultraLabel2.TabIndex = 8;
            this.ultraLabel2.Text = "&Shipper Service";
            // 
            // editorControlShipTrackNum
            // 
            this.editorControlShipTrackNum.BindingMember = "ShippingTrackingNumber";
            this.editorControlShipTrackNum.Location = new System.Drawing.Point(102, 127);
            this.editorControlShipTrackNum.Name = "editorControlShipTrackNum";
            this.editorControlShipTrackNum.Size = new System.Drawing.Size(183, 21);
            this.editorControlShipTrackNum.TabIndex = 7;
            this.editorControlShipTrackNum.Value = null;
            // 
            // labelShippingTrackNum
            // 
            this.labelShippingTrackNum.Location = new System.Drawing.Point(6, 131);
            this.labelShippingTrackNum.Name = "labelShippingTrackNum";
            this.labelShippingTrackNum.Size = new System.Drawing.Size(90, 14);
            this.labelShippingTrackNum.TabIndex = 6;
            this.labelShippingTrackNum.Text = "Trac&king #";
            // 
            // controlFOB
            // 
            this.controlFOB.BindingMember = "FOB";
            this.controlFOB.Location = new System.Drawing.Point(102, 100);
            this.controlFOB.Name = "controlFOB";
            this.controlFOB.Size = new System.Drawing.Size(183, 21);
            this.controlFOB.TabIndex = 5;
            this.controlFOB.Value = null;
            // 
            // labelFOBPoint
            // 
            this.labelFOBPoint.Location = new System.Drawing.Point(6, 104);
            this.labelFOBPoint.Name = "labelFOBPoint";
            this.labelFOBPoint.Size = new System.Drawing.Size(90, 14);
            this.labelFOBPoint.TabIndex = 4;
            this.labelFOBPoint.Text = "FO&B Point";
            // 
            // editorControlFreight
            // 
            this.editorControlFreight.BindingMember = "Freight";
            this.editorControlFreight.Location = new System.Drawing.Point(102, 73);
            this.editorControlFreight.Name = "editorControlFreight";
            this.editorControlFreight.Size = new System.Drawing.Size(183, 21);
            this.editorControlFreight.TabIndex = 3;
            this.editorControlFreight.Value = null;
            // 
            // labelFreight
            // 
            this.labelFreight.Location = new System.Drawing.Point(6, 77);
            this.labelFreight.Name = "labelFreight";
            this.labelFreight.Size = new System.Drawing.Size(90, 14);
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
            this.dictionaryComboControlShipVia.Location = new System.Drawing.Point(102, 19);
            this.dictionaryComboControlShipVia.Name = "dictionaryComboControlShipVia";
            this.dictionaryComboControlShipVia.SelectedIndex = -1;
            this.dictionaryComboControlShipVia.Size = new System.Drawing.Size(183, 21);
            this.dictionaryComboControlShipVia.TabIndex = 1;
            this.dictionaryComboControlShipVia.Value = null;
            this.dictionaryComboControlShipVia.ValueMember = "LastVersionID";
            this.dictionaryComboControlShipVia.ValuePropertyMemberName = "ShipViaName";
            this.dictionaryComboControlShipVia.ValueChanged += new System.EventHandler(this.ShipVia_ValueChanged);
            // 
            // labelShipVia
            // 
            this.labelShipVia.Location = new System.Drawing.Point(6, 22);
            this.labelShipVia.Name = "labelShipVia";
            this.labelShipVia.Size = new System.Drawing.Size(90, 14);
            this.labelShipVia.TabIndex = 0;
            this.labelShipVia.Text = "&Ship Via";
            // 
            // groupBoxMemo
            // 
            this.groupBoxMemo.Controls.Add(this.editorControlMemo);
            this.groupBoxMemo.Location = new System.Drawing.Point(301, 14);
            this.groupBoxMemo.Name = "groupBoxMemo";
            this.groupBoxMemo.Size = new System.Drawing.Size(292, 88);
            this.groupBoxMemo.TabIndex = 1;
            this.groupBoxMemo.Text = "&Memo";
            // 
            // editorControlMemo
            // 
            this.editorControlMemo.BindingMember = "Memo";
            this.editorControlMemo.Location = new System.Drawing.Point(7, 19);
            this.editorControlMemo.Multiline = true;
            this.editorControlMemo.Name = "editorControlMemo";
            this.editorControlMemo.RightAligned = false;
            this.editorControlMemo.Size = new System.Drawing.Size(279, 57);
            this.editorControlMemo.TabIndex = 0;
            this.editorControlMemo.Value = null;
            // 
            // mainToolbarControl
            // 
            this.mainToolbarControl.AllowChangeStatus = true;
            this.mainToolbarControl.BackTotalQuantity = 0;
            this.mainToolbarControl.Dirty = true;
            this.mainToolbarControl.Dock = System.Windows.Forms.DockStyle.Top;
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
            this.totalLabelControl.Location = new System.Drawing.Point(0, 457);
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
            this.totalLabelControl.ShowShippingCost = false;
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
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 60);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControlMain.Size = new System.Drawing.Size(950, 397);
            this.tabControlMain.Style = (Infragistics.Win.UltraWinTabControl.UltraTabControlStyle)4;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabControlMain.TabHeaderAreaAppearance = appearance17;
            this.tabControlMain.TabIndex = 2;
            ultraTab1.Key = "General";
            ultraTab1.TabPage = this.ultraTabPageControlGeneral;
            ultraTab1.Text = "General";
            ultraTab2.Key = "Additional Info";
            ultraTab2.TabPage = this.ultraTabPageControlDetails;
            ultraTab2.Text = "Additional Info";
            this.tabControlMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tabControlMain.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.tabControlMain.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabControlMain_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(946, 374);
            // 
            // cbxShipperServicetype
            // 
            this.cbxShipperServicetype.Location = new System.Drawing.Point(103, 47);
            this.cbxShipperServicetype.Name = "cbxShipperServicetype";
            this.cbxShipperServicetype.Size = new System.Drawing.Size(183, 21);
            this.cbxShipperServicetype.TabIndex = 9;
            this.cbxShipperServicetype.SelectedIndex = -1;
            this.cbxShipperServicetype.SelectionChanged += new System.EventHandler(this.cbxShipperServicetype_SelectedValueChanged);
            // 
            // RTV_Viewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.totalLabelControl);
            this.Controls.Add(this.sectionLabelControl);
            this.Controls.Add(this.mainToolbarControl);
            this.MinimumSize = new System.Drawing.Size(950, 520);
            this.Name = "RTV_Viewer";
            this.Size = new System.Drawing.Size(950, 520);
            this.ultraTabPageControlGeneral.ResumeLayout(false);
            this.panelGeneralHeader.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).EndInit();
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Components
        private System.ComponentModel.IContainer components;
        private MainToolbarControl mainToolbarControl;
        private SectionLabelControl sectionLabelControl;
        private TotalLabelControl totalLabelControl;
        private UltraTabControl tabControlMain;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControlGeneral;
        private UltraTabPageControl ultraTabPageControlDetails;
        private System.Windows.Forms.Panel panelGeneralHeader;
        /// <summary>
        /// Bound to the document's Details; its grid is the RTVGrid that IsToolEnable and
        /// OnClickCustomTool cast to.
        /// </summary>
        private DetailsGridControl detailsGridControl;
        private UltraGroupBox groupBoxGeneral;
        private EditorControl editorControlTitle;
        private UltraLabel labelTitle;
        private EditorControl controlRefNum;
        private UltraLabel labelRefNo;
        private EditorControl editorControlNotes;
        private UltraGroupBox ultraGroupBoxSender;
        private EditorControl editorControlSenderAddress;
        private UltraGroupBox ultraGroupBoxReceiver;
        private EditorControl editorControlReceiverAddress;
        private UltraGroupBox groupBoxShipping;
        private EditorControl editorControlShipTrackNum;
        private UltraLabel labelShippingTrackNum;
        private EditorControl controlFOB;
        private UltraLabel labelFOBPoint;
        private EditorControl editorControlFreight;
        private UltraLabel labelFreight;
        /// <summary>
        /// Its ValueChanged event rebuilds the shipper service type list.
        /// </summary>
        private DictionaryComboControl dictionaryComboControlShipVia;
        private UltraLabel labelShipVia;
        private UltraGroupBox groupBoxMemo;
        private EditorControl editorControlMemo;
        private DocNumberEditor editorControlDocNum;
        private DateTimeControl dateTimeControlDocDate;
        private UltraLabel labelDate;
        /// <summary>
        /// Bound to SenderID from the Stores dictionary; its BeforeValueChanged handler can replace
        /// the picked value.
        /// </summary>
        private DictionaryComboControlEx dictionaryComboControlSender;
        private EditorControl controlRMANum;
        private UltraLabel labelRMANo;
        /// <summary>
        /// Bound to ReceiverID from the VendorsReturnable dictionary; OnInitViewer takes its first
        /// item as the default receiver for new documents.
        /// </summary>
        private DictionaryComboControlEx dictionaryComboControlReceiver;
        private UltraLabel labelVendor;
        private CurrencyControl currencyControlShippingCost;
        private UltraLabel labelShipCost;
        private UltraLabel labelStore;
        private UltraGroupBox groupBoxNotes;
        private UltraLabel labelReturnMethod;
        private DictionaryComboControl dictionaryComboControlReturnMethod;
        private UltraLabel labelDocRestockingFee;
        private CurrencyControl controlDocRestFee;
        private UltraLabel ultraLabel1;
        /// <summary>
        /// Bound to RestockingFeeMethod; its items are added in the constructor and its index is
        /// set in code rather than read from the document.
        /// </summary>
        private DictionaryComboControl comboRestockingMethod;
        private DocNumStaticControl docNumStaticControl;
        private UltraLabel ultraLabel2;
        /// <summary>
        /// Has no BindingMember; ShipVia_ValueChanged fills it and its selection handler writes the
        /// key into ShipperServiceId.
        /// </summary>
        private UltraComboEditor cbxShipperServicetype;
        #endregion


      
    }
}
