/*
 * Exposes cash register operations to a hosted web page and drives a device exchange through a
 * chain of server requests. The first group of public methods works on the current receipt held by
 * pos: it sets the customer, creates and reuses bundles, looks up products and overrides the tax
 * data on sale items, writing each changed item back into SaleItems. The exchange starts in
 * ExchangeProduct, which stores both serials and the script callback names in fields and sends a
 * stock query. Each response handler parses a DataSet, saves what the next step needs in shared
 * fields (oldProductDescription, transactionDefenition) and sends the next request, so the
 * handlers only work in that order. Any failure is passed to the page's error callback, and
 * success ends with exchangeCallback.
 */
#pragma warning disable 168
#pragma warning disable 219
namespace ValnoLia.Client.Modules.BillPayment {
	#region Using directives

	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;
	using System.IO;
	using System.Windows.Forms;
	using System.Linq;
	using MelreVex.Wireless.Service;
	using MelreVex.Wireless.Client;
	using MelreVex.Wireless.Client.Common;
	using MelreVex.Wireless.Client.Common.Forms;
	using System.Xml;
	using ValnoLia.JalneLor.Contract;
	using System.Web;
	using TaxesData = System.Collections.Generic.IEnumerable<System.Linq.IGrouping<System.Tuple<int, decimal, string>, System.Linq.IGrouping<decimal?, System.Tuple<decimal?, decimal?, decimal, decimal, decimal, string, bool>>>>;
	using col = System.Collections;
	using WirelessClient;
	using MelreVex.Wireless.Business.Dictionaries;
	using CefSharp;
	
	#endregion

	public partial class FrmWizard : ModalForm {

        #region API methods for the Cash Register screen 

        public void AssignCustomer(string sCustomer)
        {
            // The serialized customer is turned into an object first so that its fields can be
            // copied onto the business Customer below.
            var c = Customer.DeSerialize(sCustomer);

            // Opens the cash register form when it is not already open, before the customer is
            // handed to pos.
            if (!IsCashRegisterFormAlive)
                OpenNewCashRegister();

            var cust = new MelreVex.Wireless.Business.Dictionaries.Customer();
            AssignCustomerProperties(cust, c);
            // IsNotTax and IsReadonly are applied on their own, outside AssignCustomerProperties:
            // one is set on the copy and the other goes straight to SetCustomer.
            cust.IsNotTax = c.IsNotTax;
            pos.SetCustomer(cust, c.IsReadonly);

            // The pre-cash account numbers are saved only when the deserialized customer has a
            // non-empty PAN.
            if (!string.IsNullOrEmpty(c.PAN))
            {
                UpdatePan(cust);
            }
        }

        /// <summary>
        /// Sends only the pending changes of the customer's PreCashAccountNumbers to the server in
        /// one "PreCashAccountSave" query. Any exception from the save is caught and not passed on,
        /// so AssignCustomer finishes the same way whether or not the save works.
        /// </summary>
        private void UpdatePan(MelreVex.Wireless.Business.Dictionaries.Customer cust)
        {
            try
            {
                var rm = new ServiceMessage();
                rm.AddQuery("PreCashAccountSave", cust.PreCashAccountNumbers.GetChanges());
                rm = MelreVex.Wireless.Client.TransportFacade.Save(rm);
            }
            catch (Exception ex)
            {
            }
        }


        public void CreateCustomer()
        {
            // Passing null to CreateUpdateCustomer starts a new customer rather than an edit of an
            // existing one.
            pos.CreateUpdateCustomer(null);
        }

        public void SelectExistingCustomer()
        {
            pos.SelectExistingCustomer();
        }

        public int AddBundle()
        {
            // Remembers the new bundle in currentBundle, so GetBundle returns it until AddBundle
            // is called again.
            currentBundle = pos.NewBundle();
            return currentBundle;
        }

        public int GetBundle()
        {
            // A currentBundle of -1 means no bundle exists yet. The first call then creates one,
            // so callers always get a real bundle number.
            if (currentBundle == -1) AddBundle();
            return currentBundle;
        }

        /// <summary>
        /// Returns null when pos finds no product for the ID. Otherwise it builds a Product whose
        /// indexId is the value AddVariable returns for the found description, so later calls can
        /// find that description again.
        /// </summary>
        public Product LookupProduct(int productId)
        {
            var pd = pos.LookupProduct(productId);

            if (pd == null)
                return null;

            var product = new Product();
            product.indexId = AddVariable(pd);
            AssingProductProperties(product, pd);

            return product;
        }

        /// <summary>
        /// Returns an empty Product. No indexId is assigned and no properties are copied.
        /// </summary>
        public Product CreateProduct()
        {
            return new Product();
        }

        /// <summary>
        /// Works like LookupProduct but searches by SKU text, using the string overload of
        /// pos.LookupProduct.
        /// </summary>
        public Product LookupProductSKU(string productSKU)
        {
            var pd = pos.LookupProduct(productSKU);

            if (pd == null)
                return null;

            var product = new Product();
            product.indexId = AddVariable(pd);
            AssingProductProperties(product, pd);

            return product;
        }

        /// <summary>
        /// Uses pos.LookupFirstProduct, which takes the first match for the SKU, instead of the SKU
        /// lookup above. The wrapping into a Product is the same.
        /// </summary>
        public Product LookupFirstProductSKU(string productSKU)
        {
            var pd = pos.LookupFirstProduct(productSKU);

            if (pd == null)
                return null;

            var product = new Product();
            product.indexId = AddVariable(pd);
            AssingProductProperties(product, pd);

            return product;
        }

        /// <summary>
        /// Puts the same two taxes, one city and one country, on every sale item that already has a
        /// TaxList, and marks the tax as included. Items whose TaxList is null are left alone. Each
        /// matching item gets the same array instance. The tax codes go through Convert.ToInt32, so
        /// a non-numeric code throws before any item changes.
        /// </summary>
        public void ChangeGCITax(string cityTaxCode, string countryTaxCode, string taxValueCity, string taxValueCountry)
        {
            var r = pos.GetReceipt();
            // With no current receipt there is nothing to change, so the method returns here.
            if (r == null)
                return;
            // Clears the customer's tax exemption, so the new taxes take effect.
            r.Customer.IsNotTax = false;
            decimal taxC1, taxC2;
            taxC1 = taxC2 = 0;
            if (taxValueCity != null)
            {
                var textC1 = taxValueCity.Replace(",", ".");
                decimal.TryParse(textC1, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out taxC1);
                // Rates arrive scaled by 10000 and are divided back down. For example, "825"
                // becomes 0.0825. Commas become dots before parsing in the invariant culture.
                // If TryParse fails, the rate is left at 0.
                taxC1 = taxC1 / (decimal)10000;
            }
            if (taxValueCountry != null)
            {
                var textC2 = taxValueCountry.Replace(",", ".");
                decimal.TryParse(textC2, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out taxC2);
                taxC2 = taxC2 / (decimal)10000;
            }
            if (r != null)
            {
                // Each tuple holds a tax code, a rate and 0. For example, rates "600" and "25"
                // give 0.06 and 0.0025, so item.Tax becomes 0.0625.
                var taxList = new[] { new Tuple<int, decimal, decimal>(Convert.ToInt32(cityTaxCode), taxC1, 0), new Tuple<int, decimal, decimal>(Convert.ToInt32(countryTaxCode), taxC2, 0) };
                for (int i = 0; i < r.SaleItems.Count; i++)
                {
                    if (r.SaleItems[i].TaxList != null)
                    {
                        var item = r.SaleItems[i];
                        item.TaxList = taxList;
                        // Copies the new tax list onto the product description as well, so the
                        // item and its description hold the same list.
                        item.ProductDescription.TaxList = item.TaxList;
                        item.Tax = Convert.ToDouble(taxC1 + taxC2);
                        item.IsTaxInclude = true;
                        // Stores the changed item back at the same index, so the change stays even
                        // if SaleItems holds value copies.
                        r.SaleItems[i] = item;
                    }
                }
            }
        }

        /// <summary>
        /// Works like ChangeGCITax, but only on items from index saleCount onward. With 5 items and
        /// saleCount 3, only indexes 3 and 4 change. If saleCount is at or past the end, nothing
        /// changes. The product description's TaxList is not updated here.
        /// </summary>
        public void ChangeGCIActivationTax(int saleCount, string cityTaxCode, string countryTaxCode, string taxValueCity, string taxValueCountry)
        {
            var r = pos.GetReceipt();
            if (r == null)
                return;
            r.Customer.IsNotTax = false;
            decimal taxC1, taxC2;
            taxC1 = taxC2 = 0;
            if (taxValueCity != null)
            {
                var textC1 = taxValueCity.Replace(",", ".");
                decimal.TryParse(textC1, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out taxC1);
                taxC1 = taxC1 / (decimal)10000;
            }
            if (taxValueCountry != null)
            {
                var textC2 = taxValueCountry.Replace(",", ".");
                decimal.TryParse(textC2, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out taxC2);
                taxC2 = taxC2 / (decimal)10000;
            }
            if (r != null)
            {
                var taxList = new[] { new Tuple<int, decimal, decimal>(Convert.ToInt32(cityTaxCode), taxC1, 0), new Tuple<int, decimal, decimal>(Convert.ToInt32(countryTaxCode), taxC2, 0) };
                // Items before saleCount keep their existing taxes.
                for (int i = saleCount; i < r.SaleItems.Count; i++)
                {
                    if (r.SaleItems[i].TaxList != null)
                    {
                        var item = r.SaleItems[i];
                        item.TaxList = taxList;
                        item.Tax = Convert.ToDouble(taxC1 + taxC2);
                        item.IsTaxInclude = true;
                        r.SaleItems[i] = item;
                    }
                }
            }
        }


        /// <summary>
        /// When the "CashRegister.SplitPayment" setting is anything other than "no" (in any letter
        /// case), strips the "Total: $" prefix and pre-authorizes cards for the rest. For example,
        /// "Total: $12.50" becomes 12.50. Decimal.Parse uses the current culture and throws on text
        /// it cannot read.
        /// </summary>
        public void PreAuthorizeCards(string total)
        {
            if (Config.GetConfigurationParameter("CashRegister.SplitPayment").ToString().ToLower() != "no")
            {
                pos.PreAuthorizeCards(Decimal.Parse(total.Replace("Total: $", "")));
            }
            // Set whether or not pre-authorization ran.
            m_isAskedForClose = true;
        }

        public bool PreAuthorizeEnable()
        {
            // Uses the same setting test as PreAuthorizeCards, so the page can tell ahead of time
            // whether that call will pre-authorize.
            return Config.GetConfigurationParameter("CashRegister.SplitPayment").ToString().ToLower() != "no";
        }

        public bool PreAuthorizeChecked()
        {
            return pos.PreAuthorizeCheck();
        }

        /// <summary>
        /// Changes only the sale item at position index, and only if it has a TaxList. An index
        /// outside the list changes nothing. Every existing tax code is kept, but its rate becomes
        /// val. Cap taxes are zeroed, the description gets desc appended, and the changed codes are
        /// written into ExtServiceinfo.
        /// </summary>
        public void UpdateTax(int index, string desc, decimal val)
        {
            var r = pos.GetReceipt();
            if (r == null)
                return;
            r.Customer.IsNotTax = false;

            if (r != null)
                for (int i = 0; i < r.SaleItems.Count; i++)
                {
                    if (r.SaleItems[i].TaxList != null && i == index)
                    {
                        var extInfo = "";
                        var taxCodes = new List<int>(r.SaleItems[i].TaxList.Count());
                        taxCodes.AddRange(r.SaleItems[i].TaxList.Select(t => t.Item1));
                        // One tuple per existing tax code, in the same order. Each holds the code,
                        // the rate val and 0.
                        var taxListFree = new Tuple<int, decimal, decimal>[taxCodes.Count];
                        var item = r.SaleItems[i];
                        extInfo += "Tax codes: ";
                        for (int j = 0; j < taxCodes.Count; j++)
                        {
                            extInfo += taxCodes[j] + " ";
                            taxListFree[j] = new Tuple<int, decimal, decimal>(taxCodes[j], val, 0);
                        }
                        // For codes 3 and 7, extInfo ends up as "Tax codes: 3 7  were changed to 0
                        // by YBUY", with two spaces because each code adds a trailing space.
                        extInfo += " were changed to 0 by YBUY";
                        if (item.CapTaxList != null)
                        {
                            for (int j = 0; j < item.CapTaxList.Length; j++)
                            {
                                // Keeps the first, fourth and fifth values of each cap tax entry
                                // and sets the second and third to 0.
                                item.CapTaxList[j] = new Tuple<int, decimal, decimal, decimal, decimal>(item.CapTaxList[j].Item1, 0, 0, item.CapTaxList[j].Item4, item.CapTaxList[j].Item5);
                            }
                        }
                        else
                        {
                            // An empty array replaces null, so CapTaxList is never null after
                            // this.
                            item.CapTaxList = new Tuple<int, decimal, decimal, decimal, decimal>[0];
                        }

                        item.TaxList = taxListFree;


                        // item.Tax is set to val itself, not multiplied by the number of tax
                        // codes.
                        item.Tax = Convert.ToDouble(val);
                        item.IsTaxInclude = true;
                        r.SaleItems[i] = item;
                        // The description is rebuilt from ShortDescription each time, so repeated
                        // calls do not stack up desc suffixes.
                        r.SaleItems[i].Description = r.SaleItems[i].ProductDescription.ShortDescription + desc;

                        // Builds the info from the current provider's code and flags, the item's
                        // SKU and the list of changed codes.
                        r.SaleItems[i].ProductDescription.ExtServiceinfo =
                         wscommon.Utils.ComposeExtServiceInfo(currentProvider.Code, r.SaleItems[i].ProductDescription.SKU, currentProvider.Flags, extInfo);
                    }
                }
        }

        /// <summary>
        /// Moves every sale item with the given product ID into bundleId. If nothing matches,
        /// nothing changes.
        /// </summary>
        public void UpdateBundleIdByProductId(int prodId, int bundleId)
        {
            var r = pos.GetReceipt();

            if (r == null)
                return;

            for (int i = 0; i < r.SaleItems.Count; i++)
            {
                if (r.SaleItems[i].ProductID != prodId)
                    continue;

                var item = r.SaleItems[i];
                item.BundleID = bundleId;
                r.SaleItems[i] = item;
            }
        }

        /// <summary>
        /// Replaces the taxes of the first sale item that has a TaxList and the given product ID,
        /// using an XML list of Tax elements under a TaxList root. The loop stops after that item.
        /// </summary>
        public void UpdateTaxByProductID(int prodID, string taxList)
        {
            var r = pos.GetReceipt();
            if (r == null)
                return;
            r.Customer.IsNotTax = false;

            if (r != null)
            {
                var document = new System.Xml.XmlDocument();
                // With XmlResolver set to null, no external resources are fetched while loading.
                // LoadXml runs before the item search, so bad XML throws even when no item
                // matches.
                document.XmlResolver = null;
                document.LoadXml(taxList);
                var taxes = document.DocumentElement.SelectNodes("/TaxList/Tax");
                for (int i = 0; i < r.SaleItems.Count; i++)
                {
                    if (r.SaleItems[i].TaxList != null && r.SaleItems[i].ProductID == prodID)
                    {
                        var taxListFree = new Tuple<int, decimal, decimal>[taxes.Count];
                        var item = r.SaleItems[i];
                        decimal totalPercent = 0;
                        for (int j = 0; j < taxes.Count; j++)
                        {
                            var node = taxes[j];
                            decimal taxValue, taxPercent;
                            // Each Tax element needs TaxID, TaxValue and TaxPercent children. A
                            // missing child makes SelectSingleNode return null and the InnerText
                            // access throw. An unreadable number, parsed in the current culture,
                            // becomes 0.
                            var taxID = Convert.ToInt32(node.SelectSingleNode("TaxID").InnerText);
                            decimal.TryParse(node.SelectSingleNode("TaxValue").InnerText, out taxValue);
                            decimal.TryParse(node.SelectSingleNode("TaxPercent").InnerText, out taxPercent);
                            // The tuple order here is code, percent, fixed value.
                            taxListFree[j] = new Tuple<int, decimal, decimal>(taxID, taxPercent, taxValue);
                            totalPercent += taxPercent;
                        }
                        var pd = item.ProductDescription;
                        pd.TaxList = item.TaxList = taxListFree;
                        // item.Tax is the sum of the percents. For example, 0.06 and 0.02 give
                        // 0.08.
                        item.Tax = Convert.ToDouble(totalPercent);
                        item.IsTaxInclude = true;
                        r.SaleItems[i] = item;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a Hashtable of search keys, adding each optional filter only when its flag is
        /// set. A systemCategory of -1 means no category filter. Returns null when nothing is found
        /// and throws when more than one product matches. No indexId is assigned to the result.
        /// </summary>
        public Product SearchProduct(string lookup, bool currentStore, bool stockOnly, bool setCostMethod, bool setCustomer, int systemCategory)
        {
            var lookups = new Hashtable();
            lookups.Add("LookupString", lookup);
            if (currentStore)
                lookups.Add("StoreID", ApplicationClient.Instance.UserDefaultStore);
            if (stockOnly)
                lookups.Add("IsOnlyInStokItem", true);
            if (setCostMethod)
                lookups.Add("CostEvaluationMethod", (int)Config.GetConfigurationParameter("Sales.CostEvaluationMethod"));
            // The customer filter is added only when a customer is already set on pos.
            if (setCustomer && pos != null && pos.Customer != null)
                lookups.Add("CustomerId", pos.Customer.CustomerID);
            if (systemCategory != -1)
                lookups.Add("SystemCategory", systemCategory);

            var pds = pos.LookupProduct(lookups);
            if (pds.Count == 0)
                return null;

            if (pds.Count > 1)
                throw new Exception("Too many products found.");

            var product = new Product();
            AssingProductProperties(product, (MelreVex.Wireless.Business.Sales.ProductDescription)pds[0]);
            return product;
        }
        #endregion

        #region ExchangeOldToNewImplementation
        /// <summary>
        /// Reads the original sale from the response and takes the original store ID from column 11
        /// of the first Result row. It then asks for the original device's product description in
        /// that store. Any failure goes to the page's error callback and the chain stops.
        /// </summary>
        public void onOriginalStoreResponse(string response)
        {
            try
            {
                var responceMessage = wscommon.ResponseMessage.RestoreObject(response);

                var retDS = new DataSet();
                retDS.ReadXml(new StringReader(responceMessage.Data));
                if (retDS.Tables.Count == 0 || !retDS.Tables.Contains("Result") || retDS.Tables["Result"].Rows.Count == 0)
                    throw new Exception("The original transaction was not found.");
                var originalStoreId = (int)retDS.Tables["Result"].Rows[0][11];

                var description = new wscommon.RequestMessage("sp_execute", "spProduct_GetDescription");
                description.addParameter("ProductIDXML", null);
                // SecurityElement.Escape turns quotes, ampersands and angle brackets in the serial
                // into XML entities, so the serial cannot break the attribute value.
                description.addParameter("SerialXML", "<ROOT><SERIAL ID=\"" + System.Security.SecurityElement.Escape(originalDeviceSerial) + "\"/></ROOT>");
                description.addParameter("StoreXML", $"<ROOT><STORE ID=\"{originalStoreId}\"/></ROOT>");
                // Not limited to in-stock items, unlike the later lookup of the new device.
                description.addParameter("OnlyInStokItem", 0);
                description.addParameter("CostEvaluationMethod", 0);
                description.addParameter("FromSuggestedItem", 0);
                description.addReturnTable("Result");

                // The reply is handled by onProductDescriptionResponse, the next step of the
                // chain.
                var sentToResponseProcess = dataAccessBaseForm.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(onProductDescriptionResponse), description.ToString());
            }
            catch (Exception ex)
            {
                // With no error callback name the error is dropped silently. Otherwise the
                // Chromium browser is used when present, else the WinForms WebBrowser.
                if (!String.IsNullOrEmpty(exchangeErrorCallback))
                {
                    // JavaScriptStringEncode escapes the message so it can sit inside the
                    // single-quoted script literal.
                    if (ChromiumWebBrowser != null)
                        ChromiumWebBrowser.ExecuteScriptAsync(exchangeErrorCallback + "('" + System.Web.HttpUtility.JavaScriptStringEncode(ex.Message) + "');");
                    else
                        webBrowser1.Document.InvokeScript(exchangeErrorCallback, new[] { ex.Message });
                }

                return;
            }
        }

        /// <summary>
        /// Saves the original product's sale data in oldProductDescription, which the final step
        /// uses to build the return line. It then asks for the activation record of the original
        /// sale item.
        /// </summary>
        public void onProductDescriptionResponse(string response)
        {
            try
            {
                var responceMessage = wscommon.ResponseMessage.RestoreObject(response);

                var retDS = new DataSet();
                retDS.ReadXml(new StringReader(responceMessage.Data));
                if (retDS.Tables.Count == 0 || !retDS.Tables.Contains("Result") || retDS.Tables["Result"].Rows.Count == 0)
                    throw new Exception("The original product was not found.");

                // Columns are read by position and cast directly. A DBNull or a different type in
                // any of them throws and reaches the error callback.
                var productId = (int)retDS.Tables["Result"].Rows[0][0];
                var description = (string)retDS.Tables["Result"].Rows[0][2];
                var serial = (string)retDS.Tables["Result"].Rows[0][8];
                var salePrice = (decimal)retDS.Tables["Result"].Rows[0][5];
                var discount = (decimal)retDS.Tables["Result"].Rows[0][24];
                var tax = Convert.ToDecimal(retDS.Tables["Result"].Rows[0][9]);
                var taxCode = (int)retDS.Tables["Result"].Rows[0][12];
                var taxValue = (decimal)retDS.Tables["Result"].Rows[0][31];
                var taxMethod = (int)retDS.Tables["Result"].Rows[0][27];
                var cost = (decimal)retDS.Tables["Result"].Rows[0][23];
                var systemCategory = (int)retDS.Tables["Result"].Rows[0][3];
                // When the product has a discount, the minimum price is set to -99999.0. Otherwise
                // it comes from column 11.
                var minPrice = (discount > 0) ? -99999.0m : (decimal)retDS.Tables["Result"].Rows[0][11];
                // The sale transaction ID comes from the first row of a second table named Table2,
                // not from Result.
                var saleTransactionId = (int)retDS.Tables["Table2"].Rows[0][0];

                oldProductDescription = new ProductDefinition
                {
                    Description = description,
                    MinPrice = minPrice,
                    Discount = discount,
                    ProductId = productId,
                    ProductCost = cost,
                    SalePrice = salePrice,
                    SaleTransactionId = saleTransactionId,
                    Serial = serial,
                    SystemCategory = systemCategory,
                    Tax = tax,
                    TaxCode = taxCode,
                    TaxMethod = taxMethod,
                    TaxValue = taxValue
                };

                var storeId = ApplicationClient.Instance.UserDefaultStore;
                var get = new wscommon.RequestMessage("sp_execute", "spsl_GetReceiptItemActivation");
                get.addParameter("ItemID", oldProductDescription.SaleTransactionId);
                get.addReturnTable("Result");

                // The reply is handled by onTransactionDescription.
                var sentToResponseProcess = dataAccessBaseForm.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(onTransactionDescription), get.ToString());
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(exchangeErrorCallback))
                {
                    if (ChromiumWebBrowser != null)
                        ChromiumWebBrowser.ExecuteScriptAsync(exchangeErrorCallback + "('" + System.Web.HttpUtility.JavaScriptStringEncode(ex.Message) + "');");
                    else
                        webBrowser1.Document.InvokeScript(exchangeErrorCallback, new[] { ex.Message });
                }

                return;
            }
        }

        /// <summary>
        /// Copies the original sale's activation details from the first Result row into
        /// transactionDefenition. It then asks for the new device's description in the user's
        /// default store.
        /// </summary>
        public void onTransactionDescription(string response)
        {
            try
            {
                var responceMessage = wscommon.ResponseMessage.RestoreObject(response);

                var retDS = new DataSet();
                retDS.ReadXml(new StringReader(responceMessage.Data));
                if (retDS.Tables.Count == 0 || !retDS.Tables.Contains("Result") || retDS.Tables["Result"].Rows.Count == 0)
                    throw new Exception("The original transaction was not found.");

                transactionDefenition = new TransactionDefinition();
                transactionDefenition.BundleId = (int)retDS.Tables["Result"].Rows[0][0];
                transactionDefenition.ContractTypeId = (int)retDS.Tables["Result"].Rows[0][1];
                transactionDefenition.ContractTermId = (int)retDS.Tables["Result"].Rows[0][2];
                transactionDefenition.ContractTerms = (string)retDS.Tables["Result"].Rows[0][3];
                transactionDefenition.PlanCodeId = (int)retDS.Tables["Result"].Rows[0][4];
                transactionDefenition.ServicePlanId = (int)retDS.Tables["Result"].Rows[0][5];
                transactionDefenition.ApplicationId = (string)retDS.Tables["Result"].Rows[0][6];
                transactionDefenition.ActivationDate = (DateTime)retDS.Tables["Result"].Rows[0][7];
                transactionDefenition.Description = (string)retDS.Tables["Result"].Rows[0][8];
                transactionDefenition.PhoneUser = (string)retDS.Tables["Result"].Rows[0][9];
                transactionDefenition.BillingAddressStreetOne = (string)retDS.Tables["Result"].Rows[0][10];
                transactionDefenition.BillingAddressStreetTwo = (string)retDS.Tables["Result"].Rows[0][11];
                transactionDefenition.BillingAddressCity = (string)retDS.Tables["Result"].Rows[0][12];
                transactionDefenition.BillingAddressState = (string)retDS.Tables["Result"].Rows[0][13];
                transactionDefenition.BillingAddressZip = (string)retDS.Tables["Result"].Rows[0][14];
                transactionDefenition.PlanDescription = (string)retDS.Tables["Result"].Rows[0][15];
                transactionDefenition.PhoneNumber = (string)retDS.Tables["Result"].Rows[0][16];
                // Sim, DealercodeID and PlanCode become empty or null when their column is DBNull.
                // Every other column is cast directly and throws on DBNull.
                transactionDefenition.Sim = (retDS.Tables["Result"].Rows[0][17] != System.DBNull.Value) ? (string)retDS.Tables["Result"].Rows[0][17] : string.Empty;
                transactionDefenition.Pin = (string)retDS.Tables["Result"].Rows[0][18];
                transactionDefenition.DealercodeID = (retDS.Tables["Result"].Rows[0][19] != System.DBNull.Value) ? (int?)retDS.Tables["Result"].Rows[0][19] : null;
                transactionDefenition.MonthlyFee = (decimal)retDS.Tables["Result"].Rows[0][20];
                transactionDefenition.PlanCode = (retDS.Tables["Result"].Rows[0][21] != System.DBNull.Value) ? (string)retDS.Tables["Result"].Rows[0][21] : string.Empty;

                var storeId = ApplicationClient.Instance.UserDefaultStore;

                var description = new wscommon.RequestMessage("sp_execute", "spProduct_GetDescription");
                description.addParameter("ProductIDXML", null);
                // The new serial comes from newDeviceExchange, which ExchangeProduct set.
                description.addParameter("SerialXML", "<ROOT><SERIAL ID=\"" + System.Security.SecurityElement.Escape(newDeviceExchange) + "\"/></ROOT>");
                description.addParameter("StoreXML", $"<ROOT><STORE ID=\"{storeId}\"/></ROOT>");
                // Unlike the original-device lookup, only in-stock items are returned here.
                description.addParameter("OnlyInStokItem", 1);
                description.addParameter("CostEvaluationMethod", 0);
                description.addParameter("FromSuggestedItem", 0);
                description.addReturnTable("Result");

                var sentToResponseProcess = dataAccessBaseForm.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(onProductDescriptionNewResponse), description.ToString());
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(exchangeErrorCallback))
                {
                    if (ChromiumWebBrowser != null)
                        ChromiumWebBrowser.ExecuteScriptAsync(exchangeErrorCallback + "('" + System.Web.HttpUtility.JavaScriptStringEncode(ex.Message) + "');");
                    else
                        webBrowser1.Document.InvokeScript(exchangeErrorCallback, new[] { ex.Message });
                }

                return;
            }
        }

        /// <summary>
        /// Ends the chain. If the new device is found, it switches to exchange mode and adds both
        /// the return of the original product and an activation of the new one. If not, it switches
        /// to return mode and adds only the return. Either way the success callback then runs.
        /// </summary>
        public void onProductDescriptionNewResponse(string response)
        {
            try
            {
                var responceMessage = wscommon.ResponseMessage.RestoreObject(response);

                var retDS = new DataSet();
                retDS.ReadXml(new StringReader(responceMessage.Data));
                // The test looks at the first table, while the values below are read from the
                // table named Result.
                if (retDS.Tables.Count > 0 && retDS.Tables[0].Rows.Count > 0)
                {
                    var productId = (int)retDS.Tables["Result"].Rows[0][0];
                    var description = (string)retDS.Tables["Result"].Rows[0][2];
                    var serial = (string)retDS.Tables["Result"].Rows[0][8];
                    var salePrice = (decimal)retDS.Tables["Result"].Rows[0][5];
                    var discount = (decimal)retDS.Tables["Result"].Rows[0][24];
                    var tax = Convert.ToDecimal(retDS.Tables["Result"].Rows[0][9]);
                    var taxValue = (decimal)retDS.Tables["Result"].Rows[0][31];
                    var taxCode = (int)retDS.Tables["Result"].Rows[0][12];
                    var taxMethod = (int)retDS.Tables["Result"].Rows[0][27];
                    var cost = (decimal)retDS.Tables["Result"].Rows[0][23];
                    var systemCategory = (int)retDS.Tables["Result"].Rows[0][3];
                    var minPrice = (discount > 0) ? -99999.0m : (decimal)retDS.Tables["Result"].Rows[0][11];

                    SetExchangeMode();
                    // Returns the original product as quantity -1 in the original bundle, linked
                    // to its sale transaction ID. In this branch the return's extra text is empty.
                    pos.AddReturn(transactionDefenition.BundleId, oldProductDescription.ProductId, oldProductDescription.Description, oldProductDescription.Serial, -1, oldProductDescription.SalePrice, oldProductDescription.Discount, oldProductDescription.Tax, oldProductDescription.TaxValue, oldProductDescription.TaxMethod, oldProductDescription.ProductCost, false, MelreVex.Wireless.Business.Dictionaries.InventoryType.NewUsed, oldProductDescription.SystemCategory, oldProductDescription.MinPrice, string.Empty, transactionDefenition.BundleId, oldProductDescription.SaleTransactionId, false);
                    // The new product is activated in the same bundle. The first caret-separated
                    // text records the exchange: bundle ID, new serial, product ID, description,
                    // N, today's date at midnight, a label, the store and the user name.
                    pos.AddProductActivation(productId, transactionDefenition.BundleId, description, 1, salePrice, MelreVex.Wireless.Business.Dictionaries.InventoryType.NewUsed, systemCategory, taxCode, serial,
                        "CellPhoneExchange^" + transactionDefenition.BundleId + "^" + serial + "^" + productId + "^" + description + "^N^" + DateTime.Now.ToString("yyyy-MM-dd") + "T00:00:00^Original Phone Serial #^" + ApplicationClient.Instance.UserDefaultStore + "^" + ApplicationClient.Instance.UserName,
                        (decimal)minPrice, cost,
                    string.Format("Activation^{0}^{1}^{2}^{3}T00:00:00^^$$DEPOSIT$$^^{4}^^{5}^{6}^{7}^{8}^{9}^{10}^{11}^{12}^0^{13}^N^{14}^{15}^0^N^{16}^{17}^{18}^{19}^{20}^1^^^^{21}^^",
                            transactionDefenition.ContractTerms, transactionDefenition.ApplicationId, transactionDefenition.BundleId, transactionDefenition.ActivationDate.ToString("yyyy-MM-dd"), transactionDefenition.PhoneUser, transactionDefenition.BillingAddressStreetOne, transactionDefenition.BillingAddressStreetTwo, transactionDefenition.BillingAddressCity, transactionDefenition.BillingAddressState, transactionDefenition.BillingAddressZip, transactionDefenition.PlanDescription, transactionDefenition.ServicePlanId, serial, description, transactionDefenition.PhoneNumber, transactionDefenition.Sim, transactionDefenition.Pin, transactionDefenition.DealercodeID == null ? string.Empty : transactionDefenition.DealercodeID.ToString(), transactionDefenition.ContractTermId, transactionDefenition.ContractTypeId, transactionDefenition.PlanCodeId, transactionDefenition.PlanCode));
                }
                else
                {
                    // With no new device found, the exchange text records newDeviceExchange with
                    // product ID 0 and an empty description, and carries Y where the exchange
                    // branch has N.
                    SetReturnMode();
                    pos.AddReturn(transactionDefenition.BundleId, oldProductDescription.ProductId, oldProductDescription.Description, oldProductDescription.Serial, -1, oldProductDescription.SalePrice, oldProductDescription.Discount, oldProductDescription.Tax, oldProductDescription.TaxValue, oldProductDescription.TaxMethod, oldProductDescription.ProductCost, false, MelreVex.Wireless.Business.Dictionaries.InventoryType.NewUsed, oldProductDescription.SystemCategory, oldProductDescription.MinPrice, "CellPhoneExchange^" + transactionDefenition.BundleId + "^" + newDeviceExchange + "^0^^Y^" + DateTime.Now.ToString("yyyy-MM-dd") + "T00:00:00^Original Phone Serial #^" + ApplicationClient.Instance.UserDefaultStore + "^" + ApplicationClient.Instance.UserName, transactionDefenition.BundleId, oldProductDescription.SaleTransactionId, false);
                }

                // The success callback is called with no arguments and only when a name was given.
                if (!String.IsNullOrEmpty(exchangeCallback))
                {
                    if (ChromiumWebBrowser != null)
                        ChromiumWebBrowser.ExecuteScriptAsync(exchangeCallback + "();");
                    else
                        webBrowser1.Document.InvokeScript(exchangeCallback);
                }
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(exchangeErrorCallback))
                {
                    if (ChromiumWebBrowser != null)
                        ChromiumWebBrowser.ExecuteScriptAsync(exchangeErrorCallback + "('" + System.Web.HttpUtility.JavaScriptStringEncode(ex.Message) + "');");
                    else
                        webBrowser1.Document.InvokeScript(exchangeErrorCallback, new[] { ex.Message });
                }

                return;
            }
        }

        /// <summary>
        /// Starts an exchange. It stores the callbacks and both serials in fields for the response
        /// handlers, then asks whether the new serial is in stock at the user's default store.
        /// onIsProductInStock handles that reply.
        /// </summary>
        public void ExchangeProduct(string originalDeviceSerial, string newDeviceSerial, string callback, string errorcallback)
        {
            exchangeCallback = callback;
            exchangeErrorCallback = errorcallback;
            newDeviceExchange = newDeviceSerial;
            // The stored original serial is used later by onOriginalStoreResponse for the
            // original-device lookup.
            this.originalDeviceSerial = originalDeviceSerial;
            var storeId = ApplicationClient.Instance.UserDefaultStore;
            try
            {
                #region check new device

                var message = new wscommon.RequestMessage("sp_execute", "spsl_getStock_LotPresentQuantitybySerial");
                message.addParameter("serialNo", newDeviceSerial);
                message.addParameter("locationID", storeId);
                message.addReturnTable("Result");

                var sentToResponseProcess = dataAccessBaseForm.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(onIsProductInStock), message.ToString());
                #endregion

            }
            catch (Exception ex)
            {
                // Only errors raised while sending the request are caught here. Later failures are
                // reported by the response handlers.
                if (!String.IsNullOrEmpty(exchangeErrorCallback))
                {
                    if (ChromiumWebBrowser != null)
                        ChromiumWebBrowser.ExecuteScriptAsync(exchangeErrorCallback + "('" + System.Web.HttpUtility.JavaScriptStringEncode(ex.Message) + "');");
                    else
                        webBrowser1.Document.InvokeScript(exchangeErrorCallback, new[] { ex.Message });
                }

                return;
            }
        }
        #endregion
    }
}
