/*
 * Builds the tender screen's payment entry rows and recomputes the amount due, the total tendered
 * and the change or balance whenever an amount box is left or Enter is pressed. Each payment row
 * is a Panel whose Tag holds a payment type id; that id links the row to a record in
 * paymentTypeSelectorDataSet, and through it to its payment/refund counterpart type.
 * RecalculateAmounts reads every CurrencyBox in layoutPanel and writes the shared fields
 * deTotalDue, deTotalTendered and deBalance. It also updates the labels and decides whether
 * btnTender is enabled. The Leave handlers run CheckForUnique before recalculating, so a unique
 * payment type can clear the other amounts before totals are computed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Documents.Sales;
using wscommon;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Client.Common;
using System.Data.SqlClient;
using System.Globalization;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client.Common.Dialogs;

using Business = MelreVex.Wireless.Business;

namespace WirelessClient.Manage.Sales.New
{
    public partial class CashRegisterTender : WirelessBaseForm, ICashRegisterTender
    {


        /// <summary>
        /// Builds one row for an extra payment type: a right-aligned caption and a currency box
        /// inside a 400x27 panel. It does not add the panel to a container. The panel and the box
        /// both carry paymentId in Tag. The panel's Tag is what GetPaymentInfoForControl,
        /// GetControlForPaymentType and GetPanelForPaymentType match on.
        /// </summary>
        private System.Windows.Forms.Panel CreatePaymentTypeGroup(int paymentId, string name)
        {
            var c = new WW.Controls.CurrencyBox();
            ((System.ComponentModel.ISupportInitialize)(c)).BeginInit();
            c.Anchor = System.Windows.Forms.AnchorStyles.Left;
            c.Location = new System.Drawing.Point(221, 2);
            // Amounts are limited to 0 through 999999999, so negative values cannot be typed;
            // refunds are signed elsewhere.
            c.MaskInput = "$ nnn,nnn,nnn.nn";
            c.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            c.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            c.Name = System.Convert.ToString(name);
            c.Tag = paymentId;
            c.Size = new System.Drawing.Size(176, 22);
            c.TabIndex = 870;
            // These handlers are shared with the built-in boxes, so a custom box takes part in
            // recalculation and Enter-key navigation.
            c.ValueChanged += new System.EventHandler(this.txtCheck_ValueChanged);
            c.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMoney_KeyUp);
            c.Leave += new System.EventHandler(this.txtCustomPayment_Leave);
            c.Validated += new System.EventHandler(this.txtCustomPayment_Validated);
            ((System.ComponentModel.ISupportInitialize)(c)).EndInit();

            var labelPost = new System.Windows.Forms.Label();
            labelPost.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelPost.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelPost.ForeColor = System.Drawing.Color.DimGray;
            labelPost.Location = new System.Drawing.Point(11, 3);
            labelPost.Name = "label" + System.Convert.ToString(name);
            labelPost.Size = new System.Drawing.Size(205, 20);
            labelPost.TabIndex = 880;
            // For example, a name of "Voucher" gives the caption "VOUCHER:".
            labelPost.Text = System.Convert.ToString(name).ToUpperInvariant() + ":";
            labelPost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;



            var m = new System.Windows.Forms.Panel();
            m.SuspendLayout();
            m.Controls.Add(c);
            m.Controls.Add(labelPost);
            m.Location = new System.Drawing.Point(3, 102);
            m.Name = System.Convert.ToString(name);
            m.Size = new System.Drawing.Size(400, 27);
            m.Tag = paymentId;
            m.TabIndex = 890;
            m.ResumeLayout(false);
            m.PerformLayout();
            return m;
        }
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Derives the state from the toggle label's current text; assigning the property changes
        /// nothing.
        /// </summary>
        public bool OptionalInformationHidden
        {
            get { return this.lblHideOptionalInformation.Text == "View Optional Information: Reference #, Note and Sales Person List"; }
            set { }
        }

        /// <summary>
        /// Recomputes due, tendered and balance from the boxes and the cash register document, then
        /// updates the labels and btnTender. It always returns true.
        /// </summary>
        private bool RecalculateAmounts()
        {
            decimal total = System.Convert.ToDecimal(lblTotalDue.Tag);
            // The Tag holds the displayed total, so a return flips its sign before rounding.
            if (_documentCashRegister.IsReturn) total *= -1;
            // Decimal.Round rounds midpoints to even by default. Adding a tiny amount first pushes
            // a midpoint upward. For example, 2.345 becomes 2.35 instead of 2.34. Rounding the
            // absolute value and restoring the sign makes negatives round away from zero the same
            // way.
            deTotalDue = Decimal.Round(Math.Abs(total) + System.Convert.ToDecimal(0.0000000000000000000000001), 2);
            if (total < 0) deTotalDue *= -1;
            // This value of deTotalDue only controls the step below. It is replaced after the
            // tendered sum is built.
            if (deTotalDue != 0)
            {
                layoutPanel.Controls.Cast<Control>().ForEach(c =>
                {
                    var wbox = c.Controls.OfType<WW.Controls.CurrencyBox>().FirstOrDefault();
                    if (wbox != null)
                        wbox.Value = Math.Abs(System.Convert.ToDecimal(wbox.Value));
                });
            }
            // Sum of the boxes that are not among the nine built-in ones. The built-in boxes are
            // added one by one below, so skipping them here keeps them from being counted twice.
            decimal deTotalCustomTendered = 0;

            layoutPanel.Controls.Cast<Control>().ForEach(c =>
            {
                var wbox = c.Controls.OfType<WW.Controls.CurrencyBox>().FirstOrDefault();
                if (wbox != null)
                {
                    if (wbox == this.txtStoreAccont
                        || wbox == this.txtGiftCard
                        || wbox == this.txtCheck
                        || wbox == this.txtCash
                        || wbox == this.txtCredit
                        || wbox == this.txtCreditSplit1
                        || wbox == this.txtCreditSplit2
                        || wbox == this.txtCreditSplit3
                        || wbox == this.txtCreditSplit4) return;
                    deTotalCustomTendered += wbox.Value;
                }
            });

            deTotalTendered = Business::Sales.SaleItem.RoundValue(deTotalCustomTendered
                    + Business::Sales.SaleItem.RoundValue(txtCash.Value)
                    + Business::Sales.SaleItem.RoundValue(txtCheck.Value)
                    + Business::Sales.SaleItem.RoundValue(txtGiftCard.Value)
                    + Business::Sales.SaleItem.RoundValue(txtCredit.Value)
                    + Business::Sales.SaleItem.RoundValue(txtCreditSplit1.Value)
                    + Business::Sales.SaleItem.RoundValue(txtCreditSplit2.Value)
                    + Business::Sales.SaleItem.RoundValue(txtCreditSplit3.Value)
                    + Business::Sales.SaleItem.RoundValue(txtCreditSplit4.Value)
                    + Business::Sales.SaleItem.RoundValue(txtStoreAccont.Value)
                    + new decimal(0.0000000000000000000001));
            // When a register mode is forced, nothing is due from the document. Otherwise the sale
            // amount is rounded with a tiny nudge carrying the amount's own sign, so that negative
            // midpoints round the same way as positive ones.
            if (this.oSlip.ForcedlyCashRegister.Length > 0) deTotalDue = 0m;
            else deTotalDue = Decimal.Round(_documentCashRegister.Totals.SaleAmount + Math.Sign(_documentCashRegister.Totals.SaleAmount) * Convert.ToDecimal(0.0000000000000000000000001), 2);

            // When taking a payment on account, or in a forced sale, a positive customer balance
            // replaces the amount due and is shown in the total label.
            if ((rbtPayments.Visible && rbtPayments.Checked) || oSlip.ForcedlyCashRegister == CashRegister.SALE)
            {
                if (decimal.Parse(this.oSlip.CustomerBalance) > 0)
                {
                    deTotalDue = decimal.Parse(this.oSlip.CustomerBalance);
                    lblTotalDue.Tag = deTotalDue;
                    lblTotalDue.Text = deTotalDue.ToString("C");
                }
            }
            // A negative due, or a zero due on a return receipt, switches the caption to the
            // refund wording.
            if (deTotalDue < 0 || (deTotalDue == 0 && oSlip.ReceiptType == CashRegister.RETURN))
            {
                lblPaymentRefund.Text = GetLocalizedString("EnterRefundsString");
            }
            else
            {
                lblPaymentRefund.Text = GetLocalizedString("lblPaymentRefund/");
            }
            System.Windows.Forms.Application.DoEvents();

            // In store-amount mode the tendered total is shown negated and highlighted, except
            // when the Payments option is checked.
            if (IsStoreAmountOperation() && !IsStoreAmountPayment())
            {
                lblTotalTendered.ForeColor = Color.OrangeRed;
                lblTotalTendered.Text = (deTotalTendered * -1).ToString("C");
            }
            else
            {
                lblTotalTendered.ForeColor = Color.White;
                lblTotalTendered.Text = deTotalTendered.ToString("C");
            }
            if ((rbtPayments.Visible && rbtPayments.Checked) || oSlip.ForcedlyCashRegister == CashRegister.SALE)
            {
                // In payment-on-account mode, change is only given when the tender exceeds the due
                // amount, and card amounts are excluded from it. Example: due 50, cash 70, credit
                // 20 gives tendered 90, so the balance is 90 − 20 − 50 = 20. Without a positive
                // customer balance there is no change.
                if (decimal.Parse(this.oSlip.CustomerBalance) > 0)
                {
                    if (deTotalTendered > Math.Abs(deTotalDue))
                    {
                        deBalance = deTotalTendered
                                    - Business::Sales.SaleItem.RoundValue(txtCredit.Value)
                                    - Business::Sales.SaleItem.RoundValue(txtCreditSplit1.Value)
                                    - Business::Sales.SaleItem.RoundValue(txtCreditSplit2.Value)
                                    - Business::Sales.SaleItem.RoundValue(txtCreditSplit3.Value)
                                    - Business::Sales.SaleItem.RoundValue(txtCreditSplit4.Value)
                                    - Math.Abs(deTotalDue);
                    }
                    else
                    {
                        deBalance = 0;
                    }
                }
                else
                {
                    deBalance = 0;

                }
            }
            else
            {
                // Normal sale: a positive balance is change and a negative one is the amount still
                // owed.
                deBalance = deTotalTendered - Math.Abs(deTotalDue);
            }
            // Differences under one cent are treated as settled.
            if (Math.Abs(deBalance) < Convert.ToDecimal(0.01))
            {
                deBalance = 0;
            }
            // An empty slip with nothing due has no balance.
            if (Convert.ToDecimal(lblTotalDue.Tag) == 0 && oSlip.GetItemsString().Length == 0)
            {
                deBalance = 0;
            }

            // When the exchange calculation option is shown but unchecked, no change is computed
            // in sale or store-amount mode.
            if (oSlip.ForcedlyCashRegister == CashRegister.SALE || IsStoreAmountOperation())
            {
                if (!this.viewCalculateExchange.Checked && this.viewCalculateExchange.Visible)
                    deBalance = 0;
            }


            // For a positive due the balance is shown negated, so change of 10 appears as a
            // negative currency amount. For a refund (negative due) it is shown as computed.
            if (deTotalDue < 0)
            {
                lblChangeAmount.Text = deBalance.ToString("C");
            }
            else
            {
                lblChangeAmount.Text = (-1 * deBalance).ToString("C");
            }

            // Tendering is allowed when a positive due is overpaid, when the tender matches the
            // due exactly, or in any store-amount operation. Any other case shows the remaining
            // balance and disables the button.
            if ((((deTotalTendered - Math.Abs(deTotalDue)) > 0) && deTotalDue > 0)
                || ((deTotalTendered - Math.Abs(deTotalDue)) == 0 || IsStoreAmountOperation()))
            {
                lblChangeAmount.ForeColor = Color.Lime;
                lblChange.Text = GetLocalizedString("lblChange/");

                btnTender.Enabled = true;
                btnTender.Focus();
            }
            else
            {
                lblChangeAmount.ForeColor = Color.OrangeRed;
                lblChange.Text = GetLocalizedString("BalanceWord");

                btnTender.Enabled = false;
            }

            // An amount still owed can only be left open for a real customer. A missing customer
            // or the no-customer id blocks tendering, even if the previous step enabled it.
            if (deBalance < 0)
            {
                if (_documentCashRegister.Customer == null || _documentCashRegister.Customer.CustomerID == wscommon.ApplicationConstants.NO_CUSTOMER)
                {
                    lblChangeAmount.ForeColor = Color.OrangeRed;
                    lblChange.Text = GetLocalizedString("BalanceWord");

                    btnTender.Enabled = false;
                }
            }

            return true;
        }

        /// <summary>
        /// Enforces that a payment type flagged IsUniquePayment is the only non-zero amount. It
        /// warns and zeroes every other box. With no argument it scans all rows, and the last
        /// visible unique box with a value wins. With a box argument only that box is considered.
        /// Every exception is swallowed.
        /// </summary>
        private void CheckForUnique(WW.Controls.CurrencyBox boxparam = null)
        {
            try
            {
                // Nothing is enforced when nothing is due.
                if (deTotalDue == 0)
                    return;

                WW.Controls.CurrencyBox uniquebox = null;
                if (boxparam == null)
                {
                    layoutPanel.Controls.Cast<Control>().ForEach(c =>
                    {
                        try
                        {
                            var wbox = c.Controls.OfType<WW.Controls.CurrencyBox>().FirstOrDefault();
                            // A row without the flag holds DBNull, and Field<bool> throws on it.
                            // The inner catch then skips only that control.
                            if (wbox != null && wbox.Visible && GetPaymentInfoForControl(wbox).Field<bool>("IsUniquePayment") == true
                                && wbox.Value != 0)
                            {
                                uniquebox = wbox;
                            }
                        }
                        catch { }
                    });
                }
                else if (GetPaymentInfoForControl(boxparam).Field<bool>("IsUniquePayment") == true)
                    uniquebox = boxparam;

                if (uniquebox == null) return;

                if (uniquebox.Value == 0)
                    return;

                bool areNonUnique = false;
                // Any non-zero box other than the unique one counts as a conflict, whether or not
                // that box is visible.
                layoutPanel.Controls.Cast<Control>().ForEach(c =>
                {
                    var wbox = c.Controls.OfType<WW.Controls.CurrencyBox>().FirstOrDefault();
                    if (wbox != null && wbox != uniquebox && wbox.Value != 0)
                        areNonUnique = true;
                });
                if (areNonUnique)
                {
                    MessageBox.Show(
                        "Payment type \"" + GetPaymentInfoForControl(uniquebox).Field<string>("PaymentMedia1") + "\" is marked unique. All other amounts should be zero.",
                        ResManager.DefaultMessageCaption);

                    layoutPanel.Controls.Cast<Control>().ForEach(c =>
                    {
                        var wbox = c.Controls.OfType<WW.Controls.CurrencyBox>().FirstOrDefault();
                        if (wbox != null && wbox != uniquebox)
                        {
                            wbox.Value = 0;
                            // Lets each cleared box repaint and raise its events before the next
                            // one is cleared.
                            Application.DoEvents();
                        }
                    });
                }
            }
            catch { }
        }

        /// <summary>
        /// Finds the active payment type row for a box through its parent panel's Tag. A blank new
        /// row (all fields DBNull) is returned when nothing matches.
        /// </summary>
        private DataRow GetPaymentInfoForControl(WW.Controls.CurrencyBox box)
        {
            int paymentId;
            DataRow dr = null;
            if (box != null && box.Parent != null && box.Parent.Tag != null && Int32.TryParse(box.Parent.Tag.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out paymentId))
            {
                // Ids above 100 are divided with integer division, so a Tag of 1250 looks up type
                // 12.
                if (paymentId > 100)
                    paymentId = paymentId / 100;
                // Payment mode matches the payment id column, and refund mode matches the refund
                // id column.
                dr = paymentTypeSelectorDataSet.Tables[0].Select("IsActive=1").Where(r => (IsPayment() ? Convert.ToInt32(r["PaymentTypeID_Payment"]) : Convert.ToInt32(r["PaymentTypeID_Refund"])) == paymentId).FirstOrDefault();
            }
            return dr ?? paymentTypeSelectorDataSet.Tables[0].NewRow();
        }

        /// <summary>
        /// Finds the first child of type T in the row tagged with the type id, falling back to its
        /// opposite type. It returns null when no row or no such child exists. Controls with a null
        /// Tag convert to 0 and so match id 0.
        /// </summary>
        private T GetControlForPaymentType<T>(int paymentTypeId) where T : Control
        {
            var panel = layoutPanel.Controls.Cast<Control>().Where(k => Convert.ToInt32(k.Tag) == paymentTypeId).FirstOrDefault() as Panel;
            if (panel == null)
                panel = layoutPanel.Controls.Cast<Control>().Where(k => Convert.ToInt32(k.Tag) == GetOppositePaymentType(paymentTypeId)).FirstOrDefault() as Panel;
            if (panel == null)
                return default(T);

            foreach (Control control in panel.Controls)
            {
                if (control is T)
                    return control as T;
            }
            return default(T);
        }

        /// <summary>
        /// Ids 1–13 map to the fixed built-in panels. Types 2 and 6 cover the card panel and all
        /// four split panels. Any other id collects every layoutPanel panel tagged with it or with
        /// its opposite type.
        /// </summary>
        private List<Panel> GetControlsForPaymentType(int paymentTypeId)
        {
            var list = new List<Panel>();
            switch (paymentTypeId)
            {
                case 1: list.Add(this.panelCash); break;
                case 2: list.Add(this.panelCard); list.Add(this.panelCredit1); list.Add(this.panelCredit2); list.Add(this.panelCredit3); list.Add(this.panelCredit4); break;
                case 3: list.Add(this.panelCheck); break;
                case 4: list.Add(this.panelCredit4); break;
                case 5: list.Add(this.panelCash); break;
                case 6: list.Add(this.panelCard); list.Add(this.panelCredit1); list.Add(this.panelCredit2); list.Add(this.panelCredit3); list.Add(this.panelCredit4); break;
                case 7: list.Add(this.panelCheck); break;
                case 8: list.Add(this.panelStoreAccount); break;
                case 9: list.Add(this.panelCash); break;
                case 10: list.Add(this.panelGiftCard); break;
                case 11: list.Add(this.panelGiftCard); break;
                case 12: list.Add(this.panelCard); break;
                case 13: list.Add(this.panelCard); break;


                default:
                    foreach (object container in layoutPanel.Controls)
                    {
                        var panel = container as Panel;
                        if (panel != null && panel.Tag != null)
                        {
                            // The Tag is unboxed directly, so every tagged panel here must hold an
                            // int.
                            if ((int)panel.Tag == paymentTypeId || (int)panel.Tag == GetOppositePaymentType(paymentTypeId))
                            {
                                list.Add(panel);
                            }
                        }
                    }

                    break;
            }

            return list;
        }

        /// <summary>
        /// Same row lookup as GetControlForPaymentType, but it returns the panel itself.
        /// </summary>
        private Panel GetPanelForPaymentType(int paymentTypeId)
        {
            var panel = layoutPanel.Controls.Cast<Control>().Where(k => Convert.ToInt32(k.Tag) == paymentTypeId).FirstOrDefault() as Panel;
            if (panel == null)
                panel = layoutPanel.Controls.Cast<Control>().Where(k => Convert.ToInt32(k.Tag) == GetOppositePaymentType(paymentTypeId)).FirstOrDefault() as Panel;
            return panel;

        }

        /// <summary>
        /// Returns the counterpart id from the first active row where the id appears as either the
        /// payment or the refund type. For example, a row pairing 5 and 9 maps 5 to 9 and 9 to 5.
        /// It returns -1 when no row matches.
        /// </summary>
        private int GetOppositePaymentType(int paymentId)
        {
            var opposite = paymentTypeSelectorDataSet.Tables[0].Select("IsActive=1").Where(r => r.Field<int>("PaymentTypeID_Payment") == paymentId
                                                                                                || r.Field<int>("PaymentTypeID_Refund") == paymentId).FirstOrDefault();
            if (opposite == null) return -1;
            else if (opposite.Field<int>("PaymentTypeID_Payment") == paymentId) return opposite.Field<int>("PaymentTypeID_Refund");
            else return opposite.Field<int>("PaymentTypeID_Payment");
        }

        /// <summary>
        /// Store-amount mode is recognised by both the Payments and Refunds options being visible.
        /// </summary>
        private bool IsStoreAmountOperation()
        {
            return rbtPayments.Visible && rbtRefunds.Visible;
        }
        private bool IsStoreAmountPayment()
        {
            return rbtPayments.Checked;
        }

        private void txtCash_Leave(System.Object sender, System.EventArgs e)
        {
            CheckForUnique(sender as WW.Controls.CurrencyBox);
            RecalculateAmounts();
        }

        private void txtCredit_Leave(System.Object sender, System.EventArgs e)
        {
            CheckForUnique(sender as WW.Controls.CurrencyBox);
            RecalculateAmounts();
        }

        /// <summary>
        /// Passes no box, so every row is scanned for a unique payment.
        /// </summary>
        private void txtCheck_Leave(System.Object sender, System.EventArgs e)
        {
            CheckForUnique();
            RecalculateAmounts();
        }

        private void txtStoreAccont_Leave(System.Object sender, System.EventArgs e)
        {
            CheckForUnique(sender as WW.Controls.CurrencyBox);
            RecalculateAmounts();
        }

        private void txtGiftCard_Leave(System.Object sender, System.EventArgs e)
        {
            CheckForUnique(sender as WW.Controls.CurrencyBox);
            RecalculateAmounts();
        }

        private void txtCustomPayment_Leave(System.Object sender, System.EventArgs e)
        {
            CheckForUnique(sender as WW.Controls.CurrencyBox);
            RecalculateAmounts();
        }

        /// <summary>
        /// KeyValue 13 is Enter. It recalculates first, then moves focus to the next entry box.
        /// </summary>
        private void txtMoney_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                RecalculateAmounts();
                // Outside store-amount mode, Enter acts as Tab. Gift card and store account then
                // jump ahead, toward the tender button.
                if (IsStoreAmountOperation() == false)
                {
                    if (btnTender.Focused)
                        return;
                    ProcessDialogKey(Keys.Tab);
                    if ((sender as WW.Controls.CurrencyBox).Name == "txtGiftCard")
                    {
                        if (txtStoreAccont.Enabled)
                            txtStoreAccont.Focus();
                        else
                            btnTender.Focus();
                    }

                    if ((sender as WW.Controls.CurrencyBox).Name == "txtStoreAccont")
                        btnTender.Focus();

                    return;
                }

                if ((sender as WW.Controls.CurrencyBox).Name == "txtGiftCard")
                {
                    if (txtStoreAccont.Enabled)
                        txtStoreAccont.Focus();
                    else
                        btnTender.Focus();
                }

                if ((sender as WW.Controls.CurrencyBox).Name == "txtStoreAccont")
                    btnTender.Focus();


                // In store-amount mode focus follows a fixed chain: cash, the visible and enabled
                // splits in order, credit, check, gift card, store account (if enabled), then
                // tender.
                if ((sender as WW.Controls.CurrencyBox).Name == "txtCash")
                {
                    if (txtCreditSplit1.Visible && txtCreditSplit1.Enabled)
                        txtCreditSplit1.Focus();
                    else
                        txtCredit.Focus();
                }

                if ((sender as WW.Controls.CurrencyBox).Name == "txtCreditSplit1")
                {
                    if (txtCreditSplit2.Visible && txtCreditSplit2.Enabled)
                        txtCreditSplit2.Focus();
                    else
                        txtCredit.Focus();
                }

                if ((sender as WW.Controls.CurrencyBox).Name == "txtCreditSplit2")
                {
                    if (txtCreditSplit3.Visible && txtCreditSplit3.Enabled)
                        txtCreditSplit3.Focus();
                    else
                        txtCredit.Focus();
                }

                if ((sender as WW.Controls.CurrencyBox).Name == "txtCreditSplit3")
                {
                    if (txtCreditSplit4.Visible && txtCreditSplit4.Enabled)
                        txtCreditSplit4.Focus();
                    else
                        txtCredit.Focus();
                }

                if ((sender as WW.Controls.CurrencyBox).Name == "txtCreditSplit4")
                {
                    txtCredit.Focus();
                }

                if ((sender as WW.Controls.CurrencyBox).Name == "txtCredit")
                {
                    txtCheck.Focus();
                }

                if ((sender as WW.Controls.CurrencyBox).Name == "txtCheck")
                {
                    txtGiftCard.Focus();
                }

                if ((sender as WW.Controls.CurrencyBox).Name == "txtGiftCard")
                {
                    if (txtStoreAccont.Enabled)
                        txtStoreAccont.Focus();
                    else
                        btnTender.Focus();
                }

                if ((sender as WW.Controls.CurrencyBox).Name == "txtStoreAccont")
                    btnTender.Focus();
            }
        }

        /// <summary>
        /// Loads the card gateway settings for this store and register from the cached gateway
        /// table. If no row matches, the earlier Gateway values are kept, but the currency label is
        /// always reset.
        /// </summary>
        void GetGatewayConfiguration()
        {
            DataView dv = new DataView(ApplicationClient.dataset.sl_CashRegisterGateway);
            string storeid = applicationClient.MyPermissionManager.DEFAULT_STORE.ToString();
            string registerid = Config.CRRN;
            // Single quotes are doubled so the register id stays one string literal inside the
            // RowFilter expression.
            registerid = registerid.Replace("'", "''");
            // Matches rows for this store or for store 0, with no register or with this register.
            dv.RowFilter = "StoreID in (0, " + storeid + ") and (RegisterID is NULL or RegisterID='" + registerid + "')";
            // Sorting by StoreID descending puts a store-specific row ahead of a store-0 row, so
            // dv[0] is the most specific match.
            dv.Sort = "StoreID DESC";
            if (dv.Count > 0)
            {
                GatewayID = Convert.ToString(dv[0]["GatewayID"]);
                GatewayTypeName = Convert.ToString(dv[0]["GatewayTypeName"]);
                GatewaySupportsDebitCards = Convert.ToInt16(dv[0]["SupportsDebitCards"]) == 1;
                GatewaySupportsEmv = Convert.ToInt16(dv[0]["SupportsEmv"]) == 1;
                GatewayPinpadsID = Convert.ToString(dv[0]["PinpadsID"]);
                GatewayPinpadsName = Convert.ToString(dv[0]["PinpadsName"]);
            }
            GatewayCurrencyLabel = string.Empty;
            // The currency label is set only for this gateway type; the comparison ignores case.
            if (string.Compare("RapidConnect", GatewayTypeName, StringComparison.InvariantCultureIgnoreCase) == 0)
                GatewayCurrencyLabel = "USD";
        }
        /// <summary>
        /// Reads the default customer account limit from configuration. It returns 0 when the value
        /// is missing or does not parse as a decimal in the current culture.
        /// </summary>
        private static decimal DefaultConfigCredilLimit()
        {
            decimal value;
            return decimal.TryParse(Convert.ToString(Config.GetConfigurationParameter("Customer.DefaultAccountLimit")), out value) ? value : 0;
        }

        private void btnDevices_Click(object sender, System.EventArgs e)
        {
            DaldeNo.Opos.DeviceMngr.OposDeviceManager.ShowMeAll(true);
        }

        /// <summary>
        /// Closes any open wait dialog first. A new one is created only if waitDialog is null
        /// afterwards.
        /// </summary>
        private void ShowWaitDialog(string message)
        {
            CloseWaitDialog();
            if (waitDialog == null)
            {
                waitDialog = new WaitDialog(message, false);
                base.DoModal(waitDialog);
            }
        }
        /// <summary>
        /// Requires ShowWaitDialog to have created waitDialog; otherwise it throws.
        /// </summary>
        private void UpdateWaitDialog(string message)
        {
            if (waitDialog == null) throw new InvalidOperationException("ShowWaitDialog isn't called");
            waitDialog.SetMessage(message);
        }
        private string SendToServer(string messagetoserver)
        {
            string responce = TransportFacade.CallSendToServer(messagetoserver, null);
            return responce;
        }
    }
}
