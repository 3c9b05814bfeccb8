/*
 * Bridges an embedded web page and the point-of-sale engine for the bill-payment wizard: it adds,
 * updates and reads back receipt items, checks stock, and drives the pin pad. The add and update
 * methods share one path: a serialized Product is deserialized and its fields are copied onto a
 * ProductDescription. Service flags are then folded into its ExtServiceinfo, it goes to pos as a
 * SaleItem, and the matching PosGrid row gets per-cell edit locks. The read methods run the other
 * way, turning receipt sale items back into Product objects for the page. Pin pad status events
 * are marshalled onto the form's thread and pushed to the page as script calls.
 */
using ValnoLia.Common;
using CefSharp;
using CefSharp.WinForms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using GridActivation = Infragistics.Win.UltraWinGrid.Activation;
using Newtonsoft.Json;
using SimpleInjector;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Json;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using wscommon;
using WirelessClient;
using System.Security.Cryptography.X509Certificates;

using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Documents.Sales;
using System.Reflection;
using System.Security.Cryptography;

using DaldeNo.Api;
using MelreVex.Wireless.Contract.Security;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;

namespace ValnoLia.Client.Modules.BillPayment
{
    public partial class FrmWizard : MelreVex.Wireless.Client.Common.Forms.ModalForm
    {
        /// <summary>
        /// Reads the stock count from the first row, second column of the "Result" table. A missing
        /// table, no rows or a count of zero or less ends in the catch block, which hands the
        /// message to the page's error callback. A positive count starts a second request, and the
        /// exchange continues in onOriginalStoreResponse.
        /// </summary>
        public void onIsProductInStock(string response)
        {
            try
            {
                ResponseMessage res = ResponseMessage.RestoreObject(response);

                DataSet data = new DataSet();
                // The DataSet builds its tables from the XML in res.Data, so "Result" exists only
                // if the response XML has elements of that name.
                data.ReadXml(new StringReader(res.Data));
                if ((data.Tables.Count == 0 || !data.Tables.Contains("Result")) || data.Tables["Result"].Rows.Count == 0)
                    throw new Exception("Product is out of stock.");

                // The cast unboxes, so a cell that does not hold an Int32 throws here, and the
                // page gets that message through the same error path as an out-of-stock result.
                int stock = (int)data.Tables["Result"].Rows[0][1];

                if (!(stock > 0))
                {
                    throw new Exception("Product is out of stock.");
                }

                //check if the original sale contains that product.
                RequestMessage request = new RequestMessage("sp_execute", "spsl_GetSaleReceiptItemsByTransaction");
                request.addParameter("serial", originalDeviceSerial);
                request.addReturnTable("Result");

                // SendRequest is asynchronous, and the empty if body ignores its return value, so
                // nothing follows in this method.
                if (dataAccessBaseForm.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(onOriginalStoreResponse), request.ToString()))
                {
                }
            }
            catch (Exception ex)
            {
                // When no callback name is set, the exception is dropped and the page is not told.
                if (!string.IsNullOrEmpty(exchangeErrorCallback))
                {
                    // The Chromium path builds a script string, so JavaScriptStringEncode escapes
                    // quotes in the message that would otherwise break the '{1}' literal. The
                    // WebBrowser path passes the message as an argument and needs no escaping.
                    if (ChromiumWebBrowser != null)
                        ChromiumWebBrowser.ExecuteScriptAsync(string.Format("{0}('{1}');", exchangeErrorCallback, HttpUtility.JavaScriptStringEncode(ex.Message)));
                    else
                        webBrowser1.Document.InvokeScript(exchangeErrorCallback, new[] { ex.Message });
                }
            }
        }

        /// <summary>
        /// prod.indexId is 1-based: it is lowered by one to index SaleItems and grid rows but
        /// passed unchanged to UpdateSaleItem. For example, indexId 3 edits SaleItems[2] and grid
        /// row 2. With no current receipt, nothing happens.
        /// </summary>
        public void UpdateProduct(string sProduct)
        {
            Product prod = Product.DeSerialize(sProduct);

            Receipt receipt = pos.GetReceipt();
            if (receipt == null)
                return;

            ProductDescription pd = receipt.SaleItems[prod.indexId - 1].ProductDescription;

            // The update variant only overwrites fields that are non-zero or non-empty in prod, so
            // the page can send a partial product without clearing existing values.
            AssingProductPropertiesUpdate(pd, prod);
            SaleItem si = pd;

            si.Discounts = pd.Discounts;
            si.BundleID = pd.BundleID;
            si.BundleIDInternal = pd.BundleID;
            si.LookUp = Convert.ToString(pd.ProductID);
            si.Quantity = pd.Quantity;
            // IsFinanced, QUAVONIXId and EdlpPrice come straight from prod, while the other fields
            // come from pd after the merge above.
            si.ProductDescription.IsFinanced = prod.IsFinanced;
            si.QUAVONIXId = prod.QUAVONIXId;
            si.SystemCategory = pd.SystemCategory;
            si.EdlpPrice = prod.EdlpPrice;

            pos.UpdateSaleItem(si, prod.indexId);

            //update grid
            UltraGrid PosGrid = this.PosGrid;
            UltraGridRow row = PosGrid.Rows[prod.indexId - 1];

            row.Cells["UnitPrice"].Activation = prod.IsSalePriceReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            // The Discount cell is locked when the discount is read-only or when a Discounts list
            // is present, because that list sets the total in the merge. It is editable only when
            // neither holds.
            row.Cells["Discount"].Activation = !(!prod.IsDiscountReadonly && string.IsNullOrEmpty(prod.Discounts)) ? GridActivation.NoEdit : GridActivation.AllowEdit;
            row.Cells["Quantity"].Activation = prod.IsQuantityReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            row.Cells["Description"].Activation = prod.IsShortDescriptionReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            row.Cells["ReasonCode"].Activation = prod.IsReasonCodeReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;

            // A LookUp value already shown in the row is kept. The product id text is written only
            // into an empty cell.
            if (string.IsNullOrEmpty(row.Cells["LookUp"].Text))
                row.Cells["LookUp"].Value = si.LookUp;

        }

        /// <summary>
        /// Adds with the system-category check left on.
        /// </summary>
        public void AddProduct(string sProduct)
        {
            AddProduct2(sProduct, false);
        }

        /// <summary>
        /// Same as AddProduct, but pos skips its system-category check for this item.
        /// </summary>
        public void AddProductWithDisabledSystemCategoryCheck(string sProduct)
        {
            AddProduct2(sProduct, true);
        }

        /// <summary>
        /// The item's slot comes from GetVariable(prod.indexId). Every field is overwritten from
        /// prod, not merged as in UpdateProduct.
        /// </summary>
        public void AddProduct2(string sProduct, bool isCheckSystemCategoryDisabled)
        {
            Product prod = Product.DeSerialize(sProduct);

            ProductDescription pd = this.GetVariable(prod.indexId) as ProductDescription;
            AssingProductProperties(pd, prod);

            //calculate the flags for this service.
            ServiceProductFlags flags = currentProvider.Flags;
            // Flags start from the current provider's flags. Void is cleared for a non-voidable
            // product and ProcessOnClientSide is added on request. For example, Void plus another
            // flag on a non-voidable, client-processed product becomes that other flag plus
            // ProcessOnClientSide.
            if (!prod.IsVoidable)
                flags &= ~ServiceProductFlags.Void;

            if (prod.ProcessOnClientSide)
                flags |= ServiceProductFlags.ProcessOnClientSide;

            // For the C30IPH provider, a post-payment-required marker in the copied ExtServiceinfo
            // switches the code written into the composed info to BILLPAYMENT_C30. Without the
            // marker, the provider's own code is used.
            if (currentProvider.Code == "BILLPAYMENT_C30IPH")
            {
                String s = currentProvider.Code;
                if (pd.ExtServiceinfo != null && pd.ExtServiceinfo.Contains("<C30BillPayPostPaymentRequired>true</C30BillPayPostPaymentRequired>"))
                    s = "BILLPAYMENT_C30";
                // The previous ExtServiceinfo is passed as the last argument, in the slot that
                // SetServiceFlags fills with receipt_no.
                pd.ExtServiceinfo = Utils.ComposeExtServiceInfo(s, pd.SKU, flags, pd.ExtServiceinfo);
            }
            else
            {
                pd.ExtServiceinfo = Utils.ComposeExtServiceInfo(currentProvider.Code, pd.SKU, flags, pd.ExtServiceinfo);
            }
            SaleItem si = pd;
            si.QUAVONIXId = prod.QUAVONIXId;
            si.BundleID = pd.BundleID;
            si.BundleIDInternal = pd.BundleID;
            si.LookUp = Convert.ToString(pd.ProductID);
            si.Quantity = prod.Quantity;
            si.ProductDescription.IsFinanced = prod.IsFinanced;

            // Financed items get their financing program parameters before they are placed, using
            // the QUAVONIX id just copied from the page.
            if (si.ProductDescription.IsFinanced)
            {
                pos.SetFinancingProgramParams(si, si.QUAVONIXId);

            }

            // ERC items go through AddERCProduct, which adds a reason code taken from the
            // product's ExtServiceinfo. All other providers place the item directly.
            if (currentProvider.Code == "BILLPAYMENT_ERC")
                AddERCProduct(prod, si, false, false, -1, isCheckSystemCategoryDisabled);
            else
                pos.SetCurrentSaleItem(si, false, false, -1, isCheckSystemCategoryDisabled);

            //Update grid
            UltraGrid PosGrid = this.PosGrid;
            // The newly added item is read as the second-to-last grid row, so the grid must keep
            // exactly one row after the newest item. The same offset is used by the other add
            // methods.
            UltraGridRow row = PosGrid.Rows[PosGrid.Rows.Count - 2];

            row.Cells["UnitPrice"].Activation = prod.IsSalePriceReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            // Unlike UpdateProduct, the Discount lock here depends only on IsDiscountReadonly.
            row.Cells["Discount"].Activation = prod.IsDiscountReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            row.Cells["Quantity"].Activation = prod.IsQuantityReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            row.Cells["Description"].Activation = prod.IsShortDescriptionReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            row.Cells["ReasonCode"].Activation = prod.IsReasonCodeReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            
            if (string.IsNullOrEmpty(row.Cells["LookUp"].Text))
                row.Cells["LookUp"].Value = si.LookUp;
        }

        /// <summary>
        /// The trade-in flag is forced on before copying so that pd and the SaleItem carry it. This
        /// path has no provider-specific code switch and no financing step, and places the item
        /// with SetTradeInProduct.
        /// </summary>
        public void AddTradeInProduct(string sProduct)
        {
            Product prod = Product.DeSerialize(sProduct);

            ProductDescription pd = this.GetVariable(prod.indexId) as ProductDescription;
            prod.IsTradeInProduct = true;
            AssingProductProperties(pd, prod);

            //calculate the flags for this service.
            ServiceProductFlags flags = currentProvider.Flags;
            if (!prod.IsVoidable)
                flags &= ~ServiceProductFlags.Void;

            if (prod.ProcessOnClientSide)
                flags |= ServiceProductFlags.ProcessOnClientSide;

            pd.ExtServiceinfo = Utils.ComposeExtServiceInfo(currentProvider.Code, pd.SKU, flags, pd.ExtServiceinfo);
            SaleItem si = pd;
            si.BundleID = pd.BundleID;
            si.BundleIDInternal = pd.BundleID;
            si.LookUp = Convert.ToString(pd.ProductID);
            si.Quantity = pd.Quantity;
            // Trade-in items also carry cost, grade, reason code, store and tax value, which the
            // ordinary add paths leave out.
            si.ProductCost = pd.ProductCost;
            si.IsTradeInProduct = pd.IsTradeInProduct;
            si.TradeInGradeCodeName = pd.TradeInGradeCodeName;
            si.ReasonCodeName = pd.ReasonCodeName;
            si.ProductDescription.StoreID = pd.StoreID;
            si.ProductDescription.TaxValue = pd.TaxValue;

            pos.SetTradeInProduct(si, false, false, -1, false);

            //Update grid
            UltraGrid PosGrid = this.PosGrid;
            UltraGridRow row = PosGrid.Rows[PosGrid.Rows.Count - 2];

            row.Cells["UnitPrice"].Activation = prod.IsSalePriceReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            row.Cells["Discount"].Activation = prod.IsDiscountReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            row.Cells["Quantity"].Activation = prod.IsQuantityReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            row.Cells["Description"].Activation = prod.IsShortDescriptionReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            row.Cells["ReasonCode"].Activation = prod.IsReasonCodeReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            if (string.IsNullOrEmpty(row.Cells["LookUp"].Text))
                row.Cells["LookUp"].Value = Convert.ToString(pd.ProductID);
    }

        /// <summary>
        /// When ExtServiceinfo is non-empty, it must be XML with a /root/reasonCode node, and that
        /// node's text becomes the ERC reason code. When it is empty, an empty reason code is
        /// passed. Only the item and the category-check flag are taken from the arguments; the
        /// other ERCTradeIn arguments are fixed.
        /// </summary>
        void AddERCProduct(Product product, SaleItem selItem, bool isSuggestItem, bool withActivation, int activationLineNumber, bool isCheckSystemCategoryDisabled)
        {
            string ercReasonCode = "";

            if (!string.IsNullOrEmpty(product.ExtServiceinfo))
            {
                //we had an ERC item
                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                xml.LoadXml(product.ExtServiceinfo);
                System.Xml.XmlNode rcNode = xml.SelectSingleNode("/root/reasonCode");
                ercReasonCode = rcNode.InnerText;
            }

            pos.ERCTradeIn(selItem, false, ercReasonCode, false, -1, isCheckSystemCategoryDisabled);
        }

        /// <summary>
        /// Asks the identity service, through the current session's client, for a new token and
        /// returns the raw string response.
        /// </summary>
        public string RequestRefreshToken()
        {
            WirelessSvcClient<IIdentityService> svcsession = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IIdentityService>();
            string response = svcsession.ServiceOperation<string>(o => o.RequeshNewToken(), null);

            return response;
        }

        /// <summary>
        /// Removing the handler before adding it keeps repeated calls from subscribing twice, which
        /// would run every status change twice. Errors are shown in a message box rather than
        /// thrown to the caller.
        /// </summary>
        public void CapturePinPad()
        {
            try
            {
                if (pos.PinPad.OnStatusChange != null)
                    pos.PinPad.OnStatusChange -= new MelreVex.Wireless.Documents.Sales.StatusChangeEvent(OnPinPadStatusChange); //Safty recaution
                pos.PinPad.OnStatusChange += new MelreVex.Wireless.Documents.Sales.StatusChangeEvent(OnPinPadStatusChange);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Unsubscribes the status handler and then sends the pad offline. Failures are shown in a
        /// message box.
        /// </summary>
        public void ReleasePinPad()
        {
            try
            {
                if (pos.PinPad.OnStatusChange != null)
                    pos.PinPad.OnStatusChange -= new MelreVex.Wireless.Documents.Sales.StatusChangeEvent(OnPinPadStatusChange);
                pos.PinPad.SendOffline();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only sends the request; any result reaches the page through OnPinPadStatusChange if
        /// CapturePinPad has subscribed it.
        /// </summary>
        public void ShowPinPadCustomForm(string formName)
        {
            pos.PinPad.RequestDisplayCustomForm(formName);
        }

        public void ShowSignatureForm()
        {
            pos.PinPad.RequestSignature();
        }

        /// <summary>
        /// The event can arrive off the UI thread, so Invoke runs the body on the form's thread and
        /// blocks until it finishes. Events that arrive before the window handle exists are
        /// dropped.
        /// </summary>
        void OnPinPadStatusChange(int StatusID, string StatusMessage)
        {

            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // The checks run in order: an obtained signature wins over status 14, and the
                    // error-without-card case does nothing.
                    if (pos.PinPad.SignatureObtained)
                    {
                        ImageConverter converter = new ImageConverter();
                        // The signature data is turned into an Image, re-encoded as GIF and stored
                        // in Signature as base64. Base64 has no quote characters, so the value
                        // fits safely inside the single-quoted script argument.
                        if (pos.PinPad.Signature != null)
                        {
                            using (Image b = (Image)converter.ConvertFrom(pos.PinPad.Signature))
                                Signature = Convert.ToBase64String(ImageToByteArray(b));
                            webBrowser1.Document.InvokeScript("WS_TestScript", new [] { "pageCreditCheck.WS_ShowSignature('" + Signature + "')" });
                        }
                    }
                    else if (StatusID == 14)
                    {
                        // The pad's SSN value goes into a single-quoted script argument without
                        // escaping.
                        webBrowser1.Document.InvokeScript("WS_TestScript", new[] { "pageCreditCheck.WS_ShowSSN('" + pos.PinPad.SSN + "')"});
                    }
                    else if (pos.PinPad.HasError && string.IsNullOrEmpty(pos.PinPad.CardNumber))
                    {
                        
                    }
                }));
            }
        }

        /// <summary>
        /// Always encodes as GIF, whatever format the input image had.
        /// </summary>
        public byte[] ImageToByteArray(Image imageIn)
        {
            using (var ms = new MemoryStream())
            {
                imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Here index is 0-based, unlike prod.indexId. Code, serial and receipt number are kept
        /// from the item's existing ExtServiceinfo, or default to the provider code and empty
        /// strings. The flags are replaced entirely by the parsed sFlags; the parsed old flags are
        /// discarded.
        /// </summary>
        public void SetServiceFlags(int index, String sFlags)
        {
            Receipt receipt = pos.GetReceipt();

            // Get the extended info from the item
            string code = currentProvider.Code;
            string serial = "";
            ServiceProductFlags flags = 0;
            string receipt_no = "";

            ProductDescription pd = receipt.SaleItems[index].ProductDescription;
            if (!string.IsNullOrEmpty(pd.ExtServiceinfo))
            {
                Utils.ParseExtServiceinfo(pd.ExtServiceinfo, out code, out serial, out flags, out receipt_no);
            }

            flags = Utils.ParseServiceProductFlags(sFlags);
            pd.ExtServiceinfo = Utils.ComposeExtServiceInfo(code, serial, flags, receipt_no);
        }

        public String GetProviderFlags()
        {
            // Returns the current provider's flags as text, unaffected by any per-product changes.
            return Utils.ComposeProductFlags(currentProvider.Flags);
        }

        /// <summary>
        /// Returns null when there is no provider, no property map, or no such key.
        /// </summary>
        public string GetServiceProperty(string propertyName)
        {
            if (currentProvider == null || currentProvider.properties == null)
                return null;
            else
                return currentProvider.properties.ContainsKey(propertyName) ? currentProvider.properties[propertyName] : null;
        }


        /// <summary>
        /// Unlike AddProduct2, flags and code come from the named provider looked up with
        /// Config.CRRN. pd is already overwritten before the lookup, so a missing provider leaves
        /// it changed but not placed. The ReasonCode cell is not touched.
        /// </summary>
        public void AddProductWithProvider(string sProduct, string serviceCode)
        {
            Product prod = Product.DeSerialize(sProduct);

            ProductDescription pd = this.GetVariable(prod.indexId) as ProductDescription;
            AssingProductProperties(pd, prod);

            ServiceProvider provider = GetServiceProvider(serviceCode, Config.CRRN);
            if (provider == null)
            {
                ShowMessageInternal(string.Format("Service provider with code [{0}] not found.", serviceCode));
                return;
            }


            //calculate the flags for this service.
            ServiceProductFlags flags = provider.Flags;
            if (!prod.IsVoidable)
                flags &= ~ServiceProductFlags.Void;

            if (prod.ProcessOnClientSide)
                flags |= ServiceProductFlags.ProcessOnClientSide;

            pd.ExtServiceinfo = Utils.ComposeExtServiceInfo(serviceCode, pd.SKU, flags, pd.ExtServiceinfo);
            SaleItem si = pd;
            si.BundleID = pd.BundleID;
            si.BundleIDInternal = pd.BundleID;
            si.LookUp = Convert.ToString(pd.ProductID);
            si.Quantity = pd.Quantity;

            pos.SetCurrentSaleItem(si);

            //Update grid
            UltraGrid PosGrid = this.PosGrid;
            UltraGridRow row = PosGrid.Rows[PosGrid.Rows.Count - 2];

            row.Cells["UnitPrice"].Activation = prod.IsSalePriceReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            row.Cells["Discount"].Activation = prod.IsDiscountReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            row.Cells["Quantity"].Activation = prod.IsQuantityReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            row.Cells["Description"].Activation = prod.IsShortDescriptionReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            if (string.IsNullOrEmpty(row.Cells["LookUp"].Text))
                row.Cells["LookUp"].Value = si.LookUp;
        }

        /// <summary>
        /// Flags come only from the flags string: the provider's flags and the product's IsVoidable
        /// and ProcessOnClientSide are not used. The service code is still the current provider's.
        /// </summary>
        public void AddProductWithFlags(string sProduct, string flags)
        {
            Product prod = Product.DeSerialize(sProduct);

            ProductDescription pd = this.GetVariable(prod.indexId) as ProductDescription;
            AssingProductProperties(pd, prod);

            //calculate the flags for this service.
            pd.ExtServiceinfo = Utils.ComposeExtServiceInfo(currentProvider.Code, pd.SKU, Utils.ParseServiceProductFlags(flags), pd.ExtServiceinfo);
            SaleItem si = pd;
            si.BundleID = pd.BundleID;
            si.BundleIDInternal = pd.BundleID;
            si.LookUp = Convert.ToString(pd.ProductID);
            si.Quantity = pd.Quantity;

            pos.SetCurrentSaleItem(si);

            //Update grid
            UltraGrid PosGrid = this.PosGrid;
            UltraGridRow row = PosGrid.Rows[PosGrid.Rows.Count - 2];

            row.Cells["UnitPrice"].Activation = prod.IsSalePriceReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            row.Cells["Discount"].Activation = prod.IsDiscountReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            row.Cells["Quantity"].Activation = prod.IsQuantityReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;
            row.Cells["Description"].Activation = prod.IsShortDescriptionReadonly ? GridActivation.NoEdit : GridActivation.AllowEdit;

            if (string.IsNullOrEmpty(row.Cells["LookUp"].Text))
                row.Cells["LookUp"].Value = si.LookUp;
        }

        /// <summary>
        /// Returns an empty array when pos reports no products and skips sale items without a
        /// description. Only description fields are copied, so sale-item values such as Discount or
        /// QUAVONIXId are not filled here, unlike in GetCashRegisterItem.
        /// </summary>
        public Product[] GetCashRegisterItems()
        {
            List<Product> products = new List<Product>();

            if (!pos.AreAnyProducts())
                return products.ToArray();

            Receipt receipt = pos.GetReceipt();

            foreach (MelreVex.Wireless.Business.Sales.SaleItem item in receipt.SaleItems)
            {
                if (item.ProductDescription != null)
                {
                    ProductDescription pd = item.ProductDescription;
                    Product prod = new Product();

                    AssingProductProperties(prod, pd);

                    products.Add(prod);
                }
            }

            return products.ToArray();
        }

        /// <summary>
        /// One trailing sale item is not counted. For example, 4 sale items report 3, and a missing
        /// or empty receipt reports 0.
        /// </summary>
        public int GetCashRegisterItemsCount()
        {
            Receipt currentReceipt = pos.GetReceipt();

            if (currentReceipt == null)
                return 0;
            else if (currentReceipt.SaleItems.Count > 0)
                return (currentReceipt.SaleItems.Count - 1);
            else
                return 0;
        }

        /// <summary>
        /// The index is 0-based. A null description returns null. A bad index or a missing receipt
        /// throws inside the try, is shown through ShowError and also returns null.
        /// </summary>
        public Product GetCashRegisterItem(int index)
        {
            Receipt receipt = pos.GetReceipt();

            try
            {
                Product prod = new Product();

                ProductDescription pd = receipt.SaleItems[index].ProductDescription;
                if (pd == null)
                    return null;

                AssingProductProperties(prod, pd);
                AssignSaleItemProperties(prod, receipt.SaleItems[index]);

                return prod;
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns a product only for items that have a description and a tax list and a quantity
        /// above zero; any other item gives null.
        /// </summary>
        public Product GetCashRegisterItemWithTax(int index)
        {
            Receipt receipt = pos.GetReceipt();

            try
            {
                Product prod = new Product();
                ProductDescription pd = receipt.SaleItems[index].ProductDescription;

                if (pd != null && receipt.SaleItems[index].TaxList != null && receipt.SaleItems[index].Quantity > 0)
                {

                    AssingProductProperties(prod, pd);
                    AssignSaleItemProperties(prod, receipt.SaleItems[index]);

                    return prod;
                }
                return null;
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Lets the user pick a PDF and returns its bytes as base64, or null when the dialog is
        /// cancelled.
        /// </summary>
        public string OpenLocalBinFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "PDF File|*.pdf";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Byte[] bytes = File.ReadAllBytes(openFileDialog.FileName);
                return Convert.ToBase64String(bytes);
            }
            return null;
        }

        /// <summary>
        /// The ServicePointManager settings are process-wide: after this call, later connections
        /// from the process use only TLS 1.2. Download failures are not caught and propagate to the
        /// caller.
        /// </summary>
        public string DownloadBinFile(string url)
        {
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; 
            using (WebClient webClient = new WebClient())
            {
                Byte[] bytesResult = webClient.DownloadData(url);
                return Convert.ToBase64String(bytesResult);
            }
        }

        /// <summary>
        /// items holds '^'-terminated records of three '|'-separated fields. The text after the
        /// last '^' is dropped, and records without exactly three fields stay null. For example,
        /// "a|b|c^d|e^" splits into 3 parts and gives two slots: [a,b,c] and null. Returns the
        /// dialog's choice, or -1 when it is not confirmed.
        /// </summary>
        public int SelectServicePlan(string items)
        {
            string[] arr = items.Split('^');
            object[] objects = new object[arr.Length-1];

            for(int i=0;i<arr.Length-1;i++)
            {
                string[] subArr = arr[i].Split('|');
                if (subArr.Length == 3)
                    objects[i] = subArr;
            }

            ServicePlanChoosing f = new ServicePlanChoosing(objects);
            if (f.ShowDialog() == DialogResult.OK)
            {
                return f.SelectedServicePlan;
            }

            return -1;
        }

        /// <summary>
        /// Fills a Product from a sale item. ProductType defaults to 1 and becomes 2 for "ACT" and
        /// 3 for "EPN".
        /// </summary>
        public static void AssignSaleItemProperties(Product prod, SaleItem item)
        {
            prod.QUAVONIXId = item.QUAVONIXId;
            prod.Quantity = item.Quantity;
            prod.Discount = item.Discount;
            prod.SalePrice = item.UnitPrice;
            prod.Description = item.Description;
            prod.ExtendedPrice = item.ExtendedPrice;
            prod.ProductType = 1; //merchandise
            if (item.ProductType == "ACT")
            {
                prod.Activation = Activation.Parse(item.ProductDescription.ProductInstructionsData);
                if (prod.Activation != null)
                {
                    // ActivationInfo fields are positional: 0 carrier, 1 contract type, 3 term, 11
                    // mask, and missing positions get defaults. For example, "C|T|x|24" gives term
                    // 24 and an empty mask. A non-numeric field 3 makes Convert.ToInt16 throw.
                    string[] activationInfo = item.ActivationInfo.Split('|');
                    int activationInfoLen = activationInfo.Length;

                    prod.Activation.CarrierName = activationInfoLen > 0 ? activationInfo[0] : "";
                    prod.Activation.ContractTypeName = activationInfoLen > 1 ? activationInfo[1] : "";
                    prod.Activation.ContractTermValue = activationInfoLen > 3 ? Convert.ToInt16(activationInfo[3]) : 0;
                    prod.Activation.ContractTypeMask = activationInfoLen > 11 ? activationInfo[11] : "";
                }

                // The type is set to 2 even when no activation could be parsed.
                prod.ProductType = 2; //activation
            }

            if (item.ProductType == "EPN")
                prod.ProductType = 3; //epin

            // The product's BundleID is taken from the internal bundle id, which the add and
            // update methods set equal to BundleID.
            prod.BundleID = item.BundleIDInternal;
            prod.CartBundleId = item.CartBundleId;

        }

        /// <summary>
        /// Merges instead of copying: zero or empty values in product never overwrite, so this path
        /// cannot clear a field. With isUpdate true, a zero BundleID keeps the old bundle; with
        /// false, it is always copied.
        /// </summary>
        public void AssingProductPropertiesUpdate(ProductDescription prod, Product product, bool isUpdate = true)
        {
            if (isUpdate)
            {
                if (product.BundleID != 0)
                    prod.BundleID = product.BundleID;
            }
            else
            {
                prod.BundleID = product.BundleID;
            }

            decimal totalDiscount = (decimal)0.0;
            if (!String.IsNullOrEmpty(product.Discounts))
            {
                // Discounts holds "~~"-separated entries whose second '~' field is an amount, and
                // the amounts are summed into Discount. For example, "A~5.00~~B~2.50" gives 7.50.
                // decimal.Parse uses the current culture, and an entry without a '~' throws.
                string[] arraydiscounts = product.Discounts.Split(new string[] { "~~" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string rawDiscount in arraydiscounts)
                {
                    string[] disc = rawDiscount.Split('~');
                    totalDiscount += decimal.Parse(disc[1]);
                }
                prod.Discount = totalDiscount;
                prod.Discounts = product.Discounts;
            }
            else
            {
                if (product.Discount != (decimal)0.0)
                   prod.Discount = product.Discount;
            }
            
                
            if (!String.IsNullOrEmpty(product.ExtServiceinfo))
                prod.ExtServiceinfo = product.ExtServiceinfo;
            if (product.MaxPrice != (decimal)0.0)
                prod.MaxPrice = product.MaxPrice;
            if (product.MinPrice != (decimal)0.0)
                prod.MinPrice = product.MinPrice;
            if (product.ProductCost != decimal.Zero)
                prod.ProductCost = product.ProductCost;
            if (product.ProductID != 0)
                prod.ProductID = product.ProductID;
            if (product.Quantity != 0)
                prod.Quantity = product.Quantity;
            if (product.SalePrice != decimal.Zero)
                prod.SalePrice = product.SalePrice;
            if (!string.IsNullOrWhiteSpace(product.Serial))
                prod.Serial = product.Serial;
            if (!String.IsNullOrEmpty(product.ShortDescription))
                prod.ShortDescription = product.ShortDescription;
            if (!String.IsNullOrEmpty(product.SKU))
            {
                // IsTradeInProduct is copied only together with a non-empty SKU.
                prod.SKU = product.SKU;
                prod.IsTradeInProduct = product.IsTradeInProduct;
            }
            if (!string.IsNullOrWhiteSpace(product.TradeInGradeCodeName))
                prod.TradeInGradeCodeName = product.TradeInGradeCodeName;
            if (!string.IsNullOrWhiteSpace(product.ReasonCodeName))
                prod.ReasonCodeName = product.ReasonCodeName;
        }

        /// <summary>
        /// Copies every field, including zeros and empty strings, except Serial,
        /// TradeInGradeCodeName and ReasonCodeName, which keep their old values when the new ones
        /// are blank. Discounts is not copied here.
        /// </summary>
        public void AssingProductProperties(ProductDescription prod, Product product)
        {
            prod.BundleID = product.BundleID;
            prod.CellPhoneNumber = product.CellPhoneNumber;
            prod.Discount = product.Discount;
            prod.ExtServiceinfo = product.ExtServiceinfo;
            prod.MaxPrice = product.MaxPrice;
            prod.MinPrice = product.MinPrice;
            prod.ProductCost = product.ProductCost;
            prod.ProductID = product.ProductID;
            prod.Quantity = product.Quantity;
            prod.SalePrice = product.SalePrice;
            if (!string.IsNullOrWhiteSpace(product.Serial))
                prod.Serial = product.Serial;
            prod.ShortDescription = product.ShortDescription;
            prod.SKU = product.SKU;
            prod.IsTradeInProduct = product.IsTradeInProduct;
            if (!string.IsNullOrWhiteSpace(product.TradeInGradeCodeName))
                prod.TradeInGradeCodeName = product.TradeInGradeCodeName;
            if (!string.IsNullOrWhiteSpace(product.ReasonCodeName))
                prod.ReasonCodeName = product.ReasonCodeName;
        }

    }
    
}
