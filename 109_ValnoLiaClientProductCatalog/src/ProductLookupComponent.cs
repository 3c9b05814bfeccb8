/*
 * Runs product lookups against the catalog service for document screens and reports each result
 * through one event that carries a product row and an optional linked row. Each interactive lookup
 * fetches a ProductCatalogResponse and then takes one of three paths: it reports a single exact
 * target, opens an in-place selector, or opens the full product manager. The target is paired with
 * a second product found through the LinkedProduct table. The bulk serial-list imports walk the
 * response's Product rows, raise the event once per accepted row, hold IsStartImport true while
 * they run, and use a per-import cache keyed on code and serial. The last selection is kept in two
 * fields, which the reflection-opened product manager also feeds through its callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using MelreVex.Wireless.Client;
using System.Windows.Forms;
using ValnoLia.ProductCatalogService.Contract;
using System.Data;
using ValnoLia.Documents;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Client.Branding;
using System.Reflection;





namespace ValnoLia.Client.ProductCatalog
{

    public class ProductLookupComponent
    {
        /// <summary>
        /// Signature of the selection notification. Product is the chosen row, and LinkedSIM is a
        /// second row paired with it through the LinkedProduct table or the item's linked SIM.
        /// LinkedSIM is null when no pairing was found. Several paths raise the event with both
        /// arguments null to report that nothing was chosen, so handlers must accept nulls.
        /// </summary>
        public delegate void ProductSelected(ProductCatalogResponse.ProductRow Product, ProductCatalogResponse.ProductRow LinkedSIM);
        /// <summary>
        /// Raised for the outcome of lookups, including each accepted row during a list import. A
        /// subscriber may therefore be called many times during one import call.
        /// </summary>
        public event ProductSelected OnProductSelected;

        /// <summary>
        /// Raised when the product manager or vendor catalog window closes, and when the selector
        /// dialog is left without OK. The sender is the closing form.
        /// </summary>
        public event EventHandler OnCloseProductManager;
        /// <summary>
        /// Raised at the start of each serial-list import, with this component as sender and null
        /// event arguments, before any product is reported.
        /// </summary>
        public event EventHandler OnAddActiveRow;

        /// <summary>
        /// Hold the last reported pair. SelectProduct and ProductManager_SelectProduct update both
        /// fields, ShowProductSelector updates only the product, and the vendor catalog handler
        /// updates neither.
        /// </summary>
        private ProductCatalogResponse.ProductRow selectedProduct;
        private ProductCatalogResponse.ProductRow selectedLinkedSIM;

        /// <summary>
        /// When null, the product manager opens as a modeless window and is told it has no parent.
        /// When set, the form's type decides whether the manager is shown modally through its
        /// ShowModal method.
        /// </summary>
        private Form parentForm;

        /// <summary>
        /// Stays -1 until a caller sets it. It is passed unchanged into the product manager's
        /// constructor arguments.
        /// </summary>
        private int documentTypeID = -1;

        /// <summary>
        /// Set to true just before the loop of each list import and back to false after it finishes
        /// normally. Handlers of OnProductSelected can use it to tell bulk rows from single
        /// lookups.
        /// </summary>
        public bool IsStartImport;

        /// <summary>
        /// Leaves parentForm null, so ShowProductManager falls back to a modeless window.
        /// </summary>
        public ProductLookupComponent()
        {
        }

        public ProductLookupComponent(Form ParentForm)
        {
            this.parentForm = ParentForm;
        }

        /// <summary>
        /// Also sets DocumentTypeID, which the product manager receives when it is opened.
        /// </summary>
        public ProductLookupComponent(Form ParentForm, int DocumentTypeID)
        {
            this.parentForm = ParentForm;
            this.DocumentTypeID = DocumentTypeID;
        }

        /// <summary>
        /// Forwards the close notification only when there is a subscriber, so a closed window with
        /// no listeners raises nothing.
        /// </summary>
        private void ProductManager_Closed(object sender, EventArgs e)
        {
            if (OnCloseProductManager != null)
                OnCloseProductManager(sender, e);
        }

        /// <summary>
        /// Shared reporting step for most lookups. It stores the pair before raising
        /// OnProductSelected, so a handler that reads SelectedProduct during the event already sees
        /// the new values.
        /// </summary>
        private void SelectProduct(ProductCatalogResponse.ProductRow Product, ProductCatalogResponse.ProductRow LinkedSIM)
        {
            selectedProduct = Product;
            selectedLinkedSIM = LinkedSIM;
            if (OnProductSelected != null)
            {
                OnProductSelected(Product, LinkedSIM);
            }
        }

        public ProductCatalogResponse.ProductRow SelectedProduct
        {
            get { return selectedProduct; }
        }
        public ProductCatalogResponse.ProductRow SelectedLinkedSIM
        {
            get { return selectedLinkedSIM; }
        }

        public int DocumentTypeID
        {
            get { return documentTypeID; }
            set { documentTypeID = value; }
        }

        /// <summary>
        /// Handler attached by reflection to the product manager's select event. It copies fields
        /// of the business item into a row created by NewProductRow on a fresh ProductDataTable.
        /// That row is not added to the table and lives only as the reported value. MinPrice and
        /// Cost are converted inside one try block, so if the MinPrice conversion throws, Cost is
        /// also left unset and the error is swallowed.
        /// </summary>
        private void ProductManager_SelectProduct(MelreVex.Business.Ps_ProductsItem Product)
        {
            ProductCatalogResponse.ProductDataTable pdt = new ProductCatalogResponse.ProductDataTable();
            ProductCatalogResponse.ProductRow product = pdt.NewProductRow();
            product.Code = Product.ID.ToString();
            product.VersionID = Product.LastVersionID;
            product.UPC = Product.UPC;
            product.SystemCategoryID = Product.SystemCategory;
            product.ShortName = Product.ShortDescription;
            product.SystemCategoryID = Product.SystemCategory;
            product.IsEOL = Product.IsEOL;
            product.Price = Product.RetailSalePrice;
            product.InventoryTypeID = Product.InventoryType;
            product.FullName = Product.FullDescription;
            try
            {
                product.MinPrice = Convert.ToDecimal(Product.MinSalePrice);
                product.Cost = Convert.ToDecimal(Product.CostOnDocument);
            }
            catch { }
            product.Rest = Product.Quantity;




            ProductCatalogResponse.ProductRow linkedProduct = null;

            // The linked SIM is fetched only when LinkedSIM is non-null and its text form is
            // non-empty. The value is cast to int and queried with the permission manager's
            // default store. The first element of the returned collection is then taken as the
            // SIM.
            if (!(Product.LinkedSIM == null) && 0 < Product.LinkedSIM.ToString().Length)
            {
                MelreVex.Wireless.Service.ServiceMessage query = new MelreVex.Wireless.Service.ServiceMessage();
                query.AddQuery("SIMProduct", new MelreVex.Business.Ps_ProductsItem((int)Product.LinkedSIM, WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE));

                MelreVex.Business.Ps_ProductsItem linkedSIM =
                (MelreVex.Business.Ps_ProductsItem)(MelreVex.Wireless.Client.TransportFacade.GetItems(query, null)
                    .GetValue("SIMProduct") as BusinessBase.FLCollection)[0];
                // The SIM row comes from the same detached table as the main row, so both exist
                // only as event arguments.
                linkedProduct = pdt.NewProductRow();
                linkedProduct.Code = linkedSIM.ID.ToString();
                linkedProduct.VersionID = linkedSIM.LastVersionID;
                linkedProduct.UPC = linkedSIM.UPC;
                linkedProduct.SystemCategoryID = linkedSIM.SystemCategory;
                linkedProduct.ShortName = linkedSIM.ShortDescription;
                // SystemCategoryID is first set from SystemCategory and then replaced by
                // CategoryCode, so the SIM row keeps the CategoryCode value.
                linkedProduct.SystemCategoryID = linkedSIM.CategoryCode;
                // For the SIM, Price comes from ProductCost, whereas the main product takes it
                // from RetailSalePrice.
                linkedProduct.Price = linkedSIM.ProductCost;
                linkedProduct.IsEOL = linkedSIM.IsEOL;
                // Unlike the main product's conversions, these two are not inside a try block. A
                // value that Convert.ToDecimal rejects ends the handler before the event is
                // raised.
                linkedProduct.MinPrice = Convert.ToDecimal(linkedSIM.MinSalePrice);
                linkedProduct.InventoryTypeID = linkedSIM.InventoryType;
                linkedProduct.FullName = linkedSIM.FullDescription;
                linkedProduct.Cost = Convert.ToDecimal(linkedSIM.CostOnDocument);
                linkedProduct.Rest = linkedSIM.Quantity;
            }

            // Stores the pair and raises the event directly, with the same effect as
            // SelectProduct.
            selectedProduct = product;
            selectedLinkedSIM = linkedProduct;

            if (OnProductSelected != null)
            {
                OnProductSelected(product, linkedProduct);
            }
        }

        /// <summary>
        /// Decides whether the selector grid has anything to show. Lookup is trimmed and
        /// upper-cased, then each row is tested for a substring match in Code, UPC, UPCAlias, SKU,
        /// FullName or ShortName, and Serial, in that order. The first match sets hasProduct, and a
        /// later match only ends the loop. The result is true when at least one row matches and
        /// false when none does. Example: " ab1 " becomes "AB1", which matches a row whose SKU is
        /// "xab12".
        /// </summary>
        private bool HasMultipleFields(string Lookup, ProductCatalogResponse Responce)
        {
            bool hasProduct = false;
            Lookup = Lookup.Trim().ToUpper();
            foreach (ProductCatalogResponse.ProductRow drRow in Responce.Tables["Product"].Rows)
            {
                if (drRow.Code.ToUpper().Contains(Lookup))
                {
                    if (hasProduct) break;
                    hasProduct = true;
                }
                else if (drRow.UPC.ToUpper().Contains(Lookup))
                {
                    if (hasProduct) break;
                    hasProduct = true;
                }
                else if (drRow.UPCAlias.ToUpper().Contains(Lookup))
                {
                    if (hasProduct) break;
                    hasProduct = true;
                }
                else if (drRow.SKU.ToUpper().Contains(Lookup))
                {
                    if (hasProduct) break;
                    hasProduct = true;
                }
                else if (drRow.FullName.ToUpper().Contains(Lookup) || drRow.ShortName.ToUpper().Contains(Lookup))
                {
                    if (hasProduct) break;
                    hasProduct = true;
                }
                else if (drRow.Serial.ToUpper().Contains(Lookup))
                {
                    if (hasProduct) break;
                    hasProduct = true;
                }
            }
            return hasProduct;
        }

        /// <summary>
        /// Scans the Product table for an exact, case-sensitive code match and returns the first
        /// such row, or null.
        /// </summary>
        private ProductCatalogResponse.ProductRow GetProductByID(ProductCatalogResponse Response, string ProductID)
        {
            foreach (ProductCatalogResponse.ProductRow prProductRow in Response.Product)
            {
                if (prProductRow.Code.Equals(ProductID))
                {
                    return prProductRow;
                }
            }
            return null;
        }

        /// <summary>
        /// Works like GetProductByID but also requires Serial to be neither DBNull nor empty. It
        /// returns the first row of that code that carries a serial, or null.
        /// </summary>
        private ProductCatalogResponse.ProductRow GetProductByIDWithSerial(ProductCatalogResponse Response, string ProductID)
        {
            foreach (ProductCatalogResponse.ProductRow prProductRow in Response.Product)
            {
                if ((prProductRow.Code.Equals(ProductID)) && (!prProductRow.Serial.Equals(DBNull.Value) && (!prProductRow.Serial.Equals(String.Empty))))
                {
                    return prProductRow;
                }
            }
            return null;
        }

      
        /// <summary>
        /// Built on the first call from the response passed at that time and reused on later calls
        /// whatever response is passed. For that reason the list imports reset it to null before
        /// and after each run.
        /// </summary>
        Dictionary<string, ProductCatalogResponse.ProductRow> _getProductByIDandSerial_cached;
        /// <summary>
        /// Rows with a serial are stored under code + "_" + serial, and rows without one under the
        /// bare code. A later row with the same key replaces an earlier one. The lookup key is
        /// always ProductID + "_" + Serial, so rows stored under the bare code are not returned.
        /// Example: Code "42" with Serial "A1" is stored and found under "42_A1".
        /// </summary>
        private ProductCatalogResponse.ProductRow GetProductByIDandSerial(ProductCatalogResponse Response, string ProductID, string Serial)
        {
            if (_getProductByIDandSerial_cached == null)
            {
                _getProductByIDandSerial_cached = new Dictionary<string, ProductCatalogResponse.ProductRow>();

                foreach (ProductCatalogResponse.ProductRow prProductRow in Response.Product)
                {
                    if (!prProductRow.IsSerialNull())
                        _getProductByIDandSerial_cached[prProductRow.Code + "_" + prProductRow.Serial] = prProductRow;
                    else
                        _getProductByIDandSerial_cached[prProductRow.Code] = prProductRow;
                }
            }

            string key = ProductID + "_" + Serial;

            if (_getProductByIDandSerial_cached.ContainsKey(key))
                return _getProductByIDandSerial_cached[key];
            
            return null;
        }

        /// <summary>
        /// Each of the inventory adjustment, subtract-reconciliation and count document types uses
        /// its own service call. ReconciliationTypeId and serialLookup are passed only to the last
        /// two.
        /// </summary>
        public void InvAdjLookupProduct(string Lookup, int locationId, int docType, int ReconciliationTypeId, int serialLookup)
        {
            ProductCatalogResponse response = null;
            switch (docType)
            {
                case (int)ValnoLia.Documents.Common.DocumentTypeID.InventoryAdjustment:
                    response = ProductLookUpManager.ProductInvAdjLookUp(Lookup, locationId, docType);
                    break;
                case (int)ValnoLia.Documents.Common.DocumentTypeID.ReconcileInventorySubtract:
                    response = ProductLookUpManager.ProductInvAdjSubLookUp(Lookup, locationId, docType, ReconciliationTypeId, serialLookup);
                    break;
                case (int)ValnoLia.Documents.Common.DocumentTypeID.InventoryCount:
                    response = ProductLookUpManager.ProductInvAdjCountLookUp(Lookup, locationId, docType, ReconciliationTypeId, serialLookup);
                    break;

            }

            // Any target count other than one plays the asterisk sound and hands the work on. The
            // selector opens when some row matches the typed text; otherwise the product manager
            // opens with vendor -1. In both cases nothing is reported from this method itself.
            if ((response.Tables["TargetProduct"].Rows.Count == 0) ||
                (response.Tables["TargetProduct"].Rows.Count > 1))
            {
                System.Media.SystemSounds.Asterisk.Play();
                if (HasMultipleFields(Lookup, response))
                {
                    ShowProductSelector(null, response, Lookup);
                }
                else
                {
                    ShowProductManager(Lookup, -1);
                }
                return;
            }

            // With exactly one target, its product code drives both the pairing below and the
            // final row lookup.
            string productID = ((ProductCatalogResponse.TargetProductRow)response.Tables["TargetProduct"].Rows[0]).ProductCode;

            ProductCatalogResponse.ProductRow prProductRow = null;

            // Takes the first linked row that names the target as first product and has a
            // non-empty second serial. That serial is written onto the second product's row inside
            // the response, so later reads of that row see it.
            foreach (ProductCatalogResponse.LinkedProductRow prLinkedRow in response.Tables["LinkedProduct"].Rows)
            {
                if (prLinkedRow.FirstSerialProductCode.Equals(productID) && 
                    (!prLinkedRow.SecondSerialNumber.Equals(DBNull.Value) 
                            && (!prLinkedRow.SecondSerialNumber.Equals(String.Empty))))
                {
                    prProductRow = GetProductByID(response, prLinkedRow.SecondSerialProductCode);
                    prProductRow.Serial = prLinkedRow.SecondSerialNumber;
                    break;
                }
            }
            SelectProduct(GetProductByID(response, productID), prProductRow);
        }

        /// <summary>
        /// Resolves a blind-count scan, with four outcomes. An empty or missing response makes a
        /// placeholder row from the scan text. Several rows show a warning and report null. A
        /// single row is reported unless the product is serialized and the scan differs from its
        /// first serial.
        /// </summary>
        public void InvAdjLookupProductBlindCount(string lookup, int locationId)
        {
            ProductCatalogResponse response = ProductLookUpManager.ProductInvAdjBlindCountLookUp(lookup, locationId);
            ProductCatalogResponse.ProductDataTable product = new ProductCatalogResponse.ProductDataTable();
            ProductCatalogResponse.ProductRow prProductRow = null;
            if ((response == null) || (response.BlindLookUp.Rows.Count == 0))
            {
                // In the call below, the second argument holds the product ID and the third the
                // UPC. Here those positions get the scan text's hash code as text and the scan
                // text itself, so an unknown scan can still be counted.
                prProductRow = product.AddProductRow(0, lookup.GetHashCode().ToString(), lookup, null, null, "", "", 0, 0, 0, 0M, 0M, 0M, 0M, 0, 0, null, null, null, null, 0, 0, Guid.Empty, 0, 0M, false, 1, 0, lookup);
            }
            else
            {
                // An ambiguous scan only shows a warning and leaves prProductRow null, so the
                // final SelectProduct reports no product.
                if ((response.BlindLookUp.Rows.Count > 1))
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.FacadeStock_1616), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    ProductCatalogResponse.BlindLookUpRow blindRow = ((ProductCatalogResponse.BlindLookUpRow)response.BlindLookUp.Rows[0]);
                    // A serialized product is accepted only when the scan equals Serial1, ignoring
                    // case. Otherwise the user is warned when the scan equals the SKU or the UPC,
                    // and null is reported. Example: scanning the UPC of a serialized item shows
                    // the UPC warning and selects nothing.
                    if (blindRow.InventoryType == (int)MelreVex.Business.Ps_ProductsItem.InventoryTypeValue.Serialized)
                    {
                        if ((blindRow.IsSerial1Null()) || (!blindRow.Serial1.Equals(lookup, StringComparison.InvariantCultureIgnoreCase)))
                        {
                            if (blindRow.InventoryType == (int)MelreVex.Business.Ps_ProductsItem.InventoryTypeValue.Serialized && (!blindRow.IsSKUNull() && blindRow.SKU.Equals(lookup, StringComparison.InvariantCultureIgnoreCase)))
                            {
                                MessageBox.Show(ResManager.GetString(ResourceMessage.FacadeStock_1623), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            if (blindRow.InventoryType == (int)MelreVex.Business.Ps_ProductsItem.InventoryTypeValue.Serialized && (blindRow.UPC.Equals(lookup, StringComparison.InvariantCultureIgnoreCase)))
                            {
                                MessageBox.Show(ResManager.GetString(ResourceMessage.FacadeStock_1624), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }

                            SelectProduct(prProductRow, null);
                            return;
                        }
                    }
                    // Accepted rows are rebuilt from the blind-count row. A missing SKU becomes an
                    // empty string, a missing Serial1 becomes null, and the scan text goes in the
                    // last argument.
                    prProductRow = product.AddProductRow(blindRow.VersionID, blindRow.ID.ToString(),
                        blindRow.UPC, null, blindRow.IsSKUNull() ? "" : blindRow.SKU, blindRow.ProductName, "", blindRow.ProductCategoryID,
                        blindRow.InventoryType, blindRow.SystemCategoryID, 0, 0, 0, 0, blindRow.Rest, 0,
                        blindRow.IsSerial1Null() ? null : blindRow.Serial1, null, null, null, 0, 0, Guid.Empty, 0, 0, false, 1, 0, lookup);
                }
            }
            SelectProduct(prProductRow, null);
        }

        /// <summary>
        /// Imports a file of serials for an adding adjustment. The whole file goes to the service
        /// in one call, then the Product rows of the response are reported one at a time through
        /// SelectProduct.
        /// </summary>
        public void InvAdjLookupProductAddList(byte[] fileArray, string fileName, int locationId, int docType, int ReconciliationTypeId, int serialLookup, Form progressBarForm)
        {
            // The title is updated and pending messages are pumped before the blocking service
            // call, so the progress form can repaint first.
            progressBarForm.Text = string.Format("Loading data ...");
            progressBarForm.Update();
            Application.DoEvents();

            ProductCatalogResponse response = ProductLookUpManager.ProductInvAdjLookUpBySerialList(fileArray, fileName, locationId, docType);

            // Raised before the cache reset and before any row is reported.
            if (OnAddActiveRow != null)
                OnAddActiveRow(this, null); //add row to clear active row if need


            // Clears a cache that may still index an earlier response, so the first
            // GetProductByIDandSerial call below indexes this response.
            _getProductByIDandSerial_cached = null;

            //hide LinkedProduct Serial items from import
            List<String> list_linkedSerialIdList = new List<string>();
            // Second product codes are compared by their string form, and DBNull codes are left
            // out. A Product row whose code appears here is skipped even if no linked row later
            // pairs it.
            foreach (ProductCatalogResponse.LinkedProductRow prLinkedRow in response.Tables["LinkedProduct"].Rows)
                if (!Convert.IsDBNull(prLinkedRow["SecondSerialProductCode"]))
                    list_linkedSerialIdList.Add(prLinkedRow["SecondSerialProductCode"].ToString());




            IsStartImport = true;

            for (Int32 i = 0; i < response.Tables["Product"].Rows.Count; i++)
            {

                if (i % 10 == 0) // update progress by every 10 items it uses a lot of CPU so we must do it only by some amount
                {
                    // Adding one makes the count start at 1. Example: with 25 rows the title shows
                    // item 1, 11 and 21 of 25.
                    progressBarForm.Text = string.Format("Load {0} item from {1} ...", i + 1, response.Tables["Product"].Rows.Count);
                    progressBarForm.Update();
                    Application.DoEvents();
                }

                ProductCatalogResponse.ProductRow prProductRow = (ProductCatalogResponse.ProductRow)response.Tables["Product"].Rows[i];

                string productID = prProductRow.Code;

                if (list_linkedSerialIdList.Contains(productID))
                    continue;

                // A row without a serial cannot form the code_serial key. It is reported in its
                // own message box and skipped.
                if (prProductRow.IsSerialNull())
                {
                    MessageBox.Show("Products are not standard: " + productID.ToString(), BrandingManager.BrandModel.ApplicationName + " Message");
                    continue;
                }

                string Serial = prProductRow.Serial;

                // Resolves the row through the cache by code and serial. When two rows share both
                // values, the one later in the table is returned.
                ProductCatalogResponse.ProductRow prProductRow1 = GetProductByIDandSerial(response, productID, Serial);
                ProductCatalogResponse.LinkedProductRow prLinkedRow = null;

                if (prProductRow1 != null)
                {
                    System.Boolean isEOL = ((ProductCatalogResponse.ProductRow)response.Tables["Product"].Rows[i]).IsEOL;

                    ProductCatalogResponse.ProductRow SecondProductRow = null;
                    // Pairs the row with the first linked row that names its code as first
                    // product, has a non-empty second serial, and whose second product exists in
                    // this response. The second serial is copied onto that product's row.
                    foreach (ProductCatalogResponse.LinkedProductRow prLinkedRow_1 in response.Tables["LinkedProduct"].Rows)
                    {
                        if (prLinkedRow_1.FirstSerialProductCode.Equals(productID)
                            && (!prLinkedRow_1.SecondSerialNumber.Equals(DBNull.Value)
                                    && (!prLinkedRow_1.SecondSerialNumber.Equals(String.Empty))))
                        {
                            SecondProductRow = GetProductByID(response, prLinkedRow_1.SecondSerialProductCode);
                            if (SecondProductRow != null)
                            {
                                SecondProductRow.Serial = prLinkedRow_1.SecondSerialNumber;
                                prLinkedRow = prLinkedRow_1;
                                break;
                            }
                        }
                    }
                    SelectProduct(prProductRow1, SecondProductRow);

                    // Removes the used linked row so that the next row with the same code pairs
                    // with the next linked row. Example: two rows of code 7 and two linked rows
                    // for code 7 give each row its own partner.
                    if (prLinkedRow != null)
                    {
                        response.Tables["LinkedProduct"].Rows.Remove(prLinkedRow);
                    }
                }
            }


            // Clears the cache so that a later call does not reuse this response's rows.
            IsStartImport = false;

            _getProductByIDandSerial_cached = null;
        }

        /// <summary>
        /// Imports a serial file for a subtracting adjustment, following the same steps as the
        /// adding import except for the pairing below.
        /// </summary>
        public void InvAdjLookupProductSubList(byte[] fileArray, string fileName, int locationId, int docType, int ReconciliationTypeId, int serialLookup, Form progressBarForm)
        {


            progressBarForm.Text = string.Format("Loading data ...");
            progressBarForm.Update();
            Application.DoEvents();

            ProductCatalogResponse response = ProductLookUpManager.ProductInvAdjSubLookUpBySerialList(fileArray, fileName, locationId, docType, ReconciliationTypeId, serialLookup);


            if (OnAddActiveRow != null)
                OnAddActiveRow(this, null); //add row to clear active row if need


            _getProductByIDandSerial_cached = null;

            //hide LinkedProduct Serial items from import
            List<String> list_linkedSerialIdList = new List<string>();
            foreach (ProductCatalogResponse.LinkedProductRow prLinkedRow in response.Tables["LinkedProduct"].Rows)
                 if (!Convert.IsDBNull(prLinkedRow["SecondSerialProductCode"]))
                    list_linkedSerialIdList.Add(prLinkedRow["SecondSerialProductCode"].ToString());

            IsStartImport = true;

            for (Int32 i = 0; i < response.Tables["Product"].Rows.Count; i++)
            {
                
                if (i % 10 == 0) // update progress by every 10 items it uses a lot of CPU so we must do it only by some amount
                {
                    progressBarForm.Text = string.Format("Load {0} item from {1} ...", i+1, response.Tables["Product"].Rows.Count);
                    progressBarForm.Update();
                    Application.DoEvents();
                }
                
                ProductCatalogResponse.ProductRow prProductRow = (ProductCatalogResponse.ProductRow)response.Tables["Product"].Rows[i];

                string productID = prProductRow.Code;

                if (list_linkedSerialIdList.Contains(productID))
                    continue;

                if (prProductRow.IsSerialNull())
                {
                    MessageBox.Show("Products are not standard: " + productID.ToString(), BrandingManager.BrandModel.ApplicationName + " Message");
                    continue;
                }
                string Serial = prProductRow.Serial;

                ProductCatalogResponse.ProductRow prProductRow1 = GetProductByIDandSerial(response, productID, Serial);
                ProductCatalogResponse.ProductRow prProductRow2 = null;
                // Here the linked row must also match the row's own serial as FirstSerialNumber,
                // so each serial finds its own partner. Used linked rows are not removed.
                foreach (ProductCatalogResponse.LinkedProductRow prLinkedRow in response.Tables["LinkedProduct"].Rows)
                {
                    if (prLinkedRow.FirstSerialNumber.Equals(Serial) && 
                        prLinkedRow.FirstSerialProductCode.Equals(productID) 
                        && (!prLinkedRow.SecondSerialNumber.Equals(DBNull.Value) 
                                    && (!prLinkedRow.SecondSerialNumber.Equals(String.Empty))))
                    {
                        prProductRow2 = GetProductByID(response, prLinkedRow.SecondSerialProductCode);
                        prProductRow2.Serial = prLinkedRow.SecondSerialNumber;
                        break;
                    }
                }
                // prProductRow1 is null when the cache has no code_serial entry, and the event is
                // still raised with that null.
                SelectProduct(prProductRow1, prProductRow2);
            }

            IsStartImport = false;

            _getProductByIDandSerial_cached = null;
        }

        /// <summary>
        /// Ordering lookup by text for a vendor. Any target count other than one opens the selector
        /// or the product manager for that vendor. Otherwise the target is reported together with
        /// the second product of the first linked row that names it.
        /// </summary>
        public void LookupProduct(string Lookup, int VendorID)
        {
            ProductCatalogResponse response = ProductLookUpManager.OrderingProductLookUp(Lookup, VendorID.ToString());

            if ((response.Tables["TargetProduct"].Rows.Count == 0) ||
                (response.Tables["TargetProduct"].Rows.Count > 1))
            {
                if (HasMultipleFields(Lookup, response))
                {
                    ShowProductSelector(null, response, Lookup);
                }
                else
                {
                    ShowProductManager(Lookup, VendorID);
                }
                return;
            }

            string productID = ((ProductCatalogResponse.TargetProductRow)response.Tables["TargetProduct"].Rows[0]).ProductCode;

            ProductCatalogResponse.ProductRow prProductRow = null;

            foreach (ProductCatalogResponse.LinkedProductRow prLinkedRow in response.Tables["LinkedProduct"].Rows)
            {
                // Only the first product code is compared here. The partner's Serial is left as
                // the response gave it.
                if (prLinkedRow.FirstSerialProductCode.Equals(productID))
                {
                    prProductRow = GetProductByID(response, prLinkedRow.SecondSerialProductCode);
                    break;
                }
            }
            SelectProduct(GetProductByID(response, productID), prProductRow);
        }

        /// <summary>
        /// Follows the same flow as LookupProduct, using the receiving lookup, which also takes the
        /// location.
        /// </summary>
        public void LookupReceivingProduct(string Lookup, int VendorID, int LocationID)
        {
            ProductCatalogResponse response = ProductLookUpManager.ReceivingProductLookUp(Lookup, VendorID.ToString(), LocationID);

            if ((response.Tables["TargetProduct"].Rows.Count == 0) ||
                (response.Tables["TargetProduct"].Rows.Count > 1))
            {
                if (HasMultipleFields(Lookup, response))
                {
                    ShowProductSelector(null, response, Lookup);
                }
                else
                {
                    ShowProductManager(Lookup, VendorID);
                }
                return;
            }

            string productID = ((ProductCatalogResponse.TargetProductRow)response.Tables["TargetProduct"].Rows[0]).ProductCode;

            ProductCatalogResponse.ProductRow prProductRow = null;

            foreach (ProductCatalogResponse.LinkedProductRow prLinkedRow in response.Tables["LinkedProduct"].Rows)
            {
                if (prLinkedRow.FirstSerialProductCode.Equals(productID))
                {
                    prProductRow = GetProductByID(response, prLinkedRow.SecondSerialProductCode);
                    break;
                }
            }
            SelectProduct(GetProductByID(response, productID), prProductRow);
        }

        /// <summary>
        /// Runs the ordering lookup and returns the row whose Code equals the lookup text exactly,
        /// or null. The vendor catalog handler uses it to reload a product after resolving its ID.
        /// </summary>
        public ProductCatalogResponse.ProductRow LookupProductByID(string Lookup, int VendorID)
        {
            ProductCatalogResponse response = ProductLookUpManager.OrderingProductLookUp(Lookup, VendorID.ToString());
            foreach (ProductCatalogResponse.ProductRow prRow in response.Product)
            {
                if (prRow.Code == Lookup)
                    return prRow;
            }
            return null;
        }

        /// <summary>
        /// Serial lookup for a document. With one target, the first linked row with a non-empty
        /// second serial supplies the partner's serial and sets the costs. The target gets
        /// FirstProductCost, and the partner gets SecondProductCost only when that value is not
        /// null; otherwise it keeps its own cost.
        /// </summary>
        public void LookupProductSerial(WirelessDocument document, string Lookup, int VendorID, int LocationID)
        {
            ProductCatalogResponse response = ProductLookUpManager.ProductSerialLookUp(Lookup, VendorID.ToString(), LocationID, document.DocumentTypeID);
            if ((response.Tables["TargetProduct"].Rows.Count == 0) ||
                (response.Tables["TargetProduct"].Rows.Count > 1))
            {
                if (HasMultipleFields(Lookup, response))
                {
                    // The document is passed into the selector here, whereas the ordering and
                    // adjustment lookups pass null.
                    ShowProductSelector(document, response, Lookup);
                }
                else
                {
                    ShowProductManager(Lookup, VendorID);
                }
                return;
            }

            string productID = ((ProductCatalogResponse.TargetProductRow)response.Tables["TargetProduct"].Rows[0]).ProductCode;

            ProductCatalogResponse.ProductRow prProductRow = GetProductByID(response, productID);
            ProductCatalogResponse.ProductRow prProductRow1 = null;
            foreach (ProductCatalogResponse.LinkedProductRow prLinkedRow in response.Tables["LinkedProduct"].Rows)
            {
                if (prLinkedRow.FirstSerialProductCode.Equals(productID) && 
                    (!prLinkedRow.SecondSerialNumber.Equals(DBNull.Value) 
                        && (!prLinkedRow.SecondSerialNumber.Equals(String.Empty)))
                    )
                {
                    prProductRow1 = GetProductByID(response, prLinkedRow.SecondSerialProductCode);
                    prProductRow1.Serial = prLinkedRow.SecondSerialNumber;
                    prProductRow.Cost = prLinkedRow.FirstProductCost;
                    if (!prLinkedRow.IsSecondProductCostNull())
                        prProductRow1.Cost = prLinkedRow.SecondProductCost;
                    break;
                }
            }
            SelectProduct(prProductRow, prProductRow1);
        }


        /// <summary>
        /// Imports a serial file into a document. Each Product row that has a serial is reported
        /// directly, without the code_serial cache, unless the user declines it below. Pairing and
        /// cost overrides work as in LookupProductSerial, and each used linked row is removed so
        /// that repeated codes pair with successive linked rows.
        /// </summary>
        public void LookupProductSerialList(WirelessDocument document, byte[] fileArray, string fileName, int VendorID, int LocationID, Form progressBarForm)
        {


            progressBarForm.Text = string.Format("Loading data ...");
            progressBarForm.Update();
            Application.DoEvents();
            // The vendor ID is sent to the service as text, together with the document's type.
            ProductCatalogResponse response = ProductLookUpManager.ProductInvAdjSubLookUpBySerialList(fileArray, fileName, VendorID.ToString(), LocationID, document.DocumentTypeID);


            if (OnAddActiveRow != null)
                OnAddActiveRow(this, null); //add row to clear active row if need


            _getProductByIDandSerial_cached = null;

            //hide LinkedProduct Serial items from import
            List<String> list_linkedSerialIdList = new List<string>();
            foreach (ProductCatalogResponse.LinkedProductRow prLinkedRow in response.Tables["LinkedProduct"].Rows)
                 if (!Convert.IsDBNull(prLinkedRow["SecondSerialProductCode"]))
                    list_linkedSerialIdList.Add(prLinkedRow["SecondSerialProductCode"].ToString());

            IsStartImport = true;

            for (Int32 i = 0; i < response.Tables["Product"].Rows.Count; i++)
            {

                if (i % 10 == 0) // update progress by every 10 items it uses a lot of CPU so we must do it only by some amount
                {
                    progressBarForm.Text = string.Format("Load {0} item from {1} ...", i+1, response.Tables["Product"].Rows.Count);
                    progressBarForm.Update();
                    Application.DoEvents();
                }

                ProductCatalogResponse.ProductRow prProductRow = (ProductCatalogResponse.ProductRow)response.Tables["Product"].Rows[i];
                string productID = prProductRow.Code;
                System.Boolean isEOL = prProductRow.IsEOL;

                if (prProductRow.IsSerialNull())
                {
                    MessageBox.Show("Products are not standard: " + productID.ToString(), BrandingManager.BrandModel.ApplicationName + " Message");
                    continue;
                }

                ProductCatalogResponse.LinkedProductRow prLinkedRow = null;

                if (prProductRow != null)
                {
                    ProductCatalogResponse.ProductRow prProductRow2 = null;
                    foreach (ProductCatalogResponse.LinkedProductRow prLinkedRow1 in response.Tables["LinkedProduct"].Rows)
                    {
                        if (prLinkedRow1.FirstSerialProductCode.Equals(productID)
                            && (!prLinkedRow1.SecondSerialNumber.Equals(DBNull.Value)
                                    && (!prLinkedRow1.SecondSerialNumber.Equals(String.Empty))))
                        {
                            prProductRow2 = GetProductByID(response, prLinkedRow1.SecondSerialProductCode);
                            if (prProductRow2 != null)
                            {
                                prProductRow2.Serial = prLinkedRow1.SecondSerialNumber;
                                prProductRow.Cost = prLinkedRow1.FirstProductCost;
                                if (!prLinkedRow1.IsSecondProductCostNull())
                                    prProductRow2.Cost = prLinkedRow1.SecondProductCost;
                                prLinkedRow = prLinkedRow1;
                                break;
                            }
                        }
                    }

                    // On receiving documents, an end-of-life row triggers a question whose default
                    // button is No. Answering No skips the row before its linked row is removed,
                    // so that linked row stays available to a later row of the same code.
                    if ((((int)ValnoLia.Documents.Common.DocumentTypeID.ReceiveInventory) == document.DocumentTypeID) & isEOL)
                    {
                        DialogResult res = MessageBox.Show(ResManager.GetString(ResourceMessage.ReceiveInventory_146), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (System.Windows.Forms.DialogResult.No == res)
                            continue;
                    }


                    SelectProduct(prProductRow, prProductRow2);

                    if (prLinkedRow != null)
                    {
                        response.Tables["LinkedProduct"].Rows.Remove(prLinkedRow);
                    }
                }
            }

            IsStartImport = false;

            _getProductByIDandSerial_cached = null;
        }


        /// <summary>
        /// Same as the four-argument LookupProductSerial, but also passes a bin ID to the service.
        /// </summary>
        public void LookupProductSerial(WirelessDocument document, string Lookup, int VendorID, int LocationID, int BinID)
        {
            ProductCatalogResponse response = ProductLookUpManager.ProductSerialLookUp(Lookup, VendorID.ToString(), LocationID, document.DocumentTypeID, BinID);
            if ((response.Tables["TargetProduct"].Rows.Count == 0) ||
                (response.Tables["TargetProduct"].Rows.Count > 1))
            {
                if (HasMultipleFields(Lookup, response))
                {
                    ShowProductSelector(document, response, Lookup);
                }
                else
                {
                    ShowProductManager(Lookup, VendorID);
                }
                return;
            }

            string productID = ((ProductCatalogResponse.TargetProductRow)response.Tables["TargetProduct"].Rows[0]).ProductCode;

            ProductCatalogResponse.ProductRow prProductRow = GetProductByID(response, productID);
            ProductCatalogResponse.ProductRow prProductRow1 = null;
            foreach (ProductCatalogResponse.LinkedProductRow prLinkedRow in response.Tables["LinkedProduct"].Rows)
            {
                if (prLinkedRow.FirstSerialProductCode.Equals(productID) && 
                    (!prLinkedRow.SecondSerialNumber.Equals(DBNull.Value) 
                        && (!prLinkedRow.SecondSerialNumber.Equals(String.Empty)))
                   )
                {
                    prProductRow1 = GetProductByID(response, prLinkedRow.SecondSerialProductCode);
                    prProductRow1.Serial = prLinkedRow.SecondSerialNumber;
                    prProductRow.Cost = prLinkedRow.FirstProductCost;
                    if (!prLinkedRow.IsSecondProductCostNull())
                        prProductRow1.Cost = prLinkedRow.SecondProductCost;
                    break;
                }
            }
            SelectProduct(prProductRow, prProductRow1);
        }

        /// <summary>
        /// Returns only the paired second product, not the target. The result is null when there is
        /// not exactly one target, or when no linked row with a non-empty second serial names the
        /// target. The partner's Serial is set from the linked row before the row is returned.
        /// </summary>
        public ProductCatalogResponse.ProductRow LookupProductSerialSynchronous(WirelessDocument document, string Lookup, int VendorID, int LocationID)
        {
            ProductCatalogResponse response = ProductLookUpManager.ProductSerialLookUp(Lookup, VendorID.ToString(), LocationID, document.DocumentTypeID);
            if (response.Tables["TargetProduct"].Rows.Count == 0)
            {
                return null;
            }

            if (response.Tables["TargetProduct"].Rows.Count > 1)
            {
                return null;
            }

            string productID = ((ProductCatalogResponse.TargetProductRow)response.Tables["TargetProduct"].Rows[0]).ProductCode;

            //add Linked record to return
            ProductCatalogResponse.ProductRow prProductRow = null;
            foreach (ProductCatalogResponse.LinkedProductRow prLinkedRow in response.Tables["LinkedProduct"].Rows)
            {
                if (prLinkedRow.FirstSerialProductCode.Equals(productID) &&
                    (!prLinkedRow.SecondSerialNumber.Equals(DBNull.Value) && (!prLinkedRow.SecondSerialNumber.Equals(String.Empty))))
                {
                    prProductRow = GetProductByID(response, prLinkedRow.SecondSerialProductCode);
                    prProductRow.Serial = prLinkedRow.SecondSerialNumber;
                    break;
                }
            }
            return prProductRow;
        }

        /// <summary>
        /// Checks that a scanned serial belongs to a given product. The filter keeps Product rows
        /// of that code whose serial is neither null nor empty. Because productID is an int, its
        /// text cannot break the quoted filter. Any count other than exactly one such row reports
        /// null for both values.
        /// </summary>
        public void LookupSerialFromScanner(string Lookup, int productID, int VendorID, int LocationID, int docType)
        {
            ProductCatalogResponse response = ProductLookUpManager.ProductSerialLookUp(Lookup, VendorID.ToString(), LocationID, docType);
            DataRow[] drProductRow = response.Tables["Product"].Select(
                "Code = '" + productID.ToString() + "' AND Serial IS NOT NULL AND Serial <> ''");
            if (drProductRow.Length != 1)
            {
                SelectProduct(null, null);
                return;
            }

            string productCode = ((ProductCatalogResponse.ProductRow)drProductRow[0]).Code;

            ProductCatalogResponse.ProductRow prProductRow = null;
            foreach (ProductCatalogResponse.LinkedProductRow prLinkedRow in response.Tables["LinkedProduct"].Rows)
            {
                if (prLinkedRow.FirstSerialProductCode.Equals(productCode) 
                    && (!prLinkedRow.SecondSerialNumber.Equals(DBNull.Value) 
                            && (!prLinkedRow.SecondSerialNumber.Equals(String.Empty)))
                    )
                {
                    prProductRow = GetProductByID(response, prLinkedRow.SecondSerialProductCode);
                    prProductRow.Serial = prLinkedRow.SecondSerialNumber;
                    break;
                }
            }
            // Reports the first row of that code with a non-empty serial, together with the
            // partner found through the linked rows.
            SelectProduct(GetProductByIDWithSerial(response, productCode), prProductRow);
        }

        /// <summary>
        /// Ordering lookup by product ID that returns the exact code match, or null. Nothing is
        /// reported through the event.
        /// </summary>
        public ProductCatalogResponse.ProductRow LookupProductSynchronous(string ProductID, int VendorID)
        {
            ProductCatalogResponse response = ProductLookUpManager.OrderingProductLookUp(ProductID, VendorID.ToString());


            return GetProductByID(response, ProductID);
        }

        /// <summary>
        /// Returns the second product of the first linked row whose first code equals ProductID, or
        /// null. No serial is checked or copied.
        /// </summary>
        public ProductCatalogResponse.ProductRow LookupProductLinkSynchronous(string ProductID, int VendorID)
        {
            ProductCatalogResponse response = ProductLookUpManager.OrderingProductLookUp(ProductID, VendorID.ToString());

            ProductCatalogResponse.ProductRow prProductRow = null;

            foreach (ProductCatalogResponse.LinkedProductRow prLinkedRow in response.Tables["LinkedProduct"].Rows)
            {
                if (prLinkedRow.FirstSerialProductCode.Equals(ProductID))
                {
                    prProductRow = GetProductByID(response, prLinkedRow.SecondSerialProductCode);
                    break;
                }
            }

            return prProductRow;
        }

        /// <summary>
        /// Same pairing as LookupProductLinkSynchronous, but through the inventory adjustment
        /// lookup for a location and document type.
        /// </summary>
        public ProductCatalogResponse.ProductRow LookupLinkedProductSynchronous(string ProductID, int locationId, int docType)
        {
            ProductCatalogResponse response = ProductLookUpManager.ProductInvAdjLookUp(ProductID, locationId, docType);

            ProductCatalogResponse.ProductRow prProductRow = null;

            foreach (ProductCatalogResponse.LinkedProductRow prLinkedRow in response.Tables["LinkedProduct"].Rows)
            {
                if (prLinkedRow.FirstSerialProductCode.Equals(ProductID))
                {
                    prProductRow = GetProductByID(response, prLinkedRow.SecondSerialProductCode);
                    break;
                }
            }

            return prProductRow;
        }


        /// <summary>
        /// Searches by serial and returns the row whose code and serial both equal the arguments
        /// under string ==, which is case-sensitive.
        /// </summary>
        public ProductCatalogResponse.ProductRow LookupLinkedSerialProductSynchronous(string ProductID, string SearchSerial, int locationId, int docType)
        {
            ProductCatalogResponse serial_respnse = ProductLookUpManager.ProductInvAdjSerialLookUp(SearchSerial, locationId, docType);
            foreach (ProductCatalogResponse.ProductRow dr in serial_respnse.Tables["Product"].Rows)
            {
                if ((dr.Code == ProductID) && (dr.Serial == SearchSerial))
                    return dr;
            }
            return null;
        }

        /// <summary>
        /// Returns the first Product row with exactly this code from the adjustment lookup, or
        /// null.
        /// </summary>
        public ProductCatalogResponse.ProductRow LookupProductSynchronous(string ProductID, int locationId, int docType)
        {
            ProductCatalogResponse response = ProductLookUpManager.ProductInvAdjLookUp(ProductID, locationId, docType);

            ProductCatalogResponse.ProductRow prProductRow = null;

            foreach (ProductCatalogResponse.ProductRow prProductRow1 in response.Tables["Product"].Rows)
            {
                if (prProductRow1.Code.Equals(ProductID))
                {
                    prProductRow = prProductRow1;
                    break;
                }
            }

            return prProductRow;
        }

        /// <summary>
        /// Serial lookup with vendor "-1". It returns the first row whose code and serial both
        /// equal the arguments.
        /// </summary>
        public ProductCatalogResponse.ProductRow LookupProductByProductIdAndSerial(string ProductID, string Serial, int locationId, int docType)
        {
            ProductCatalogResponse response = ProductLookUpManager.ProductSerialLookUp(Serial, "-1", locationId, docType);

            foreach (ProductCatalogResponse.ProductRow prProductRow in response.Tables["Product"].Rows)
            {
                if (prProductRow.Code.Equals(ProductID))
                    if (prProductRow.Serial.Equals(Serial))
                        return prProductRow;
            }

            return null;
        }

        /// <summary>
        /// Passes the product ID itself as the lookup text to the serial lookup, with vendor "-1".
        /// It returns the first row with that code, or null.
        /// </summary>
        public ProductCatalogResponse.ProductRow LookupProductRestSynchronous(string ProductID, int locationId, int docType)
        {
            ProductCatalogResponse response = ProductLookUpManager.ProductSerialLookUp(ProductID, "-1", locationId, docType);
            foreach (ProductCatalogResponse.ProductRow prProductRow in response.Tables["Product"].Rows)
            {
                if (prProductRow.Code.Equals(ProductID))
                    return prProductRow;
            }
            return null;
        }

        /// <summary>
        /// Invoicing lookup for a customer and location. The decision and pairing match
        /// LookupProduct, and the product manager opens without a vendor.
        /// </summary>
        public void LookupInvoicingProduct(WirelessDocument document, string ProductId, int locationId, int CustomerId)
        {
            ProductCatalogResponse response = ProductLookUpManager.InvoicingProductLookup(ProductId, locationId, CustomerId, document.DocumentTypeID);

            if ((response.Tables["TargetProduct"].Rows.Count == 0) ||
                (response.Tables["TargetProduct"].Rows.Count > 1))
            {
                if (HasMultipleFields(ProductId, response))
                {
                    ShowProductSelector(document, response, ProductId);
                }
                else
                {
                    ShowProductManager(ProductId, -1);
                }
                return;
            }

            string productID = ((ProductCatalogResponse.TargetProductRow)response.Tables["TargetProduct"].Rows[0]).ProductCode;

            ProductCatalogResponse.ProductRow prProductRow = null;

            foreach (ProductCatalogResponse.LinkedProductRow prLinkedRow in response.Tables["LinkedProduct"].Rows)
            {
                if (prLinkedRow.FirstSerialProductCode.Equals(productID))
                {
                    prProductRow = GetProductByID(response, prLinkedRow.SecondSerialProductCode);
                    break;
                }
            }
            SelectProduct(GetProductByID(response, productID), prProductRow);
        }

        /// <summary>
        /// Opens the product manager, whose type lives in ClientLibrary and is reached only through
        /// reflection. The task manager creates it with these arguments: the application client,
        /// whether a parent form exists, the document type, the vendor version ID, the configured
        /// cost evaluation method, -1 and lockID. The close and select handlers are attached before
        /// the window is shown, so the first selection reaches ProductManager_SelectProduct.
        /// </summary>
        public void ShowProductManager(string Lookup, int VendorLastVersionID, int lockID = -1)
        {
            Type type = Type.GetType("MelreVex.Manage.Product.ProductManager,ClientLibrary");
            MelreVex.Wireless.Client.ISearchPage productManager = MelreVex.Wireless.Client.TaskManager.Instance.CallSearchTask(
                "MelreVex.Manage.Product.ProductManager", "ClientLibrary", 
                new object[] { WirelessClient.ApplicationClient.Instance, parentForm != null, DocumentTypeID, VendorLastVersionID, (int)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.CostEvaluationMethod"), -1, lockID });

            // The created page is used as the form to show and as the target of the reflected
            // member calls below.
            WirelessClient.WirelessBaseForm f = productManager as WirelessClient.WirelessBaseForm;

            f.Closed += new EventHandler(this.ProductManager_Closed);
            
            type.GetEvent("OnSelectProductEvent").AddEventHandler(f, 
                new MelreVex.Business.OnSelectProductDelegate(this.ProductManager_SelectProduct));

            // Filters are set only for non-empty text, so an empty lookup opens the manager
            // unfiltered.
            if (Lookup.Length > 0)
            {
                Hashtable hashtable = new Hashtable();
                hashtable["LookUp"] = Lookup;
                type.GetMethod("SetFilters").Invoke(f, new object[] { hashtable });
            }

            // Select mode, then Initialize(false), then AllowSelectNotActive set to false are
            // applied in that order before the window is shown. The false passed to Initialize is
            // the flag marked fast load.
            type.GetMethod("SetSelectMode", new Type[0]).Invoke(f, null);
            type.GetMethod("Initialize", new Type[] { typeof(bool) }).Invoke(f, new object[] { false /*fast load*/});
            type.GetProperty("AllowSelectNotActive").SetValue(f, false, null);
           f.ShowInTaskbar = false;

            // A parent form gets a modal window only when its type derives from FormBase, loaded
            // from the UI base assembly. For any other parent type the manager is created and
            // wired but not shown by this method.
            if (parentForm != null)
            {
                Type formType = parentForm.GetType();
                Type modalBaseType = Assembly.Load("ValnoLia.Documents.UI.Base").GetType("ValnoLia.Documents.UI.Core.FormBase");

                if (formType.IsSubclassOf(modalBaseType))
                {
                    formType.GetMethod("ShowModal", new Type[] { typeof(MelreVex.Wireless.Client.Common.Forms.ModalForm) }).Invoke(parentForm, new object[] { productManager });
                }
            }
            else
            {
                // Without a parent, the manager is modeless and control returns at once. The
                // selection arrives later through ProductManager_SelectProduct.
                f.Show();
            }
        }
        
        

        /// <summary>
        /// Handles a product picked in a vendor catalog. The first vendor entry's vendor ID and SKU
        /// resolve the product ID. On -1, the user is shown a message with the short description
        /// and SKU, the item is saved, and the ID is taken from the first saved item. The row is
        /// then reloaded through LookupProductByID and reported with no linked product, and the
        /// stored selection is left unchanged.
        /// </summary>
        public void VendorProductCatalog_OnProductSelected(MelreVex.Business.Ps_ProductsItem product)
        {
            MelreVex.Wireless.Business.Entities.Product.ProductVendor ven =
                (MelreVex.Wireless.Business.Entities.Product.ProductVendor)product.Vendors[0];
            int vendorID = (int)((MelreVex.Wireless.Business.Entities.Product.ProductVendor)product.Vendors[0]).VendorID;
            string sku = ((MelreVex.Wireless.Business.Entities.Product.ProductVendor)product.Vendors[0]).SKU;
            decimal cost = ((MelreVex.Wireless.Business.Entities.Product.ProductVendor)product.Vendors[0]).Cost;
            int productID = ProductLookUpManager.VendorProductCatalogGetID(vendorID, sku);
            if (productID == -1)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.CustomerOrdering_186, new object[] {
                    product.ShortDescription, sku }), ResManager.DefaultMessageCaption);

                MelreVex.Wireless.Service.ServiceMessage query = new MelreVex.Wireless.Service.ServiceMessage();
                query.AddQuery("ProductSave", product);
                productID = ((MelreVex.Business.Ps_ProductsItem)(MelreVex.Wireless.Client.TransportFacade.Save(query)
                    .GetValue("ProductSave") as BusinessBase.FLCollection)[0]).ID;
            }
            if (OnProductSelected != null)
            {
                OnProductSelected(LookupProductByID(productID.ToString(), vendorID), null);
            }
        }

        /// <summary>
        /// Searches the vendor's catalog, with the vendor object loaded by reflection from the
        /// dictionaries assembly. No hits opens the catalog window with only a filter. One hit is
        /// handled at once, after its manufacturer code is set to the vendor's BAN. Several hits
        /// open a catalog window prefilled with them.
        /// </summary>
        public void VendorProductCatalogLookup(string Lookup, int VendorID)
        {

            MelreVex.Wireless.Business.Dictionaries.Vendor vendor =
                (MelreVex.Wireless.Business.Dictionaries.Vendor)
                Assembly.Load("ValnoLia.Documents.UI.Dictionaries").GetType("ValnoLia.Documents.UI.Dictionaries.DictionarySource").GetMethod("LookupVendorObject").Invoke(null,
                new object[] { VendorID, true });
            
            VendorProductCatalog venCatalog = new VendorProductCatalog(vendor);
            MelreVex.Business.Ps_ProductsItem[] products = venCatalog.LookUp(Lookup);
            if ((products == null) || (products.Length == 0))
            {
                ShowVendorProductCatalog(Lookup, VendorID);
            }
            else
            {
                if (products.Length == 1)
                {
                    MelreVex.Business.Ps_ProductsItem Product = products[0];
                    Product.ManufacturerCode = vendor.BAN;
                    VendorProductCatalog_OnProductSelected(Product);
                }
                else
                {
                    VendorProductCatalogForm vendorf = new VendorProductCatalogForm(
                        new VendorProductCatalog(vendor));
                    // An empty lookup becomes "*" in the window's filter.
                    string keyword = Lookup.Equals(string.Empty) ? "*" : Lookup;
                    Hashtable h = new Hashtable();
                    h.Add("LookUp", keyword);
                    vendorf.SetFilters(h);
                    vendorf.AddProducts(products);
                    vendorf.OnSelectProductEvent +=
                        new SelectVendorCatalogProduct(VendorProductCatalog_OnProductSelected);
                    vendorf.OnVendorCatalogClosedEvent += 
                        new VendorCatalogClosed(ProductManager_Closed);
                    vendorf.Show();
                }
            }
        }

        /// <summary>
        /// Opens the vendor catalog window with only a filter and no preloaded products. Selection
        /// and close go to the same handlers as in VendorProductCatalogLookup.
        /// </summary>
        public void ShowVendorProductCatalog(string Lookup, int VendorID)
        {
            MelreVex.Wireless.Business.Dictionaries.Vendor vendor =
                (MelreVex.Wireless.Business.Dictionaries.Vendor)
                Assembly.Load("ValnoLia.Documents.UI.Dictionaries").GetType("ValnoLia.Documents.UI.Dictionaries.DictionarySource").GetMethod("LookupVendorObject").Invoke(null,
                new object[] { VendorID, true });

            VendorProductCatalogForm vendorf = new VendorProductCatalogForm(
                new VendorProductCatalog(vendor));
            string keyword = Lookup.Equals(string.Empty) ? "*" : Lookup;
            Hashtable h = new Hashtable();
            h.Add("LookUp", keyword);
            vendorf.SetFilters(h);
            vendorf.OnSelectProductEvent +=
                new SelectVendorCatalogProduct(VendorProductCatalog_OnProductSelected);
            vendorf.OnVendorCatalogClosedEvent +=
                new VendorCatalogClosed(ProductManager_Closed);
            vendorf.Show();
        }

        /// <summary>
        /// Lets the user choose from a response that had no single target. With zero grid rows,
        /// null is reported for both values. With exactly one row, that row is taken without
        /// showing the dialog. With more rows, the dialog is shown modally, and any result other
        /// than OK raises the close event with the selector as sender.
        /// </summary>
        private void ShowProductSelector(WirelessDocument document,ProductCatalogResponse Response, string Lookup)
        {
            ProductSelectorForm s = new ProductSelectorForm(document, Response, Lookup);
            switch (s.GridRowCount)
            {
                case 0:
                    OnProductSelected(null, null);
                    break;
                default:
                    if (s.GridRowCount != 1 && s.ShowDialog() != DialogResult.OK)
                    {
                        ProductManager_Closed(s, null);
                        break;
                    }


                        // Only the product field is stored here, so selectedLinkedSIM keeps its
                        // previous value.
                        selectedProduct = s.SelectedProduct;

                        // Finds linked rows for the chosen code with a DataTable filter. Single
                        // quotes are doubled, so a code such as O'B appears as 'O''B' in the
                        // expression. Only the first linked row and the first matching second
                        // product are used, and that product's Serial is overwritten with the
                        // linked serial.
                        ProductCatalogResponse.LinkedProductRow[] linkedProduct =
                            Response.LinkedProduct
                            .Select("FirstSerialProductCode='" + selectedProduct.Code.Trim().Replace("'", "''") + "'")
                                as ProductCatalogResponse.LinkedProductRow[];
                        ProductCatalogResponse.ProductRow[] productSecondSerial = null;
                        if ((linkedProduct != null) && (linkedProduct.Length > 0))
                        {
                            productSecondSerial =
                                 Response.Product
                                .Select("Code = '" + linkedProduct[0].SecondSerialProductCode.Replace("'", "''") + "'") as ProductCatalogResponse.ProductRow[];
                        }
                        if ((productSecondSerial != null) && (productSecondSerial.Length > 0))
                        {
                            productSecondSerial[0].Serial = linkedProduct[0].SecondSerialNumber;
                        }
                        if (OnProductSelected != null)
                        {
                            // Reported directly rather than through SelectProduct.
                            OnProductSelected(selectedProduct, (productSecondSerial != null) ? productSecondSerial[0] : null);
                        }
                    break;
            }
        }
    }
}
