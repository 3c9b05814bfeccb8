/*
 * Works out which receipt lines go when a phone or SIM that is linked to another line is deleted,
 * asking the user through a dialog whose buttons depend on a permission check. It also updates the
 * four total labels from _totals, on the UI thread, and lays out the four total group boxes. It
 * looks products up through a data access call, and puts the grid into edit mode on the new-line
 * row. These helpers share the form's current receipt
 * (cashRegisterProcessComponent.CurrentReceipt.SaleItems), the dgSaleItems grid and the _totals
 * object. PrepareForDelete also fills, or empties, the caller's listForDelete.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Client.Common.Forms;
using Infragistics.Win;
using MelreVex.Wireless.Client.Exceptions;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Business.Sales;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using System.Linq;
using MelreVex.Wireless.Documents.Sales;
using MelreVex.Wireless.Service.Facade.Interfaces;
using System.Text;
using ValnoLia.Client.JalneLor;
using ValnoLia.ProductCatalogService.Contract;
using MelreVex.Wireless.Service.Facade;
using wscommon;
using SystemCategories = Business.Entities.Product.SystemCategoryID;

namespace MelreVex.Wireless.Client.Sales
{
    public partial class CashRegisterForm : ModalForm, ICashRegister, IWirelessForm, IJalneLor, ICashRegisterFormPager
    {
        #region help

        /// <summary>
        /// Adds to listForDelete the lines to delete with item, or takes item out of it on Cancel.
        /// Only Phone and SimCard lines that carry a link are handled; any other category leaves
        /// the list unchanged.
        /// </summary>
        private void PrepareForDelete(ArrayList listForDelete, SaleItem item, int bundleID)
        {
            // A line with neither a linked SIM serial nor a master product serial is not part of a
            // phone/SIM pair, so the caller's list is left as it is.
            if (item.ProductDescription.LinkedSIMSerial == null && item.ProductDescription.MasterProductSerial == null)
            {
                return;
            }

            switch (item.ProductDescription.SystemCategory)
            {
                // The phone side of a pair: the phone line stores the SIM's product id and serial,
                // and the SIM line is found on the receipt by that pair of values.
                case (int)SystemCategories.Phone:

                    // The link needs the serial and at least one of the two SIM ids. The Yes
                    // branch falls back to LinkedSIMProductId when LinkedSIM is not set.
                    if (item.ProductDescription.LinkedSIMSerial != null && (item.ProductDescription.LinkedSIM != null || item.ProductDescription.LinkedSIMProductId != null))
                    {
                        DialogResult mResult = DialogResult.None;

                        // Without Accessible.Yes for this permission item the user only gets
                        // OK/Cancel, so the choice is to remove everything or nothing. With it,
                        // Yes/No/Cancel adds Yes, which breaks the link and keeps the SIM line.
                        if (WirelessClient.ApplicationClient.ItemPermission("M010A002F018") != Accessible.Yes)
                        {
                            mResult = MessageBox.Show(ResManager.GetString(ResourceMessage.RemovePhoneSim_Message),
                                                      ResManager.GetString(ResourceMessage.Confirm),
                                                      MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            mResult = MessageBox.Show(ResManager.GetString(ResourceMessage.RemovePhoneSim_Message_can_remove_and_sim),
                                                      ResManager.GetString(ResourceMessage.Confirm),
                                                      MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                        }

                        switch (mResult)
                        {
                            case DialogResult.Yes:

                                // The guard above ensures that one of the two ids is set, so the
                                // cast does not throw. For example, with LinkedSIM null and
                                // LinkedSIMProductId 57, linkedSimId is 57.
                                int linkedSimId = (int) (item.ProductDescription.LinkedSIM ?? item.ProductDescription.LinkedSIMProductId);
                                // The service unlink runs before any local change. If it throws,
                                // the exception leaves both listForDelete and the receipt lines
                                // untouched.
                                TransportFacade.GetProductManager().ServiceOperation(o => o.UnlinkSIM2(linkedSimId, item.ProductDescription.LinkedSIMSerial));
                                listForDelete.Add(item);

                                // Suggested items go with the phone only for a positive quantity;
                                // a zero or negative quantity removes just the phone line.
                                // GetSuggestedItemsSi takes the product id and the line's
                                // SI_BundleID.
                                if (item.Quantity > 0)
                                    listForDelete.AddRange(GetSuggestedItemsSi(item.ProductID, item.SI_BundleID));
                                // Finds the SIM line by product id and serial and clears its
                                // master link, so it stays on the receipt as a line of its own.
                                // The loop stops at the first match.
                                foreach (SaleItem simSaleItem in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                                {
                                    if (simSaleItem.ProductID == linkedSimId &&
                                        simSaleItem.Serial == item.ProductDescription.LinkedSIMSerial)
                                    {
                                        simSaleItem.ProductDescription.MasterProductSerial = null;
                                        simSaleItem.ProductDescription.MasterProductID = null;
                                        simSaleItem.MasterProductID = null;
                                        simSaleItem.MasterProductSerial = null;

                                        // When the phone's LinkSimFreeSell flag is set, the SIM
                                        // line's unit price, sale price and minimum price go back
                                        // to its Real* values, because it now sells without the
                                        // phone.
                                        if (item.ProductDescription.LinkSimFreeSell)
                                        {
                                            simSaleItem.UnitPrice = simSaleItem.ProductDescription.RealSalePrice;
                                            simSaleItem.ProductDescription.MinPrice = simSaleItem.ProductDescription.RealMinPrice;
                                            simSaleItem.ProductDescription.SalePrice = simSaleItem.ProductDescription.RealSalePrice;
                                        }
                                        break;
                                    }
                                }
                                // Clears the phone's link on both the line and its
                                // ProductDescription, so neither line still points at the other.
                                item.LinkedSIMSerial = null;
                                item.LinkedSIM = null;
                                item.ProductDescription.LinkedSIMSerial = null;
                                item.ProductDescription.LinkedSIMProductId = null;
                                item.ProductDescription.LinkedSIM = null;
                                break;

                            case DialogResult.OK: //Remove Phone & All accessoires & SIM
                            case DialogResult.No:

                                // OK (no permission) and No (with permission) both delete the
                                // phone together with its SIM line.
                                listForDelete.Add(item);

                                if (item.Quantity > 0)
                                    listForDelete.AddRange(GetSuggestedItemsSi(item.ProductID, item.SI_BundleID));
                                foreach (SaleItem simSaleItem in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                                {
                                    // The SIM line is matched only through LinkedSIM. When only
                                    // LinkedSIMProductId is set, no SIM line matches here, and
                                    // only the phone and its suggestions are added.
                                    if (item.ProductDescription.LinkedSIM != null)
                                    {
                                        if (simSaleItem.ProductID == (int) item.ProductDescription.LinkedSIM &&
                                            simSaleItem.Serial == item.ProductDescription.LinkedSIMSerial)
                                        {
                                            // Only the first line matching product id and serial
                                            // is added. Its suggestions, looked up by the SIM's
                                            // product id, are added when the phone quantity is
                                            // positive.
                                            listForDelete.Add(simSaleItem);
                                            if (item.Quantity > 0)
                                                listForDelete.AddRange(
                                                    GetSuggestedItems((int) item.ProductDescription.LinkedSIM));
                                            break;
                                        }
                                    }
                                }
                                break;

                            // Cancel keeps the line. If the caller had already put item in the
                            // list, it is taken out again, so nothing is deleted.
                            case DialogResult.Cancel:
                                if (listForDelete.Contains(item))
                                    listForDelete.Remove(item);

                                break;
                        }
                    }
                    break;

                case (int)SystemCategories.SimCard:
                    // The SIM side mirrors the phone case with the roles swapped: MasterProductID
                    // and MasterProductSerial on the SIM identify the phone line.
                    if (item.ProductDescription.MasterProductID != null && item.ProductDescription.MasterProductSerial != null)
                    {
                        DialogResult mResult = DialogResult.None;

                        if (WirelessClient.ApplicationClient.ItemPermission("M010A002F018") != Accessible.Yes)
                        {
                            mResult = MessageBox.Show(
                                ResManager.GetString(ResourceMessage.RemovePhoneSim_Message),
                                ResManager.GetString(ResourceMessage.Confirm), MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Warning);
                        }
                        else
                        {
                            mResult = MessageBox.Show(ResManager.GetString(ResourceMessage.RemovePhoneSim_Message_can_remove_and_sim),
                                                      ResManager.GetString(ResourceMessage.Confirm),
                                                      MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                        }


                        switch (mResult)
                        {
                            case DialogResult.Cancel:
                                if (listForDelete.Contains(item))
                                    listForDelete.Remove(item);
                                break;

                            case DialogResult.Yes:
                                // Unlinks using the SIM line's own product id and serial, the
                                // reverse of the phone case, which used the ids stored on the
                                // phone.
                                TransportFacade.GetProductManager().ServiceOperation(o => o.UnlinkSIM2(item.ProductID, item.Serial));
                                listForDelete.Add(item);

                                // For a SIM, suggestions are looked up by product id alone,
                                // through GetSuggestedItems.
                                if (item.Quantity > 0)
                                    listForDelete.AddRange(GetSuggestedItems(item.ProductID));
                                foreach (SaleItem simSaleItem in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                                {
                                    // The guard at the top of this case ensures MasterProductID is
                                    // non-null, so the cast does not throw. Only the first
                                    // matching phone line has its link fields cleared.
                                    if (simSaleItem.ProductID == (int) item.ProductDescription.MasterProductID &&
                                        simSaleItem.Serial == item.ProductDescription.MasterProductSerial)
                                    {
                                        simSaleItem.ProductDescription.LinkedSIMSerial = null;
                                        simSaleItem.ProductDescription.LinkedSIMProductId = null;
                                        simSaleItem.ProductDescription.LinkedSIM = null;
                                        simSaleItem.LinkedSIM = null;
                                        simSaleItem.LinkedSIMSerial = null;
                                        break;
                                    }
                                }
                                // Clears the SIM's master link on the line and its description, so
                                // the SIM becomes an independent line.
                                item.ProductDescription.MasterProductSerial = null;
                                item.ProductDescription.MasterProductID = null;
                                item.MasterProductID = null;
                                item.MasterProductSerial = null;
                                break;

                            case DialogResult.OK: //Remove Phone & All accessoires & SIM
                            case DialogResult.No:

                                listForDelete.Add(item);

                                if (item.Quantity > 0)
                                    listForDelete.AddRange(GetSuggestedItems(item.ProductID));

                                foreach (SaleItem simSaleItem in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                                {
                                    if (simSaleItem.ProductID == (int) item.ProductDescription.MasterProductID &&
                                        simSaleItem.Serial == item.ProductDescription.MasterProductSerial)
                                    {
                                        // The matching phone line goes into the list along with
                                        // the SIM. Its suggestions are added when the SIM quantity
                                        // is positive.
                                        listForDelete.Add(simSaleItem);

                                        if (item.Quantity > 0)
                                            listForDelete.AddRange(
                                                GetSuggestedItems((int) item.ProductDescription.MasterProductID));

                                        // A phone line that allows removal from its bundle stops
                                        // here. Otherwise every line sharing the SIM's suggestion
                                        // bundle or internal bundle is also queued.
                                        if (simSaleItem.AllowRemoveFromBundle) break;

										//Delete suggest

                                        Guid rdi = item.SI_BundleID;
                                        // Guid.Empty means the SIM line belongs to no suggestion
                                        // bundle, so there is nothing to collect.
                                        if (!rdi.Equals(Guid.Empty))
                                        {
                                            // Find returns the indexes of receipt lines whose
                                            // SI_BundleID equals the SIM's. The Contains check
                                            // keeps a line from entering the list twice.
                                            foreach (int index in
                                                cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find(
                                                    "SI_BundleID", item.SI_BundleID))
                                            {
                                                SaleItem saleItem =
                                                    cashRegisterProcessComponent.CurrentReceipt.SaleItems[
                                                        index];
                                                if (!listForDelete.Contains(saleItem))
                                                    listForDelete.Add(saleItem);
                                            }
                                        }

										// Delete bundles
                                        if (item.BundleIDInternal > 0)
                                        {
                                            // Only a positive BundleIDInternal marks a bundle.
                                            // Every line with the same value is added, skipping
                                            // those already present.
                                            foreach (int index in cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find("BundleIDInternal", item.BundleIDInternal))
                                            {
                                                SaleItem saleItem =
                                                    cashRegisterProcessComponent.CurrentReceipt.SaleItems[
                                                        index];
                                                if (!listForDelete.Contains(saleItem))
                                                    listForDelete.Add(saleItem);
                                            }
                                        }
                                        break;
                                    }
                                }

                                break;
                        }
                    }
                    break;
            }
        }


        private void PrepareGetFromProductManager(UltraGridCell cell)
        {
            // Empties the cell by setting it to string.Empty, not null.
            cell.Value = string.Empty;
        }
        #endregion

        #region UI

        /// <summary>
        /// Readies the grid for the next entry. It reshows the editor's text box, moves to the
        /// first cell of the last row, starts editing the new line, enters edit mode and then gives
        /// the grid focus, in that order.
        /// </summary>
        private void Rastormozit()
        {
            gluckEditor.ReshowTextBox();
            dgSaleItems.PerformAction(UltraGridAction.LastRowFirstCell);
            BeginEditNewLine();
            dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
            dgSaleItems.Focus();
        }


        private void SetCostAmount()
        {
            // When called from a non-UI thread, the method re-invokes itself through Invoke, and
            // that call takes the else branch on the UI thread. The other three setters follow the
            // same pattern.
            if (_totalInfo.Slip.lb_CostAmount.InvokeRequired)
            {
                SetAmountCallback d = SetCostAmount;
                Invoke(d);
            }
            else
            {
                // The "C" format uses the current culture's currency format; string.Format with
                // "{0}" passes the string through unchanged.
                _totalInfo.Slip.lb_CostAmount.Text = string.Format("{0}", _totals.CostAmount.ToString("C"));
            }
        }

        private void SetDiscontAmount()
        {
            if (_totalInfo.Slip.lb_DiscontAmount.InvokeRequired)
            {
                SetAmountCallback d = SetDiscontAmount;
                Invoke(d);
            }
            else
            {
                // Shows the savings (discount) amount from _totals, formatted as currency.
                _totalInfo.Slip.lb_DiscontAmount.Text = string.Format("{0}", _totals.DiscontAmount.ToString("C"));
            }
        }

        private void SetTaxAmount()
        {
            if (_totalInfo.Slip.lb_TaxAmount.InvokeRequired)
            {
                SetAmountCallback d = SetTaxAmount;
                Invoke(d);
            }
            else
            {
                // Shows the tax amount from _totals, formatted as currency.
                _totalInfo.Slip.lb_TaxAmount.Text = string.Format("{0}", _totals.TaxAmount.ToString("C"));
            }
        }

        private void SetTotalAmount()
        {
            if (_totalInfo.Slip.lb_TotalAmount.InvokeRequired)
            {
                SetAmountCallback d = SetTotalAmount;
                Invoke(d);
            }
            else
            {
                // The total label shows SaleAmount, not a separate total property.
                _totalInfo.Slip.lb_TotalAmount.Text = string.Format("{0}", _totals.SaleAmount.ToString("C"));
            }
        }

        private void RefreshTotals()
        {
            // When _doNotRefreshTotals is set, the labels keep their old values and _totals is not
            // recalculated.
            if (_doNotRefreshTotals)
                return;

            // Recalculate has to run first, because each setter below reads its amount from
            // _totals.
            _totals.Recalculate();
            SetCostAmount();
            SetDiscontAmount();
            SetTaxAmount();
            SetTotalAmount();
        }

        /// <summary>
        /// Splits panel_Totals into four equal columns for subtotal, saving, tax and total. Integer
        /// division drops any remainder. For a 400-pixel panel, width is 100 and the left edges are
        /// 0, 101, 201 and 301.
        /// </summary>
        private void ResizeTotalWindows()
        {
            try
            {
                panel_Totals.SuspendLayout();
                int width = panel_Totals.Width / 4;

                grSubTotal.Bounds = new Rectangle(0, 0, width, panel_Totals.Height);
                grSaving.Bounds = new Rectangle(width + 1, 0, width, panel_Totals.Height);
                grTax.Bounds = new Rectangle(2 * width + 1, 0, width, panel_Totals.Height);
                grTotal.Bounds = new Rectangle(3 * width + 1, 0, width, panel_Totals.Height);
            }
            finally
            {
                // ResumeLayout runs in finally, so layout is resumed even if setting the bounds
                // throws. Passing false skips forcing an immediate layout pass.
                panel_Totals.ResumeLayout(false);
            }
        }

        #endregion

        private void Scanner_OnGetSerialNumbersEvent(ValnoLia.Documents.WirelessDetail detail, System.Data.DataTable v_DataTable)
        {
            
        }

      
        #region find products

        /// <summary>
        /// Builds a criteria Hashtable and runs the "CashRegister.ProductLookUpSearcher" data
        /// access call. It returns null when the connection fails (the exception is logged) or when
        /// the result is not a CashRegisterProductLookUp, so callers must check for null.
        /// </summary>
        private CashRegisterProductLookUp SearchProduct(string LookupString)
        {
            Hashtable criteria = new Hashtable();
            criteria["LookupString"] = LookupString;
            criteria["StoreID"] = WirelessClient.ApplicationClient.Instance.UserDefaultStore;

            // IsOnlyInStokItem trace: in a sale mode it is true; in ReturnSale it is false, unless
            // ReturnHasItemFromReceipt is set, in which case it is true again.
            if (ReturnHasItemFromReceipt && Mode == CashRegisterModeType.ReturnSale)
                criteria["IsOnlyInStokItem"] = true;
            else
                criteria["IsOnlyInStokItem"] = Mode != CashRegisterModeType.ReturnSale;
            criteria["CostEvaluationMethod"] = (int)Config.GetConfigurationParameter("Sales.CostEvaluationMethod");
            // CustomerId is added only when a customer is set. Without one, the key is simply
            // absent from the criteria.
            if (Customer != null)
                criteria["CustomerId"] = Customer.CustomerID;

            CashRegisterProductLookUp crpLup = null;
            try
            {
                crpLup = TransportFacade.CallDac("CashRegister.ProductLookUpSearcher", criteria) as CashRegisterProductLookUp;
            }
            catch (ConnectionFailException ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }

            return crpLup;
        }

        /// <summary>
        /// Searches using the product id's text as the lookup string. A null ProductID throws
        /// NullReferenceException at ToString.
        /// </summary>
        private CashRegisterProductLookUp SearchProduct(object ProductID, object UPC, object Serial)
        {
            return SearchProduct(ProductID.ToString());
        }

        #endregion

        #region helpers

        /// <summary>
        /// Finds the grid row bound to NewLineItem by reference and, when setEditMode is true,
        /// makes its lookup cell active and editable. Only the first matching row is handled. The
        /// Begin/EndInternalUpdate pair wraps the work even when setEditMode is false.
        /// </summary>
        private void SetBeginEditNewLine(bool setEditMode)
        {
            foreach (UltraGridRow row in dgSaleItems.Rows)
            {
                if (row.ListObject == (object)NewLineItem)
                {
                    BeginInternalUpdate();
                    if (setEditMode)
                    {
                        SaleItem item = (SaleItem)row.ListObject;
                        // Copies the new line's LookUp text into its lookup column before the cell
                        // becomes active.
                        row.Cells[_lookUpColumnnProductID].Value = item.LookUp;

                        string tmpcellValue = string.Empty;
                        SaleItem tmpactiveItem = null;

                        // If the currently active row has unsaved changes, they are committed
                        // before the active cell moves. Any exception from Update is swallowed, so
                        // the move still happens.
                        if (dgSaleItems.ActiveCell != null)
                        {
                            if (dgSaleItems.ActiveCell.Row.DataChanged)
                            {
                                tmpactiveItem = dgSaleItems.ActiveCell.Row.ListObject as SaleItem;
                                if (tmpactiveItem != null)
                                {
                                    // Saves the active line's LookUp text before the commit; it is
                                    // written back once the active cell has moved.
                                    tmpcellValue = tmpactiveItem.LookUp;
                                }

                                try
                                {
                                    dgSaleItems.ActiveCell.Row.Update();
                                }
                                catch
                                {
                                }
                            }
                        }

                        dgSaleItems.ActiveCell = row.Cells[_lookUpColumnnProductID];

                        // The saved text is restored only when it was non-empty, so an empty
                        // LookUp never overwrites the item's value.
                        if (tmpactiveItem != null)
                            if (tmpcellValue != string.Empty && tmpcellValue != null)
                            {
                                tmpactiveItem.LookUp = tmpcellValue;
                            }

                        // Editable cells are set up before entering edit mode, so the mode applies
                        // to the row as configured.
                        SetEditableCellOnRow(row);
                        dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    EndInternalUpdate();
                    break;
                }
            }
        }


        /// <summary>
        /// Only this overload records FirstProductAddedTime, once, in UTC; later calls keep the
        /// first value. It then passes isSuggestItem false, withActivation false, activation line
        /// -1 and false for the last flag.
        /// </summary>
        private void SetCurrentSaleItem(SaleItem sourceItem)
        {
            if (!FirstProductAddedTime.HasValue)
            {
                FirstProductAddedTime = DateTime.UtcNow;
            }

            SetCurrentSaleItem(sourceItem, false, false, -1, false);
        }

        /// <summary>
        /// Passes the given activation line number with every flag false. This overload does not
        /// set FirstProductAddedTime.
        /// </summary>
        private void SetCurrentSaleItem(SaleItem sourceItem, int activationLineNumber)
        {
            SetCurrentSaleItem(sourceItem, false, false, activationLineNumber, false);
        }

        /// <summary>
        /// Passes the activation flag with activation line -1 and the other flags false. This
        /// overload does not set FirstProductAddedTime.
        /// </summary>
        private void SetCurrentSaleItem(SaleItem sourceItem, bool withActivation)
        {
            SetCurrentSaleItem(sourceItem, false, withActivation, -1, false);
        }

        /// <summary>
        /// Passes both flags through with activation line -1 and the last flag false. This overload
        /// does not set FirstProductAddedTime.
        /// </summary>
        private void SetCurrentSaleItem(SaleItem sourceItem, bool isSuggestItem, bool withActivation)
        {
            SetCurrentSaleItem(sourceItem, isSuggestItem, withActivation, -1, false);
        }

        #endregion
    }
}
