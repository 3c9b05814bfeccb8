/*
 * Handles deleting lines from the cash register grid, the tender dialog's close and completion
 * events, and activation and cancel events on the grid's cells. A delete first collects the lines
 * to remove into removeArrayList, according to the active row's bundle membership and the user's
 * confirmation. It then removes them from cashRegisterProcessComponent.CurrentReceipt.SaleItems
 * and adjusts the register mode, the leftover bundle ids and the exchange-phone price on what
 * remains. The tender handlers raise this form's own events, reset form state and always
 * unsubscribe from the tender in finally blocks. The cell handlers wrap grid changes in
 * BeginInternalUpdate/EndInternalUpdate and track the current row's lookup value in
 * currentUtraGridRow and firstLookUpValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Media;
using System.Text;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using MelreVex;
using MelreVex.Wireless.Business.Dictionaries;
using Activation = Infragistics.Win.UltraWinGrid.Activation;
using MelreVex.Wireless.Service.Facade.Interfaces;
using MelreVex.Wireless.Business.Sales;
using ValnoLia.Documents.UI.Components.Document.Sale;
using ValnoLia.Documents.UI.Base;
using ValnoLia.Documents.UI.Components;
using MelreVex.Wireless.Documents.Sales;
using ValnoLia.Documents.UI.Coordinator;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Client.Sales.Forms;
using ValnoLia.Client.JalneLor;
using MelreVex.Wireless.Business;
using ValnoLia.Documents;
using ValnoLia.Service.Contract;
using ValnoLia.Client.Modules;
using ValnoLia.Client.CreditChecks;
using ValnoLia.Client.BinRuleManager;
using ValnoLia.Client.BillPayment;

namespace MelreVex.Wireless.Client.Sales
{
	public partial class CashRegisterForm : ModalForm, ICashRegister, IWirelessForm, IJalneLor, ICashRegisterFormPager
	{

        #region Data Objects

        /// <summary>
        /// Deletes the active line together with the lines that must go with it. It returns with no
        /// change when no row is active, the row is the new entry line, a protected bill-payment
        /// line is chosen, or the user answers No to a confirmation.
        /// </summary>
        private void btnDeleteSaleItem_Click(object sender, System.EventArgs e)
        {
            if (dgSaleItems.ActiveRow == null) return;
            // The new entry line is not yet a receipt item, so there is nothing to remove.
            if (IsNewSaleItem(dgSaleItems.ActiveRow))
            {
                return;
            }
            var actRow = (SaleItem)dgSaleItems.ActiveRow.ListObject;
            bool IsBillPayment_C30IPH = false;
            bool IsBillPayment_Repair = false;
            bool IsERCPresent = false;
            ArrayList removeArrayList =new ArrayList();
            // Scans the items sharing the active row's BundleID. The first bill-payment code found
            // ends the loop, so at most one of the two flags is set.
            foreach (int i in cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find("BundleID", actRow.BundleID))
            {
                if (cashRegisterProcessComponent.CurrentReceipt.SaleItems[i].ProductDescription != null &&
                    cashRegisterProcessComponent.CurrentReceipt.SaleItems[i].ProductDescription.ExtServiceinfo.Contains("EXTSRVCODE:BILLPAYMENT_C30IPH"))
                {
                    IsBillPayment_C30IPH = true;
                    break;
                }
                else if (cashRegisterProcessComponent.CurrentReceipt.SaleItems[i].ProductDescription != null &&
                    cashRegisterProcessComponent.CurrentReceipt.SaleItems[i].ProductDescription.ExtServiceinfo.Contains("EXTSRVCODE:BILLPAYMENT_REPAIR"))
                {
                    IsBillPayment_Repair = true;
                    break;
                }
            }

            // Activation bill-payment lines are locked only when the customization column in the
            // first ww_DBInfo row is true. Otherwise the delete goes on.
            if ((bool)WirelessClient.ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"] && IsBillPayment_C30IPH)
            {
                System.Windows.Forms.MessageBox.Show("You cannot remove activation product.", "Warning", MessageBoxButtons.OK);
                return;
            }

            // Lines added by the repair module are blocked whatever the configuration.
            if (IsBillPayment_Repair)
            {
                MessageBox.Show("You can't delete items added by Repair Module.",
                                 ResManager.DefaultMessageCaption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // ERC lines are gathered only when the bundle has more than one member. A lone ERC
            // line falls through to the general path below.
            if (cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find("BundleID", actRow.BundleID).Count() > 1)
            {
                foreach (int i in cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find("BundleID", actRow.BundleID))
                {
                    if (cashRegisterProcessComponent.CurrentReceipt.SaleItems[i].ProductDescription != null &&
                        cashRegisterProcessComponent.CurrentReceipt.SaleItems[i].ProductDescription.ExtServiceinfo.Contains("EXTSRVCODE:BILLPAYMENT_ERC"))
                    {
                        removeArrayList.Add(cashRegisterProcessComponent.CurrentReceipt.SaleItems[i]);
                        IsERCPresent = true;
                    }
                }
            }

            // Copied before anything is removed, because later steps compare against these values
            // after items are gone or have had their bundle ids cleared.
            int BundleID = actRow.BundleID;
            int Quantity = actRow.Quantity;

            // With an ERC line present, only the collected ERC lines are removed after the user
            // confirms. IsERCPresent then also skips the general removal path further down.
            if (IsERCPresent)
            {
                if (MessageBox.Show(GetLocalizedString("ThisProductIsPartOfABundleAreYouSureYouWantToDeleteTheEntireBundleFromTheRegisterWords"),
                                ResManager.GetString(ResourceMessage.Confirmation),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                else
                {
                    foreach (SaleItem actprr in removeArrayList)
                    {
                        if (cashRegisterProcessComponent.CurrentReceipt.SaleItems.Contains(actprr))
                        {
                            // Only lines with a positive ProductID are taken out of the receipt.
                            // The final removal loop keeps the same rule.
                            if (actprr.ProductID > 0)
                                cashRegisterProcessComponent.CurrentReceipt.SaleItems.Remove(actprr);
                        }
                    }
                }
            }

            // In the IsFRU state a confirmed delete empties the whole receipt and starts a new
            // sale. It returns before the mode and bundle cleanup below, and IsFRU is reset so the
            // next delete follows the normal path.
            if (IsFRU)
            {
                if (MessageBox.Show(GetLocalizedString("ThisProductIsPartOfABundleAreYouSureYouWantToDeleteTheEntireBundleFromTheRegisterWords"),
                                ResManager.GetString(ResourceMessage.Confirmation),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                else
                {
                    cashRegisterProcessComponent.CurrentReceipt.SaleItems.Clear();
                    NewSale();
                    IsFRU = false;
                    return;
                }
            }
                        
            if (!IsERCPresent)
            {
                // Starts a fresh list, because the ERC list above was not used on this path.
                removeArrayList = new ArrayList();
                var documentWithCustomerReceipt = ((ICashRegister)this).CustomerReceipt as CustomerReceiptChooserDocument;
                // Bundle protection applies when the row has a BundleID, or an internal bundle id
                // plus an SI_BundleID. The row must also not be flagged removable on its own and
                // be either a sale line (positive quantity) or a return built as bundled. Example:
                // BundleID 5, AllowRemoveFromBundle false, Quantity 1 takes this branch, while the
                // same row with AllowRemoveFromBundle true goes to the single-line branch.
                if ((actRow.BundleID != 0 || (actRow.BundleIDInternal != 0 && actRow.SI_BundleID != Guid.Empty)) &&
                    !actRow.AllowRemoveFromBundle && (
                        actRow.Quantity > 0 || (documentWithCustomerReceipt != null && documentWithCustomerReceipt.CreateBundledReturn)))
                {
                    // The exchange test looks at every grid row, not only the receipt's items.
                    SaleItem[] rows = CashRegisterProcessComponent.ToArray(dgSaleItems.Rows.All);
                    if (CashRegisterProcessComponent.IsExchangeItem(rows, actRow))
                    {
                        // The confirmation is asked only when more than one line shares either
                        // bundle id, and _quietDelete suppresses it.
                        if (!_quietDelete)
                        {
                            if (cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find("BundleID", actRow.BundleID).Length > 1 ||
                                cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find("BundleIDInternal", actRow.BundleIDInternal).Length > 1)
                            {
                                if (DialogResult.No == MessageBox.Show(ResManager.GetString(ResourceMessage.ActivationHintMessage),
                                    ResManager.GetString(ResourceMessage.Confirmation), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                    return;
                            }
                        }
                        // An exchange is removed as a whole by BundleIDInternal, and the form
                        // returns to Sale mode.
                        foreach (int ind in cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find("BundleIDInternal", actRow.BundleIDInternal))
                        {
                            removeArrayList.Add(cashRegisterProcessComponent.CurrentReceipt.SaleItems[ind]);
                        }
                        Mode = CashRegisterModeType.Sale;

                    }

                    else if (actRow.SuggestItemMasterProductID == null && (actRow.ProductDescription.LinkedSIMSerial != null || actRow.ProductDescription.MasterProductSerial != null))
                    {
                        // The active row is not added to the list directly here, so what gets
                        // removed is left to PrepareForDelete.
                        PrepareForDelete(removeArrayList, actRow, BundleID);
                    }
                    else
                    {
                        // This confirmation also counts cart bundles. A CartBundleId of -1 or less
                        // means the line is in no cart bundle.
                        if (!_quietDelete)
                        {
                            if (cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find("BundleID", actRow.BundleID).Length > 1 ||
                                cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find("BundleIDInternal", actRow.BundleIDInternal).Length > 1 ||
                                (actRow.CartBundleId > -1 && cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find("CartBundleId", actRow.CartBundleId).Length > 1))
                            {
                                if (DialogResult.No == MessageBox.Show(ResManager.GetString(ResourceMessage.ActivationHintMessage),
                                                    ResManager.GetString(ResourceMessage.Confirmation), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                    return;
                            }
                        }
                        // The selection order is cart bundle (plus SI_BundleID-linked products,
                        // each added once), then SI_BundleID links, then BundleID members. A
                        // negative BundleID with neither link leaves the list empty, so nothing is
                        // removed.
                        if (actRow.CartBundleId > -1)
                        {
                            foreach (int bndleId in cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find("CartBundleId", actRow.CartBundleId))
                            {
                                removeArrayList.Add(cashRegisterProcessComponent.CurrentReceipt.SaleItems[bndleId]);
                            }
                            if (!actRow.SI_BundleID.Equals(Guid.Empty))
                            {
                                foreach (SaleItem si in RetreiveLinkedProducts(actRow))
                                {
                                    if (!removeArrayList.Contains(si))
                                    {
                                        removeArrayList.Add(si);
                                    }

                                }
                            }
                        }
                        else if (!actRow.SI_BundleID.Equals(Guid.Empty))
                        {
                            // No duplicate check is needed here because the list starts empty on
                            // this branch.
                            foreach (SaleItem si in RetreiveLinkedProducts(actRow))
                            {
                                removeArrayList.Add(si);
                            }
                        }
                        else if (actRow.BundleID > 0)
                        {
                            foreach (int i in cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find("BundleID", actRow.BundleID))
                            {
                                removeArrayList.Add(cashRegisterProcessComponent.CurrentReceipt.SaleItems[i]);
                            }
                        }
                    }
                }
                else if (actRow.ProductDescription.ExtServiceinfo.Contains("BILLPAYMENT_INCOMMW") &&
                    cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find("BundleID", actRow.BundleID).Length > 1)
                {
                    // Confirming removes every line in the receipt carrying this bill-payment
                    // code, not only the lines in this bundle. Each one is also passed to
                    // PrepareForDelete with the active row's BundleID.
                    if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.ActivationHintMessage),
                                ResManager.GetString(ResourceMessage.Confirmation), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                        {
                            if (item.ProductDescription != null && item.ProductDescription.ExtServiceinfo.Contains("BILLPAYMENT_INCOMMW"))
                            {
                                removeArrayList.Add(item);
                                PrepareForDelete(removeArrayList, item, actRow.BundleID);
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // A line that is not bundle-protected is removed on its own, after
                    // PrepareForDelete adds any lines tied to it.
                    removeArrayList.Add(actRow);
                    PrepareForDelete(removeArrayList, actRow, BundleID);
                }
                // Removal happens only after collection is finished. The Contains check skips
                // entries already removed, so an item listed twice is removed once.
                foreach (SaleItem entity in removeArrayList)
			    {
                    if (cashRegisterProcessComponent.CurrentReceipt.SaleItems.Contains(entity))
                    {
                        if (entity.ProductID > 0)
                            cashRegisterProcessComponent.CurrentReceipt.SaleItems.Remove(entity);
                    }
                }
                // After a sale bundle loses lines, one survivor is unbundled: the first remaining
                // item with the old BundleID has its bundle ids cleared unless it is an "ACT"
                // line. Example: bundle 7 holds a phone and a case; deleting the phone leaves one
                // member, so the case gets BundleID 0 and BundleIDInternal 0. The break means only
                // the first match is examined.
                if (BundleID != 0 || actRow.BundleIDInternal != 0)
                {
                    if (Quantity > 0)
                        if (cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find("BundleID", BundleID).GetLength(0) == 1 || cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find("BundleIDInternal", actRow.BundleIDInternal).GetLength(0) == 1)
                            foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                                if (item.BundleID == BundleID)
                                {
                                    if (item.ProductType == "ACT")
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        item.BundleID = 0;
                                        item.BundleIDInternal = 0;
                                        break;
                                    }
                                }
                }
                // Prepares a fresh entry line and re-evaluates the return and exchange state after
                // the removal.
                BeginEditNewLine();
                CheckForReturnOrExchange();
            }

			// When a receipt-based return is down to a single line with no real product, the form
			// goes back to Sale mode, the customer field becomes editable again and the exchange
			// flags are cleared.
			if ((Mode == CashRegisterModeType.Return || Mode == CashRegisterModeType.SaleAndReturn) && this.ReturnHasItemFromReceipt && cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count == 1)
			{
				if (cashRegisterProcessComponent.CurrentReceipt.SaleItems[0].ProductID <= 0)
				{
					Mode = CashRegisterModeType.Sale;
					CustomerPanel.Slip.etb_Customer.ReadOnly = false;
					IsProductExchange = false;
                    ReturnHasItemFromReceipt = false;
				}
			}
            // Any non-sale mode with no negative-quantity lines left reverts to Sale. An empty
            // receipt keeps its current mode.
            if (Mode != CashRegisterModeType.Sale)
            {
                bool hasNegativeQuantity = false;
                foreach (SaleItem rsi in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                {
                    if (rsi.Quantity < 0)
                    {
                        hasNegativeQuantity = true;
                    }
                }
                if (!hasNegativeQuantity && cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count > 0)
                {
                    Mode = CashRegisterModeType.Sale;
                    CustomerPanel.Slip.etb_Customer.ReadOnly = false;
                    IsProductExchange = false;
                }
            }
            // Clears SI_BundleID links that no longer pair with anything. Each linked item counts
            // the items sharing its guid, itself included. Example: two items share guid G and one
            // is deleted, so the count is 1 and the survivor's guid is reset to Empty.
            foreach (SaleItem items in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
            {
                if (!items.SI_BundleID.Equals(Guid.Empty))
                {
                    int band = 0;
                    foreach (SaleItem data in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                    {
                        if (data.SI_BundleID.Equals(items.SI_BundleID))
                        {
                            band = band + 1;
                        }

                    }
                    if (band == 1)
                    {
                        items.SI_BundleID = Guid.Empty;
                    }
                }
            }
            poleDisplay.ClearTable();
			// When this option is on and the returned activation phone is no longer on the
			// receipt, the selling phone's exchange price is undone.
			if ((bool)Config.GetConfigurationParameter("Sales.EsnExchangePriceReal") == true)
			{
				var returnPhoneOnReceipt = false;
				foreach (SaleItem si in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
				{
					if (si == _returnactivationphone)
					{
						returnPhoneOnReceipt = true;
					}
				}
				if ((returnPhoneOnReceipt == false) && (_sellingactivationphone != null))
				{
					try
					{
                        // MinPrice is dropped first and set again from the product manager
                        // afterwards, so the sale price is assigned while no minimum is in force.
                        // Any exception is swallowed, which can leave these fields partly updated.
                        _sellingactivationphone.ProductDescription.MinPrice = -999999;
                        _sellingactivationphone.UnitPrice = _sellingactivationphone.GetProductDescriptionProductManager().SalePrice;
                        _sellingactivationphone.ProductDescription.MinPrice = _sellingactivationphone.GetProductDescriptionProductManager().MinPrice;

						// Clearing these references makes the price reset run once, and it no
						// longer applies to the phone.
						_returnactivationphone = null;
						_sellingactivationphone = _lastaddedsaleietem = null;
						dgSaleItems.UpdateData();
						dgSaleItems.Update();
						dgSaleItems.Refresh();
						RefreshTotals();
					}
					catch { }
				}
			}
            // An empty register cannot stay in SaleAndReturn mode.
            if (IsEmptyCashRegister && Mode == CashRegisterModeType.SaleAndReturn)
            {
                Mode = CashRegisterModeType.Sale;
            }
            // The customer field is enabled only while the grid has at most one row.
            CustomerPanel.Slip.etb_Customer.Enabled = (dgSaleItems.Rows.Count <= 1);
  
        }

		/// <summary>
		/// Forwards TenderClose, then either closes the form, leaves it untouched in the middle of
		/// a transaction, or posts the clear-customer question and resets. The finally block always
		/// detaches the four handlers from the sender, so a later tender does not trigger them
		/// twice.
		/// </summary>
		private void cashRegisterTender_TenderClose(object sender, System.EventArgs e)
		{
            try
            {
                if (TenderClose != null)
                {
                    TenderClose(sender, e);
                }
                // Auto-close happens only after a tender has completed. Closing the tender without
                // paying leaves the form open. The close is posted, as the clear-customer question
                // below is: the tender's modal loop, still ending here, keeps this form disabled,
                // and Mono does not close a disabled form.
                if (AutoClosingAfterSaved && isTenderCompleted)
                {
                    BeginInvoke((ThreadStart)Close);
                    return;                                
                }

                // A non-empty ForcedlyCashRegister on a register that still has lines means the
                // transaction is not finished, so the form is left as it is.
                var tender = sender as ICashRegisterTender;
                //If we are in the middle of the transaction we do not have to clear the form
                if (tender != null && (tender.SaleSlip.ForcedlyCashRegister != string.Empty &&
                    !IsEmptyCashRegister))
                {
                    return;
                }

                BeginInvoke((ThreadStart)(() => CheckClearCustomerQuestion()));

                // Resets the observed row state, so the next cell activation records a new
                // baseline row and lookup value.
                SetPreviusObserverStateEmpty();

                // Restores the exchange flag saved before the tender opened, if one was saved.
                if (_isProductExchangeSave.HasValue)
                {
                    IsProductExchange = _isProductExchangeSave.Value;
                }
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
            finally
            {
               // The tender reference is kept while card authorizations exist, and dropped only
               // when none do.
               if (cashRegisterTender != null && cashRegisterTender.SaleSlip.CardsAuthorized.Count == 0)
               {
                   _islocaltender = false;
                   cashRegisterTender = null;
               }

				((ICashRegisterTender)sender).TenderClose  -= cashRegisterTender_TenderClose;
				((ICashRegisterTender)sender).TransactionCompleted  -= cashRegisterTender_TransactionCompleted;
				((ICashRegisterTender)sender).TenderCompleted  -= cashRegisterTender_TenderCompleted;
                ((ICashRegisterTender)sender).TenderOKPressed -= cashRegisterTender_TenderOKPressed;
            }
		}

		/// <summary>
		/// Relays the tender's completed transaction to this form's own handlers.
		/// </summary>
		private void cashRegisterTender_TransactionCompleted(object sender, EventArgs e)
		{
			OnTransactionCompleted();
		}

        /// <summary>
        /// Runs before TenderClose for a paid tender. The isTenderCompleted flag it sets is what
        /// lets TenderClose auto-close the form. It reopens the form in Sale mode unless the tender
        /// is mid-transaction, in which case only the customer balance is refreshed.
        /// </summary>
        private void cashRegisterTender_TenderCompleted(object sender, EventArgs e)
		{ 
            IsFRU = false;
            IsFRUProcessing = false;
            OnDocumentSaved();

            var tender = sender as ICashRegisterTender;
            //If we are in the middle of the transaction we do not have to clear the form
            if (tender == null || (tender.SaleSlip.ForcedlyCashRegister == string.Empty))
            {
                Open(CashRegisterModeType.Sale);
                CustomerPanel.Slip.etb_Customer.txtEntityDescription2.Enabled = true;
            }
            else
            {
                SetCustomerBalance();
                CustomerPanel.Slip.etb_Customer.txtEntityDescription2.Enabled = true;
            }

            isTenderCompleted = true;

            poleDisplay.ClearTable();
             // With no customer chosen, the referral list goes back to its first entry.
             if (Customer == null)
                CustomerPanel.Slip.cbxReferrals.SelectedIndex = 0;
			// In GUI POS mode 0, a tender not started locally restarts the customer panel.
			if ((int)Config.GetConfigurationParameter("CashRegister.GuiPOSMode") == 0 && _islocaltender == false)
			{
				customerPanelN_OnStartOver(null, null);
			}
            if (TenderCompleted != null)
                TenderCompleted(null, null);
		}
        /// <summary>
        /// Forwards CRUCMClose. The finally block always clears _islocaltender and detaches only
        /// this one handler from the sender.
        /// </summary>
        private void cashRegisterTender_CRUCMClose(object sender, System.EventArgs e)
        {
            try
            {
                if (CRUCMClose != null)
                    CRUCMClose(sender, e);
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
            finally
            {
                _islocaltender = false;
                ((ICashRegisterTender)sender).CRUCMClose -= cashRegisterTender_CRUCMClose;
            }
        }

        /// <summary>
        /// Only suspends and resumes layout, which forces a layout pass. Nothing is shown or hidden
        /// here.
        /// </summary>
        private void btnHideCustomer_Click(object sender, System.EventArgs e)
        {
            try
            {
                base.SuspendLayout();
            }
            finally
            {
                base.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Has the same body as the hide handler: a forced layout pass only.
        /// </summary>
        private void btnShowCustomer_Click(object sender, System.EventArgs e)
        {
            try
            {
                base.SuspendLayout();
            }
            finally
            {
                base.ResumeLayout(true);
            }
        }

        #endregion

        private void dgSaleItems_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            // Description edits are checked only for editable cells on product lines ("PRD") with
            // a department, and only for the one carrier QUAVONIX id.
            if (e.Cell.Column.Key == "Description" && e.Cell.Activation != Activation.NoEdit)
            {
                // Product lines with a department are checked against a remote product restriction
                // lookup, keyed by the department's external id.
                SaleItem activeRow = (SaleItem)dgSaleItems.ActiveRow.ListObject;
                if (activeRow.ProductID != 0 && activeRow.DepartmentId != 0 && activeRow.ProductType == "PRD"
                    && WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("CarrierIdentifier", "CarrierQUAVONIXId").ToUpper().Equals("CARR.QUAVONIX.ELEVATE"))
                {
                    // Takes the external id from the first ps_Departments row matching the line's
                    // department. If no row matches, the request is sent with an empty list.
                    DepartmentItemsDto objDept = new DepartmentItemsDto();
                    objDept.DepartmentItems = new List<string>();
                    foreach (DataRowView _dtView in new DataView(WirelessClient.ApplicationClient.dataset.ps_Departments))
                    {
                        if ((int)_dtView["ID"] == activeRow.DepartmentId)
                        {
                            objDept.DepartmentItems.Add(_dtView["quavonixID"].ToString());
                            break;
                        }
                    }
                    // An access level of 0 on the first returned entry makes this row's
                    // description read-only and stops the activation checks.
                    var objResult = svcClient.ServiceOperation(o => o.MasterDataServiceProductRestrictionsDetails(objDept,
                        Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity, WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, Config.CRRN));
                    {
                        if (objResult != null && objResult.DepartmentItemsAccessLevel.Any() && objResult.DepartmentItemsAccessLevel.FirstOrDefault().AccessLevelId == 0)
                        {
                            this.dgSaleItems.ActiveRow.Cells["Description"].Activation = Activation.NoEdit;
                            return;
                        }

                    }
                    // This runs only when the service returned no result.
                    if (objResult == null)
                    _serviceFacade.ServiceOperation(c =>
                    {
                        c.TrackEvent("MDM was not reached.");
                    });
                }
            }
        }

        //Allows to add last item description fully
        private void dgSaleItems_AfterCellActivate(object sender, System.EventArgs e)
        {
            // Growing and shrinking the column by one pixel makes the grid lay the Description
            // column out again.
            dgSaleItems.DisplayLayout.Bands[0].Columns["Description"].Width += 1;
            dgSaleItems.DisplayLayout.Bands[0].Columns["Description"].Width -= 1;

            // Setting ActiveCell below raises this event again. IsInternalUpdate makes those
            // nested calls return at once, and the finally block always ends the internal update.
            if (IsInternalUpdate)
                return;

            try
            {
                BeginInternalUpdate();

                // After the observer state is reset, the first activation records the row and its
                // product lookup value as the baseline for later comparisons.
                if (IsPreviusObserverStateEmpty)
                {
                    currentUtraGridRow = dgSaleItems.ActiveRow;
                    firstLookUpValue = currentUtraGridRow.Cells[_lookUpColumnnProductID].Value;
                }


                // On a move within the same row, a changed lookup value is validated. If
                // validation fails, focus returns to the product cell in edit mode; if it passes,
                // the new value becomes the baseline. If the value is unchanged on the new entry
                // line, focus is kept on the product cell.
                if (IsHorizontalMoving(dgSaleItems.ActiveCell))
                {
                    if (IsLookUpValueChanged)
                    {
                        if (!ValidateLookUpField(GetCurrentRowLookUp()))
                        {
                            dgSaleItems.ActiveCell = currentUtraGridRow.Cells[_lookUpColumnnProductID];
                            dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            currentUtraGridRow = dgSaleItems.ActiveRow;
                            firstLookUpValue = GetCurrentRowLookUp();
                        }

                    }
                    else if (IsNewSaleItem(dgSaleItems.ActiveCell.Row))
                    {
                        dgSaleItems.ActiveCell = currentUtraGridRow.Cells[_lookUpColumnnProductID];
                        dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
                    }

                }
                else
                {
                    // Leaving an existing line with a changed lookup value sends focus back to its
                    // product cell. The return skips the baseline update, so the changed value is
                    // still compared next time.
                    if (IsLookUpValueChanged)
                    {
                        if (!IsNewSaleItem(currentUtraGridRow))
                        {
                            dgSaleItems.ActiveCell = currentUtraGridRow.Cells[_lookUpColumnnProductID];
                            dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
                            return;
                        }

                    }
                    else if (dgSaleItems.ActiveCell != null && dgSaleItems.ActiveCell.CanEnterEditMode)
                    {
                        dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);

                    }

                    // On a move to another row, the new row becomes the baseline.
                    currentUtraGridRow = dgSaleItems.ActiveRow;
                    firstLookUpValue = currentUtraGridRow.Cells[_lookUpColumnnProductID].Value;


                    if (IsNewSaleItem(dgSaleItems.ActiveCell.Row))
                    {
                        dgSaleItems.ActiveCell = currentUtraGridRow.Cells[_lookUpColumnnProductID];
                        dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
                    }

                }

                // The product cell is remembered whenever it becomes the active cell.
                if (dgSaleItems.ActiveCell.Column.Key == _lookUpColumnnProductID)
                {
                    currentUtraGridCell = dgSaleItems.ActiveCell;
                }
            }
            finally
            {
                EndInternalUpdate();
            }

        }

        /// <summary>
        /// When a cell edit is cancelled, the product column gets its original lookup value back,
        /// and the change is made inside an internal update.
        /// </summary>
        private void dgSaleItems_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
            try
            {
                //We have to prepare this values before in case of two subsequent cell canceling
                BeginInternalUpdate();

                //Returns former ProductId if we're trying to put illegal value
                if (e.Cell.Column.Key == _lookUpColumnnProductID)
                    e.Cell.Value = GetOriginalLookUpValue();

            }
            finally
            {
                EndInternalUpdate();
            }
        }
    }
}
