/*
 * Implements the cash register interface on the form by forwarding most calls to the form's own
 * members, the customer panel's slip buttons, the sale items grid, the process component's current
 * receipt and Projects32Linker for customer lookups. The string product lookups both go through
 * SearchProduct but treat several matches differently, while the hashtable lookup calls a named
 * searcher through TransportFacade directly. UpdateSaleItem merges chosen fields from a source
 * item into an existing grid row and then refreshes totals. Two private helpers send a raw message
 * to the server and build a select message for XCharge transactions from the pin pad's last
 * response.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using System.Xml.Serialization;
using System.Data;
using System.ComponentModel;
using System.Globalization;



using ClientLibraryLinker;


using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Sales;

using MelreVex.Wireless.Business.Dictionaries;

using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Client.Exceptions;


using MelreVex.Wireless.Documents.Sales;

using ValnoLia.Contract.Coupons;


using Newtonsoft.Json;

namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// Summary description for CashRegisterForm.
	/// </summary>
	public partial class CashRegisterForm : ModalForm, ICashRegister
	{
        #region Implementation

        public void AddActivation(string sActivationStringData, DataRow oActivation, object minPrice,
            object m_EsnSimMinPrice, DataRow oPhone, DataRow oSim, DataRow oDeposit)
        {
            
        }

        #endregion

        #region Impersonalization

        #region ICashRegister Members

        bool ICashRegister.IsFRU
        {
            get { return this.IsFRU; }
        }

        bool ICashRegister.ReturnHasItemFromReceipt
        {
            get { return ReturnHasItemFromReceipt; }
        }

        /// <summary>
        /// A null customer triggers the customer slip's Add New button handler with null sender and
        /// arguments and then returns null; any non-null customer throws NotSupportedException.
        /// </summary>
        Customer ICashRegister.CreateUpdateCustomer(Customer customer)
        {
            if (customer == null)
            {
                CustomerPanel.Slip.etb_Customer.btAddNew_Click(null, null);
            }
            else
            {
                throw new NotSupportedException();
            }
            return null;
        }
               
        /// <summary>
        /// Runs the slip's Select Entity button handler as if the button were clicked, with null
        /// sender and arguments.
        /// </summary>
        void ICashRegister.SelectExistingCustomer()
        {
            CustomerPanel.Slip.etb_Customer.btSelectEntity_Click(null, null);
        }

        /// <summary>
        /// The grid control is returned as object, so callers must cast it to use it.
        /// </summary>
        object ICashRegister.GetProductGrid()
        {
            return dgSaleItems;
        }

        Receipt ICashRegister.GetReceipt()
        {
            return cashRegisterProcessComponent.CurrentReceipt;
        }

        Customer ICashRegister.LookupCustomer(Form parentForm, Customer customer, bool isEpaySSCustomization)
        {
            return Projects32Linker.GetSystemCustomer(parentForm, customer, isEpaySSCustomization);
        }

        Customer ICashRegister.LookupCustomer(Form parentForm, Customer customer)
        {
            return Projects32Linker.GetSystemCustomer(parentForm, customer);
        }

        Customer ICashRegister.LookupCustomer(Form parentForm, string firstName, string lastName, string primaryPhone)
        {
            return Projects32Linker.GetSystemCustomer(parentForm, firstName, lastName, primaryPhone);
        }

        ProductDescription ICashRegister.LookupProduct(int productId)
        {
	        return GetProductDescriptionStockDiscount(productId, null, true);
        }
        
        /// <summary>
        /// Returns a product only for exactly one match; a null result or no match gives null, and
        /// two or more matches show an error naming the lookup text and also give null.
        /// </summary>
        ProductDescription ICashRegister.LookupProduct(string lookup)
        {
            CashRegisterProductLookUp products = SearchProduct(lookup);

            if (products == null || products.Products.Count == 0)
            {
                return null;
            }
            else if (products.Products.Count > 1)
            {
                MessageBox.Show("Too many products found for SKU '" + lookup + "'", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            } 
            else
            {
                return products.Products[0] as ProductDescription;
            }
        }

        /// <summary>
        /// Unlike the string LookupProduct, several matches are not an error here; the first one in
        /// the list is returned.
        /// </summary>
        ProductDescription ICashRegister.LookupFirstProduct(string sku)
        {
	        CashRegisterProductLookUp products = SearchProduct(sku);
                
	        if (products == null || products.Products.Count == 0) return null;
	        else
	        {
		        return products.Products[0] as ProductDescription;
	        }
        }

        /// <summary>
        /// The hashtable is passed unchanged as the criteria for the
        /// "CashRegister.ProductLookUpSearcher" call; a ConnectionFailException is logged and
        /// turned into a null result, while other exceptions reach the caller.
        /// </summary>
        ArrayList ICashRegister.LookupProduct(Hashtable hash)
        {
            CashRegisterProductLookUp products = null;
            try
            {
                products = TransportFacade.CallDac(
                    "CashRegister.ProductLookUpSearcher", hash) as CashRegisterProductLookUp;
            }
            catch (ConnectionFailException exc)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(exc);
                return null;
            }
            return products.Products;
        }

        int ICashRegister.NewBundle()
        {
            return GetNextBundleInternal();
        }

        void ICashRegister.SetCurrentSaleItem(SaleItem saleItem)
        {
            SetCurrentSaleItem(saleItem);
        }

        void ICashRegister.UpdateSaleItem(SaleItem sourceItem, int index)
        {
            UpdateSaleItem(sourceItem, index);
        }
        /// <summary>
        /// The index is one-based: index 1 edits Rows[0]. Text fields and decimals are copied only
        /// when the source has a non-empty or non-zero value, so blank source fields keep the
        /// target's values, while IsFinanced, EdlpPrice and SystemCategory are always copied.
        /// </summary>
        void UpdateSaleItem(SaleItem sourceItem, int index)
        {
            SaleItem targetItem = (SaleItem)dgSaleItems.Rows[index - 1].ListObject;
            if (!string.IsNullOrEmpty(sourceItem.Discounts))
                targetItem.Discounts = sourceItem.Discounts;
            if (!string.IsNullOrEmpty(sourceItem.Description))
                targetItem.Description = sourceItem.Description;
            if (sourceItem.Discount != 0.0m)
                targetItem.Discount = sourceItem.Discount;
            if (sourceItem.ProductCost != 0.0m)
                targetItem.ProductCost = sourceItem.ProductCost;
            targetItem.ProductDescription.IsFinanced = sourceItem.ProductDescription.IsFinanced;
            if (!string.IsNullOrEmpty(sourceItem.QUAVONIXId))
                targetItem.QUAVONIXId = sourceItem.QUAVONIXId;
            // For a non-EDLP source a zero price is treated as "no price" and the target keeps its
            // own, but an EDLP source price is copied even when zero; for example a source
            // UnitPrice of 0 leaves a target at 19.99 unchanged unless EdlpPrice is true, which
            // sets it to 0.
            if (!sourceItem.EdlpPrice)
            {
                if (sourceItem.UnitPrice != 0.0m)
                    targetItem.UnitPrice = sourceItem.UnitPrice;
            }
            else
            {
                targetItem.UnitPrice = sourceItem.UnitPrice;
            }
            targetItem.EdlpPrice = sourceItem.EdlpPrice;
            targetItem.SystemCategory = sourceItem.SystemCategory;
            // The row's item is edited in place, so totals are recomputed here to reflect the new
            // prices and discounts.
            RefreshTotals();
        }

        void ICashRegister.SetCurrentSaleItem(SaleItem sourceItem, bool isSuggestItem, bool withActivation, int activationLineNumber, bool isCheckSystemCategoryDisabled)
        {
            SetCurrentSaleItem(sourceItem, isSuggestItem, withActivation, activationLineNumber, isCheckSystemCategoryDisabled);
        }

        void ICashRegister.SetTradeInProduct(SaleItem sourceItem, bool isSuggestItem, bool withActivation, int activationLineNumber, bool isCheckSystemCategoryDisabled)
        {
            SetTradeInProduct(sourceItem, isSuggestItem, withActivation, activationLineNumber, isCheckSystemCategoryDisabled);
        }

        void ICashRegister.ERCTradeIn(SaleItem sourceItem, bool isSuggestItem, string reasonCode, bool withActivation, int activationLineNumber, bool isCheckSystemCategoryDisabled)
        {
            ERCTradeIn(sourceItem, isSuggestItem, reasonCode, withActivation, activationLineNumber, isCheckSystemCategoryDisabled);
        }

        #endregion

        #endregion

        #region MPurchase

        /// <summary>
        /// Hands the message to TransportFacade.CallSendToServer with null as its second argument
        /// and returns its string result.
        /// </summary>
        private string SendToServer(string messagetoserver)
        {
            return TransportFacade.CallSendToServer(messagetoserver,null);
        }

        #endregion

        #region XCharge

        /// <summary>
        /// Returns null while an authorization is pending or when the pin pad's response lacks a
        /// transaction number or authorization code, so a message is built only from a complete
        /// response.
        /// </summary>
        private static wscommon.SelectMessage GetSqlRequestMessge()
        {
            if (PinPadDirector.PinPad.HasPendingAuth)
                return null;
            if (string.IsNullOrEmpty(PinPadDirector.PinPad.RespTransactionNo) || string.IsNullOrEmpty(PinPadDirector.PinPad.RespAuthCode))
                return null;
            long transactionNo;
            // The parsed number itself is not used later; the check only rejects text that is not
            // an integer, such as "12A", before the raw string is placed in the Where clause.
            if (!long.TryParse(PinPadDirector.PinPad.RespTransactionNo, NumberStyles.Integer, CultureInfo.InvariantCulture, out transactionNo))
                return null;
            // Matches the XCharge transaction row by response transaction ID, authorization code
            // and amount. Single quotes in the code are doubled so they stay inside the SQL
            // literal, and the amount is written with two decimals in the invariant culture, so
            // 12.5 becomes "12.50" whatever the local decimal separator.
            return new wscommon.SelectMessage("sl_XChargeTransactions")
                {
                    Where = string.Format("ResponseTransactionID = {0} AND AuthorizationCode = '{1}' AND Amount = {2}",
                        string.IsNullOrEmpty(PinPadDirector.PinPad.RespTransactionNo) ? "NULL" : PinPadDirector.PinPad.RespTransactionNo,
                        PinPadDirector.PinPad.RespAuthCode.Replace("'", "''"),
                        PinPadDirector.PinPad.CashRegisterAmount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))
                };
        }

        #endregion
    }
}
