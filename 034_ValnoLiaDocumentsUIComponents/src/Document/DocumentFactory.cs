/*
 * Maps document type IDs to permission signatures and uses that map to gate access to documents.
 * It creates new documents with a number and a creator name, saves them through the matching
 * CreateDocumentManager call, opens stored documents in an editor form or a report, voids
 * documents and unreserves stock. It also copies lines and header fields from a parent document
 * into a child. The only shared state is the static signature table built in the static
 * constructor; Signature, CheckPermission and the editor-opening methods read it. Saving, voiding
 * and a successful unreserve each end with a work center dictionary refresh. AddParentDocument and
 * CopyHeader write into a child document passed by ref and read from the parent, though the
 * ReturnToVendor-family, RequestForQuote and transfer-receiving paths may also change the parent.
 */
namespace ValnoLia.Documents.UI.Components.Document
{
    using System;
    using System.Collections.Generic;
    using Client.Common.CreateDocument;
    using Client.Common.OpenDocument;
    using Dictionaries;
    using Client.Management;
    using Client.Common.VoidDocument;
    using ValnoLia.Client.ProductCatalog;
    using UI.Core;
    using System.Windows.Forms;

    using wscommon;
    using Processes;
    using Processes.Invoicing;
    using Processes.PurchaseOrder;
    using Processes.InvAdjustment;
    using Processes.ReturnToVendor;
    using Processes.StoreTransfer;
    using MelreVex.Wireless.Client;

    using WireConstaints = wscommon.ApplicationConstants;
    using DocumentType = ValnoLia.Documents.Client.Management.DocumentType;

    public class DocumentFactory
    {
        #region Private Publishing
        /// <summary>
        /// Keyed by the integer value of a DocumentTypes member; the value is the signature that
        /// CheckPermission passes to ItemPermission and that OpenDocumentEditor passes to
        /// LookupPermissionStore. Order, Quotation, Credit and VendorQuote have no entry.
        /// </summary>
        private static Dictionary<int, string> docsSignatures;
        #endregion

        /// <summary>
        /// Runs once before the first use of any static member, so the table is full before any
        /// lookup. Dictionary.Add throws on a repeated key, so each type may appear only once,
        /// although different types may share a signature.
        /// </summary>
        static DocumentFactory()
        {
            docsSignatures = new Dictionary<int, string>();
            docsSignatures.Add((int)DocumentTypes.PurchaseOrder, "M011A015");
            docsSignatures.Add((int)DocumentTypes.POCostAdjustment, "M011A016");
            docsSignatures.Add((int)DocumentTypes.QuoteFromVendor, "M011A017");
            docsSignatures.Add((int)DocumentTypes.RequestForQuote, "M011A018");
            docsSignatures.Add((int)DocumentTypes.ReturnToVendor, "M030A002");
            docsSignatures.Add((int)DocumentTypes.ReturnLinkToVendor, "M030A004");
            docsSignatures.Add((int)DocumentTypes.Scrap, "M030A005");
            docsSignatures.Add((int)DocumentTypes.RMA, "M030A006");
            // These four repair types share one signature, so a single permission grants or denies
            // all of them alike.
            docsSignatures.Add((int)DocumentTypes.ItemsOutForRepair, "M030A007");
            docsSignatures.Add((int)DocumentTypes.ItemsUnderRepair, "M030A007");
            docsSignatures.Add((int)DocumentTypes.ItemsRepaired, "M030A007");
            docsSignatures.Add((int)DocumentTypes.ItemsReplaced, "M030A007");
            docsSignatures.Add((int)DocumentTypes.RequestTransferOut, "M031A002");
            docsSignatures.Add((int)DocumentTypes.TransferOut, "M031A003");
            docsSignatures.Add((int)DocumentTypes.TransferIn, "M031A004");
            docsSignatures.Add((int)DocumentTypes.RequestTransferIn, "M031A005");
            docsSignatures.Add((int)DocumentTypes.InvCount, "M032A002");
            docsSignatures.Add((int)DocumentTypes.AdjustmentOut, "M032A003");
            docsSignatures.Add((int)DocumentTypes.AdjustmentIn, "M032A004");
            docsSignatures.Add((int)DocumentTypes.VendorMemo, "M032A005");
            docsSignatures.Add((int)DocumentTypes.StockMaintenance, "M033A002");
        }

        /// <summary>
        /// Returns string.Empty rather than null for a type with no entry, so callers always
        /// receive a string.
        /// </summary>
        internal static string Signature(int docTypes)
        {
            if (docsSignatures.ContainsKey(docTypes))
            {
                return docsSignatures[docTypes];
            }
            return string.Empty;
        }

        /// <summary>
        /// A type with no signature is allowed without asking the client. A mapped type is allowed
        /// only when ItemPermission returns exactly Accessible.Yes, and any other Accessible value
        /// denies. For example, Order returns true at once, while RMA depends on the permission for
        /// its signature.
        /// </summary>
        public static bool CheckPermission(int docType)
        {
            if (!docsSignatures.ContainsKey(docType))
            {
                return true;
            }

            string strSignature = docsSignatures[docType];
            return WirelessClient.ApplicationClient.ItemPermission(strSignature) == wscommon.Accessible.Yes;
        }

        /// <summary>
        /// Builds an unsaved document for the given type, numbers it, and names its creator.
        /// lockedStores is always assigned, because it is an out argument of GetNumber.
        /// </summary>
        public static WirelessDocument NewWirelessDocument(DocumentType docType, out string lockedStores)
        {
            DocumentTypes documenttype = (DocumentTypes)docType.ID;
            WirelessDocument wirelessDoc;
            // Requires the logged-in user ID to resolve to a SYS_usersItem in the SysUsers
            // dictionary; otherwise the as-cast gives null and the next line throws
            // NullReferenceException.
            var currentUser = DictionarySource.LookupDictionaryObject("SysUsers", WorkspaceCore.GetCurrentLoginedUserID(), false) as MelreVex.Wireless.Business.Dictionaries.SYS_usersItem;
            int userVersionId = currentUser.LastVersionID;

            #region Create instances of specified documents
            // Each named case hands a fixed DocumentTypes value to one of five creation calls.
            // Purchase, return and adjustment types are dated DateTime.Today at midnight. Stock
            // maintenance, transfer and invoicing types get DateTime.Now, which keeps the time of
            // day.
            switch (documenttype)
            {
                case DocumentTypes.PurchaseOrder:
                    wirelessDoc = ValnoLia.Documents.DocumentFactory.NewPurchaseOrder(DocumentTypes.PurchaseOrder, userVersionId, DateTime.Today);
                    break;
                case DocumentTypes.POCostAdjustment:
                    wirelessDoc = ValnoLia.Documents.DocumentFactory.NewPurchaseOrder(DocumentTypes.POCostAdjustment, userVersionId, DateTime.Today);
                    break;
                case DocumentTypes.QuoteFromVendor:
                case DocumentTypes.VendorQuote:
                    // VendorQuote shares this branch, so the factory receives QuoteFromVendor, not
                    // VendorQuote.
                    wirelessDoc = ValnoLia.Documents.DocumentFactory.NewPurchaseOrder(DocumentTypes.QuoteFromVendor, userVersionId, DateTime.Today);
                    break;
                case DocumentTypes.RequestForQuote:
                    wirelessDoc = ValnoLia.Documents.DocumentFactory.NewPurchaseOrder(DocumentTypes.RequestForQuote, userVersionId, DateTime.Today);
                    break;
                case DocumentTypes.ReturnToVendor:
                    wirelessDoc = ValnoLia.Documents.DocumentFactory.NewReturnToVendor(DocumentTypes.ReturnToVendor, userVersionId, DateTime.Today);
                    break;
                case DocumentTypes.ReturnLinkToVendor:
                    wirelessDoc = ValnoLia.Documents.DocumentFactory.NewReturnToVendor(DocumentTypes.ReturnLinkToVendor, userVersionId, DateTime.Today);
                    break;
                case DocumentTypes.Scrap:
                    wirelessDoc = ValnoLia.Documents.DocumentFactory.NewReturnToVendor(DocumentTypes.Scrap, userVersionId, DateTime.Today);
                    break;
                case DocumentTypes.InvCount:
                    wirelessDoc = ValnoLia.Documents.DocumentFactory.NewInventoryAdjustment(DocumentTypes.InvCount, userVersionId, DateTime.Today);
                    break;
                case DocumentTypes.VendorMemo:
                    wirelessDoc = ValnoLia.Documents.DocumentFactory.NewInventoryAdjustment(DocumentTypes.VendorMemo, userVersionId, DateTime.Today);
                    break;
                case DocumentTypes.AdjustmentIn:
                    wirelessDoc = ValnoLia.Documents.DocumentFactory.NewInventoryAdjustment(DocumentTypes.AdjustmentIn, userVersionId, DateTime.Today);
                    break;
                case DocumentTypes.AdjustmentOut:
                    wirelessDoc = ValnoLia.Documents.DocumentFactory.NewInventoryAdjustment(DocumentTypes.AdjustmentOut, userVersionId, DateTime.Today);
                    break;
                case DocumentTypes.StockMaintenance:
                    // Unlike the other calls, this one takes no type argument.
                    wirelessDoc = ValnoLia.Documents.DocumentFactory.NewStockMaintenance(userVersionId, DateTime.Now);
                    break;
                case DocumentTypes.TransferOut:
                case DocumentTypes.TransferIn:
                case DocumentTypes.RequestTransferOut:
                case DocumentTypes.RequestTransferIn:
                    // The four transfer types pass the caller's own type through unchanged.
                    wirelessDoc = ValnoLia.Documents.DocumentFactory.NewSTDocument(documenttype, userVersionId, DateTime.Now);
                    break;
                case DocumentTypes.Order:
                case DocumentTypes.Quotation:
                    wirelessDoc = ValnoLia.Documents.DocumentFactory.NewInvoicingDocument(documenttype, userVersionId, DateTime.Now);
                    break;
                // The processes' own steps (the work center's ordering, adjustment, transfer,
                // return and invoicing types) come from the documents' factory; any other ID throws.
                default:
                    // The null-coalescing chain takes the first non-null result, so order matters:
                    // a type that more than one creation call accepts is built by the earliest
                    // one, starting with the purchase order call.
                    wirelessDoc = ValnoLia.Documents.DocumentFactory.NewPurchaseOrder(documenttype, userVersionId, DateTime.Today)
                        ?? ValnoLia.Documents.DocumentFactory.NewInventoryAdjustment(documenttype, userVersionId, DateTime.Today)
                        ?? ValnoLia.Documents.DocumentFactory.NewSTDocument(documenttype, userVersionId, DateTime.Now)
                        ?? ValnoLia.Documents.DocumentFactory.NewReturnToVendor(documenttype, userVersionId, DateTime.Today)
                        ?? ValnoLia.Documents.DocumentFactory.NewInvoicingDocument(documenttype, userVersionId, DateTime.Now)
                        ?? throw new NotImplementedException("Please check document type!");
                    break;
            }
            #endregion

            int number;
            // The number is requested for the type the created document reports, which can differ
            // from the requested type (VendorQuote becomes QuoteFromVendor). When GetNumber
            // returns false, DocumentNumber stays as the factory set it. When it returns true with
            // 1042, the number becomes the string "1042".
            if (ValnoLia.Documents.Client.Common.CreateDocument.GetDocumentNumberManager.GetNumber(wirelessDoc.DocumentTypeID, out number, out lockedStores))
            {
                wirelessDoc.DocumentNumber = number.ToString();
            }

            // Any non-negative CreatedUser gets the logged-in user's name, not a name looked up
            // from CreatedUser itself. Among negative values, only exactly -777 with an empty name
            // is changed; every other negative value keeps its name.
            if (wirelessDoc.CreatedUser >= 0)
            {
                wirelessDoc.CreatedUserName = currentUser.username;
            }
            else if (-777 == wirelessDoc.CreatedUser && wirelessDoc.CreatedUserName.Length == 0)
            {
                wirelessDoc.CreatedUserName = WireConstaints.SUPER_USER;
            }

            return wirelessDoc;
        }

        /// <summary>
        /// For each known type family, drops detail lines whose ProductID is zero or negative and
        /// then calls that family's create method. Blind-mode inventory counts and stock
        /// maintenance keep all lines.
        /// </summary>
        public static void SaveWirelessDocument(WirelessDocument Document)
        {

            var docMngr = new CreateDocumentManager();
            // Holds the positions of the lines to drop. Only one switch case runs per call, so the
            // list always starts empty for that case.
            List<int> index = new List<int>();

            // A type of no kind below saves nothing and throws nothing.
            switch ((DocumentTypes)Document.DocumentTypeID)
            {
                // The ordering and quote types share one path and are saved through CreateDocument
                // as commodity documents.
                case DocumentTypes.PurchaseOrder:
                case DocumentTypes.POCostAdjustment:
                case DocumentTypes.QuoteFromVendor:
                case DocumentTypes.RequestForQuote:
                    CommodityWirelessDocument cDoc = Document as CommodityWirelessDocument;
                    // Positions are gathered in a first pass, because removing lines inside this
                    // foreach would change the list being enumerated. IndexOf returns the first
                    // position holding the detail.
                    foreach (CommodityWirelessDetail detail in cDoc.Details)
                    {
                        if (detail.ProductID <= 0)
                        {
                            index.Add(cDoc.Details.IndexOf(detail));
                        }
                    }

                    index.Reverse();
                    foreach (int i in index)
                    {
                        CommodityWirelessDetail detail = cDoc.Details[i];
                        cDoc.Details.RemoveAt(i);
                        // After RemoveAt, the detail is also taken out of DeletedList, so the
                        // create call does not receive the dropped line as a deletion.
                        cDoc.Details.DeletedList.Remove(detail);
                    }
                    docMngr.CreateDocument(Document as CommodityWirelessDocument);
                    break;
                case DocumentTypes.ReturnToVendor:
                case DocumentTypes.ReturnLinkToVendor:
                case DocumentTypes.Scrap:
                // Credit is saved with the return family here, although NewWirelessDocument has no
                // named case for it.
                case DocumentTypes.Credit:
                    ReturnDocument rDoc = Document as ReturnDocument;
                    foreach (var returnDetail in rDoc.Details)
                    {
                        if (0 >= returnDetail.ProductID)
                        {
                            index.Add(rDoc.Details.IndexOf(returnDetail));
                        }
                    }

                    index.Reverse();
                    foreach (int i in index)
                    {
                        ReturnWirelessDetail detail = rDoc.Details[i];
                        rDoc.Details.RemoveAt(i);
                        rDoc.Details.DeletedList.Remove(detail);
                    }
                    docMngr.CreateReturnToVendorDocument(Document as ReturnDocument);
                    break;

                case DocumentTypes.StockMaintenance:
                    // Stock maintenance lines are saved as they are, with no product check.
                    docMngr.CreateStockMaintenanceDocument(Document as Processes.StockMaintenance.StockMaintenanceDocument);
                    break;

                case DocumentTypes.InvCount:
                    InvCount invCount = Document as InvCount;
                    // In blind count mode, lines without a product are kept and saved; only a
                    // normal count drops them.
                    if (!invCount.BlindCountMode)
                    {
                        foreach (var detail in invCount.Details)
                        {
                            if (0 >= detail.ProductID)
                            {
                                index.Add(invCount.Details.IndexOf(detail));
                            }
                        }

                        index.Reverse();
                        foreach (int i in index)
                        {
                            InvAdjustmentDetail detail = invCount.Details[i];
                            invCount.Details.RemoveAt(i);
                            invCount.Details.DeletedList.Remove(detail);
                        }
                    }

                    docMngr.CreateInvAdjustmentDocument(invCount);
                    break;
                // These adjustment types use the same create call as InvCount but always drop
                // lines with no product.
                case DocumentTypes.AdjustmentOut:
                case DocumentTypes.AdjustmentIn:
                case DocumentTypes.VendorMemo:
                    var invDoc = Document as InvAdjustmentDocument;

                    foreach (var detail in invDoc.Details)
                    {
                        if (0 >= detail.ProductID)
                        {
                            index.Add(invDoc.Details.IndexOf(detail));
                        }
                    }

                    index.Reverse();
                    foreach (int i in index)
                    {
                        var detail = invDoc.Details[i];
                        invDoc.Details.RemoveAt(i);
                        invDoc.Details.DeletedList.Remove(detail);
                    }
                    docMngr.CreateInvAdjustmentDocument(invDoc);
                    break;

                // The four transfer types share one path through CreateStoreTransferDocument.
                case DocumentTypes.TransferOut:
                case DocumentTypes.TransferIn:
                case DocumentTypes.RequestTransferOut:
                case DocumentTypes.RequestTransferIn:
                    var stDoc = Document as STDocument;

                    foreach (var detail in stDoc.Details)
                    {
                        if (0 >= detail.ProductID)
                        {
                            index.Add(stDoc.Details.IndexOf(detail));
                        }
                    }

                    index.Reverse();
                    foreach (int i in index)
                    {
                        var detail = stDoc.Details[i];
                        stDoc.Details.RemoveAt(i);
                        stDoc.Details.DeletedList.Remove(detail);
                    }
                    docMngr.CreateStoreTransferDocument(Document as STDocument);
                    break;
                // Orders and quotations use one path through CreateInvoicingDocument.
                case DocumentTypes.Order:
                case DocumentTypes.Quotation:
                    var sodDoc = Document as InvoicingDocument;

                    foreach (var detail in sodDoc.Details)
                    {
                        if (0 >= detail.ProductID)
                        {
                            index.Add(sodDoc.Details.IndexOf(detail));
                        }
                    }

                    index.Reverse();
                    foreach (int i in index)
                    {
                        var detail = sodDoc.Details[i];
                        sodDoc.Details.RemoveAt(i);
                        sodDoc.Details.DeletedList.Remove(detail);
                    }
                    docMngr.CreateInvoicingDocument(Document as InvoicingDocument);
                    break;
                // The processes' own steps (the work center's ordering, return, adjustment,
                // transfer and invoicing types) save by their document's kind.
                default:
                    // The first type test that matches decides the create call. Unlike the named
                    // cases, this path keeps lines whose ProductID is zero or negative.
                    if (Document is CommodityWirelessDocument commodity) docMngr.CreateDocument(commodity);
                    else if (Document is ReturnDocument returnDocument) docMngr.CreateReturnToVendorDocument(returnDocument);
                    else if (Document is InvAdjustmentDocument adjustment) docMngr.CreateInvAdjustmentDocument(adjustment);
                    else if (Document is STDocument transfer) docMngr.CreateStoreTransferDocument(transfer);
                    else if (Document is InvoicingDocument invoicing) docMngr.CreateInvoicingDocument(invoicing);
                    break;
            }

            // The work center dictionaries are refreshed after every save, including for types
            // that save nothing.
            DictionariesUpdater.UpdateWorkCenter();
        }

        /// <summary>
        /// Loads a stored document by ID straight from OpenDocumentManager, with no permission
        /// check.
        /// </summary>
        public static WirelessDocument OpenDocument(Guid DocumentID)
        {
            return OpenDocumentManager.OpenDocument(DocumentID);
        }

        /// <summary>
        /// Loads the document and then applies checks in order: type permission, store permission,
        /// and an external-service setting. It then shows a report or an editor. Any exception goes
        /// to WorkspaceCore.HandleException and is not rethrown.
        /// </summary>
        public static void OpenDocumentEditor(Guid DocumentID)
        {
            try
            {
                WirelessDocument document = OpenDocument(DocumentID);
                if (!CheckPermission(document.DocumentTypeID))
                {
                    MessageBoxEx.ShowAccessDeniedException();
                    return;
                }

                int storeId = 0;
                // The store is chosen from the dictionary entry for the type. When VendorIsSender
                // is set, the receiving store is used; otherwise the sending one is used. With no
                // dictionary entry, a positive ReceiverCode wins. For example, ReceiverCode 0 and
                // SenderCode 12 give store 12.
                DocumentType docType = DictionarySource.LookupDictionaryObject("DocumentTypes", document.DocumentTypeID, false) as DocumentType;
                if (docType != null)
                {
                    if (docType.VendorIsSender)
                    {
                        storeId = document.ReceiverCode;
                    }
                    else
                    {
                        storeId = document.SenderCode;
                    }
                }
                else
                {
                    if (document.ReceiverCode > 0)
                    {
                        storeId = document.ReceiverCode;
                    }
                    else
                    {
                        storeId = document.SenderCode;
                    }
                }

                // A type with no signature passes string.Empty here. A null result from the lookup
                // is shown as access denied.
                var store = DictionarySource.LookupPermissionStore(storeId, Signature(document.DocumentTypeID));
                if (null == store)
                {
                    MessageBoxEx.ShowAccessDeniedException();
                    return;
                }

                bool purchaseModalDisabled;
                // Only when the service is installed and activated, and its property parses as
                // true, do document type IDs 0 to 3 return. They return with no message and no
                // form. A missing value, an unparsable value or "false" lets the method go on.
                if (WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("WEB_BACKOFFICE"))
                {
                    if (bool.TryParse(WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("WEB_BACKOFFICE", "WEB_PO"), out purchaseModalDisabled) && purchaseModalDisabled)
                    {
                        if (document.DocumentTypeID == 0 || document.DocumentTypeID == 2 || document.DocumentTypeID == 3 || document.DocumentTypeID == 1)
                            return;
                    }
                }

                // Stock maintenance and the four repair types open as a read-only report instead
                // of the editor.
                if (document.DocumentTypeID == (int)DocumentTypes.StockMaintenance || document.DocumentTypeID == (int)DocumentTypes.ItemsOutForRepair
                    || document.DocumentTypeID == (int)DocumentTypes.ItemsUnderRepair || document.DocumentTypeID == (int)DocumentTypes.ItemsRepaired || document.DocumentTypeID == (int)DocumentTypes.ItemsReplaced)
                {
                    PO.DocumentReport.ShowReport(DocumentID);
                }
                else
                {
                    // Calls the overload that does no checks of its own; the checks above have
                    // already run.
                    OpenDocumentEditor(document);
                }
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
            }
        }

        /// <summary>
        /// Does no permission check and catches nothing, so exceptions reach the caller. A form
        /// already disposed after construction is not shown.
        /// </summary>
        public static void OpenDocumentEditor(WirelessDocument Document)
        {
            WirelessDocumentSimpleForm form = new WirelessDocumentSimpleForm(Document);
            if (form.IsDisposed)
            {
                return;
            }
            form.Show();
        }

        /// <summary>
        /// Opens the editor semi-modally over the viewer's form. It returns Cancel when permission
        /// is denied or the form is already disposed, and None after an exception is handled.
        /// Otherwise it returns the dialog result. The viewer must be non-null, or the call ends in
        /// the handler with None.
        /// </summary>
        public static DialogResult OpenDocumentEditorModal(WirelessDocument Document, WirelessDocumentViewerBase viewer)
        {
            try
            {
                if (!CheckPermission(Document.DocumentTypeID))
                {
                    MessageBoxEx.ShowAccessDeniedException();
                    return DialogResult.Cancel;
                }

                WirelessDocumentSimpleForm form = new WirelessDocumentSimpleForm(Document);
                if (form.IsDisposed)
                {
                    return DialogResult.Cancel;
                }

                // FindForm may return a form that is not a FormBase; the as-cast then passes null
                // to DoSemiModal.
                return form.DoSemiModal(viewer.FindForm() as FormBase);
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
            }
            return DialogResult.None;
        }

        /// <summary>
        /// Opens an editor for a new document with its type and the locked stores string, such as
        /// the one NewWirelessDocument returns. The permission check is the same as in the other
        /// overloads.
        /// </summary>
        public static void OpenDocumentEditor(WirelessDocument Document, DocumentType DocType, string lockedStores)
        {
            try
            {
                if (!CheckPermission(Document.DocumentTypeID))
                {
                    MessageBoxEx.ShowAccessDeniedException();
                    return;
                }

                WirelessDocumentSimpleForm form = new WirelessDocumentSimpleForm(Document, DocType, lockedStores);
                if (form.IsDisposed)
                {
                    return;
                }
                form.Show();
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
            }
        }

        /// <summary>
        /// The dictionaries are refreshed whether voiding returns true or false. If
        /// VoidDocumentManager throws, the refresh is skipped and the exception propagates.
        /// </summary>
        public static bool VoidDocument(Guid DocumentID, int lockID)
        {
            bool result = VoidDocumentManager.VoidDocument(DocumentID, WorkspaceCore.GetCurrentLoginedUserID(), lockID);
            DictionariesUpdater.UpdateWorkCenter();
            return result;
        }

        /// <summary>
        /// Calls a server stored procedure that unreserves stock for the document number and store,
        /// and expects the response data to echo that number. For docNum "5001", a reply of "5001"
        /// leads to the refresh. An empty reply throws with the server's status details. Any other
        /// value throws, naming the value received.
        /// </summary>
        public static void VoidReservationDocument(string docNum, int storeID)
        {
            var request = new RequestMessage("sp_execute", "sp_wsw_UnreserveItemsInStock");
            request.addParameter("UserId", WorkspaceCore.GetCurrentLoginedUserID());
            request.addParameter("StoreId", storeID);
            request.addParameter("DocNumber", docNum);
            request.addReturnValue("result");
            ResponseMessage response = ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(request.ToString()));

            if (string.IsNullOrEmpty(response.Data))
            {
                throw new Exception(response.StatusDetails);
            }

            if (response.Data != docNum)
            {
                throw new Exception("Get wrong docNumber " + response.Data);
            }

            DictionariesUpdater.UpdateWorkCenter();
        }

        /// <summary>
        /// Copies every non-void parent line into the child and stamps each copy with the parent's
        /// number and ID. It re-threads line links and then sets each copy's quantity according to
        /// the child's type.
        /// </summary>
        public static void AddParentDocument(ref CommodityWirelessDocument Document, CommodityWirelessDocument ParentDoc)
        {
            bool lastLinkRecord = false;
            List<Guid> linkedDetailIDs = new List<Guid>();

            foreach (var parentDetail in ParentDoc.Details)
            {
                if ((int)DocumentStatus.Void != parentDetail.ItemStatusID)
                {

                    // For a request for quote, linked pairs collapse into one line. A parent line
                    // whose ID an earlier line named in its LinkRecord is skipped. The earlier
                    // line's LinkRecord is cleared on the parent itself before it is copied. A
                    // link to a line that was already copied does not cause a skip.
                    if (Document.DocumentTypeID == (int)DocumentTypes.RequestForQuote)
                    {
                        if (linkedDetailIDs.Contains(parentDetail.ID))
                        {
                            continue;
                        }
                        if (!parentDetail.LinkRecord.Equals(Guid.Empty))
                        {
                            linkedDetailIDs.Add(parentDetail.LinkRecord);
                            parentDetail.LinkRecord = Guid.Empty;
                        }
                    }

                    var detail = Document.AddDetail(parentDetail);

                    detail.ParentDocNumber = ParentDoc.DocumentNumber;
                    detail.ParentID = ParentDoc.ID;

                    // When the previously copied line carried a link, that link is repointed to
                    // this new line. Details[Count - 2] is taken to be the line copied just
                    // before, which relies on AddDetail appending at the end.
                    if (lastLinkRecord)
                    {
                        if (Document.Details.Count > 1)
                        {
                            Document.Details[Document.Details.Count - 2].LinkRecord = detail.ID;
                        }
                    }

                    lastLinkRecord = !detail.LinkRecord.Equals(Guid.Empty);

                    switch ((DocumentTypes)Document.DocumentTypeID)
                    {
                        case DocumentTypes.PurchaseOrder:

                            // The quantity is what remains on the parent line, floored at zero.
                            // Quantity 10 with BackQuantity 4 gives 6; BackQuantity 12 gives 0.
                            detail.Quantity = parentDetail.Quantity - parentDetail.BackQuantity > 0 ? parentDetail.Quantity - parentDetail.BackQuantity : 0;

                            break;
                        case DocumentTypes.POCostAdjustment:
                            detail.Quantity = parentDetail.Quantity - parentDetail.BackQuantity > 0 ? parentDetail.Quantity - parentDetail.BackQuantity : 0;
                            break;

                        case DocumentTypes.QuoteFromVendor:

                            // Quote-from-vendor lines start at zero so that the vendor's
                            // quantities are entered fresh.
                            detail.Quantity = 0;
                            break;
                        case DocumentTypes.RequestForQuote:
                            detail.Quantity = parentDetail.Quantity - parentDetail.BackQuantity > 0 ? parentDetail.Quantity - parentDetail.BackQuantity : 0;
                            // Request-for-quote lines are locked: their cost, quantity and removal
                            // cannot be edited.
                            detail.IsAllowEditCost = detail.IsAllowEditQuantity = detail.IsAllowDelete = false;
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// Copies non-void parent lines and their serials into a return document. It records
        /// parent-to-new IDs for details and serials, and then uses a second pass to point
        /// LinkRecord and LinkSerial at the new copies. A ReturnShipping child first runs its own
        /// parent handling.
        /// </summary>
        public static void AddParentDocument(ref ReturnDocument Document, ReturnDocument ParentDoc)
        {
            var returnShippingDocument = Document as ReturnShipping;
            if (null != returnShippingDocument)
            {
                returnShippingDocument.AddParentDocument(ParentDoc);
            }

            bool lastLinkRecord = false;

            Dictionary<Guid, Guid> linkedDetailIDs = new Dictionary<Guid, Guid>();

            Dictionary<Guid, Guid> linkedDetailSerial = new Dictionary<Guid, Guid>();

            foreach (var parentDetail in ParentDoc.Details)
            {
                if ((int)DocumentStatus.Void != parentDetail.ItemStatusID)
                {
                    var detail = Document.AddDetail(parentDetail);
                    // Dictionary.Add throws if the parent holds two lines with the same ID.
                    linkedDetailIDs.Add(parentDetail.ID, detail.ID);
                    detail.ParentDocNumber = ParentDoc.DocumentNumber;
                    detail.ParentID = ParentDoc.ID;

                    if (lastLinkRecord)
                    {
                        if (Document.Details.Count > 1)
                        {
                            Document.Details[Document.Details.Count - 2].LinkRecord = detail.ID;
                        }
                    }

                    var linkRecord = detail.LinkRecord;
                    lastLinkRecord = !linkRecord.Equals(Guid.Empty);

                    switch ((DocumentTypes)Document.DocumentTypeID)
                    {
                        case DocumentTypes.ReturnToVendor:
                            detail.Quantity = parentDetail.Quantity - parentDetail.BackQuantity > 0 ? parentDetail.Quantity - parentDetail.BackQuantity : 0;
                            break;
                        case DocumentTypes.ReturnLinkToVendor:
                            detail.Quantity = parentDetail.Quantity - parentDetail.BackQuantity > 0 ? parentDetail.Quantity - parentDetail.BackQuantity : 0;
                            break;
                        case DocumentTypes.Scrap:
                            // Scrap copies start at zero quantity, carry the parent's BackQuantity
                            // as received, and get no serials.
                            detail.Quantity = 0;
                            detail.ReceivedQuantity = parentDetail.BackQuantity;
                            break;
                        case DocumentTypes.Credit:
                            detail.Quantity = parentDetail.Quantity - parentDetail.BackQuantity > 0 ? parentDetail.Quantity - parentDetail.BackQuantity : 0;
                            // Credit copies take the remaining quantity and are locked against
                            // editing cost, quantity and removal.
                            detail.IsAllowEditCost = detail.IsAllowEditQuantity = detail.IsAllowDelete = false;
                            break;
                    }

                    if ((int)DocumentTypes.Scrap != Document.DocumentTypeID)
                    {
                        // Each serial is copied field by field into a new entry owned by the new
                        // detail. The serial-ID map lets the second pass find the copy.
                        foreach (SerialProduct serial in parentDetail.SerialList)
                        {
                            var newSerial = detail.SerialList.AddNew();
                            newSerial.DetailID = detail.ID;
                            newSerial.Serial1 = serial.Serial1;
                            newSerial.Serial2 = serial.Serial2;
                            newSerial.Serial3 = serial.Serial3;
                            newSerial.Serial4 = serial.Serial4;
                            newSerial.SystemCost = serial.SystemCost;

                            linkedDetailSerial.Add(serial.ID, newSerial.ID);
                        }
                    }
                }
            }

            // A second pass is needed because a link's target may be copied after the line that
            // points to it. Here the parent's own link replaces the neighbour link set in the
            // first pass whenever the target was copied.
            foreach (var parentDetail in ParentDoc.Details)
            {
                if (Guid.Empty != parentDetail.LinkRecord && linkedDetailIDs.ContainsKey(parentDetail.ID))
                {
                    // Only parent lines that were copied are handled; a void parent line that still
                    // has a link has no entry and is skipped.
                    var tmpDetail = Document.Details[linkedDetailIDs[parentDetail.ID]];

                    ReturnWirelessDetail linkDetail = null;
                    if (linkedDetailIDs.ContainsKey(parentDetail.LinkRecord))
                    {
                        // Details and SerialList are indexed here by ID, not by position. A link
                        // target that was not copied leaves linkDetail null, and the copy keeps
                        // its current link.
                        linkDetail = Document.Details[linkedDetailIDs[parentDetail.LinkRecord]];
                    }

                    if (linkDetail != null)
                    {
                        tmpDetail.LinkRecord = linkDetail.ID;
                    }

                    if ((int)DocumentTypes.Scrap != Document.DocumentTypeID)
                    {
                        foreach (var tmpSerial in parentDetail.SerialList)
                        {
                            if (Guid.Empty != tmpSerial.LinkSerial)
                            {
                                // The serial's copy is found through the map filled in the first
                                // pass. Its LinkSerial is set only when the linked line was
                                // copied.
                                var tmpNewSerial = tmpDetail.SerialList[linkedDetailSerial[tmpSerial.ID]];
                                SerialProduct tmpLinkNewSerial = null;
                                if (linkDetail != null)
                                {
                                    tmpLinkNewSerial = linkDetail.SerialList[linkedDetailSerial[tmpSerial.LinkSerial]];
                                }

                                if (tmpLinkNewSerial != null)
                                {
                                    tmpNewSerial.LinkSerial = tmpLinkNewSerial.ID;
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Copies non-void parent lines into a transfer document and sets quantities by transfer
        /// type. A receiving child takes a shipping parent, and a shipping child takes an approval
        /// parent. The as-casts pass null when the parent is of another type.
        /// </summary>
        public static void AddParentDocument(ref STDocument Document, STDocument ParentDoc)
        {
            if (Document is STReceiving)
            {
                (Document as STReceiving).AddParentDocument(ParentDoc as STShipping);
            }

            if (Document is STShipping)
            {
                (Document as STShipping).AddParentDocument(ParentDoc as STApproval);
            }

            bool lastLinkRecord = false;

            foreach (var parentDetail in ParentDoc.Details)
            {
                if ((int)DocumentStatus.Void != parentDetail.ItemStatusID)
                {
                    STDetail detail = Document.AddDetail(parentDetail);
                    detail.ParentDocNumber = ParentDoc.DocumentNumber;
                    detail.ParentID = ParentDoc.ID;

                    // Each copied product is checked against the white list for the child
                    // document.
                    ProductLookUpManager.CheckProductInWhiteList(parentDetail.SystemCategory, parentDetail.UPC, parentDetail.ProductID.ToString(), Document);

                    if (lastLinkRecord)
                    {
                        if (Document.Details.Count > 1)
                        {
                            Document.Details[Document.Details.Count - 2].LinkRecord = detail.ID;
                        }
                    }

                    // The neighbour relinking works as in the commodity overload and relies on
                    // AddDetail appending.
                    lastLinkRecord = !detail.LinkRecord.Equals(Guid.Empty);

                    switch ((DocumentTypes)Document.DocumentTypeID)
                    {
                        case DocumentTypes.TransferOut:
                            // Transfer out takes the remaining parent quantity, floored at zero,
                            // as in the other overloads.
                            detail.Quantity = parentDetail.Quantity - parentDetail.BackQuantity > 0 ? parentDetail.Quantity - parentDetail.BackQuantity : 0;
                            break;
                        case DocumentTypes.TransferIn:
                            // Transfer in starts at zero and records the parent's BackQuantity as
                            // already received.
                            detail.ReceivedQuantity = parentDetail.BackQuantity;
                            detail.Quantity = 0;
                            break;
                        case DocumentTypes.RequestTransferIn:
                            detail.ReceivedQuantity = parentDetail.BackQuantity;
                            // Request transfer in also carries over the parent's ParentQuantity as
                            // the approved quantity, and the parent's cost. RequestTransferOut has
                            // no case, so its quantity is left as AddDetail set it.
                            detail.ApprovedQty = parentDetail.ParentQuantity;
                            detail.Cost = parentDetail.Cost;
                            detail.Quantity = 0;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies non-void parent lines with the parent's number and ID. Only an Order child is
        /// reset to the remaining quantity; a Quotation keeps what AddDetail gave. No line links
        /// are handled.
        /// </summary>
        public static void AddParentDocument(ref InvoicingDocument Document, InvoicingDocument ParentDoc)
        {

            foreach (var parentDetail in ParentDoc.Details)
            {
                if ((int)DocumentStatus.Void != parentDetail.ItemStatusID)
                {
                    var detail = Document.AddDetail(parentDetail);
                    detail.ParentDocNumber = ParentDoc.DocumentNumber;
                    detail.ParentID = ParentDoc.ID;

                    if (Document.DocumentTypeID == (int)DocumentTypes.Order)
                    {
                        detail.Quantity = parentDetail.Quantity - parentDetail.BackQuantity > 0 ? parentDetail.Quantity - parentDetail.BackQuantity : 0;
                    }

                }
            }
        }

        /// <summary>
        /// Copies the terms, shipping, confirmation, memo and address fields from parent to child.
        /// Sender and receiver IDs, the document number, the type and the lines are not touched.
        /// </summary>
        public static void CopyHeader(ref CommodityWirelessDocument Document, CommodityWirelessDocument ParentDoc)
        {

            Document.RequiredDate = ParentDoc.RequiredDate;
            Document.PaymentTermID = ParentDoc.PaymentTermID;
            Document.PaymentTermName = ParentDoc.PaymentTermName;
            Document.ShippingCost = ParentDoc.ShippingCost;

            Document.Title = ParentDoc.Title;
            Document.ConfirmedBy = ParentDoc.ConfirmedBy;
            Document.ConfirmedByName = ParentDoc.ConfirmedByName;

            Document.ShipVia = ParentDoc.ShipVia;
            Document.ShippViaName = ParentDoc.ShippViaName;
            Document.Freight = ParentDoc.Freight;
            Document.FOB = ParentDoc.FOB;
            Document.TrackingNumber = ParentDoc.TrackingNumber;

            Document.Memo = ParentDoc.Memo;
            Document.Note = ParentDoc.Note;

            Document.SenderAddress = ParentDoc.SenderAddress;
            Document.ReceiverAddress = ParentDoc.ReceiverAddress;
        }

        /// <summary>
        /// Beyond the shared shipping and memo fields, this also copies the RMA number, the
        /// restocking fee, the return method and the received shipper service.
        /// </summary>
        public static void CopyHeader(ref ReturnDocument Document, ReturnDocument ParentDoc)
        {

            Document.ShipperServiceIdReceived = ParentDoc.ShipperServiceIdReceived;
            Document.ShippingCost = ParentDoc.ShippingCost;

            Document.Title = ParentDoc.Title;
            Document.ConfirmedBy = ParentDoc.ConfirmedBy;
            Document.ConfirmedByName = ParentDoc.ConfirmedByName;

            Document.DocumentRestockingFee = ParentDoc.DocumentRestockingFee;
            Document.ShipVia = ParentDoc.ShipVia;
            Document.ShipViaName = ParentDoc.ShipViaName;
            Document.RMANumber = ParentDoc.RMANumber;
            Document.ReturnMethod = ParentDoc.ReturnMethod;
            Document.ReturnMethodName = ParentDoc.ReturnMethodName;

            Document.Memo = ParentDoc.Memo;
            Document.ShippingTrackingNumber = ParentDoc.ShippingTrackingNumber;
            Document.Note = ParentDoc.Note;

            Document.SenderAddress = ParentDoc.SenderAddress;
            Document.ReceiverAddress = ParentDoc.ReceiverAddress;
            Document.Freight = ParentDoc.Freight;
            Document.FOB = ParentDoc.FOB;
        }

        /// <summary>
        /// Unlike the other overloads, this copies sender and receiver IDs, codes and names, so the
        /// child moves between the same two stores. It copies ShipVia but not a ship-via name.
        /// </summary>
        public static void CopyHeader(ref STDocument Document, STDocument ParentDoc)
        {

            Document.Title = ParentDoc.Title;
            Document.Memo = ParentDoc.Memo;
            Document.Note = ParentDoc.Note;

            Document.SenderID = ParentDoc.SenderID;
            Document.SenderName = ParentDoc.SenderName;
            Document.SenderCode = ParentDoc.SenderCode;

            Document.ReceiverID = ParentDoc.ReceiverID;
            Document.ReceiverCode = ParentDoc.ReceiverCode;
            Document.ReceiverName = ParentDoc.ReceiverName;

            Document.SenderAddress = ParentDoc.SenderAddress;
            Document.ReceiverAddress = ParentDoc.ReceiverAddress;
            Document.ShipVia = ParentDoc.ShipVia;
            Document.Freight = ParentDoc.Freight;

            Document.FOB = ParentDoc.FOB;
            Document.TrackingNumber = ParentDoc.TrackingNumber;
        }

        /// <summary>
        /// Copies shipping and memo fields plus BillTo and ShipTo. No sender ID or receiver address
        /// is copied; only the sender address is.
        /// </summary>
        public static void CopyHeader(ref InvoicingDocument Document, InvoicingDocument ParentDoc)
        {
            
            Document.ShippingCost = ParentDoc.ShippingCost;

            Document.Title = ParentDoc.Title;
            Document.ConfirmedBy = ParentDoc.ConfirmedBy;
            Document.ConfirmedByName = ParentDoc.ConfirmedByName;

            Document.ShipVia = ParentDoc.ShipVia;
            Document.ShipViaName = ParentDoc.ShipViaName;
            Document.Freight = ParentDoc.Freight;
            Document.FOB = ParentDoc.FOB;
            Document.TrackingNumber = ParentDoc.TrackingNumber;

            Document.Memo = ParentDoc.Memo;
            Document.Note = ParentDoc.Note;

            Document.SenderAddress = ParentDoc.SenderAddress;
            Document.BillTo = ParentDoc.BillTo;
            Document.ShipTo = ParentDoc.ShipTo;
        }
        
    }
}
