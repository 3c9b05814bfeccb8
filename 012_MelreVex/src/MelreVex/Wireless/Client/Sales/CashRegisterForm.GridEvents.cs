/*
 * Handles the events of the cash register form's sale-items grid, customer picker, toolbar and
 * totals panel. An edit to a sale line goes through three handlers in turn. BeforeCellUpdate can
 * cancel a price or discount change, based on the register mode, permission settings and a minimum
 * price. CellDataError turns masked text that will not convert into a usable value.
 * AfterCellUpdate fixes the quantity sign, checks stock, copies reason codes to the linked SIM
 * line and refreshes totals. Write-backs to the grid run between BeginInternalUpdate and
 * EndInternalUpdate, and the lastErrorCell field lets CellDataError and Error show a price error
 * only once.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValnoLia.Client.JalneLor;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Documents.Sales;
using MelreVex.Wireless.Windows.Controls;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace MelreVex.Wireless.Client.Sales
{
    public partial class CashRegisterForm : ModalForm, MelreVex.Wireless.Documents.Sales.ICashRegister, IWirelessForm, IJalneLor, ICashRegisterFormPager
    {
        private void dgSaleItems_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Totals are refreshed on every update, including nested ones, because this call comes
            // before the guard below.
            RefreshTotals();
            // Assigning e.Cell.Value further down can raise this event again. While
            // IsInternalUpdate is set, those nested calls stop here, so the sign fix and the
            // linking are not repeated.
            if (IsInternalUpdate)
            {
                return;
            }

            try
            {
                BeginInternalUpdate();
                // A quantity edit has its sign forced to match the kind of line. For example, 3
                // typed in Return mode is stored as -3, and -3 typed on an ordinary sale line is
                // stored as 3.
                if (e.Cell.Column.Key == "Quantity")
                {
                    // && binds tighter than ||, so this reads as "Return mode, or Payment mode on
                    // a row drawn in the return text colour". In Return mode the row colour is not
                    // checked. The colour is read from the active cell's row, not from e.Cell's
                    // row.
                    if ((this.Mode == CashRegisterModeType.Return) ||
                        (this.Mode == CashRegisterModeType.Payment)
                        && (dgSaleItems.ActiveCell.Row.Appearance.ForeColor ==
                            CashRegisterForm.RowColorDefines.
                                RowTextColorReturn))
                    {
                        e.Cell.Value = -Math.Abs((Int32) e.Cell.Value);
                    }
                    else
                    {
                        e.Cell.Value = Math.Abs((Int32) e.Cell.Value);
                    }


                    // Stock is checked only for completed, non-negative lines, so return lines are
                    // never checked. The value passed is the quantity after the sign fix.
                    SaleItem saleItem = (SaleItem) e.Cell.Row.ListObject;
                    if (saleItem.Quantity >= 0 && saleItem.IsCompleted)
                    {
                        this.CheckQuantityInStoreForItem(saleItem, (int) e.Cell.Value, false);
                    }

                    // Both columns are resized because a quantity change can widen the extended
                    // price as well as the quantity itself.
                    dgSaleItems.DisplayLayout.Bands[0].Columns["Quantity"].PerformAutoResize();
                    dgSaleItems.DisplayLayout.Bands[0].Columns["ExtendedPrice"].PerformAutoResize();
                }

                // A reason code set on one line is copied to the single receipt line it is paired
                // with as a SIM. The pairing counts in either direction: the other line is the SIM
                // named by this line's description, or this line is the SIM named by the other
                // line's description. When this line has no description, the loop runs but changes
                // nothing.
                if (e.Cell.Column.Key == "ReasonCode" && !IsFRU)
                {
                    SaleItem currentSaleItem = e.Cell.Row.ListObject as SaleItem;
                    foreach (SaleItem si in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                    {
                        if (currentSaleItem.ProductDescription != null)
                        {
                            if (si.ProductDescription == null)
                            {
                                // Receipt lines without a product description cannot be linked,
                                // so they are skipped and the search goes on.
                                continue;
                            }

                            if ((si.ProductID.Equals(
                                     currentSaleItem.ProductDescription
                                         .LinkedSIMProductId) &&
                                 si.Serial == currentSaleItem.ProductDescription.LinkedSIMSerial) ||
                                (currentSaleItem.ProductID.Equals(
                                     si.ProductDescription.LinkedSIMProductId) &&
                                 currentSaleItem.Serial == si.ProductDescription.LinkedSIMSerial))
                            {
                                si.ReasonCode = currentSaleItem.ReasonCode;
                                // Only the first matching line is updated. Any further lines that
                                // would also match keep their old reason code.
                                break;
                            }
                        }
                    }
                }

                if (e.Cell.Column.Key == "UnitPrice")
                {
                    dgSaleItems.DisplayLayout.Bands[0].Columns["UnitPrice"].PerformAutoResize();
                    dgSaleItems.DisplayLayout.Bands[0].Columns["ExtendedPrice"].PerformAutoResize();
                }
            }
            finally
            {
                EndInternalUpdate();
            }

            // The tax cell is validated after the finally block, outside the internal-update
            // section. Nested calls return early above and so never reach this.
            ValidatingTaxCell(e.Cell.Row);
        }

        private void dgSaleItems_BeforeCellUpdate_1(object sender, BeforeCellUpdateEventArgs e)
        {
            // New, uncommitted rows and incomplete items bypass every check below. Only completed,
            // existing lines are policed.
            if (IsNewSaleItem(e.Cell.Row))
            {
                return;
            }

            SaleItem si = (SaleItem) e.Cell.Row.ListObject;

            if (!si.IsCompleted)
            {
                return;
            }

            // When the CashRegister.BlockDiscount setting is on, discounts on ACT-type products
            // cannot be changed at all.
            if (e.Cell.Column.Key == "Discount" && (bool) Config.GetConfigurationParameter("CashRegister.BlockDiscount") &&
                si.ProductType == "ACT")
            {
                MessageBox.Show(
                    Properties.Resources.ChangeDiscountNotAllowed,
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);

                e.Cancel = true;

                return;
            }

            if ("UnitPrice" == e.Cell.Column.Key)
            {
                MelreVex.Wireless.Documents.Sales.ICashRegister cr = this;
                // The change is measured against the original unit price, not the current one. For
                // example, with an original price of 100, a new value of 120 gives +20 and is
                // handled by the increase branch; 80 gives -20 and is handled by the decrease
                // branch.
                decimal tempNewValue = (Decimal) e.NewValue - si.UnitPriceOriginal;

                // The line counts as sold in Sales mode, or in Payment mode with a quantity of 0
                // or more. It counts as a return in Return mode, or in Payment mode with a
                // negative quantity. Each case has its own allow-increase setting.
                if (0 < tempNewValue &&
                    ((((cr.Mode == CashRegisterModeType.Sales) ||
                       ((cr.Mode == CashRegisterModeType.Payment) && (si.Quantity >= 0)))
                      && !GetAllowIncreaseUnitPriceOnSold()) ||
                     (((cr.Mode == CashRegisterModeType.Return) ||
                       ((cr.Mode == CashRegisterModeType.Payment) && (si.Quantity < 0)))
                      && !GetAllowIncreaseUnitPriceOnReturn())))
                {
                    MessageBox.Show(
                        string.Format((string) GetLocalizedString(
                            "YouCantSetUnitPriceGreaterThanOriginalUnitPriceWords"),
                            si.ProductDescription.ShortDescription, si.UnitPriceOriginal,
                            Environment.NewLine),
                        ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    e.Cancel = true;
                }
                else if (0 > tempNewValue &&
                    ((((cr.Mode == CashRegisterModeType.Sales) ||
                       ((cr.Mode == CashRegisterModeType.Payment) && (si.Quantity >= 0)))
                      && !GetAllowDecreaseUnitPriceOnSold()) ||
                     (((cr.Mode == CashRegisterModeType.Return) ||
                       ((cr.Mode == CashRegisterModeType.Payment) && (si.Quantity < 0)))
                      && !GetAllowDecreaseUnitPriceOnReturn())))
                {
                    MessageBox.Show(
                        string.Format((string) GetLocalizedString(
                            "YouCantSetUnitPriceLessThanOriginalUnitPriceWords"),
                            si.ProductDescription.ShortDescription, si.UnitPriceOriginal,
                            Environment.NewLine),
                        ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    e.Cancel = true;
                }
                else if (!GetAllowModifyUnitPrice())
                {
                    MessageBox.Show(string.Format((string) GetLocalizedString("YouCantModifyUnitPriceWords"),
                        si.ProductDescription.ShortDescription, si.UnitPriceOriginal,
                        Environment.NewLine),
                        ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    e.Cancel = true;
                }

                // For products with SystemCategory 8 under the old discount mode, the price after
                // discount must stay at or above MinPrice. For example, a new price of 50 with a
                // discount of 10 gives 40, which is below a MinPrice of 45, so the edit is
                // cancelled. This check runs whether or not e.Cancel was already set above.
                if (si.ProductDescription.SystemCategory == 8)
                {
                    if (!(bool) MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                    {
                        if ((((decimal) e.NewValue + (si.Discount * decimal.MinusOne)) <
                             si.ProductDescription.MinPrice))
                        {
                            MessageBox.Show(
                                new ProductPriceInvalidValueException(si.ProductDescription.ShortDescription,
                                    si.ProductDescription.MinPrice).Message,
                                ResManager.DefaultMessageCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }

            // A new discount is tested against the current extended price. For example, an
            // ExtendedPrice of 200 with a new discount of 30 gives 170, which is below a MinPrice
            // of 180, so the edit is cancelled.
            if ("Discount" == e.Cell.Column.Key)
            {
                if (si.ProductDescription.SystemCategory == 8)
                {
                    if (!(bool) MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                    {
                        if ((((decimal) e.NewValue * decimal.MinusOne) + si.ExtendedPrice) <
                            si.ProductDescription.MinPrice)
                        {
                            MessageBox.Show(
                                new ProductPriceInvalidValueException(si.ProductDescription.ShortDescription,
                                    si.ProductDescription.MinPrice).Message,
                                ResManager.DefaultMessageCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        private void dgSaleItems_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // While rows are changed during an internal update, activation does not reset which
            // cells are editable.
            if (IsInternalUpdate)
            {
                return;
            }

            SetEditableCellOnRow(e.Row);
        }

        private void dgSaleItems_BeforeRowCancelUpdate(object sender, CancelableRowEventArgs e)
        {
            // Cancelling the pending edit is refused on the new-line row, so pressing Escape does
            // not throw away a line still being entered.
            if (IsNewSaleItem(e.Row))
            {
                e.Cancel = true;
            }
        }

        private void dgSaleItems_CellChange(object sender, CellEventArgs e)
        {
            // This handler recomputes totals whenever the cell's content changes in edit mode.
            RefreshTotals();
        }

        private void dgSaleItems_CellChange_1(object sender, CellEventArgs e)
        {
            // This second CellChange handler re-runs tax validation for the row on each content
            // change.
            ValidatingTaxCell(e.Cell.Row);
        }

        private void dgSaleItems_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // The case is chosen by the active cell's column. Each case sets three flags: whether
            // the old value comes back, whether the cell stays in edit mode, and whether the
            // grid's Error event is raised.
            switch (dgSaleItems.ActiveCell.Column.Key)
            {
                case "LookUp":
                    // On a lookup failure the typed text is kept as the cell value, so the lookup
                    // can resolve it later. Any failure of that assignment is swallowed.
                    e.RestoreOriginalValue = false;
                    e.StayInEditMode = false;
                    e.RaiseErrorEvent = true;
                    try
                    {
                        dgSaleItems.ActiveCell.Value = dgSaleItems.ActiveCell.Text;
                    }
                    catch
                    {
                    }

                    break;
                case "Quantity":
                    if (!(dgSaleItems.ActiveCell.Value is DBNull) && (dgSaleItems.ActiveCell.Value != null))
                    {
                        try
                        {
                            // '_' and '%' are taken out of the masked text before parsing, so
                            // "12__" becomes 12.
                            string value =
                                dgSaleItems.ActiveCell.Text.Replace("_", string.Empty).Replace("%", string.Empty);

                            e.RestoreOriginalValue = false;
                            e.StayInEditMode = true;
                            e.RaiseErrorEvent = false;

                            int res;
                            // Text that cannot be parsed as an integer becomes a quantity of 1, or
                            // -1 on rows drawn in the return colour, so the sign matches the line
                            // type.
                            if (!Int32.TryParse(value, out res))
                            {
                                if (dgSaleItems.ActiveCell.Row.Appearance.ForeColor ==
                                    CashRegisterForm.RowColorDefines.
                                        RowTextColorReturn)
                                {
                                    dgSaleItems.ActiveCell.Value = -1;
                                }
                                else
                                {
                                    dgSaleItems.ActiveCell.Value = 1;
                                }
                            }
                            else
                            {
                                dgSaleItems.ActiveCell.Value = res;
                            }

                            break;
                        }
                        catch
                        {
                            // If assigning the value throws, the default branch runs: the original
                            // value is restored and the error is raised.
                            goto default;
                        }
                    }
                    else
                    {
                        goto default;
                    }
                case "UnitPrice":
                case "Discount":
                case "Tax":
                    if (!(dgSaleItems.ActiveCell.Value is DBNull) && (dgSaleItems.ActiveCell.Value != null))
                    {
                        try
                        {
                            string value =
                                dgSaleItems.ActiveCell.Text.Replace("_", string.Empty).Replace("%", string.Empty);

                            e.RestoreOriginalValue = false;
                            e.StayInEditMode = true;
                            e.RaiseErrorEvent = false;

                            decimal res;
                            // Unparsable price, discount or tax text becomes 0 rather than leaving
                            // the cell invalid.
                            if (!Decimal.TryParse(value, out res))
                            {
                                dgSaleItems.ActiveCell.Value = 0;
                            }
                            else
                            {
                                dgSaleItems.ActiveCell.Value = res;
                            }

                            break;
                        }
                        catch (ProductPriceInvalidValueException propriceex)
                        {
                            MessageBox.Show(this, propriceex.Message, ResManager.GetString(ResourceMessage.Warning),
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.RestoreOriginalValue = true;
                            this.lastErrorCell = dgSaleItems.ActiveCell;
                            break;
                        }
                        catch (Exception ex)
                        {
                            // When the price exception comes wrapped, the message is shown and the
                            // cell is remembered. The code then falls to default, which sets
                            // RaiseErrorEvent back to true. The Error handler then sees the cell
                            // equals lastErrorCell and skips a second message box.
                            if (ex.InnerException is ProductPriceInvalidValueException)
                            {
                                MessageBox.Show(this, ex.InnerException.Message,
                                    ResManager.GetString(ResourceMessage.Warning),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                e.RestoreOriginalValue = true;
                                e.RaiseErrorEvent = false;
                                this.lastErrorCell = dgSaleItems.ActiveCell;
                            }

                            goto default;
                        }
                    }
                    else
                    {
                        goto default;
                    }
                case "Description":
                    // Description errors are dropped silently: the entered value is kept and
                    // editing ends.
                    e.RestoreOriginalValue = false;
                    e.StayInEditMode = false;
                    e.RaiseErrorEvent = false;
                    break;
                default:
                    // Any other column, or a null or DBNull value, gets the original value back
                    // and stays in edit mode, and the Error event is raised.
                    e.RestoreOriginalValue = true;
                    e.StayInEditMode = true;
                    e.RaiseErrorEvent = true;

                    break;
            }
        }

        private void dgSaleItems_CellListSelect(object sender, CellEventArgs e)
        {
            try
            {
                // A selection from a drop-down list is written to the bound SaleItem at once and
                // the grid is repainted. Any failure is ignored.
                dgSaleItems.UpdateData();
                dgSaleItems.Invalidate();
            }
            catch
            {
            }
        }

        private void dgSaleItems_ClickCellButton_1(object sender, CellEventArgs e)
        {
            try
            {
                // Only the lookup column's button starts a lookup; buttons in other columns do
                // nothing here.
                if (e.Cell.Column.Key == _lookUpColumnnProductID)
                {
                    bool isNewSaleItem = IsNewSaleItem(e.Cell.Row);
                    if (e.Cell.EditorResolved != null)
                    {
                        // The editor is forced out of edit mode with its changes applied, so the
                        // lookup validation sees the text just typed.
                        e.Cell.EditorResolved.ExitEditMode(true, true);

                        if (e.Cell.EditorResolved is UGTextEditor)
                        {
                            ((UGTextEditor) e.Cell.EditorResolved).ReshowTextBox();
                        }
                    }


                    // On a failed lookup, focus returns to the lookup cell of the remembered row
                    // for another try. The remembered row is taken from the active row if none is
                    // set yet.
                    if (!ValidateLookUpField(string.Empty))
                    {
                        if (currentUtraGridRow == null)
                        {
                            currentUtraGridRow = dgSaleItems.ActiveRow;
                        }

                        dgSaleItems.ActiveCell = currentUtraGridRow.Cells[_lookUpColumnnProductID];
                        dgSaleItems.PerformAction(UltraGridAction.ReEnterEditMode);
                    }
                    else
                    {
                        // On a successful lookup, the row and its lookup value are remembered. A
                        // new row then starts new-line editing, while an existing row is committed
                        // and re-opened for editing.
                        currentUtraGridRow = dgSaleItems.ActiveRow;
                        firstLookUpValue = GetCurrentRowLookUp();
                        if (isNewSaleItem)
                        {
                            BeginEditNewLine();
                        }
                        else
                        {
                            dgSaleItems.PerformAction(UltraGridAction.CommitRow);
                            dgSaleItems.PerformAction(UltraGridAction.ReEnterEditMode);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void dgSaleItems_Enter(object sender, EventArgs e)
        {
            // When the grid gains focus, the active cell goes straight back into edit mode.
            dgSaleItems.PerformAction(UltraGridAction.ReEnterEditMode);
        }

        private void dgSaleItems_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            // The grid's own error dialog is always suppressed. Messages, if any, are shown below.
            e.Cancel = true;

            if (e.DataErrorInfo?.Cell != null)
            {
                try
                {
                    // Lookup errors end here without a message, because CellDataError already
                    // keeps the typed text.
                    if (e.DataErrorInfo.Cell.Column.Key == "LookUp")
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                catch
                {
                }


                // The price exception is searched for in the error's exception chain; other errors
                // stay silent.
                Exception fintPriceException = FintProductPriceInvalidValueException(e.DataErrorInfo.Exception);
                if (fintPriceException != null)
                {
                    e.ErrorText = fintPriceException.Message;
                    e.Cancel = true;

                    // A message is shown only if CellDataError has not already reported this cell.
                    // Clearing lastErrorCell afterwards means the next error on the same cell is
                    // shown again.
                    if (e.DataErrorInfo.Cell != this.lastErrorCell)
                    {
                        MessageBox.Show(this, fintPriceException.Message,
                            ResManager.GetString(ResourceMessage.Warning),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    lastErrorCell = null;
                }
            }
        }

        private void LbCostAmount_OnMouseEnter(object sender, EventArgs e)
        {
            // The tooltip shows the receipt's total product cost from the current totals.
            toolTipCostAmount.SetToolTip((Control) sender, string.Format(
                (string) GetLocalizedString("TotalProductCost"), _totals.ProductCost));
        }

        private void dgSaleItems_OnMouseEnterElement(object sender, UIElementEventArgs e)
        {
            // Only the cell area of a row carries a row context, so other elements are ignored.
            if (!(e.Element is RowCellAreaUIElement))
            {
                return;
            }

            UltraGridRow row = (UltraGridRow) e.Element.GetContext();
            UltraGridCell costCell = (UltraGridCell) row.Cells.All
                .FirstOrDefault(c => ((UltraGridCell) c).Column.Key == "ProductCost");
            UltraGridCell quantityCell = (UltraGridCell) row.Cells.All
                .FirstOrDefault(c => ((UltraGridCell) c).Column.Key == "Quantity");

            // The tooltip shows the line cost as unit cost times quantity. For example, a cost of
            // 12.50 with quantity 3 gives 37.50; a negative return quantity gives a negative cost.
            decimal productCost = ((decimal) costCell.Value) * (int) quantityCell.Value;

            row.ToolTipText = string.Format((string) GetLocalizedString("ProductCost"), productCost);
        }

        private void etb_Customer_BeforeSelectedObjectChanged(object sender, BeforeSelectedObjectChangedEventArgs e)
        {
            // The customer cannot be cleared while the receipt holds an activation item.
            if (e.NewValue == null && ((bool) IsHasActivationItem))
            {
                e.Cancel = true;
            }
        }

        private void etb_Customer_ClearButtonClick(object sender, EventArgs e)
        {
            // Clearing the customer re-enables the second description box, which a selected
            // customer disables.
            CustomerPanel.Slip.etb_Customer.txtEntityDescription2.Enabled = true;
        }

        private void etb_Customer_FinishSelecting(object sender, EventArgs e)
        {
            // Both itself and the activation handler are detached, so after one selection
            // finishes, a later customer change does not start an activation.
            CustomerPanel.Slip.etb_Customer.FinishSelecting -= new EventHandler(etb_Customer_FinishSelecting);
            CustomerPanel.Slip.etb_Customer.SelectedObjectChanged -=
                new EventHandler(etb_Customer_SelectedObjectChanged_ForActivation);
        }

        private void etb_Customer_SelectedObjectChanged(object sender, EventArgs e)
        {
            // Once tax is already included, a customer marked IsNotTax is refused. The picker is
            // set back to the current Customer and the receipt is left unchanged.
            if (CustomerPanel.Slip.etb_Customer.SelectedObject != null && IsTaxAllReadyIncluded &&
                ((Customer) CustomerPanel.Slip.etb_Customer.SelectedObject).IsNotTax)
            {
                CustomerPanel.Slip.etb_Customer.SelectedObject = Customer;
                MessageBox.Show(ResManager.GetString(ResourceMessage.NoTaxReceiptErrorMessage),
                    ResManager.GetString(ResourceMessage.Warning),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The accepted customer goes to both the form and the current receipt. Totals are then
            // recomputed, and the grid goes back into edit mode.
            Customer = (Customer) CustomerPanel.Slip.etb_Customer.SelectedObject;

            if (Customer != null)
            {
                CustomerPanel.Slip.etb_Customer.txtEntityDescription2.Enabled = false;
            }

            cashRegisterProcessComponent.CurrentReceipt.Customer = Customer;
            this.RefreshTotals();
            this.dgSaleItems.PerformAction(UltraGridAction.ReEnterEditMode);
        }

        private void etb_Customer_SelectedObjectChanged_ForActivation(object sender, EventArgs e)
        {
            // An activation is added only when a customer is actually selected.
            if (this.Customer == null)
            {
                return;
            }

            this.AddNewActivetion();
        }

        private void etb_OnClearCustomer(object sender, EventArgs e)
        {
            // The bill-to and ship-to state lists are reset to their first entry only when the
            // receipt has no sale items.
            if (this.SaleItemsIsEmpty)
            {
                CustomerPanel.Slip.billToInfo.cbAddressState.SelectedIndex = 0;
                CustomerPanel.Slip.shipToInfo.cbAddressState.SelectedIndex = 0;
            }

            CustomerPanel.Slip.etb_Customer.txtEntityDescription2.Enabled = true;
        }

        private void frm_Closed(object sender, EventArgs e)
        {
            ((Form) sender).Closed -= new EventHandler(frm_Closed);
            CheckCashState();
        }

        private void numericEditor_ValueChanged(object sender, EventArgs e)
        {
            EditorWithMask edit = ((EditorWithMask) sender);

            try
            {
                // Reading Value as a decimal throws when the masked text is not a valid value. On
                // that specific exception, found by type name, the text is reset to "0". Other
                // exceptions are ignored.
                decimal tmpVal2 = (decimal) edit.Value;
            }
            catch (Exception ex)
            {
                if (ex.GetType().Name == "InvalidMaskedEditorValueException")
                {
                    edit.SetText("0");
                }
            }
        }

        private void panel_Totals_Resize(object sender, EventArgs e)
        {
            // Resizing the totals panel lays out the total windows again.
            this.ResizeTotalWindows();
        }

        private void toolBarManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                // A key with a registered action runs that action through Invoke on the UI thread.
                // The grid toolbar handler still gets every click afterwards, and exceptions from
                // either are shown to the user.
                if (_actions[e.Tool.Key] != null)
                {
                    // Invoke runs the action synchronously, so toolBarManagerGrid_ToolClick below
                    // sees its results.
                    Invoke((actionDelegate) _actions[e.Tool.Key]);
                }

                toolBarManagerGrid_ToolClick(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ResManager.GetString(ResourceMessage.Warning),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ultraMaskedEdit1_TextChanged(object sender, EventArgs e)
        {
        }

        internal void btnSELTAVOActivation_Click(object sender, System.EventArgs e)
        {
            // SELTAVO activation is blocked while bill-payment products are on the receipt.
            if (IsBillPaymentProductsExist())
            {
                MessageBox.Show(MelreVex.Wireless.Client.Sales.Properties.Resources.BillPaymentProductAlreadyInPOS,
                    ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            // Otherwise the form itself, as its IJalneLor implementation, is passed to
            // Facade.Process.
            Facade.Process((IJalneLor) this);
        }
    }
}
