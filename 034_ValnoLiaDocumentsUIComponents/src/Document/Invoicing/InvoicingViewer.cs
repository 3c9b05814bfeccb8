/*
 * Edits an invoicing document in a tabbed viewer whose header and detail fields reach the document
 * through the designer's BindingMember settings. OnInitViewer runs first: for a new document it
 * fills the sender from the login store, then it registers toolbar keys and adds data bindings.
 * OnShownForm runs next and either reloads the stored customer's addresses or asks for a customer,
 * then marks broken rules. Customer addresses come from a facade request, are cached per customer,
 * and feed two combos whose selection copies address text into BillTo and ShipTo. Save and Post
 * wrap the base calls in BeginEdit/ApplyEdit and roll back on failure, keeping any newly assigned
 * document number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client;
using ValnoLia.Document.Base.Validation;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.Client.Management;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.Invoicing;
using ValnoLia.Documents.UI.Components.Document.Forms;
using ValnoLia.Documents.UI.Controls;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.Misc;
using Infragistics.Win;
using static ValnoLia.Documents.UI.Core.ImageHelper;
using ValnoLia.Modules.Contract.Customer;
using SimilarCustomerSchema = ValnoLia.Modules.Contract.Customer.SimilarCustomerSchema;
using System.ComponentModel;
using DocumentType = ValnoLia.Documents.Client.Management.DocumentType;

namespace ValnoLia.Documents.UI.Components.Document.Invoicing
{
    public partial class InvoicingViewer : WirelessDocumentViewerBase
    {
        /// <summary>
        /// Initialized
        /// </summary>
        bool isInitialized = false;
        /// <summary>
        /// Backing field for IsNew. It is filled by the IsNew data binding added in OnInitViewer,
        /// and IsToolEnable reads it to enable the select-parents tool.
        /// </summary>
        bool isNew = false;
        /// <summary>
        /// While true, both address combo ValueChanged handlers return without writing to the
        /// document. OnShownForm sets it around FillCustomerAddresses so an existing document keeps
        /// its stored BillTo and ShipTo text instead of taking the customer's default addresses.
        /// </summary>
        bool isInternalAddressUpdate = false;

        /// <summary>
        /// Keys returned by GetToolbarButtons. OnInitViewer adds the print key, and it adds the
        /// select-parents key only for franchisee invoices.
        /// </summary>
        List<string> toolbarKeys = new List<string>();
        /// <summary>
        /// Address tables keyed by the customer code passed to FillCustomerAddresses, so the facade
        /// request runs once per customer during the viewer's lifetime.
        /// </summary>
        Dictionary<int, SimilarCustomerSchema.CustomerAddressesResponceDataTable> addressHash = new Dictionary<int, SimilarCustomerSchema.CustomerAddressesResponceDataTable>();

        /// <summary>
        /// Constructor
        /// </summary>
        public InvoicingViewer()
        {
            InitializeComponent();

            if (DesignMode)
            {
                return;
            }
        }

        /// <summary>
        /// Gets a viewer is fully initialized or not
        /// </summary>
        private bool IsInitialized
        {
            get { return isInitialized; }
        }

        /// <summary>
        /// Gets count of details
        /// </summary>
        private int DetailsCount
        {
            // Counts the rows held by the grid control, not Document.Details. Grid edits reach the
            // document only through UpdateViewerData.
            get { return detailsGridControl.GridControl.Count; }
        }

        /// <summary>
        /// Builds the caption from the DocumentTypes name and the number. For example, type name
        /// "Invoice" with number "1005" on a new document gives "Invoice Document #1005 New"; an
        /// empty number gives "Invoice Document". Any exception goes to HandleException instead of
        /// propagating.
        /// </summary>
        private void RefreshDocumentTitle()
        {
            try
            {
                if (Document == null)
                {
                    return;
                }
                else
                {
                    string titleText;
                    if (Document.DocumentNumber.Length == 0)
                    {
                        titleText = string.Format("{0} Document", DictionarySource.LookupName("DocumentTypes", Document.DocumentTypeID));
                    }
                    else
                    {
                        titleText = string.Format("{0} Document #{1}",
                            DictionarySource.LookupName("DocumentTypes", Document.DocumentTypeID), Document.DocumentNumber);
                    }

                    if (Document.IsNew)
                    {
                        titleText += " New";
                    }

                    (ContainerControl as WirelessDocumentContainer).SetTitleParentalForm(titleText);
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Passes through to the shipping cost editor's Enabled state. Bindable(false) keeps this
        /// and the properties below out of the binding property list.
        /// </summary>
        [Bindable(false)]
        public bool AllowChangeShippingCost
        {
            get { return currencyControlShippingCost.Enabled; }
            set { currencyControlShippingCost.Enabled = value; }
        }

        [Bindable(false)]
        public bool AllowChangeDocDate
        {
            get { return dateTimeControlDocDate.Enabled; }
            set { dateTimeControlDocDate.Enabled = value; }
        }

        /// <summary>
        /// The setter runs when the IsNew binding added in OnInitViewer pushes the document's
        /// value. It enables the number editor and the customer box only for new documents. It
        /// enables the store combo only when the document is new and its document type is not
        /// stock-applicable.
        /// </summary>
        [Bindable(false)]
        public bool IsNew
        {
            get { return isNew; }
            set
            {
                isNew = value;
                editorControlDocNum.Enabled = isNew;
                DocumentType docType = DictionarySource.LookupDictionaryObject("DocumentTypes", Document.DocumentTypeID, false) as DocumentType;
                dictionaryComboControlSender.Enabled = IsNew && !docType.IsStockApplicable;
                teCustomer.Enabled = IsNew;
            }
        }

        /// <summary>
        /// True unless the document status is Closed or Voided. The empty setter only absorbs
        /// writes; the address and customer controls are driven by the two properties below.
        /// </summary>
        [Bindable(false)]
        public bool IsAdditedControlsEnabled{
            get { return Document.DocumentStatusID != (int)DocumentStatus.Closed && Document.DocumentStatusID != (int)DocumentStatus.Voided; }
            set { }
            }

        [Bindable(false)]
        public bool IsAdditedControlsFlat{
            // Each read by the ReadOnly and FlatMode bindings has side effects: it shows or hides
            // the customer "..." button and the combos' drop-down buttons. It then returns true,
            // meaning read-only and flat, for closed or voided documents.
            get { 
                teCustomer.ButtonsRight[0].Visible = IsAdditedControlsEnabled;
                uceShipToAddress.DropDownButtonDisplayStyle = uceBillToAddress.DropDownButtonDisplayStyle = IsAdditedControlsEnabled ? ButtonDisplayStyle.Always : ButtonDisplayStyle.Never;
                return !IsAdditedControlsEnabled;
            }
            set { }
        }

        /// <summary>
        /// Solid for closed or voided documents, Default otherwise. teCustomer_StyleChanged treats
        /// a Solid border as the signal to hide the customer button.
        /// </summary>
        [Bindable(false)]
        public UIElementBorderStyle AddedControlBorderStyle{
            get { return IsAdditedControlsEnabled ? UIElementBorderStyle.Default : UIElementBorderStyle.Solid; }
            set { }
        }

        /// <summary>
        /// Looks up the store by version id in the Stores dictionary and writes a six-line block
        /// into SenderAddress: name, address 1, address 2, "City, State Zip", "Phone: …" and "Fax:
        /// …". If the lookup returns null, SenderAddress is left as it was.
        /// </summary>
        protected void FillSenderAddress(int SenderVersionID)
        {
            InvoicingDocument doc = Document;
            LocationItem locationItem = DictionarySource.LookupDictionaryObject("Stores", SenderVersionID, true) as LocationItem;

            if (locationItem != null)
            {
                string senderAddress = Convert.ToString(locationItem.DisplayName) + "\r\n" +
                    Convert.ToString(locationItem.Address1) + "\r\n" +
                    Convert.ToString(locationItem.Address2) + "\r\n" +
                    Convert.ToString(locationItem.City) + ", " +
                    Convert.ToString(locationItem.State) + " " +
                    Convert.ToString(locationItem.Zip) + "\r\n" +
                    "Phone: " + Convert.ToString(locationItem.PrimaryPhone) + "\r\n" +
                    "Fax: " + Convert.ToString(locationItem.PrimaryFax);

                doc.SenderAddress = senderAddress;
            }
        }

        /// <summary>
        /// Select Parent Documents to fill document
        /// </summary>
        /// <param name="SenderVersionID"></param>
        /// <param name="ReceiverVersionID"></param>
        /// <returns></returns>
        protected bool SelectParentDocuments(int SenderVersionID, int ReceiverVersionID)
        {
            try
            {
                InvoicingDocument doc = Document;

                // When the grid already has rows, the user must confirm twice, with OK on the
                // details form and then Yes, before all details are cleared. Declining either step
                // returns false, and the store combo handler then cancels the change.
                if (0 < DetailsCount)
                {
                    DetailsProcReqForm detailsProcReqForm = new DetailsProcReqForm();

                    if (DialogResult.OK == detailsProcReqForm.ShowDialog(this))
                    {
                        if (DialogResult.Yes == MessageBox.Show(ResManager.GetString(ResourceMessage.REPLACE_ALL_DETAILS_QUESTION), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo))
                        {
                            doc.Details.Clear();
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }

                // Only a document type that is first in its process gets the new store version id
                // written to SenderID here.
                if (!DocumentType.IsFirstInProcess)
                {
                    LocationItem senderLocation = DictionarySource.LookupDictionaryObject("Locations", SenderVersionID, true) as LocationItem;
                    if (senderLocation != null)
                    {
                        int senderID = senderLocation.ID;
                    }
                }
                else
                {
                    doc.SenderID = SenderVersionID;
                }
            }
            catch (Exception ex)
            {
                // A failure is reported and turned into false, so the store combo change is
                // cancelled rather than applied halfway.
                WorkspaceCore.HandleException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Document
        /// </summary>
        [Browsable(false)]
        public InvoicingDocument Document
        {
            // Returns null in design mode so designer-time paths never reach the base document.
            // Otherwise it gives the base document typed as InvoicingDocument.
            get { return DesignMode ? null : base.Document as InvoicingDocument; }
        }

        /// <summary>
        /// Posts document
        /// </summary>
        public override void Post(bool IsInteractive, bool showOnlyAlrerenInventoryBrowser = false, bool isShipAndReceive = false)
        {
            string oldNumber = string.Empty;
            try
            {
                // UpdateViewerData runs before BeginEdit, so values flushed from the grid and
                // controls are part of the snapshot that CancelEdit returns to; a failure does not
                // undo them.
                UpdateViewerData();
                Document.BeginEdit();
                oldNumber = Document.DocumentNumber;
                base.Post(IsInteractive, false, false);
                Document.ApplyEdit();
            }
            catch (DocumentNotValidException)
            {
                // The number is read before CancelEdit. If base.Post assigned one, say "" became
                // "1005", CancelEdit would bring back "", and the block below writes "1005" back.
                string number = Document.DocumentNumber;
                Document.CancelEdit();
                if (number != oldNumber)
                {
                    Document.DocumentNumber = number;
                }
                if (IsInteractive) throw;
            }
            catch
            {
                // Any other failure is rolled back, then rethrown to interactive callers. A
                // non-interactive post swallows it.
                string number = Document.DocumentNumber;
                Document.CancelEdit();
                if (number != oldNumber)
                {
                    Document.DocumentNumber = number;
                }
                if (IsInteractive) throw;
            }
        }

        /// <summary>
        /// Saves a document
        /// </summary>
        /// <param name="IsInteractive">Gets whether the method is invoked by user</param>
        public override void Save(bool IsInteractive)
        {
            // Follows the same flush, snapshot and rollback order as Post, but a single catch
            // rethrows every failure whatever IsInteractive is.
            string oldNumber = string.Empty;
            try
            {
                UpdateViewerData();
                Document.BeginEdit();
                oldNumber = Document.DocumentNumber;
                base.Save(IsInteractive);
                Document.ApplyEdit();
            }
            catch
            {
                // Same rollback as Post: every exception is rethrown after it, and a number
                // assigned during the failed save survives CancelEdit.
                string number = Document.DocumentNumber;
                Document.CancelEdit();
                if (number != oldNumber)
                {
                    Document.DocumentNumber = number;
                }
                throw;
            }
        }

        protected override void UpdateViewerData()
        {
            // Grid rows are committed into the document before the base class updates the
            // remaining bound data.
            detailsGridControl.UpdateData();
            base.UpdateViewerData();
        }
        /// <summary>
        /// Initializes a viewer object with document.
        /// </summary>
        protected override void OnInitViewer()
        {
            if (DesignMode)
            {
                return;
            }

            if (Document == null)
            {
                throw new DocumentsUIException("There is no valid document passed to InvoicingViewer viewer class");
            }
            // Looks up the current login store in Locations. For a new document its LastVersionID
            // becomes the sender and fills the sender address, and DoEvents then lets queued
            // window messages run before the bindings are added.
            LocationItem li = DictionarySource.LookupDictionaryObject("Locations", WorkspaceCore.GetCurrentLoginedStoreID(), false) as LocationItem;
            if (Document.IsNew)
            {
                Document.SenderID = li.LastVersionID;
                FillSenderAddress(li.LastVersionID);
                Application.DoEvents();
            }

            signatureKeys.Add(LinkedDocument, "M030A001");
            toolbarKeys.Add(PrintKey);

            // Only franchisee invoices get the select-parents toolbar button.
            if ((DocumentTypes)Document.DocumentTypeID == DocumentTypes.FranchiseeInvoice)
            {
                toolbarKeys.Add(SelectParents);
            }

            try
            {
                // Binds the viewer's IsNew to the document's IsNew, which pushes the value through
                // the IsNew setter. The bindings after it run the other way: control properties
                // read this viewer's IsAdditedControlsFlat and AddedControlBorderStyle getters.
                DataBindings.Add("IsNew", Document, "IsNew");

                editorControlBillToAddress.DataBindings.Add("Text", Document, "BillTo");
                editorControlShipToAddress.DataBindings.Add("Text", Document, "ShipTo");

                editorControlBillToAddress.DataBindings.Add("ReadOnly", this, "IsAdditedControlsFlat");
                editorControlShipToAddress.DataBindings.Add("ReadOnly", this, "IsAdditedControlsFlat");
                uceBillToAddress.DataBindings.Add("ReadOnly", this, "IsAdditedControlsFlat");
                uceShipToAddress.DataBindings.Add("ReadOnly", this, "IsAdditedControlsFlat");

                editorControlBillToAddress.DataBindings.Add("FlatMode", this, "IsAdditedControlsFlat");
                editorControlShipToAddress.DataBindings.Add("FlatMode", this, "IsAdditedControlsFlat");
                uceBillToAddress.DataBindings.Add("FlatMode", this, "IsAdditedControlsFlat");
                uceShipToAddress.DataBindings.Add("FlatMode", this, "IsAdditedControlsFlat");
                teCustomer.DataBindings.Add("FlatMode", this, "IsAdditedControlsFlat");

                editorControlBillToAddress.DataBindings.Add("BorderStyle", this, "AddedControlBorderStyle");
                editorControlShipToAddress.DataBindings.Add("BorderStyle", this, "AddedControlBorderStyle");
                uceBillToAddress.DataBindings.Add("BorderStyle", this, "AddedControlBorderStyle");
                uceShipToAddress.DataBindings.Add("BorderStyle", this, "AddedControlBorderStyle");
                teCustomer.DataBindings.Add("BorderStyle", this, "AddedControlBorderStyle");
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }

            // From here the store combo handler acts. Earlier sender changes, such as the SenderID
            // set for a new document above, are ignored by it.
            isInitialized = true;
            DocumentType docType = DictionarySource.LookupDictionaryObject("DocumentTypes", Document.DocumentTypeID, false) as DocumentType;
            // Applies the same enable rule as the IsNew setter, using the isNew value the binding
            // has just pushed.
            dictionaryComboControlSender.Enabled = IsNew && !docType.IsStockApplicable;

            RefreshDocumentTitle();
            base.OnInitViewer();
        }

        /// <summary>
        /// Prepares the viewer once its form is shown.
        /// </summary>
        public override void OnShownForm()
        {
            if (DesignMode)
                return;
            if (Document == null)
                throw new DocumentsUIException("There is no valid document passed to InvoicingViewer viewer class");

            // Each call moves focus forward one tab stop from the tab control, entering nested
            // controls and wrapping around.
            this.SelectNextControl(tabControlMain, true, true, true, true);
            this.SelectNextControl(tabControlMain, true, true, true, true);
            totalLabelControl.SetShippingCostOnLeft();

            // For an existing document, shows the stored customer name and reloads its address
            // lists under the internal flag, so the saved BillTo and ShipTo text stays.
            if (!Document.IsNew)
            {
                teCustomer.Text = Document.ReceiverName;
                isInternalAddressUpdate = true;
                FillCustomerAddresses(Document.ReceiverCode);
                isInternalAddressUpdate = false;
                detailsGridControl.Focus();
            }
            // For a new document that is first in its process, a customer must be chosen, and
            // cancelling the chooser closes the form. Otherwise the sender address is filled and
            // the hint is shown that a customer or parent documents enable the grid.
            if (Document.IsNew)
            {
                if (DocumentType.IsFirstInProcess)
                {
                    if (!ChangeCustomer())
                    {
                        ContainerControl.CloseParentalForm(true);
                    }
                }
                else
                {
                    int senderVersionID = Document.SenderID;
                    FillSenderAddress(senderVersionID);
                    lblCustomerAdd.Visible = true;
                }
            }
            ValidateDocument();
        }

        protected override void ValidateDocument()
        {
            // For each broken rule, looks for a control bound to the rule's property and puts an
            // error image on its editor according to the editor's type. It returns after the first
            // rule that has a matching control, so at most one control is marked per call, and
            // this method never clears an image.
            foreach (BrokenRule rule in Document.BrokenRulesCollection)
            {
                string property = rule.Property;
                DocumentControlContainerBase control = FindControlByBindingMember(this, property);

                if (control != null)
                {
                    if ((control.EditControl as UltraComboEditor) != null)
                        (control.EditControl as UltraComboEditor).Appearance.Image = GetImage16("Error").ToBitmap();
                    if ((control.EditControl as UltraTextEditor) != null)
                        (control.EditControl as UltraTextEditor).Appearance.Image = GetImage16("Error").ToBitmap();
                    if ((control.EditControl as UltraDateTimeEditor) != null)
                        (control.EditControl as UltraDateTimeEditor).Appearance.Image = GetImage16("Error").ToBitmap();
                    if ((control.EditControl as UltraMaskedEdit) != null)
                        (control.EditControl as UltraMaskedEdit).Appearance.Image = GetImage16("Error").ToBitmap();
                    if ((control.EditControl as UltraCurrencyEditor) != null)
                        (control.EditControl as UltraCurrencyEditor).Appearance.Image = GetImage16("Error").ToBitmap();

                    return;
                }
            }
        }

        /// <summary>
        /// Searches depth-first in Controls order and returns the first match, or null if there is
        /// none. IsSubclassOf matches derived types only, so a control whose exact type is
        /// DocumentControlContainerBase is never returned, though its children are still searched.
        /// </summary>
        private static DocumentControlContainerBase FindControlByBindingMember(System.Windows.Forms.Control parent, string property)
        {
            foreach (System.Windows.Forms.Control control in parent.Controls)
            {
                if (control.GetType().IsSubclassOf(typeof(DocumentControlContainerBase)))
                {
                    DocumentControlContainerBase baseDocCtrl = control as DocumentControlContainerBase;
                    if (property == baseDocCtrl.BindingMember)
                    {
                        return baseDocCtrl;
                    }
                }

                DocumentControlContainerBase retBaseDocCtrl = FindControlByBindingMember(control, property);
                if (retBaseDocCtrl != null)
                {
                    return retBaseDocCtrl;
                }
            }
            return null;
        }

        private void dictionaryComboControlSender_BeforeValueChanged(object Sender, DictionaryComboControlEx.BeforeValueChangedEventArg Args)
        {
            // Changes that happen before initialization, or while the combo has no value, pass
            // through without the parent-document prompt.
            if (!IsInitialized)
            {
                return;
            }
            if (dictionaryComboControlSender.ComboEditor.Value == null)
            {
                return;
            }
            // NewValue must be an int version id. If SelectParentDocuments returns false, the
            // change is cancelled. Otherwise NewValue is replaced by the SenderID that the
            // document now holds.
            int senderVersionID = (int)Args.NewValue;
            int receiverVersionID = Document.ReceiverID;
            if (!SelectParentDocuments(senderVersionID, receiverVersionID))
            {
                Args.Cancel = true;
            }
            else
            {
                try
                {
                    Args.NewValue = Document.SenderID;
                    FillSenderAddress(senderVersionID);
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                }
            }
        }

        private void tabControlMain_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Switching to the first tab focuses the number editor for a new document, or the grid
            // otherwise. Switching to the second tab focuses the title editor.
            switch (e.Tab.Index)
            {
                case 0:
                    if (IsNewDocument) editorControlDocNum.Focus();
                    else detailsGridControl.Focus();
                    break;
                case 1:
                    editorControlTitle.Focus();
                    break;
            }
        }

        private void teCustomer_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Asks for the same two confirmations as SelectParentDocuments before details are
            // cleared. ChangeCustomer's result is not used here, and cancelling the chooser there
            // still sets AllowAddItem to false.
            InvoicingDocument doc = Document;
            if (DetailsCount > 0){
                DetailsProcReqForm detailsProcReqForm = new DetailsProcReqForm();
                if (DialogResult.OK == detailsProcReqForm.ShowDialog(this))
                {
                    if (MessageBox.Show(ResManager.GetString(ResourceMessage.REPLACE_ALL_DETAILS_QUESTION), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        doc.Details.Clear();
                    }
                    else
                        return;
                }
                else
                    return;
            }
            ChangeCustomer();
        }

        private void uceBillToAddress_ValueChanged(object sender, EventArgs e)
        {
            // The item's Tag holds the formatted address string built in FillCustomerAddresses.
            // Copying it to BillTo updates the multiline editor bound to it.
            if (isInternalAddressUpdate) return;
            if (uceBillToAddress.SelectedIndex != -1)
                Document.BillTo = uceBillToAddress.SelectedItem.Tag.ToString();
        }

        private void uceShipToAddress_ValueChanged(object sender, EventArgs e)
        {
            if (isInternalAddressUpdate) return;
            if (uceShipToAddress.SelectedIndex != -1)
                Document.ShipTo = uceShipToAddress.SelectedItem.Tag.ToString();
        }

        #region Toolbar for Selling Invoice
        public override List<string> GetToolbarButtons(){
            // Returns the field itself, so the caller shares the list that OnInitViewer filled.
            return toolbarKeys;
        }

        public override bool IsToolEnable(string Key)
        {
            // The select-parents button is enabled only while the viewer's isNew flag is true.
            if (Key == SelectParents){
                return isNew;
            }
            return base.IsToolEnable(Key);
        }

        public override void OnClickCustomTool(string Key)
        {
            if (Key == SelectParents)
            {
                // Asks for confirmation only when the first detail has a product id above 0. The
                // details are then cleared in every case, even when the list was already empty.
                if (Document.Details.Count > 0 && Document.Details[0].ProductID > 0){
                    DialogResult result = MessageBox.Show("Document Already has some products.\r\nOk - Clear products and proceed, Cancel - return to document", 
                    ResManager.DefaultMessageCaption,  MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    
                    if (result != DialogResult.OK)
                        return;
                }
                Document.Details.Clear();

                var invoicingSaleOrderChooser = new InvoicingSaleOrdersChooser();
                // A ReceiverID of -1 means no customer is set yet; otherwise the chooser starts
                // with the current customer.
                if (Document.ReceiverID != -1)
                {
                    invoicingSaleOrderChooser.SetCustomer(Document.ReceiverCode, Document.ReceiverID, Document.ReceiverName);
                }

                if (invoicingSaleOrderChooser.DoSemiModal(ContainerControl.FindForm() as ValnoLia.Documents.UI.Core.FormBase) == DialogResult.OK)
                {

                    // When a customer is already set and the chooser returns a different one, the
                    // user must confirm the switch. Cancelling leaves the details cleared and the
                    // customer unchanged.
                    if (Document.ReceiverCode != -1 && invoicingSaleOrderChooser.CustomerCode != Document.ReceiverCode)
                    {
                        if (
                                MessageBox.Show(
                                    "Customers on Document and Customer from Sales Order Chooser Screen are different!\r\nChange customer and proceed?",
                                    ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) !=
                                DialogResult.OK)
                            return;
                    }

                    lblCustomerAdd.Visible = false;
                    Document.ReceiverCode = invoicingSaleOrderChooser.CustomerCode;
                    Document.ReceiverID = invoicingSaleOrderChooser.CustomerId;
                    teCustomer.Text = Document.ReceiverName = invoicingSaleOrderChooser.CustomerName;

                    // Called without the internal flag, so setting the combos' default values
                    // overwrites BillTo and ShipTo with the new customer's default addresses.
                    FillCustomerAddresses(Document.ReceiverCode);

                    var selectedDocuments = new Queue<InvoicingDocument>();
                    foreach (Guid id in invoicingSaleOrderChooser.GetSelectedDocuments())
                    {
                        var parent = DocumentFactory.OpenDocument(id) as InvoicingDocument;
                        selectedDocuments.Enqueue(parent);
                    }

                    try
                    {
                        var doc = Document;
                        System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
                        // The header is copied from the first selected document, then every
                        // selected document is added as a parent inside one bulk load. The elapsed
                        // milliseconds go to the trace output.
                        DocumentFactory.CopyHeader(ref doc, selectedDocuments.Peek());
                        Document.BeginBulkLoad();
                        foreach (InvoicingDocument parentDoc in selectedDocuments)
                        {
                            DocumentFactory.AddParentDocument(ref doc, parentDoc);
                        }
                        watch.Stop();
                        Trace.TraceInformation(string.Format("Document was loaded for about {0} milliseconds.", watch.ElapsedMilliseconds));
                    }
                    finally
                    {
                        // Runs even when copying throws: the bulk load is ended and the grid
                        // refreshed before the exception propagates.
                        selectedDocuments.Clear();
                        Document.EndBulkLoad();
                        detailsGridControl.UpdateData();
                    }
                }
            }
            else
            {
                base.OnClickCustomTool(Key);
            }
        } 
        #endregion

        /// <summary>
        /// Opens the customer chooser and, on OK, sets the receiver code, id and name. For
        /// AccountType "P" the name is "LastName, FirstName"; any other type uses CompanyName.
        /// Adding grid rows is allowed only after a customer is picked, and cancelling turns it
        /// off.
        /// </summary>
        private bool ChangeCustomer()
        {
            var invoicingCustomerChooser = new InvoicingCustomerChooser();
            
            if (DialogResult.OK == invoicingCustomerChooser.DoSemiModal(ContainerControl.FindForm() as ValnoLia.Documents.UI.Core.FormBase))
            {
                Document.ReceiverCode = invoicingCustomerChooser.SelectedCustomer.CustomerID;
                Document.ReceiverID = invoicingCustomerChooser.CustomerLastVersionId;
                Document.ReceiverName = teCustomer.Text = (invoicingCustomerChooser.SelectedCustomer.AccountType == "P"
                                                    ? invoicingCustomerChooser.SelectedCustomer.LastName
                                                      + ", " + invoicingCustomerChooser.SelectedCustomer.FirstName
                                                    : invoicingCustomerChooser.SelectedCustomer.CompanyName);

                FillCustomerAddresses(invoicingCustomerChooser.SelectedCustomer.CustomerID);
                detailsGridControl.GridControl.AllowAddItem = true;
                lblCustomerAdd.Visible = false;
                return true;
            }
            else
            {
                detailsGridControl.GridControl.AllowAddItem = false;
                return false;
            }
        }

        private void FillCustomerAddresses(int customerId)
        {
            // Takes the table from the cache, or runs the facade request for this customer and
            // caches the result.
            SimilarCustomerSchema.CustomerAddressesResponceDataTable dt = null;
            if (addressHash.ContainsKey(customerId))
                dt = addressHash[customerId];
            else
            {
                var req = new SimilarCustomerSchema();
                req.CustomerAddressesRequest.AddCustomerAddressesRequestRow(customerId);
                req =
                    DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(
                        "5F6905D2-F492-449D-870D-EB0A9E337A13", req) as SimilarCustomerSchema;
                dt = req.CustomerAddressesResponce;
                addressHash.Add(customerId, dt);
            }
            uceBillToAddress.Items.Clear();
            uceShipToAddress.Items.Clear();
            // Each address row makes identical items for both combos, and an item goes into a list
            // only if the row has that address role. If several rows are flagged as default, the
            // last one wins, and -1 remains when none is. Setting Value fires ValueChanged, which
            // writes the document unless isInternalAddressUpdate is set.
            int DefaultBillingAddressID = -1, DefaultShippingAddressID = -1;
            foreach (DataRow row in dt.Rows)
            {
                SimilarCustomerSchema.CustomerAddressesResponceRow r = row as SimilarCustomerSchema.CustomerAddressesResponceRow;
                if (row == null)
                    continue;
                if (r.IsDefaultBillingAddress)
                    DefaultBillingAddressID = r.Id;
                if (r.IsDefaultShippingAddress)
                    DefaultShippingAddressID = r.Id;
                ValueListItem billingItem = new ValueListItem();
                ValueListItem shippingItem = new ValueListItem();
                billingItem.DataValue = shippingItem.DataValue = r.Id;
                billingItem.DisplayText = shippingItem.DisplayText = r.Title;
                // The tag uses the layout "Address1\r\nAddress2\r\nCity\r\nZip State", with null
                // fields as empty. For example "12 Main St", no second line, "Springfield",
                // "62701", "IL" gives "12 Main St\r\n\r\nSpringfield\r\n62701 IL".
                object fullAddresAsObject = string.Format("{0}\r\n{1}\r\n{2}\r\n{3} {4}",
                    r.IsAddress1Null() ? string.Empty : r.Address1,
                    r.IsAddress2Null() ? string.Empty : r.Address2,
                    r.IsCityNull() ? string.Empty : r.City,
                    r.IsZipNull() ? string.Empty : r.Zip,
                    r.IsStateNull() ? string.Empty : r.State);
                shippingItem.Tag = fullAddresAsObject;
                billingItem.Tag = fullAddresAsObject;
                if (r.IsBillingAddress)
                    uceBillToAddress.Items.Add(billingItem);
                if (r.IsShippingAddress)
                    uceShipToAddress.Items.Add(shippingItem);
            }
            uceBillToAddress.Value = DefaultBillingAddressID;
            uceShipToAddress.Value = DefaultShippingAddressID;
        }

        private void teCustomer_StyleChanged(object sender, EventArgs e)
        {
            // Hides the "..." button when the border is Solid, which is what the
            // AddedControlBorderStyle binding pushes for closed or voided documents.
            teCustomer.ButtonsRight[0].Visible = teCustomer.BorderStyle != UIElementBorderStyle.Solid;
        }
    }
}
