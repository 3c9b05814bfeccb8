/*
 * Event handlers and helpers for the cash register form that route customer-panel buttons, grid
 * edits, toolbar clicks and timer ticks into the form's sale, tender and pole-display logic.
 * Several paths share the cashRegisterTender field and the isTenderScreenCreated flag. When
 * preauthorized cards must be reversed, CheckPreAuthorizedCards asks the user, AuthorizationVoid
 * runs with a callback, and that callback clears the tender before starting over or reopening the
 * tender screen. Tender is reopened either through midpanel.FirePressTenderEvent or through
 * btnTender_Click, depending on the Sales.NewDiscountMode configuration flag. Grid row updates
 * feed the pole display unless _skipPoleItemIndex marks the row, and Dispose unbinds the grid and
 * releases the toolbar before the base form is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ValnoLia.Client.JalneLor;
using ValnoLia.Client.Modules;
using ValnoLia.Client.Modules.BillPayment;
using ValnoLia.Client.CreditChecks;
using ValnoLia.Client.PoleDisplay;
using ValnoLia.Contract;
using ValnoLia.Documents;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Base;
using ValnoLia.Documents.UI.Coordinator;
using ValnoLia.Client.Chromium;
using ValnoLia.Client.Branding;
using ValnoLia.ProductCatalogService.Contract;
using ValnoLia.Client.ProductCatalog;
using ValnoLia.Client.BinRuleManager;
using Service.Facade.Interfaces.Business.Entities.Sales;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Documents.Sales;
namespace MelreVex.Wireless.Client.Sales {
    public partial class CashRegisterForm : ModalForm, ICashRegister, IWirelessForm, IJalneLor, ICashRegisterFormPager {

        /// <summary>
        /// Clears the authorized cards on the current tender's sale slip and drops the tender, so
        /// the next tender press has to build a new tender screen. The authorized-amount label is
        /// hidden whether or not a tender existed.
        /// </summary>
        private void AuthorizationReversalOnWrongAmount()
        {
            if (cashRegisterTender != null)
            {
                cashRegisterTender.SaleSlip.CardsAuthorized.Clear();
                cashRegisterTender = null;
                isTenderScreenCreated = false;
            }
            
            ShowAuthorizationAmountLable(false);
        }

        /// <summary>
        /// The handler unsubscribes itself first, so a later void on the same tender cannot show
        /// the message or reopen tender a second time. After confirming the reversal it reopens
        /// tender through whichever path Sales.NewDiscountMode selects. The old path receives this
        /// handler's own sender.
        /// </summary>
        void cashRegisterTender_AuthorizationVoidApproved(object sender, EventArgs e)
        {
            cashRegisterTender.AuthorizationVoidApproved -= cashRegisterTender_AuthorizationVoidApproved;
            ShowAuthorizationReversalMsg();
            isTenderScreenCreated = false;
            ShowAuthorizationAmountLable(false);

            // The configuration value is cast straight to bool, so the parameter must exist and
            // hold a boolean, otherwise the cast throws.
            if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.NewDiscountMode"))
            {
                midpanel.FirePressTenderEvent();
            }
            else
            {
                btnTender_Click(sender, e);    
            }

            
        }

        /// <summary>
        /// Reopens tender the same way as the approved-void handler but shows no message. It also
        /// sets cashRegisterTender to null first, so the tender path finds no existing tender.
        /// </summary>
        void cashRegisterTender_AuthorizationVoidOnTender()
        {
            cashRegisterTender = null;
            isTenderScreenCreated = false;
            ShowAuthorizationAmountLable(false);

            if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.NewDiscountMode"))
            {
                midpanel.FirePressTenderEvent();
            }
            else
            {
                btnTender_Click(this, new EventArgs());
            }
        }

        void ShowAuthorizationReversalMsg()
        {
            MessageBox.Show("The reversal of the credit card authorization was completed successfully.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Moves and resizes the form onto the main window's MDI client area, converting the
        /// client's top-left corner to screen coordinates. On a primary working area of exactly
        /// 1024 by 768 the form takes the full client size. Otherwise height is capped at 685 and
        /// width at 1150, so a 1200x800 client gives a 1150x685 form and a 900x600 client keeps
        /// 900x600. Only the first MdiClient found is used, because of the break.
        /// </summary>
        void RepositionBrowser()
        {
            foreach (Control control in WirelessClient.ApplicationClient._MainForm.Controls)
            {
                if (control is MdiClient)
                {
                    if (Screen.PrimaryScreen.WorkingArea.Width == 1024 && Screen.PrimaryScreen.WorkingArea.Height == 768)
                    {
                        Top = WirelessClient.ApplicationClient._MainForm.PointToScreen(new Point(control.Left, control.Top)).Y;
                        Left = WirelessClient.ApplicationClient._MainForm.PointToScreen(new Point(control.Left, control.Top)).X;
                        Height = control.ClientRectangle.Height;
                        Width = control.ClientRectangle.Width;
                    }
                    else
                    {
                        Top = WirelessClient.ApplicationClient._MainForm.PointToScreen(new Point(control.Left, control.Top)).Y;
                        Left = WirelessClient.ApplicationClient._MainForm.PointToScreen(new Point(control.Left, control.Top)).X;
                        Height = control.ClientRectangle.Height > 685 ? 685 : control.ClientRectangle.Height;
                        Width = control.ClientRectangle.Width > 1150 ? 1150 : control.ClientRectangle.Width;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// When the newer customer panel exists, the mode becomes that panel's title and the grid
        /// group box gets the localized shopping-list caption. Without that panel, the mode text
        /// itself becomes the group box caption.
        /// </summary>
        void SetPOSModeText(string mode)
        {
            if (_customerPanelN != null)
            {
                _customerPanelN.SaleModeTitle = mode;
                groupBox_SaleItems.Text = GetLocalizedString("ShoppingListWords");
            }
            else
            {
                groupBox_SaleItems.Text = mode;
            }
        }

        /// <summary>
        /// Focus moves back to the scan field only when every guard passes: the handle exists, the
        /// main page is the top control, this form is the active MDI child of the active main form,
        /// the form is enabled, and the scan field is not already focused.
        /// </summary>
        void _focuslookertimer_Tick(object sender, EventArgs e)
        {
            if (!IsHandleCreated) return;

            if (!(Controls[0] is Sales.MainPage)) return;
            if (MdiParent == null) return;
            if (MdiParent.ActiveMdiChild != this) return;
            if (!Enabled) return;
            if (Form.ActiveForm != MdiParent) return;
            if (_customerPanelN.textEditorScanHere.Focused) return;

            // Beyond the guards, the active cell must be in the LookUp column of the last grid
            // row. Any other cell keeps its focus.
            if (dgSaleItems.ActiveCell != null && ((dgSaleItems.ActiveCell.Column).Key) == "LookUp")
            {
                if (dgSaleItems.ActiveCell.Row.Index == dgSaleItems.Rows.Count - 1)
                {
                    _customerPanelN.textEditorScanHere.Focus();
                                        
                }
            }
        }

        /// <summary>
        /// Maps the two supported pending commands to their handlers. If the controller context
        /// holds a NextCommand, the handler runs on the context form's thread through Invoke, after
        /// the context customer, when present, is copied onto the form and its customer slip.
        /// Commands other than AcceptPayment and IssueRefund do nothing beyond the customer copy
        /// and the context reset.
        /// </summary>
        void customerPanelN_OnOperationsClicked(object sender, EventArgs e)
        {
            Dictionary<Commands, EventHandler> _command2delegate = new Dictionary<Commands, EventHandler>();

            _command2delegate.Add(Commands.AcceptPayment, ShowPayment_Clicked);
            _command2delegate.Add(Commands.IssueRefund, ShowRefund_Clicked);

            if (_controller.Context.NextCommand != null)
            {
                // Invoke waits for the block to finish, so the context Reset inside it happens
                // before NextCommand is cleared below. Exceptions inside the block go to
                // WorkspaceCore.HandleException instead of reaching the caller.
                _controller.Context.Form.Invoke(new MethodInvoker(() =>
                                                {
                                                    try
                                                    {
                                                        if (_controller.Context.Customer != null)
                                                        {
                                                            _controller.Context.Form.Customer =
                                                                _controller.Context.Customer;
                                                            _controller.Context.Form._customerPanel.Slip
                                                                .etb_Customer.SelectedObject =
                                                                _controller.Context.Customer;
                                                        }

                                                        EventHandler command2action = null;
                                                        if (_command2delegate.TryGetValue(
                                                            _controller.Context.NextCommand.Value,
                                                            out command2action))
                                                        {
                                                            // The mapped handlers receive this form as sender
                                                            // and null event args.
                                                            command2action(this, null);
                                                        }

                                                        _controller.Context.Reset();
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        WorkspaceCore.HandleException(ex);
                                                    }
                                                }));
            }

            // NextCommand is cleared whether or not a command was pending or matched.
            _controller.Context.NextCommand = null;
        }
        void customerPanelN_OnProductManagerClicked(object sender, EventArgs e)
        {
            // An empty string is passed, so the product manager opens with no starting filter.
            GetFromProductManager(string.Empty);
        }
        void customerPanelN_OnReturnClicked(object sender, EventArgs e)
        {
            // Return opens the same add-product dialog as Sell. The dialog's mode comes from the
            // form's return state, not from which button was pressed.
            customerPanelN_OnSellClicked(null, null);
        }
        
        void customerPanelN_OnScanned(object sender, EventArgs e)
        {
            // The sender carries the scanned text, not a control. A sender that is not a string
            // reaches ValidateLookUpField as null.
            ValidateLookUpField(sender as string);
            if (_isnewgui)
            {
                SetScannerFocus();
            }
        }
        /// <summary>
        /// Opens AddProductForm with the controller context. The mode is picked in priority order:
        /// FRU, then a return without receipt items, then an ESN exchange with a return activation
        /// phone, else Normal. FRU and return-without-receipt are refused before the dialog opens.
        /// So is a return with receipt items when CheckFor_K1K2 is true.
        /// </summary>
        void customerPanelN_OnSellClicked(object sender, EventArgs e)
        {
            using (AddProductForm form = new AddProductForm())
            {
                form.Form = this;
                form.ShowMode = AddProductForm.Mode.Normal;
                
                form.Context = _controller.Context;

                //FRU Specific: Not allowed to do any sales.
                if (IsFRU)
                {
                    form.ShowMode = AddProductForm.Mode.FRU;
                }
                else if(!ReturnHasItemFromReceipt && IsReturn)
                {
                    form.ShowMode = AddProductForm.Mode.ReturnWOReceipt;
                }
                else if (Mode == CashRegisterModeType.ESNExchange && _returnactivationphone != null)
                {
                    form.ShowMode = AddProductForm.Mode.ESNExchange;
                }

                //! Return without receipt not allowed to any sales.
                if (form.ShowMode == AddProductForm.Mode.ReturnWOReceipt || form.ShowMode == AddProductForm.Mode.FRU)
                {
                    MessageBox.Show("You can not add any products.",
                                    ResManager.DefaultMessageCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return;
                }

                //! Return with receipt but GCI Bill Payment (K1/All K2 Carrier), not allowed to any sales
                if ((ReturnHasItemFromReceipt && CheckFor_K1K2()))
                {
                    MessageBox.Show("You can not add any products.",
                                    ResManager.DefaultMessageCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return;
                }

                form.ShowDialog(this);
                // The command is acted on only if the dialog set one, so closing the dialog
                // without a choice changes nothing.
                if (form.Command != null)
                {
                    // Trade-In is the only command with its own check, and it is refused when
                    // CheckFor_K1K2 is true. Past that check both branches behave alike: a
                    // non-null Tag goes to ProcessCreditCheck, otherwise the command goes to
                    // ProcessCommand.
                    switch ((Commands)form.Command)
                    {
                        case Commands.TradeIn:
                            {
                                if (CheckFor_K1K2())
                                {
                                    MessageBox.Show("You can not add Trade-In products because cash register already contain GCI Bill Payment product(s).\nPlease open a new cash register.",
                                      ResManager.DefaultMessageCaption,
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Warning);
                                    return;
                                }
                                else
                                {
                                    if (form.Tag != null)
                                    {
                                        // int.Parse throws when Tag is a non-numeric string. A Tag
                                        // that is not a string becomes null through the as cast,
                                        // so int.Parse throws then too.
                                        midpanel.ProcessCreditCheck(int.Parse(form.Tag as string));
                                    }
                                    else
                                    {
                                        midpanel.ProcessCommand((Commands)form.Command);
                                    }
                                }
                            }
                            break;
                        default:
                            {
                                if (form.Tag != null)
                                {
                                    midpanel.ProcessCreditCheck(int.Parse(form.Tag as string));
                                }
                                else
                                {
                                    midpanel.ProcessCommand((Commands)form.Command);
                                }
                            }
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Resets the sale, hides the authorized amount, clears the customer selection through its
        /// clear-button handler, and then notifies the middle panel that start-over was pressed.
        /// </summary>
        void customerPanelN_OnStartOver(object sender, EventArgs e)
        {
            NewSale();
            ShowAuthorizationAmountLable(false);
            _customerPanel.Slip.etb_Customer.btClear_Click(null, null);
            midpanel.FireStartOverButtonPressed();
        }
        /// <summary>
        /// Shows both cancel warnings first and then acts on CheckPreAuthorizedCards. OK starts the
        /// reversal and leaves start-over to its callback. Cancel keeps the sale as it is. Ignore,
        /// meaning no preauthorization to reverse, starts over at once. In every branch the pin pad
        /// is disconnected unless PinPadKeepConnection is set.
        /// </summary>
        void customerPanelN_ReturnClick(object sender, EventArgs e)
        {
            GCIProductWarning();
            RepairModuleProductWarning();

            switch (CheckPreAuthorizedCards())
            {
                case DialogResult.OK:
                    {
                        // Start-over is not done here. It happens in
                        // AuthorizationReversalOnCancelTransaction when AuthorizationVoid calls
                        // it, so the sale stays as it is until then.
                        cashRegisterTender.AuthorizationVoid(AuthorizationReversalOnCancelTransaction);

                        if (!MelreVex.Wireless.Client.Config.PinPadKeepConnection)
                            PinPadDirector.PinPad?.Disconnect();
                    }
                    break;
                case DialogResult.Cancel:
                    {
                        if (!MelreVex.Wireless.Client.Config.PinPadKeepConnection)
                            PinPadDirector.PinPad?.Disconnect();
                    }
                    break;
                default:
                    {
                        if (!MelreVex.Wireless.Client.Config.PinPadKeepConnection)
                            PinPadDirector.PinPad?.Disconnect();

                        isTenderScreenCreated = false;
                        customerPanelN_OnStartOver(null, null);
                    }
                    break;
            }

        }

        /// <summary>
        /// Callback for a completed reversal on cancel. It drops the tender and its screen flag
        /// before starting over, so the new sale begins with no tender.
        /// </summary>
        private void AuthorizationReversalOnCancelTransaction()
        {
            cashRegisterTender = null;
            isTenderScreenCreated = false;
            customerPanelN_OnStartOver(null, null);
        }

        public void ShowAuthorizationAmountLable(bool show)
        {
            // When called from another thread, the method re-invokes itself on the form's thread
            // through Invoke, so it can be called from any thread.
            if (InvokeRequired)
            {
                var action = new Action<bool>(ShowAuthorizationAmountLable);
                Invoke(action, show);
                return;
            }
            _totalInfo.Slip.lb_AuthorizedAmount.Visible = show;
            _totalInfo.Slip.pictureBoxAuthorizedAmount.Visible = show;
        }
        /// <summary>
        /// Returns Ignore without asking when there is no tender, no slip, no authorized cards, or
        /// exactly one card that is not a preauthorization. Otherwise it returns the user's OK or
        /// Cancel. Two ordinary authorized cards still trigger the prompt, because the shortcut
        /// applies only to a count of one.
        /// </summary>
        public DialogResult CheckPreAuthorizedCards()
        {
            DialogResult result = DialogResult.Ignore;

            if (cashRegisterTender != null && cashRegisterTender.SaleSlip != null && cashRegisterTender.SaleSlip.CardsAuthorized.Count > 0)
            {
                if (cashRegisterTender.SaleSlip.CardsAuthorized.Count == 1 && cashRegisterTender.SaleSlip.CardsAuthorized.First().IsPreAuth == false)
                    return result;

                result = MessageBox.Show("The authorized amount will be reversed. Do you want to continue?",
                                         ResManager.DefaultMessageCaption,
                                         MessageBoxButtons.OKCancel,
                                         MessageBoxIcon.Exclamation);
            }

            return result;
        }

        void dgSaleItems_AfterRowUpdate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // Skips template add rows and rows with no product, meaning a ProductID of DBNull or
            // 0. Only rows with a real product reach the pole display.
            if (e.Row.IsTemplateAddRow || e.Row.IsUnmodifiedTemplateAddRow || e.Row.Cells["ProductID"].Value == DBNull.Value || (int)e.Row.Cells["ProductID"].Value == 0)
                return;

            // Any failure in this block, such as a missing cell or an unexpected value type, is
            // swallowed, and the pole display is not updated for that row.
            try
            {
                // The product ID is recorded even when the skip check below then suppresses the
                // pole message.
                MarkedProducts.Add(e.Row.Cells["ProductID"].Value.ToString());

                var productDescription = e.Row.Cells["Description"].Value.ToString();
                // Underscores in the displayed cell text are removed, so quantity text "2_" and
                // price "$9.99" give "2 @ $9.99".
                var poleMessage = e.Row.Cells["Quantity"].Text.Replace("_", "") + " @ " + e.Row.Cells["UnitPrice"].Text.Replace("_", "");
                // For a quantity of zero or more, a minus is inserted after the dollar sign, so a
                // 1.50 discount shows as "$-1.50" when the currency format uses "$". For a
                // negative quantity the discount is shown as formatted.
                var DiscountAmount = ((int)e.Row.Cells["Quantity"].Value) >= 0 ? ((decimal)e.Row.Cells["Discount"].Value).ToString("C").Replace("$", "$-") : ((decimal)e.Row.Cells["Discount"].Value).ToString("C");
                var discountMessage = "Discount: " + DiscountAmount;

                // The skip index covers every update of the line SetCurrentSaleItem has just shown
                // while it refreshes the totals; SetCurrentSaleItem clears it at its end, and so
                // does showing another row.
                if (_skipPoleItemIndex != -1 && e.Row.Index == _skipPoleItemIndex)
                    return;

                poleDisplay.AddMessage(new[] { productDescription, poleMessage });
                // A second pole message is sent only when the discount is not zero.
                if ((decimal)e.Row.Cells["Discount"].Value != decimal.Zero)
                    poleDisplay.AddMessage(new[] { productDescription, discountMessage });
                _skipPoleItemIndex = -1;
            }
            catch { }
        }
        void dgSaleItems_ClickCellButtonDel(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Only the image cell acts as a delete button.
            if (e.Cell.Column.Key == "SaleItemImage")
            {
                var returnHadSerializedPhone = false;

                // The flag is captured before the delete because deleting can change Mode and
                // ReturnHasItemFromReceipt.
                if (Mode == CashRegisterModeType.ESNExchange && ReturnHasItemFromReceipt) //we only need to set this flag for return.
                    returnHadSerializedPhone = true;

                // The delete runs only while the toolbar's Delete tool is enabled, so this cell
                // button follows the same rule as the toolbar.
                try
                {
                    if (toolBarManager.Tools["Delete"].SharedProps.Enabled)
                        btnDeleteSaleItem_Click(sender, new EventArgs());
                }
                catch { } // Only on a very fast DoubleClick does a deleted row get double clicked.

                // If Mode was ESNExchange with receipt items and is DisconnectPhone after the
                // delete, ReturnHasItemFromReceipt is set back to true.
                if (returnHadSerializedPhone && Mode == CashRegisterModeType.DisconnectPhone)
                    ReturnHasItemFromReceipt = true;

                // CheckCashState may change IsProductExchange. The saved value is restored when
                // the grid still has more than one row.
                var tempIsProductExchange = IsProductExchange;
                CheckCashState();

                if (dgSaleItems.Rows.Count > 1)
                    IsProductExchange = tempIsProductExchange;
            }
        }

        private void dgSaleItems_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key uses the same delete handler as the toolbar, but only when rows are
            // selected. Any exception it throws is swallowed.
            if (e.KeyCode == Keys.Delete)
            {
                var selectedrowcount = dgSaleItems.Selected.Rows.Count;
                if (selectedrowcount > 0)
                {
                    try
                    {
                        btnDeleteSaleItem_Click(sender, EventArgs.Empty);
                    }
                    catch { }
                }
            }
        }

        void includeTax_CheckedChanged(object sender, EventArgs e)
        {
            // A sender that is not an UltraCheckEditor makes checkBox null, and the next line then
            // throws.
            var checkBox = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
            includeTax.Checked = checkBox.Checked;

            // Only checking the box applies tax inclusion. Unchecking only copies the state and
            // does nothing else.
            if (includeTax.Checked)
            {
                miIncludeTax_Click(null, null);
            }
        }

        void includeTax_Click(object sender, EventArgs e)
        {
            // A click goes straight to the tax-included button handler, the same handler the
            // IncludeTax2 toolbar key uses.
            btnTaxIncluded_Click(sender, new EventArgs());
        }

        /// <summary>
        /// Each time the middle panel activates, the tax-included state is reset: the flag is
        /// cleared, the button is enabled and both checkboxes are unchecked. Totals are then
        /// recomputed with that state.
        /// </summary>
        void midpanel_OnActivated(object sender, EventArgs e)
        {
            SetScannerFocus();
            IsTaxAllReadyIncluded = false;
            btnTaxIncluded.Enabled = true;
            includeTax.Checked = false;
            _totalInfo.Slip.includeTax.Checked = false;
            RefreshTotals();

            // The authorized-amount label is hidden only when the tender has no authorized cards,
            // so an existing authorization stays visible.
            if (cashRegisterTender == null || cashRegisterTender.SaleSlip == null || cashRegisterTender.SaleSlip.CardsAuthorized.Count == 0)
                ShowAuthorizationAmountLable(false);
        }
        /// <summary>
        /// Recounts the total quantity on every tick as the sum of absolute item quantities, so
        /// returned lines add to the total. For example, lines of +2 and -1 display 3. A failing
        /// item is skipped, and a failure outside the item loop leaves the label unchanged.
        /// </summary>
        void qtyTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!IsHandleCreated) return;
                var qty = 0;
                foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                {
                    try
                    {
                        qty += Math.Abs(item.Quantity);
                    }
                    catch { }
                }
                _totalQty.Text = GetLocalizedString("TotalQtyWords") + string.Format(": {0}", qty);
            }
            catch { }
        }

        /// <summary>
        /// Warns only for a bill-payment item with a positive quantity, and only when the first
        /// ww_DBInfo row enables the customization. That row must exist and hold a boolean for the
        /// cast to succeed.
        /// </summary>
        private void GCIProductWarning()
        {
            var isGCI = false;
            foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
            {
                if (item.ProductDescription != null && item.ProductDescription.ExtServiceinfo.Contains("EXTSRVCODE:BILLPAYMENT_C30IPH") && item.Quantity > 0)
                {
                    isGCI = true;
                    break;
                }
            }

            if ((bool)WirelessClient.ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsGCICustomizationEnabled"] && isGCI)
            {
                MessageBox.Show("Canceling out of the shopping cart will not cancel the order in Kenan 1. Please log into Kenan 1 to cancel the order.",
                                       "Warning",
                                       MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Looks for a repair bill-payment item of any quantity. When one is found it warns and
        /// raises DocumentFinishWork if the event has subscribers. The cancel path calls this
        /// before the reversal prompt, so the event fires even if the user then cancels the
        /// reversal.
        /// </summary>
        private void RepairModuleProductWarning()
        {
            var repair = false;
            foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
            {
                if (item.ProductDescription != null && item.ProductDescription.ExtServiceinfo.Contains("EXTSRVCODE:BILLPAYMENT_REPAIR"))
                {
                    repair = true;
                    break;
                }
            }

            if (repair)
            {
                MessageBox.Show("Canceling out of the shopping cart will not save/update the work order in Repair Module.\n" +
                    "Please go back to the work order to make changes if needed and process again.",
                    ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                if (DocumentFinishWork != null)
                {
                    DocumentFinishWork.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Tool keys are filtered in order. Keys in BoostRTRCheckToolKeys stop here when
        /// BoostPrepaidExistanceCheck(true) returns true. Bill-payment keys go to FrmWizard and end
        /// there. The remaining keys are dispatched by name, and unknown keys do nothing.
        /// </summary>
        void toolBarManagerGrid_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (BoostRTRCheckToolKeys.Contains(e.Tool.Key))
            {
                if (BoostPrepaidExistanceCheck(true))
                {
                    return;
                }
            }

            if (ValnoLia.Client.Modules.BillPayment.FrmWizard.IsBillPaymentCommand(e.Tool.Key))
            {
                ValnoLia.Client.Modules.BillPayment.FrmWizard.ExecuteWizard(this, e.Tool.Key, Config.CRRN, null);
                return;
            }

            switch (e.Tool.Key)
            {
                case "AddAlreRen":
                    btnAlreren_Click(sender, new EventArgs());
                    break;
                case "AddActivation":
                    btnAddActivation_Click(sender, new EventArgs());
                    break;
                case "AddTIO":
                    btnTIO_Click(sender, new EventArgs());
                    break;
                case "AddPreCash":
                    AddNewPreCash();
                    break;
                case "Delete":
                    btnDeleteSaleItem_Click(sender, new EventArgs());
                    break;
                case "Tender":           
                    miTender_Click(this, EventArgs.Empty);
                    break;
                case "EPins":           
                    btnEddEPin_Click(sender, new EventArgs());
                    break;
                case "IncludeTax2":         
                    btnTaxIncluded_Click(sender, new EventArgs());
                    break;
                case "AddSELTAVO":
                    btnSELTAVO_Click(sender, new EventArgs());
                    break;
                case "AddSELTAVOActivation":
                    btnSELTAVOActivation_Click(sender, new EventArgs());
                    break;
                case "CreditCheckSite":
                    CreditCheckComponent.OpenCreditCheckProcess(this, this);
                    break;
                case "ShowHideCustomer":
                    miShowHideCustomer_Click(this, EventArgs.Empty);
                    break;
                case "StartEditGrid":
                    miStartEdit_Click(this, EventArgs.Empty);
                    break;
            }
        }

        /// <summary>
        /// Collects the starting item together with everything linked to it, following links
        /// transitively. Linked items are completed items that share its SI_BundleID, or that match
        /// its LinkedSIM or MasterProduct ID and serial. The starting item always comes first. An
        /// item with an empty bundle ID returns only itself, without following its SIM or master
        /// links.
        /// </summary>
        List<SaleItem> RetreiveLinkedProducts(SaleItem BeginningItem)
        {
            var linkedProducts = new List<SaleItem>();
            var LIFO_Products = new List<SaleItem>();
            LIFO_Products.Add(BeginningItem); //start with product which user added.

            // With Guid.Empty as the bundle ID, every other unbundled item would match in the
            // bundle loop, so the search stops here instead.
            if (BeginningItem.SI_BundleID == Guid.Empty) return LIFO_Products;

            while (LIFO_Products.Count > 0)
            {
                // Items are taken from index 0 and come out in the order they were queued. For
                // example, start A queues B and C from its bundle, and B then queues its linked
                // SIM S, giving A, B, C, S.
                var currentitem = LIFO_Products[0];

                foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                {
                    // Items already queued but not yet moved to linkedProducts are skipped, so a
                    // bundle item is queued only once.
                    if (item == currentitem) continue;
                    if (linkedProducts.Contains(item)) continue;
                    if (LIFO_Products.Contains(item)) continue;
                    if (!item.IsCompleted) continue;

                    if (item.SI_BundleID == currentitem.SI_BundleID) 
                        LIFO_Products.Add(item);

                }

                if (!string.IsNullOrEmpty(currentitem.ProductDescription.LinkedSIMSerial))
                {
                    foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                    {
                        if (item == currentitem) continue;
                        if (linkedProducts.Contains(item)) continue;
                        if (LIFO_Products.Contains(item)) continue;
                        if (!item.IsCompleted) continue;

                        // Only the first completed match is queued, because of the break, even if
                        // several lines share the product ID and serial.
                        if (item.ProductID == Convert.ToInt32(currentitem.ProductDescription.LinkedSIMProductId) &&
                            item.Serial == currentitem.ProductDescription.LinkedSIMSerial)
                        {
                            LIFO_Products.Add(item);
                            break;
                        }
                        
                    }
                }

                if (!string.IsNullOrEmpty(currentitem.ProductDescription.MasterProductSerial))
                {
                    foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                    {
                        if (item == currentitem) continue;
                        if (linkedProducts.Contains(item)) continue;
                        if (LIFO_Products.Contains(item)) continue;
                        if (!item.IsCompleted) continue;

                        if (item.ProductID == Convert.ToInt32(currentitem.ProductDescription.MasterProductID) &&
                            item.Serial == currentitem.ProductDescription.MasterProductSerial)
                        {
                            LIFO_Products.Add(item);
                            break;
                        }
                    }
                }

                // The current item moves to linkedProducts only after its neighbours are queued.
                // This is why every neighbour loop checks both lists before adding.
                linkedProducts.Add(LIFO_Products[0]);
                LIFO_Products.RemoveAt(0);
                
            }

            return linkedProducts;
        }

        /// <summary>
        /// Switches the shown page on the UI thread. It removes a SplashPage if that is the top
        /// control, adds the page if it is absent, and docks it in front to fill the client area.
        /// Layout is suspended meanwhile so the change is applied in one pass. All exceptions,
        /// including Invoke failing when the handle does not exist, are swallowed, leaving the
        /// current page in place.
        /// </summary>
        public void SetActivePage(UserControl control)
        {
            try
            {
                Invoke(new MethodInvoker(() =>
                {
                    try
                    {
                        SuspendLayout();
                        if (Controls[0] is SplashPage)
                        {
                            Controls.RemoveAt(0);
                        }
                        if (!Controls.Contains(control))
                        {
                            Controls.Add(control);
                        }
                        control.Size = ClientSize;
                        Controls.SetChildIndex(control, 0);
                        control.BringToFront();
                        control.Visible = true;
                        control.Dock = DockStyle.Fill;
                        control.Refresh();
                        control.Invalidate(true);
                        ResumeLayout(true);
                    }
                    catch
                    {
                    }
                }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unbinds the grid data and resets its layout before disposal. toolBarManager is removed
        /// from components before it is disposed, so components.Dispose does not reach it again. An
        /// exception skips the remaining steps of that block but is logged, and components and the
        /// base form are still disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    dgSaleItems.DataSource = null;
                    dgSaleItems.DisplayLayout.Reset();
                    dgSaleItems.DataBindings.Clear();
                    components.Remove(toolBarManager);
                    toolBarManager.Dispose();
                    toolBarManager = null;
                    FreeCashRegister();
                }
                catch(Exception ex)
                {
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    }
}
