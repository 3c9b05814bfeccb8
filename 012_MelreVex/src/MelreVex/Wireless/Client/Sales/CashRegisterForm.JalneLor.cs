/*
 * Adds bill payment lines to the cash register from two wizards and from activation callbacks. The
 * SELTAVO button runs a wizard and reads the signs of the returned bill amount and wallet amount
 * to pick sale, return or exchange mode, opening a new register when the current one already holds
 * lines. It then matches or replaces the receipt's customer and adds up to four lines that share
 * bundle IDs, locking their unit price in the grid. DataReceived picks or opens a register,
 * assigns the document's customer and passes the register to CreateActivation; ActivationCompleted
 * adds the bill and wallet lines for a document. The TIO button follows a similar permission,
 * duplicate and customer flow, then adds a service line and an optional fee line.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using ValnoLia.Client.JalneLor;
using ValnoLia.Client.Modules.TIO;
using ValnoLia.Client.Modules.JalneLor;

using ValnoLia.Modules.Contract.TIO;
using ValnoLia.Modules.Contract.JalneLor;

using MelreVex.Wireless.Client.Sales.Forms;

using wtb = MelreVex.Wireless.Business;
using wtd = MelreVex.Wireless.Documents.Sales;
namespace MelreVex.Wireless.Client.Sales{
    public partial class CashRegisterForm : MelreVex.Wireless.Client.Common.Forms.ModalForm, wtd.ICashRegister, MelreVex.Wireless.Client.IWirelessForm, ValnoLia.Client.JalneLor.IJalneLor, ICashRegisterFormPager
    {
         #region SELTAVO
        /// <summary>
        /// Steps run in a fixed order: permission check, duplicate check, wizard, mode choice,
        /// customer, then lines. The mode switch and any new register happen before the customer
        /// lookup. If that lookup returns null, the handler returns with the new mode or new
        /// register already in place and no lines added.
        /// </summary>
        internal void btnSELTAVO_Click(object sender, EventArgs e)
        {

            // Unless the permission lookup returns NoSelect, the permission message is shown and
            // nothing else runs.
            if (WirelessClient.ApplicationClient.ItemPermission(@"M010A002S007") != wscommon.Accessible.NoSelect)
            {
                MessageBox.Show(
                                    Properties.Resources.BillPaymentPermission,
                                    ResManager.DefaultMessageCaption
                                );
                return;
            }

            // Stops before the wizard opens when any line of the current receipt is already a bill
            // payment product.
            if (IsBillPaymentProductsExist())
            {
                MessageBox.Show(Sales.Properties.Resources.BillPaymentProductAlreadyInPOS, ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Only the store ID and the current customer's primary phone go to the wizard. With no
            // customer on the receipt, an empty phone is passed.
            wtb.LocationItem store = GetCurrentStore();
            string phone = (Customer == null) ? string.Empty : Convert.ToString(Customer.PrimaryPhone);

            // A null result ends the handler with the register untouched.
            JalneLorServiceSchema jalnelorService = ValnoLia.Client.Modules.JalneLor.JalneLorWizardForm.ExecuteWizard(this, phone, store.ID, Config.CRRN, -1);
            if (jalnelorService == null)
            {
                return;
            }

            // Processes pending window messages before the register and grid are modified.
            System.Windows.Forms.Application.DoEvents();
            System.Windows.Forms.Application.DoEvents();

            // Requires a non-null wizard result with at least one CustomerInquiryResponse row;
            // only the first row is used.
            JalneLorServiceSchema.CustomerInquiryResponseRow seltavoWizardCustResponse = jalnelorService.CustomerInquiryResponse[0];

            string fname = seltavoWizardCustResponse.UserFirstName;
            string lname = seltavoWizardCustResponse.UserLastName;
            string compName = seltavoWizardCustResponse.CompanyName;
            string pNum = seltavoWizardCustResponse.UserPhone1;
            // These three variables always point at the register that receives the lines. They are
            // reassigned together whenever a new register is opened, and every later customer and
            // line step uses them.
            CashRegisterForm cashRegisterFormNew = this; wtd.ICashRegister cashRegister = this;
            UltraGrid grd = cashRegister.GetProductGrid() as UltraGrid;

            #region YeniSatır veyaMevcut Satıra Ekle

            // Mode is chosen from the signs of the two amounts. One or both negative and none
            // positive gives return mode. Opposite signs give product exchange. Both positive
            // gives sale mode. Any other combination (one zero and the other positive, or both
            // zero) leaves the mode as it is.
            if (seltavoWizardCustResponse.Amount < 0 && seltavoWizardCustResponse.walletAmount == 0)
            {
                // The switch happens only when the register is not already in return mode, or when
                // the return holds an item from a receipt. Otherwise the amount stays negative,
                // and its line is later added with quantity -1.
                if (Mode != wtd.CashRegisterModeType.Return || ReturnHasItemFromReceipt)
                {
                    if (cashRegister.AreAnyProducts())
                    {
                        // Existing lines are not mixed into the return. A new register is opened
                        // in return mode, and the current one keeps its lines.
                        cashRegister = cashRegister.OpenNewCashRegister();
                        cashRegisterFormNew = cashRegister as CashRegisterForm;
                        grd = cashRegister.GetProductGrid() as UltraGrid;
                        cashRegisterFormNew.Mode = wtd.CashRegisterModeType.Return;
                    }
                    else
                    {
                        cashRegister.Mode = wtd.CashRegisterModeType.Return;
                    }
                    // The amount is stored as a positive value for return mode. For example,
                    // -25.50 becomes 25.50, so the bill line later gets quantity 1 and sale price
                    // 25.50.
                    seltavoWizardCustResponse.Amount = seltavoWizardCustResponse.Amount * -1;
                }
            }
            else if (seltavoWizardCustResponse.Amount == 0 && seltavoWizardCustResponse.walletAmount < 0)
            {
                // Wallet-only refund: the same rule as the bill-only case, applied to
                // walletAmount.
                if (Mode != wtd.CashRegisterModeType.Return || ReturnHasItemFromReceipt)
                {
                    if (cashRegister.AreAnyProducts())
                    {
                        cashRegister = cashRegister.OpenNewCashRegister();
                        cashRegisterFormNew = cashRegister as CashRegisterForm;
                        grd = cashRegister.GetProductGrid() as UltraGrid;
                        cashRegisterFormNew.Mode = wtd.CashRegisterModeType.Return;
                    }
                    else
                    {
                        cashRegister.Mode = wtd.CashRegisterModeType.Return;
                    }
                    seltavoWizardCustResponse.walletAmount = seltavoWizardCustResponse.walletAmount * -1;
                }
            }
            else if (seltavoWizardCustResponse.Amount < 0 && seltavoWizardCustResponse.walletAmount < 0)
            {
                // Both amounts negative: the register goes to return mode and both amounts are
                // negated, so both lines get quantity 1.
                if (Mode != wtd.CashRegisterModeType.Return || ReturnHasItemFromReceipt)
                {
                    if (cashRegister.AreAnyProducts())
                    {
                        cashRegister = cashRegister.OpenNewCashRegister();
                        cashRegisterFormNew = cashRegister as CashRegisterForm;
                        grd = cashRegister.GetProductGrid() as UltraGrid;
                        cashRegisterFormNew.Mode = wtd.CashRegisterModeType.Return;
                    }
                    else
                    {
                        cashRegister.Mode = wtd.CashRegisterModeType.Return;
                    }
                    seltavoWizardCustResponse.Amount = seltavoWizardCustResponse.Amount * -1;
                    seltavoWizardCustResponse.walletAmount = seltavoWizardCustResponse.walletAmount * -1;
                }
            }
            else if (
                ((seltavoWizardCustResponse.Amount > 0) && (seltavoWizardCustResponse.walletAmount < 0)) ||
                ((seltavoWizardCustResponse.Amount < 0) && (seltavoWizardCustResponse.walletAmount > 0))
                )
            {
                // Opposite signs: no amount is negated, so one line is later added with quantity 1
                // and the other with -1. For example, Amount 30 and walletAmount -10 give a bill
                // line of +1 at 30 and a wallet line of -1 at 10.
                if (cashRegister.AreAnyProducts())
                {
                    cashRegister = cashRegister.OpenNewCashRegister();

                    cashRegisterFormNew = cashRegister as CashRegisterForm;
                    grd = cashRegister.GetProductGrid() as UltraGrid;
                    cashRegisterFormNew.Mode = wtd.CashRegisterModeType.ProductExchange;
                    // isProductExchange is set in both branches, whether or not a new register was
                    // opened.
                    isProductExchange = true;
                }
                else
                {
                    cashRegister.Mode = wtd.CashRegisterModeType.ProductExchange;
                    isProductExchange = true;
                }
            }
            else if (seltavoWizardCustResponse.Amount > 0 && seltavoWizardCustResponse.walletAmount > 0)
            {
                // Both positive: nothing changes if the register is already in sale mode.
                // Otherwise a register holding lines is replaced by a new one in sale mode.
                if (Mode != wtd.CashRegisterModeType.Sale)
                {
                    if (cashRegister.AreAnyProducts())
                    {
                        cashRegister = cashRegister.OpenNewCashRegister();
                        cashRegisterFormNew = cashRegister as CashRegisterForm;
                        grd = cashRegister.GetProductGrid() as UltraGrid;
                        cashRegisterFormNew.Mode = wtd.CashRegisterModeType.Sale;
                    }
                    else
                    {
                        cashRegister.Mode = wtd.CashRegisterModeType.Sale;
                    }
                }
            }

            #endregion

            #region Müşteri Yoksa Son Çeviri Müşterisine Ata.
            // The wizard's customer is compared with the target register's customer. If first
            // name, last name and phone all match, the existing customer stays and no lookup is
            // made.
            if (cashRegisterFormNew.Customer != null)
            {
                // Values are compared as strings, so a phone stored in a different format counts
                // as a different customer.
                if (!fname.Equals(Convert.ToString(cashRegisterFormNew.Customer.FirstName)) ||
                    !lname.Equals(Convert.ToString(cashRegisterFormNew.Customer.LastName)) ||
                    !pNum.Equals(Convert.ToString(cashRegisterFormNew.Customer.PrimaryPhone))
                    )
                {
                    // The user is asked only when the register already has lines. Without lines,
                    // the customer is replaced silently.
                    if (((wtd.ICashRegister)cashRegisterFormNew).AreAnyProducts())
                    {
                        using (CustomersWhatToDoForm form = new CustomersWhatToDoForm())
                        {
                            DialogResult result = form.ShowDialog(cashRegisterFormNew);

                            // Yes keeps this register: after a successful lookup it is cleared and
                            // the looked-up customer is assigned.
                            if (result == DialogResult.Yes)
                            {
                                wtb.Dictionaries.Customer customer = SELTAVOCustomerLookup(fname, lname, pNum, compName);

                                if (customer == null)
                                {
                                    // A null lookup ends the handler before any line is added and
                                    // before the register is cleared.
                                    return;
                                }

                                cashRegisterFormNew.Clear();
                                cashRegisterFormNew.SetCustomer(customer, true);

                            }
                            else if (result == DialogResult.No)
                            {
                                // No opens a separate register under the same MDI parent. It is
                                // shown before the lookup, so it remains open and empty if the
                                // lookup returns null.
                                cashRegisterFormNew = new CashRegisterForm();
                                cashRegisterFormNew.MdiParent = this.MdiParent;
                                cashRegisterFormNew.Show();
                                wtb.Dictionaries.Customer customer = SELTAVOCustomerLookup(fname, lname, pNum, compName);
                                if (customer == null)
                                {
                                    return;
                                }
                                // NewSale runs before SetCustomer, so the customer is attached to
                                // a fresh sale.
                                cashRegisterFormNew.NewSale();
                                cashRegisterFormNew.SetCustomer(customer, true);
                            }
                            else
                            {
                                // Any other dialog result cancels without adding lines.
                                return;
                            }
                        }
                    }
                    else
                    {
                        // With no lines on the register, the customer is replaced without asking.
                        wtb.Dictionaries.Customer customer = SELTAVOCustomerLookup(fname, lname, pNum, compName);

                        if (customer == null) { return; }
                        cashRegisterFormNew.SetCustomer(customer, true);
                    }
                }
            }
            else
            {
                // With no customer on the register, the looked-up customer is assigned. A null
                // lookup ends the handler.
                wtb.Dictionaries.Customer customer = SELTAVOCustomerLookup(fname, lname, pNum, compName);

                if (customer == null) { return; }
                cashRegisterFormNew.SetCustomer(customer, true);
            }
            #endregion
            // All line building and adding runs inside this block, so an exception is reported in
            // a message box and the grid's update suspension is always ended.
            try
            {
                // Suspends grid painting while lines are added; the finally block resumes it.
                grd.BeginUpdate();
                // Amounts written into Serviceinfo always use a period as the decimal separator,
                // whatever culture the workstation uses.
                CultureInfo cultureUS = CultureInfo.GetCultureInfo("en-US");
                //For SaleItem
                wtb.Sales.SaleItem saleSaleItem = null;


                #region First Product (Ödeme Item)
                // The bill line (product 40000) is built only for a nonzero bill amount.
                if (0 != seltavoWizardCustResponse.Amount)
                {
                    wtb.Sales.ProductDescription product = cashRegisterFormNew.GetProductDescriptionStockDiscount(40000, null, true);
                    // Serviceinfo has the form account number, caret, amount, for example
                    // "12345^25.50". The amount here is the value after any negation above.
                    product.Serviceinfo = String.Concat(seltavoWizardCustResponse.AccountNumber + "^" + seltavoWizardCustResponse.Amount.ToString(cultureUS));
                    product.Discount = 0;
                    product.EquipmentRebate = 0;
                    // The sign moves into the quantity and the price is kept positive. An Amount
                    // of -30 gives quantity -1 and SalePrice 30.
                    product.Quantity = seltavoWizardCustResponse.Amount > 0 ? 1 : -1;
                    product.SalePrice = Math.Abs(seltavoWizardCustResponse.Amount);
                    saleSaleItem = product;
                    saleSaleItem.LookUp = product.ProductID.ToString();
                    // The bill line starts a new bundle; the fee line later joins it.
                    saleSaleItem.BundleID = cashRegisterFormNew.GetNextBundleInternal();
                    saleSaleItem.Quantity = product.Quantity;
                }
                #endregion

                #region Second Product (Wallet Item from JalneLor)
                wtb.Sales.SaleItem saleSaleItem2 = null;
                wtb.Sales.SaleItem saleSaleItemJalneLorPrice = null;
                // The wallet line (product 40007) is built only for a nonzero wallet amount, with
                // the same sign-to-quantity rule as the bill line.
                if (seltavoWizardCustResponse.walletAmount != 0)
                {
                    wtb.Sales.ProductDescription product2 = cashRegisterFormNew.GetProductDescriptionStockDiscount(40007, null, true);
                    product2.Serviceinfo = String.Concat(seltavoWizardCustResponse.AccountNumber + "^" + seltavoWizardCustResponse.walletAmount.ToString(cultureUS));
                    product2.Discount = 0;
                    product2.EquipmentRebate = 0;
                    product2.Quantity = seltavoWizardCustResponse.walletAmount > 0 ? 1 : -1;
                    product2.SalePrice = Math.Abs(seltavoWizardCustResponse.walletAmount);
                    saleSaleItem2 = product2;
                    saleSaleItem2.LookUp = product2.ProductID.ToString();
                    // Bundle rule: with a bill line and exchange mode, the wallet line takes the
                    // next bundle (bill bundle 5 gives 6). With a bill line in other modes, it
                    // shares the bill's bundle. Without a bill line, it takes a new bundle of its
                    // own.
                    saleSaleItem2.BundleID = (saleSaleItem != null) ? ((wtd.CashRegisterModeType.ProductExchange == cashRegisterFormNew.Mode) ? (saleSaleItem.BundleID + 1) : saleSaleItem.BundleID) : cashRegisterFormNew.GetNextBundleInternal();
                    saleSaleItem2.Quantity = product2.Quantity;
                }
                #endregion

                #region Third Product (SELTAVO Fee Product)
                // The fee line (product 40001) is built every time. It is added to the grid only
                // together with the bill line, either in the plain path or in the exchange path.
                wtb.Sales.ProductDescription product3 = cashRegisterFormNew.GetProductDescriptionStockDiscount(40001, null, true);
                product3.Discount = 0;
                product3.EquipmentRebate = 0;
                // The quantity follows the bill line, or the wallet line if there is no bill line.
                // With neither line, the quantity and bundle are left as the product description
                // returned them.
                if (saleSaleItem != null)
                    product3.Quantity = saleSaleItem.Quantity;
                else if (saleSaleItem2 != null)
                    product3.Quantity = saleSaleItem2.Quantity;
                // Serviceinfo uses the bill amount even when the quantity came from the wallet
                // line.
                product3.Serviceinfo = String.Concat(seltavoWizardCustResponse.AccountNumber + "^" + seltavoWizardCustResponse.Amount.ToString(cultureUS));
                wtb.Sales.SaleItem saleSaleItem3 = product3;
                saleSaleItem3.LookUp = product3.ProductID.ToString();
                if (saleSaleItem != null)
                    saleSaleItem3.BundleID = saleSaleItem.BundleID;
                else if (saleSaleItem2 != null)
                    saleSaleItem3.BundleID = saleSaleItem2.BundleID;
                saleSaleItem3.Quantity = product3.Quantity;
                #endregion
                #region Forth Product (SELTAVO Product-Second Product For ProductExchange Mode)

                // In exchange mode the wallet line gets its own fee line (product 40001). It has
                // the wallet quantity, the wallet amount in Serviceinfo, and the wallet bundle.
                if (
                    (wtd.CashRegisterModeType.ProductExchange == cashRegisterFormNew.Mode)
                    && saleSaleItem2 != null
                    )
                {
                    wtb.Sales.ProductDescription product4 = cashRegisterFormNew.GetProductDescriptionStockDiscount(40001, null, true);

                    product4.Discount = 0;
                    product4.EquipmentRebate = 0;
                    product4.Quantity = saleSaleItem2.Quantity;
                    product4.Serviceinfo = String.Concat(seltavoWizardCustResponse.AccountNumber + "^" + seltavoWizardCustResponse.walletAmount.ToString(cultureUS));
                    saleSaleItemJalneLorPrice = product4;
                    saleSaleItemJalneLorPrice.LookUp = product4.ProductID.ToString();
                    saleSaleItemJalneLorPrice.BundleID = saleSaleItem2.BundleID;
                    saleSaleItemJalneLorPrice.Quantity = product4.Quantity;
                }
                #endregion
                #region ADD PRODUCTS

                // In exchange mode with both lines, the pair with the lower quantity is added
                // first, each line followed by its fee line. If the two quantities are equal,
                // neither inner branch runs and no line is added.
                if (wtd.CashRegisterModeType.ProductExchange == cashRegisterFormNew.Mode && saleSaleItem2 != null && saleSaleItem != null)
                {
                    // Bill quantity -1 and wallet quantity 1: the order is bill, bill fee, wallet,
                    // wallet fee.
                    if (saleSaleItem.Quantity < saleSaleItem2.Quantity)
                    {
                        cashRegisterFormNew.SetCurrentSaleItem(saleSaleItem, false, false, -1, true);
                        // After each add, the code locks the UnitPrice cell of the row at Count -
                        // 2 so it can be activated but not edited.
                        grd.Rows[grd.Rows.Count - 2].Cells["UnitPrice"].Activation = Activation.ActivateOnly;

                        // If that row's LookUp cell is empty, it is filled with the product ID
                        // text, for example "40000".
                        if (string.IsNullOrEmpty(grd.Rows[grd.Rows.Count - 2].Cells["LookUp"].Text))
                        {
                            grd.Rows[grd.Rows.Count - 2].Cells["LookUp"].Value = saleSaleItem.LookUp;
                        }

                        cashRegisterFormNew.SetCurrentSaleItem(saleSaleItem3, false, false, -1, true);
                        grd.Rows[grd.Rows.Count - 2].Cells["UnitPrice"].Activation = Activation.ActivateOnly;
                        cashRegisterFormNew.SetCurrentSaleItem(saleSaleItem2, false, false, -1, true);
                        grd.Rows[grd.Rows.Count - 2].Cells["UnitPrice"].Activation = Activation.ActivateOnly;

                        if (string.IsNullOrEmpty(grd.Rows[grd.Rows.Count - 2].Cells["LookUp"].Text))
                        {
                            grd.Rows[grd.Rows.Count - 2].Cells["LookUp"].Value = saleSaleItem2.LookUp;
                        }

                        cashRegisterFormNew.SetCurrentSaleItem(saleSaleItemJalneLorPrice, false, false, -1, true);
                        grd.Rows[grd.Rows.Count - 2].Cells["UnitPrice"].Activation = Activation.ActivateOnly;
                    }
                    else if (saleSaleItem.Quantity > saleSaleItem2.Quantity)
                    {
                        // Wallet quantity -1 and bill quantity 1: the order is wallet, wallet fee,
                        // bill, bill fee.
                        cashRegisterFormNew.SetCurrentSaleItem(saleSaleItem2, false, false, -1, true);
                        grd.Rows[grd.Rows.Count - 2].Cells["UnitPrice"].Activation = Activation.ActivateOnly;

                        if (string.IsNullOrEmpty(grd.Rows[grd.Rows.Count - 2].Cells["LookUp"].Text))
                        {
                            grd.Rows[grd.Rows.Count - 2].Cells["LookUp"].Value = saleSaleItem2.LookUp;
                        }

                        cashRegisterFormNew.SetCurrentSaleItem(saleSaleItemJalneLorPrice, false, false, -1, true);
                        grd.Rows[grd.Rows.Count - 2].Cells["UnitPrice"].Activation = Activation.ActivateOnly;
                        cashRegisterFormNew.SetCurrentSaleItem(saleSaleItem, false, false, -1, true);
                        grd.Rows[grd.Rows.Count - 2].Cells["UnitPrice"].Activation = Activation.ActivateOnly;

                        if (string.IsNullOrEmpty(grd.Rows[grd.Rows.Count - 2].Cells["LookUp"].Text))
                        {
                            grd.Rows[grd.Rows.Count - 2].Cells["LookUp"].Value = saleSaleItem.LookUp;
                        }

                        cashRegisterFormNew.SetCurrentSaleItem(saleSaleItem3, false, false, -1, true);
                        grd.Rows[grd.Rows.Count - 2].Cells["UnitPrice"].Activation = Activation.ActivateOnly;
                    }
                }
                else
                {
                    // Outside exchange mode, the bill line and its fee line come first, and each
                    // gets its price locked.
                    if (saleSaleItem != null)
                    {
                        cashRegisterFormNew.SetCurrentSaleItem(saleSaleItem, false, false, -1, true);
                        grd.Rows[grd.Rows.Count - 2].Cells["UnitPrice"].Activation = Activation.ActivateOnly;

                        if (string.IsNullOrEmpty(grd.Rows[grd.Rows.Count - 2].Cells["LookUp"].Text))
                        {
                            grd.Rows[grd.Rows.Count - 2].Cells["LookUp"].Value = saleSaleItem.LookUp;
                        }

                        cashRegisterFormNew.SetCurrentSaleItem(saleSaleItem3, false, false, -1, true);
                        grd.Rows[grd.Rows.Count - 2].Cells["UnitPrice"].Activation = Activation.ActivateOnly;
                    }
                    // The wallet line is added last and, outside exchange mode, without a fee line
                    // of its own.
                    if (saleSaleItem2 != null)
                    {
                        cashRegisterFormNew.SetCurrentSaleItem(saleSaleItem2, false, false, -1, true);
                        grd.Rows[grd.Rows.Count - 2].Cells["UnitPrice"].Activation = Activation.ActivateOnly;

                        if (string.IsNullOrEmpty(grd.Rows[grd.Rows.Count - 2].Cells["LookUp"].Text))
                        {
                            grd.Rows[grd.Rows.Count - 2].Cells["LookUp"].Value = saleSaleItem2.LookUp;
                        }
                    }
                }
                #endregion

                // The finally block still runs after this return, so EndUpdate is called on
                // success too.
                return;
            }
            catch (Exception ex)
            {
                // Any failure while adding lines is shown with its message text. Lines added
                // before the failure stay on the register.
                MessageBox.Show(ex.Message, ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // grd may be the grid of a register opened above, so the grid that was suspended
                // is the one resumed.
                grd.EndUpdate();
            }

        }

        /// <summary>
        /// Looks up a customer by name, using the phone as well when one is given.
        /// </summary>
        private wtb.Dictionaries.Customer SELTAVOCustomerLookup(string fname, string lname, string phone, string companyName)
        {
            wtb.Dictionaries.Customer customer = null;

            // An empty phone selects the name-only lookup overload.
            if (phone.Length == 0)
            {
                customer = ClientLibraryLinker.Projects32Linker.GetSystemCustomer(this, fname, lname);
            }
            else
            {
                customer = ClientLibraryLinker.Projects32Linker.GetSystemCustomer(this, fname, lname, phone);
            }

            // The customer's primary phone is overwritten with the wizard phone, which may be
            // empty; a null result from the lookup is returned as is.
            if (customer != null)
                customer.PrimaryPhone = phone;
            return customer;
        }

        private bool IsBillPaymentProduct(wtb.Sales.ProductDescription product)
        {
            // Category 11 marks bill payment products; receipts hold at most one set of them,
            // which the SELTAVO and TIO buttons both enforce.
            return product != null && product.SystemCategory == CashRegisterProductType.BillPaymentSystemCategory; // Bill Payment space, we are using new category systemcategory=11 since last version
        }

        /// <summary>
        /// True for any ExtServiceinfo other than the empty string, including null. The TIO button
        /// marks both of its lines with "TIO Product".
        /// </summary>
        private bool IsBillPaymentProductAddedByIntegration(wtb.Sales.ProductDescription product)
        {
            return product != null && product.ExtServiceinfo != "";
        }

        /// <summary>
        /// Scans every line of the current receipt and stops at the first bill payment product. An
        /// empty receipt gives false.
        /// </summary>
        private bool IsBillPaymentProductsExist()
        {
            foreach (wtb.Sales.SaleItem si in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
            {
                if (IsBillPaymentProduct(si.ProductDescription)) return true;
            }
            return false;
        }

        /// <summary>
        /// Matches product 40001, the ID used for the fee lines added by the SELTAVO button.
        /// </summary>
        private bool IsSELTAVOFeeProduct(wtb.Sales.ProductDescription product)
        {
            return product != null && (product.ProductID == 40001);
        }

        /// <summary>
        /// Matches product 40000, the ID of the bill line added by the SELTAVO button and by
        /// ActivationCompleted.
        /// </summary>
        private bool IsSELTAVOProduct(wtb.Sales.ProductDescription product)
        {
            return product != null && (product.ProductID == 40000);
        }

        /// <summary>
        /// Matches product 40007, the ID of the wallet line.
        /// </summary>
        private bool IsSELTAVOWalletProduct(wtb.Sales.ProductDescription product)
        {
            return product != null && (product.ProductID == 40007);
        }

        /// <summary>
        /// Only the bill line (40000) counts here, so a receipt holding only wallet or fee lines
        /// gives false.
        /// </summary>
        private bool IsJalneLorProductsExist()
        {
            foreach (wtb.Sales.SaleItem si in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
            {
                if (IsSELTAVOProduct(si.ProductDescription))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Adds a bill line for the document to this register. A wallet line in the same bundle
        /// follows only when the document's wallet amount is positive. Unlike the SELTAVO button,
        /// there is no mode switch, no sign handling and no grid locking.
        /// </summary>
        public void ActivationCompleted(ActivationDocument document)
        {
            CashRegisterForm cashRegisterFormNew = this;
            wtb.Sales.ProductDescription tempProduct = cashRegisterFormNew.GetProductDescriptionStockDiscount(40000, null, true);
            // The first MinPrice value is replaced two lines later, so the final minimum price
            // equals the bill amount.
            tempProduct.MinPrice = 999999999.99m;
            tempProduct.SalePrice = document.BillAmount;
            // Cost and minimum price are both set equal to the sale price.
            tempProduct.ProductCost = tempProduct.SalePrice;
            tempProduct.MinPrice = tempProduct.SalePrice;
            CultureInfo cultureUS = new CultureInfo("en-US");
            tempProduct.Serviceinfo = document.AccountNumber + "^" + document.BillAmount.ToString(cultureUS);
            tempProduct.Discount = 0;
            tempProduct.EquipmentRebate = 0;
            wtb.Sales.SaleItem saleSaleItem = tempProduct;
            // The bundle ID is taken as GetNextBundle() minus one, not from GetNextBundleInternal
            // as in the button handlers.
            saleSaleItem.BundleID = cashRegisterFormNew.GetNextBundle() - 1;
            cashRegisterFormNew.SetCurrentSaleItem(saleSaleItem, false, false, -1, true);

            // A zero or negative wallet amount adds no wallet line.
            if (0 < document.WalletAmount)
            {
                wtb.Sales.ProductDescription tempProduct1 = cashRegisterFormNew.GetProductDescriptionStockDiscount(40007, null, true);
                tempProduct1.SalePrice = document.WalletAmount;
                tempProduct1.ProductCost = tempProduct1.SalePrice;
                tempProduct1.MinPrice = tempProduct1.SalePrice;
                tempProduct1.Serviceinfo = document.AccountNumber + "^" + document.WalletAmount.ToString(cultureUS);
                tempProduct1.Quantity = 1;
                tempProduct1.Discount = 0;
                tempProduct1.EquipmentRebate = 0;

                wtb.Sales.SaleItem saleSaleItem1 = tempProduct1;
                saleSaleItem1.LookUp = tempProduct1.ProductID.ToString();
                // The wallet line shares the bill line's bundle.
                saleSaleItem1.BundleID = saleSaleItem.BundleID;
                cashRegisterFormNew.SetCurrentSaleItem(saleSaleItem1, false, false, -1, true);
            }
        }
        /// <summary>
        /// Çeviri yapıldıktan sonra yapılan işlemler.
        /// </summary>
        public void DataReceived(ActivationDocument document)
        {
            // A null customer from the document ends the method before any register is opened or
            // CreateActivation is called.
            wtb.Dictionaries.Customer customer = ValnoLia.Client.JalneLor.Facade.GetCustomer(document);

            if (customer == null) { return; }

            string fname = customer.FirstName;
            string lname = customer.LastName;
            string compName = customer.CompanyName;
            string pNum = Convert.ToString(customer.PrimaryPhone);
            CashRegisterForm cashRegisterFormNew = this;

            try
            {
                // A new register is opened when this one already holds bill payment lines or has
                // no window handle yet. If the check throws, the catch opens one as well.
                if (IsBillPaymentProductsExist() || !IsHandleCreated)
                {
                    cashRegisterFormNew = new CashRegisterForm();
                    cashRegisterFormNew.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                    cashRegisterFormNew.Show();
                    cashRegisterFormNew.NewSale();
                }
            }
            catch
            {
                // Fallback register, created the same way as above under the application's main
                // form.
                cashRegisterFormNew = new CashRegisterForm();
                cashRegisterFormNew.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                cashRegisterFormNew.Show();
                cashRegisterFormNew.NewSale();
            }

            // Unlike the SELTAVO button, only first and last names are compared here; the phone is
            // ignored.
            if (cashRegisterFormNew.Customer != null)
            {
                if (!(fname == Convert.ToString(cashRegisterFormNew.Customer.FirstName) &&
                    lname == Convert.ToString(cashRegisterFormNew.Customer.LastName))
                    )
                {
                    // The user is asked only when the target register has lines; otherwise the
                    // customer is replaced directly.
                    if (((wtd.ICashRegister)cashRegisterFormNew).AreAnyProducts()
                        )
                    {
                        using (CustomersWhatToDoForm form = new CustomersWhatToDoForm())
                        {
                            DialogResult result = form.ShowDialog(cashRegisterFormNew);

                            if (result == DialogResult.Yes)
                            {
                                // Yes clears this form and assigns the customer to it, and this
                                // form itself is used for these calls.
                                Clear();
                                SetCustomer(customer, true);
                            }
                            else if (result == DialogResult.No)
                            {
                                // No opens another register under the application's main form,
                                // starts a new sale on it and assigns the customer there. That
                                // register is the one passed to CreateActivation.
                                cashRegisterFormNew = new CashRegisterForm();
                                cashRegisterFormNew.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                                cashRegisterFormNew.Show();
                                cashRegisterFormNew.NewSale();
                                cashRegisterFormNew.SetCustomer(customer, true);
                            }
                            else
                            {
                                // Cancel returns before CreateActivation, so no activation is
                                // created.
                                return;
                            }
                        }
                    }
                    else
                    {
                        cashRegisterFormNew.SetCustomer(customer, true);
                    }
                }
            }
            else
            {
                cashRegisterFormNew.SetCustomer(customer, true);
            }

            // Reached after the customer is set or already matched. The document and the chosen
            // register are passed on.
            ValnoLia.Client.JalneLor.Facade.CreateActivation(document, cashRegisterFormNew);
        }

        #endregion

        #region TIO

        /// <summary>
        /// Adds a TIO service line, plus a fee line when the wizard reports a fee, after
        /// permission, duplicate and customer checks.
        /// </summary>
        internal void btnTIO_Click(
            object sender,
            EventArgs e
        )
        {
            // Unless the permission lookup returns NoSelect, the TIO permission message is shown
            // and nothing else runs.
            if (WirelessClient.ApplicationClient.ItemPermission(@"M010A002S004F000") != wscommon.Accessible.NoSelect)
            {
                MessageBox.Show(
                                    Properties.Resources.TIOPermission,
                                    ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption
                                );
                return;
            }


            // Same duplicate check as IsBillPaymentProductsExist, written inline: any bill payment
            // line on the current receipt stops the handler.
            foreach (wtb.Sales.SaleItem si in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
            {
                if (si.ProductDescription != null && si.ProductDescription.SystemCategory == CashRegisterProductType.BillPaymentSystemCategory) {
                    MessageBox.Show(Sales.Properties.Resources.BillPaymentProductAlreadyInPOS, ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            
            // The wizard is prefilled from the current customer, with empty strings when there is
            // none.
            string fname = Customer == null ? "" : Customer.FirstName;
            string lname = Customer == null ? "" : Customer.LastName;
            string pNum = Customer == null ? "" : Convert.ToString(Customer.PrimaryPhone);

            // A null result ends the handler with the register untouched.
            TIOServiceSchema tioService = new TIOComponent().GetTIOProduct(this, pNum, fname, lname);

            if (tioService == null)
            {
                return;
            }

            // The wizard's response replaces the prefilled values. Its mobile phone number is used
            // for the lookup and the comparison.
            fname = tioService.WizardCustomerResponse.FirstName;
            lname = tioService.WizardCustomerResponse.LastName;
            pNum = tioService.WizardCustomerResponse.MobilePhoneNumber;
            CashRegisterForm cashRegisterFormNew = this;

            // The lookup always uses the phone overload. Its result is passed to SetCustomer below
            // without a null check.
            wtb.Dictionaries.Customer customer = ClientLibraryLinker.Projects32Linker.GetSystemCustomer(this, fname, lname, pNum);

            // The dialog is shown only when the register has lines and a customer. In every other
            // case the looked-up customer is assigned directly.
            if (((wtd.ICashRegister)this).AreAnyProducts() &&
                    Customer != null)
            {
                // The names must match exactly, and the phone is compared as a string.
                if (!(Customer.FirstName.Equals(fname) &&
                    Customer.LastName.Equals(lname) &&
                    pNum == Convert.ToString(Customer.PrimaryPhone))
                    )
                {
                    using (CustomersWhatToDoForm form = new CustomersWhatToDoForm())
                    {
                        DialogResult result = form.ShowDialog(this);

                        switch (result)
                        {
                            case DialogResult.Yes:
                                // Yes clears this register, and the lines go onto it.
                                cashRegisterFormNew.Clear();
                                break;
                            case DialogResult.No:
                                cashRegisterFormNew = new CashRegisterForm();
                                cashRegisterFormNew.MdiParent = this.MdiParent;
                                // Unlike the SELTAVO path, this new register is put on its initial
                                // page before it is shown.
                                cashRegisterFormNew.MakePOSInitialPage();
                                cashRegisterFormNew.Show();
                                cashRegisterFormNew.NewSale();
                                break;
                            default:
                                return;
                        }
                    }
                }
            }

            // The customer is set on whichever register was chosen, before the service line is
            // added.
            cashRegisterFormNew.SetCustomer(customer, true);

            // The wizard's service supplies the system product ID, and the description is its name
            // plus a localized suffix.
            wtb.Sales.ProductDescription product = cashRegisterFormNew.GetProductDescriptionStockDiscount(tioService.GetWizardService().SystemProductID, null, true);
            product.ShortDescription = tioService.GetWizardService().Name + " " + GetLocalizedString("UsingTIONetworksWords");
            // The service line price excludes the fee, so the two lines add up to the requested
            // amount. For example, 50.00 with a 2.99 fee gives a 47.01 service line and a 2.99 fee
            // line.
            product.SalePrice = tioService.WizardPublishRequest.Amount - tioService.WizardCustomerResponse.TransactionFeeAmount;
            product.ProductCost = product.SalePrice;
            product.Serviceinfo = GetTIOInstructionString(tioService);
            wtb.Sales.SaleItem saleSaleItem = product;
            // Marks the line as added by the integration, which
            // IsBillPaymentProductAddedByIntegration checks.
            saleSaleItem.ProductDescription.ExtServiceinfo = "TIO Product";
            saleSaleItem.BundleID = cashRegisterFormNew.GetNextBundleInternal();
            cashRegisterFormNew.SetCurrentSaleItem(saleSaleItem, false, false, -1, true);

            // A fee line is added only for a positive fee, in the service line's bundle.
            if (tioService.WizardCustomerResponse.TransactionFeeAmount > 0)
            {
                // The fee line uses product 901 and carries the same "TIO Product" mark.
                wtb.Sales.ProductDescription product1 = cashRegisterFormNew.GetProductDescriptionStockDiscount(901, null, true);
                product1.SalePrice = tioService.WizardCustomerResponse.TransactionFeeAmount;
                product1.ExtServiceinfo = "TIO Product";

                wtb.Sales.SaleItem saleSaleItem1 = product1;
                saleSaleItem1.BundleID = saleSaleItem.BundleID;
                cashRegisterFormNew.SetCurrentSaleItem(saleSaleItem1, false, false, -1, true);
            }
        }

        #endregion
    }
}
