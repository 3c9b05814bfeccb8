/*
 * Fills the cash-register tender form with the store's payment types and prepares its return,
 * exchange and split-card state. LoadData fetches active payment types and shows or builds one
 * panel per type. It sizes and centres the window, then narrows the editable amount boxes for
 * returns according to the original receipt and permissions. It also fills card numbers and
 * balances through SetCCNumbersOnReturn. SendNotificationToRabbitMq publishes up to three messages
 * about a finished transaction through a service client, and LoadUsers requests the sales-person
 * list when the sales tab is first opened or the store filter changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using System.Security;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Documents.Sales;
using MelreVex.Wireless.Client;
using WW.Common.Data;

namespace WirelessClient.Manage.Sales.New
{
    public partial class CashRegisterTender : WirelessBaseForm, MelreVex.Wireless.Documents.Sales.ICashRegisterTender
    {
        /// <summary>
        /// Runs in a fixed order: panel setup and window sizing, financing prefill, return/exchange
        /// restrictions, split-link visibility, the special-product flag, then
        /// IsDebitVoidReturnAllowed. The caller's disabledControlsByPermissions set gains every
        /// payment type the user lacks full access to. The return branch then reads it so those
        /// boxes are never re-enabled. Two early returns inside the return branch skip every step
        /// after it.
        /// </summary>
        private void LoadData(HashSet<int> disabledControlsByPermissions)
        {
            // If the call yields null or something other than a DataSet, panel setup and window
            // sizing are skipped entirely, but the financing, return and flag steps below still
            // run.
            var dataSet = MelreVex.Wireless.Client.TransportFacade.CallDac("DynamicPaymentTypes.GetPaymentTypes", ApplicationClient.GetCurrentStoreIdentity()) as DataSet;
            if (dataSet != null)
            {
                // Clearing before Merge keeps rows from an earlier load from piling up alongside
                // the new ones.
                paymentTypeSelectorDataSet.Clear();
                paymentTypeSelectorDataSet.Merge(dataSet);

                // Starts from all panels hidden, so only those matched by an active row below
                // become visible again.
                layoutPanel.Controls.Cast<Control>().ForEach(c => { c.Visible = false; });
                var paymentTypePanelMapping = new Dictionary<int, Panel>();

                // The same nine fixed panels serve both modes under different ID sets chosen by
                // IsPayment. Keys must be unique because Dictionary.Add throws on a duplicate.
                if (IsPayment())
                {
                    paymentTypePanelMapping.Add(2, panelCard);
                    paymentTypePanelMapping.Add(201, panelCredit1);
                    paymentTypePanelMapping.Add(202, panelCredit2);
                    paymentTypePanelMapping.Add(203, panelCredit3);
                    paymentTypePanelMapping.Add(204, panelCredit4);
                    paymentTypePanelMapping.Add(1, panelCash);
                    paymentTypePanelMapping.Add(3, panelCheck);
                    paymentTypePanelMapping.Add(4, panelStoreAccount);
                    paymentTypePanelMapping.Add(10, panelGiftCard);
                }
                else
                {
                    paymentTypePanelMapping.Add(6, panelCard);
                    paymentTypePanelMapping.Add(601, panelCredit1);
                    paymentTypePanelMapping.Add(602, panelCredit2);
                    paymentTypePanelMapping.Add(603, panelCredit3);
                    paymentTypePanelMapping.Add(604, panelCredit4);
                    paymentTypePanelMapping.Add(5, panelCash);
                    paymentTypePanelMapping.Add(7, panelCheck);
                    paymentTypePanelMapping.Add(8, panelStoreAccount);
                    paymentTypePanelMapping.Add(11, panelGiftCard);
                }
                var counter = 0;
                // Stamps each fixed panel and its first CurrencyBox with its key even when that
                // type ends up inactive. Every fixed panel therefore carries its payment type ID
                // in Tag. TryGetValue always succeeds here because the loop walks the dictionary's
                // own keys.
                paymentTypePanelMapping.Keys.ToList().ForEach(k =>
                {
                    Panel p = null;
                    if (paymentTypePanelMapping.TryGetValue(k, out p))
                    {
                        p.Controls.OfType<WW.Controls.CurrencyBox>().FirstOrDefault().Tag = k;
                        p.Tag = k;
                    }
                });
                // Only rows with IsActive=1 from the first table are used, and their order decides
                // the order in which new panels are appended to layoutPanel.
                paymentTypeSelectorDataSet.Tables[0].Select("IsActive=1").ForEach(delegate (DataRow row)
                {
                    // The ID column follows the mode, so the same row gives its payment ID in
                    // payment mode and its refund ID otherwise.
                    var paymentType = Convert.ToInt32(IsPayment() ? row["PaymentTypeID_Payment"] : row["PaymentTypeID_Refund"]);
                    // Rows with these four IDs get no panel and, because of the early return, are
                    // not counted in counter.
                    if (paymentType == 12 || paymentType == 13 || paymentType == 86 || paymentType == 87)
                    {
                        return;
                    }
                    var dynamicPaymentType = Convert.ToString(row["PaymentMedia1"]);
                    Panel panel = null;
                    // A fixed panel is shown and renamed to the row's PaymentMedia1 text. The
                    // editable and permission checks in the other branch are not applied to it.
                    if (paymentTypePanelMapping.TryGetValue(paymentType, out panel))
                    {
                        panel.Controls.OfType<WW.Controls.CurrencyBox>().FirstOrDefault().Tag = paymentType;
                        panel.Controls.OfType<WW.Controls.CurrencyBox>().FirstOrDefault().Name = dynamicPaymentType;
                        panel.Visible = true;
                        panel.Tag = paymentType;
                        panel.Name = dynamicPaymentType;
                    }
                    else
                    {
                        // Looks for a panel already in layoutPanel whose Tag equals the ID, such
                        // as one built by an earlier LoadData call. This requires every control in
                        // layoutPanel to be a Panel, and a null Tag converts to 0.
                        panel = layoutPanel.Controls.Cast<Panel>().Where(c => Convert.ToInt32(c.Tag) == paymentType).FirstOrDefault();
                        if (panel == null)
                        {
                            // Builds a new group for a type that has no panel yet, passing the ID
                            // and display text.
                            panel = CreatePaymentTypeGroup(paymentType, dynamicPaymentType);
                        }
                        else
                        {
                            panel.Visible = true;
                        }

                        var currencyBox = panel.Controls.OfType<WW.Controls.CurrencyBox>().FirstOrDefault();

                        // Scans the application's PaymentType table. When several rows match, the
                        // last one decides Enabled, and with no match Enabled keeps its current
                        // value.
                        foreach (var rows in ApplicationClient.dataset.PaymentType.Rows)
                        {
                            if (((WirelessDataSet.PaymentTypeRow)rows).PaymentTypeID == paymentType)
                            {
                                currencyBox.Enabled = ((WirelessDataSet.PaymentTypeRow)rows).IsEditable;
                            }
                        }

                        // Only SYS_FULL_ACCESS on the mode-specific signature counts as permitted;
                        // any lesser access level disables the box.
                        bool isPermittedToView =
                        ApplicationClient.ItemPermission
                        (Convert.ToString(IsPayment() ? row["Signature_Payment"] : row["Signature_Refund"]))
                        == wscommon.Accessible.SYS_FULL_ACCESS;

                        if (!isPermittedToView)
                        {
                            // Recording the type here lets the return logic below skip it when
                            // re-enabling boxes for the original receipt.
                            disabledControlsByPermissions.Add(paymentType);
                        }

                        // Combined with AND, permission can only turn a box off, never enable one
                        // the PaymentType table marked non-editable.
                        currencyBox.Enabled = currencyBox.Enabled && isPermittedToView;
                        layoutPanel.Controls.Add(panel);
                    }
                    // Counts every active, non-excluded row, whether it used a fixed panel or a
                    // dynamic one, and drives the window size below.
                    counter++;
                });

                // Size steps with the number of shown types. For example, 3 types give 555x445,
                // while 6 or more switch to the wide 965 layout. Zero or 8 or more types fall to
                // the final branch of 965x540.
                if (counter == 1)
                {
                    Width = 555;
                    Height = 395;
                }
                else if (counter == 2)
                {
                    Width = 555;
                    Height = 420;
                }
                else if (counter == 3)
                {
                    Width = 555;
                    Height = 445;
                }
                else if (counter == 4)
                {
                    Width = 555;
                    Height = 470;
                }
                else if (counter == 5)
                {
                    Width = 555;
                    Height = 500;
                }
                else if (counter == 6)
                {
                    Width = 965;
                    Height = 500;
                }
                else if (counter == 7)
                {
                    Width = 965;
                    Height = 510;
                }
                else
                {
                    Width = 965;
                    Height = 540;
                }

                // Worked example: 4 types give height 470, plus 20 makes 490, and a visible
                // panelCard adds 45 more for 535 in total.
                Height = Height + 20;
                if (panelCard.Visible)
                {
                    panel1.Visible = true;
                    Height = Height + 45;
                }

                // Centres horizontally only, leaving Top unchanged. On a 1920-wide primary monitor
                // with Width 965, Left is 960 - 482 = 478 because of integer division.
                Left = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width / 2 - Width / 2;
            }

            // Pre-fills each financing payment's installment into the box for its custom type,
            // ignoring entries whose type is -1.
            if (SaleSlip.IsFinancing)
            {
                foreach (var fp in SaleSlip.FinancingPayments)
                {
                    if (fp.CustomPaymentType != -1)
                    {
                        // Fills on an "S" receipt, or on an "E" receipt when the sale amount is
                        // positive and covers the installment. For example, sale 100 with
                        // installment 80 fills the box, but sale 50 does not.
                        if (oSlip.ReceiptType == "S" || (oSlip.ReceiptType == "E" && _documentCashRegister.Totals.SaleAmount > 0 && _documentCashRegister.Totals.SaleAmount >= SaleSlip.Installment))
                        {
                            // A null result means no box exists for that type, so the installment
                            // is silently skipped.
                            var ctrl = GetControlForPaymentType<WW.Controls.CurrencyBox>(fp.CustomPaymentType);
                            if (ctrl != null)
                            {
                                ctrl.Text = fp.Installment.ToString();
                            }
                        }
                    }
                }
            }

            // A return tied to an original receipt limits the editable amount boxes to the tenders
            // used on that receipt.
            if (CashRegisterModeType.Return == _documentCashRegister.Mode && _documentCashRegister.ReturnHasItemFromReceipt && _documentCashRegister.CustomerReceipt != null)
            {
                var isVELTADEXCustomization = (bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"];
                var permission = ApplicationClient.ItemPermission("M010A002S002F011");
                var originalPaymentTable = _documentCashRegister.CustomerReceipt.Tables["sl_SaleReceiptPayments"];
                // With the flag set and without full access on this permission, the first policy
                // applies. Otherwise the second policy applies, and it only restricts boxes when
                // the same permission lacks full access.
                if (isVELTADEXCustomization && permission != wscommon.Accessible.SYS_FULL_ACCESS)
                {
                    var hasOnlyDebitCredit = false;
                    var hasOnlyCash = false;
                    var hasOthers = false;
                    // Sorts the original payment rows into three groups by raw type: 12 or 13, 1
                    // or 9, and anything else.
                    foreach (var origPay in originalPaymentTable.Rows)
                    {
                        var originalPaymentType = Convert.ToInt32(((DataRow)origPay)["PaymentType"]);
                        if (originalPaymentType == 12 || originalPaymentType == 13)
                        {
                            hasOnlyDebitCredit = true;
                        }
                        else if (originalPaymentType == 1 || originalPaymentType == 9)
                        {
                            hasOnlyCash = true;
                        }
                        else
                        {
                            hasOthers = true;
                        }
                    }
                    // Since && binds tighter than ||, this is true when exactly one group is
                    // present and it is the first or the second. Rows typed 12 and 13 give true,
                    // while rows typed 12 and 1 give false.
                    if (hasOnlyDebitCredit && !hasOnlyCash && !hasOthers || hasOnlyCash && !hasOnlyDebitCredit && !hasOthers)
                    {
                        // Disables every panel holding a CurrencyBox except panelCash and
                        // panelCheck. The return below exits LoadData, skipping
                        // SetCCNumbersOnReturn, the split-link check, the product flag and
                        // IsDebitVoidReturnAllowed.
                        layoutPanel.Controls.Cast<Panel>().ForEach(delegate (Panel panel)
                        {
                            foreach (var c in panel.Controls)
                            {
                                var box = c as WW.Controls.CurrencyBox;
                                if (panel != panelCash && panel != panelCheck && box != null)
                                {
                                    panel.Enabled = box.Enabled = false;
                                }
                            }
                        });
                        return;
                    }
                    else
                    {
                        // Mixed tenders: every box is disabled first, then only boxes for types on
                        // the original receipt are re-enabled. Types here are the raw receipt
                        // values, not passed through MapPaymentType.
                        layoutPanel.Controls.Cast<Panel>().ForEach(delegate (Panel panel)
                       {
                           foreach (var c in panel.Controls)
                           {
                               var box = c as WW.Controls.CurrencyBox;
                               if (box != null)
                               {
                                   box.Enabled = false;
                               }
                           }
                       });
                        foreach (DataRow row in originalPaymentTable.Rows)
                        {
                            int paymentType = (int)row["PaymentType"];
                            GetControlsForPaymentType(paymentType).ForEach(delegate (Panel panel)
                            {
                                foreach (var c in panel.Controls)
                                {
                                    var box = c as WW.Controls.CurrencyBox;

                                    // A box stays disabled if permissions blocked either the type
                                    // itself or the type GetOppositePaymentType returns for it.
                                    if (box != null
                                        && !disabledControlsByPermissions.Contains(paymentType)
                                        && !disabledControlsByPermissions.Contains(GetOppositePaymentType(paymentType)))
                                    {
                                        box.Enabled = true;
                                    }
                                }
                            });
                        }
                    }
                }
                else
                {
                    // Under the second policy the credit and split-credit boxes always start
                    // disabled; SetCCNumbersOnReturn below may enable them again from the card
                    // payments found.
                    txtCredit.Enabled = txtCreditSplit1.Enabled = txtCreditSplit2.Enabled = txtCreditSplit3.Enabled = txtCreditSplit4.Enabled = false;
                    // A user with full access keeps every other box as the panel setup left it.
                    if (permission != wscommon.Accessible.SYS_FULL_ACCESS)
                    {
                        layoutPanel.Controls.Cast<Panel>().ForEach(delegate (Panel panel)
                        {
                            var box = panel.Controls.OfType<WW.Controls.CurrencyBox>().FirstOrDefault();
                            if (box != null)
                            {
                                box.Enabled = false;
                            }
                        });
                        // Two original rows whose mapped types are 1 and 9, in either order,
                        // enable only type 1 boxes. The return then skips SetCCNumbersOnReturn and
                        // every later step.
                        if (2 == originalPaymentTable.Rows.Count)
                        {
                            var pt1 = MapPaymentType((int)originalPaymentTable.Rows[0]["PaymentType"]);
                            var pt2 = MapPaymentType((int)originalPaymentTable.Rows[1]["PaymentType"]);
                            if ((1 == pt1 && 9 == pt2) || (1 == pt2 && 9 == pt1))
                            {
                                GetControlsForPaymentType(1).ForEach(delegate (Panel panel)
                                {
                                    foreach (var c in panel.Controls)
                                    {
                                        var box = c as WW.Controls.CurrencyBox;
                                        if (box != null)
                                        {
                                            box.Enabled = true;
                                        }
                                    }
                                });
                                return;
                            }
                        }
                        // Otherwise each original tender's mapped type is re-enabled, subject to
                        // the same permission filter as the first policy.
                        foreach (DataRow row in originalPaymentTable.Rows)
                        {
                            int paymentType = MapPaymentType((int)row["PaymentType"]);
                            GetControlsForPaymentType(paymentType).ForEach(delegate (Panel panel)
                            {
                                foreach (var c in panel.Controls)
                                {
                                    var box = c as WW.Controls.CurrencyBox;
                                    if (box != null
                                        && !disabledControlsByPermissions.Contains(paymentType)
                                        && !disabledControlsByPermissions.Contains(GetOppositePaymentType(paymentType)))
                                    {
                                        box.Enabled = true;
                                    }
                                }
                            });
                        }
                    }
                }
                // Reached on every path through this return branch except the two early returns
                // above.
                SetCCNumbersOnReturn();
            }
            else if (CashRegisterModeType.Exchange == _documentCashRegister.Mode
            && _documentCashRegister.ReturnHasItemFromReceipt
            && _documentCashRegister.Totals.SaleAmount < decimal.Zero)
            {
                // An exchange from a receipt that nets to a refund, shown by a negative sale
                // amount, only binds card numbers; the tender boxes are not restricted.
                SetCCNumbersOnReturn();
            }
            else if (CashRegisterModeType.Return == _documentCashRegister.Mode)
            {
                // This branch runs only when the first condition failed. If
                // ReturnHasItemFromReceipt is true then CustomerReceipt must be null, so this test
                // is in effect true just for returns not tied to a receipt.
                if (!_documentCashRegister.ReturnHasItemFromReceipt || _documentCashRegister.CustomerReceipt != null)
                {
                    returnsDictionary.Clear();
                    linkLabel1.Visible = false;
                }
            }

            // Any one of these hides the split link: the config value not "YES" in any letter
            // case, suspended card processing, a pending PAX payment, or a zero sale. This step
            // only ever hides the link.
            if (Config.GetConfigurationParameter("CashRegister.SplitPayment")
                .ToString().ToUpper() != "YES"
                || SuspendCCProcessing
                || !IsAllowSplitForPax()
                || this._documentCashRegister.Totals.SaleAmount == 0)
            {
                this.linkLabel1.Visible = false;
            }
            // Reset first so the flag reflects only the current items. It becomes true at the
            // first item whose service info starts with either prefix, and the loop stops there.
            this.oSlip.IsAlrerenProducts = false;
            foreach (MelreVex.Wireless.Business.Sales.SoldItemInfo soldItemInfo in MelreVex.Wireless.Business.Sales.SoldItemInfo.ParseSoldItemList(this.oSlip.GetItemsString()))
            {
                if (soldItemInfo.ExtServiceinfo.Length > 0)
                {
                    if (soldItemInfo.ExtServiceinfo.StartsWith("EXTSRVCODE:BILLPAYMENT_ALREREN2") || soldItemInfo.ExtServiceinfo.StartsWith("EXTSRVCODE:BILLPAYMENT_MPCSASAP"))
                    {
                        this.oSlip.IsAlrerenProducts = true;
                        break;
                    }
                }
            }
            IsDebitVoidReturnAllowed();
        }

        /// <summary>
        /// Sends nothing unless the service confirms a successful checkout for the transaction.
        /// After that, up to three independent notifications may go out: a transaction message, a
        /// return alert and an OSMS event. Every exception is logged and swallowed, so the caller
        /// is never told, and a failure stops the sends that would follow it.
        /// </summary>
        void SendNotificationToRabbitMq(int transactionId, string receiptType, bool activationPresent = false)
        {
            try
            {
                decimal totalAmount = default(decimal);
                int threadId = 0;
                string routingKey = string.Empty;
                DaldeNo.Api.WirelessSvcClient<ValnoLia.Contract.RabbitMQ.IRabbitMqService> client = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.Contract.RabbitMQ.IRabbitMqService>();
                var checkCountSend = client.ServiceOperation(contract =>
                {
                    return contract.SuccessfulTransactionCheckout(transactionId);
                });

                if (!checkCountSend)
                {
                    return;
                }

                // One configuration object is shared by all sends and carries only the names of
                // settings, not their values.
                ValnoLia.Contract.RabbitMQ.RebbitMqConnectConfiguration сonnectConfiguration = GetRebbitMqConnectConfiguration();
                if (applicationClient.workingWithExternalServices.isServiceInstalledAndActivated(_RabbitMqServiceCode)
                    && (oSlip.ReceiptType) != "R"
                    && Int32.TryParse(ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(_RabbitMqServiceCode, "ThreadId"), out threadId))
                {
                    // Without a numeric ThreadId only this transaction notification is skipped;
                    // the return and OSMS notifications below still go out.

                    routingKey = string.Format("{0}.{1}.{2}", "TRN", MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity, threadId);
                    // The routing key has the form "TRN.<OLRIdentity>.<threadId>", for example
                    // "TRN.42.3". With the compensation service active it gains a suffix, as in
                    // "TRN.42.3.ACT=Y" when an activation is present.
                    if (applicationClient.workingWithExternalServices.isServiceInstalledAndActivated("COMPENSATION_SERVICE"))
                    {
                        string ACT = "ACT=N";
                        if (activationPresent)
                        {
                            ACT = "ACT=Y";
                        }
                        routingKey += "." + ACT;
                    }

                    // The message names just the current user and the user's default store, each
                    // as a one-element array.
                    int[] EmployeesId = new int[] { applicationClient.UserId };
                    int[] LocationsId = new int[] { applicationClient.MyPermissionManager.DEFAULT_STORE };

                    client.ServiceOperation(x => x.SendNotification(сonnectConfiguration, new ValnoLia.Contract.RabbitMQ.RabbitMqNotification
                    {
                        ExchangeSettingKey = "RabbitAldeVikTransactionExchangeName",
                        RoutingKey = routingKey,
                        MessageBody = new ValnoLia.Contract.RabbitMQ.TransactionNotification(transactionId, MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity, EmployeesId, LocationsId)
                    }));
                }

                // A negative sale amount is reported as is. A store-amount operation that is not a
                // store-amount payment reports the tendered total negated. Anything else reports
                // the tendered total as is. Rounding uses banker's rounding, so a tendered 12.345
                // becomes 12.34, or -12.34 when negated.
                if (_documentCashRegister.Totals.SaleAmount < decimal.Zero)
                {
                    totalAmount = _documentCashRegister.Totals.SaleAmount;
                }
                else if (IsStoreAmountOperation() && !IsStoreAmountPayment())
                {
                    totalAmount = decimal.Round(this.deTotalTendered * decimal.MinusOne, 2);
                }
                else
                {
                    totalAmount = decimal.Round(this.deTotalTendered, 2);
                }

                // A return alert goes out only for a zero or negative total on a receipt type
                // other than "S", and only if the alerting service is active.
                if (applicationClient.workingWithExternalServices.isServiceInstalledAndActivated("ALERTINGSERVICE") && totalAmount <= decimal.Zero && receiptType != "S")
                {
                    routingKey = "TRNRETURN." + MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity;

                    client.ServiceOperation(x => x.SendNotification(сonnectConfiguration, new ValnoLia.Contract.RabbitMQ.RabbitMqNotification
                    {
                        ExchangeSettingKey = "RabbitWirelessPosExchangeName",
                        RoutingKey = routingKey,
                        MessageBody = new ValnoLia.Contract.RabbitMQ.TransactionReturnNotification
                        {
                            StoreId = applicationClient.MyPermissionManager.DEFAULT_STORE,
                            StoreName = applicationClient.MyPermissionManager.DefaultStoreName,
                            Register = MelreVex.Wireless.Client.Config.CRRN,
                            User = applicationClient.UserName,
                            Date = DateTimeOffset.Now,
                            TransactionID = transactionId.ToString(),
                            Amount = totalAmount
                        }
                    }));
                }

                // Sending data to RabbitMq topic for OSMS
                if ((ApplicationClient.Instance).workingWithExternalServices.isServiceInstalledAndActivated("RMQ_OSMS"))
                {
                    // Uses the same total as the return alert, formatted with the invariant
                    // culture, so -12.34 is sent as the text "-12.34".
                    client.ServiceOperation(x => x.SendNotification(сonnectConfiguration, new ValnoLia.Contract.RabbitMQ.RabbitMqNotification
                    {
                        ExchangeSettingKey = "RabbitWirelessPosExchangeName",
                        RoutingKey = ValnoLia.Client.Common.Properties.GlobalProperties.Environment + ".OSMS.TRN." + MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity,
                        MessageBody = new ValnoLia.Contract.RabbitMQ.OSMSNotification
                        {
                            storeId = (ApplicationClient.Instance).MyPermissionManager.DEFAULT_STORE.ToString(),
                            registerId = MelreVex.Wireless.Client.Config.CRRN,
                            batchId = (ApplicationClient.Instance).MyPermissionManager.BranchId.ToString(),
                            eventType = "Transaction",
                            transactionId = transactionId.ToString(),
                            userId = (ApplicationClient.Instance).UserName,
                            datetime = DateTime.Now.ToString("MM-dd-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                            amount = totalAmount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)
                        }
                    }));
                }

            }
            catch (Exception exc)
            {
                // Logging is the only reaction, so the sale completes whether or not any message
                // was delivered.
                ApplicationClient.WriteExceptionToLog(exc);
            }

        }

        /// <summary>
        /// Every call returns a new object whose four fields hold the setting keys for host, user,
        /// password and virtual host.
        /// </summary>
        public ValnoLia.Contract.RabbitMQ.RebbitMqConnectConfiguration GetRebbitMqConnectConfiguration()
        {
            return new ValnoLia.Contract.RabbitMQ.RebbitMqConnectConfiguration
            {
                HostSettingKey = "RabbitHost",
                UserSettingKey = "RabbitWirelessUser",
                PasswordSettingKey = "RabbitWirelessPassword",
                VirtualHostSettingKey = "RabbitWirelessVirtualHost"
            };
        }

        /// <summary>
        /// Maps 12 to 6 and 13 to 2, the panelCard keys in the refund and payment mappings; every
        /// other ID passes through unchanged. The second return policy uses it so original receipt
        /// types match panel IDs.
        /// </summary>
        private int MapPaymentType(int paymentType)
        {
            switch (paymentType)
            {
                case 12: return 6;
                case 13: return 2;
                default: return paymentType;
            }
        }

        /// <summary>
        /// False only when the pin pad is a PaxPinPad with a pending payment. A null pin pad makes
        /// the is-test false, so the method then returns true.
        /// </summary>
        private bool IsAllowSplitForPax()
        {
            return !(_documentCashRegister.PinPad is PaxPinPad) ||
              !_documentCashRegister.PinPad.HasPendingPayment;
        }

        /// <summary>
        /// Starts by clearing returnsDictionary and hiding the link, then rebuilds both from the
        /// original sale's card payments. The first card row always belongs to txtCredit, and later
        /// rows belong to the split boxes.
        /// </summary>
        private void SetCCNumbersOnReturn()
        {
            returnsDictionary.Clear();
            linkLabel1.Visible = false;
            DataSet ds = GetReturnAmounts(SaleSlip.GetOriginalSaleID());
            if (ds != null && ds.Tables.Contains("CreditCardPayments") && ds.Tables["CreditCardPayments"].Rows.Count > 0)
            {
                txtCredit.Enabled = true;
                // One split box is enabled per extra card row. For example, 3 rows enable
                // creditText[0] and creditText[1].
                for (int i = 1; i < ds.Tables["CreditCardPayments"].Rows.Count; i++)
                {
                    creditText[i - 1].Enabled = true;
                }
                // Card numbers are bound to boxes only when card processing is not suspended and
                // split payment is configured as "YES".
                if (!SuspendCCProcessing && Config.GetConfigurationParameter("CashRegister.SplitPayment").ToString().ToUpper() == "YES")
                {
                    if ((Boolean)Config.GetConfigurationParameter("CashRegister.IsCheckReturnCreditCard"))
                    {
                        // For a pin pad whose name contains "Lane", every card's balance goes into
                        // a single txtCredit entry, and the refund card is chosen from a list of
                        // five-character number suffixes.
                        if (_documentCashRegister.PinPad != null && _documentCashRegister.PinPad.Name.Contains("Lane"))
                        {
                            linkLabel1.Visible = false;
                            string creditCardNumber = ds.Tables["CreditCardPayments"].Rows[0]["CardNumber"].ToString();
                            decimal saldo = Convert.ToDecimal(ds.Tables["CreditCardPayments"].Rows[0]["Saldo"]);
                            List<string> ccNumbers = new List<string>();
                            Dictionary<string, string> cnMap = new Dictionary<string, string>();
                            ccNumbers.Add(creditCardNumber.Substring(creditCardNumber.Length - 5));
                            cnMap[creditCardNumber.Substring(creditCardNumber.Length - 5)] = creditCardNumber;
                            // Balances add up across rows, so rows of 30 and 20 give a Saldo of
                            // 50. Suffixes map back to full numbers in cnMap, and a repeated
                            // suffix keeps the last full number.
                            for (int i = 1; i < ds.Tables["CreditCardPayments"].Rows.Count; i++)
                            {
                                saldo += Convert.ToDecimal(ds.Tables["CreditCardPayments"].Rows[i]["Saldo"]);
                                string cc = ds.Tables["CreditCardPayments"].Rows[i]["CardNumber"].ToString();
                                ccNumbers.Add(cc.Substring(cc.Length - 5));
                                cnMap[cc.Substring(cc.Length - 5)] = cc;
                            }
                            ReturnAmounts ra = new ReturnAmounts() { CreditCardNumber = creditCardNumber, Saldo = saldo };
                            returnsDictionary.Add(txtCredit, ra);
                            oSlip.IsSplitTransaction = false;
                            // With one card the suffix goes in a label; with several, the combo
                            // box offers them with the first preselected.
                            if (ccNumbers.Count == 1)
                            {
                                creditNumberLabel0.Text = creditCardNumber.Substring(creditCardNumber.Length - 5);
                            }
                            else
                            {
                                cbReturnCards.Items.AddRange(ccNumbers.ToArray());
                                cbReturnCards.Visible = true;
                                cbReturnCards.SelectedIndex = 0;
                                // The handler updates the same ReturnAmounts object stored in
                                // returnsDictionary, so picking another suffix changes the card
                                // used for the refund.
                                cbReturnCards.SelectedIndexChanged += (sender, e) => { ra.CreditCardNumber = cnMap[Convert.ToString(cbReturnCards.SelectedItem)]; };
                            }
                        }
                        else
                        {
                            // Other pin pads get one returnsDictionary entry per card row, each
                            // holding its own balance. Any extra row marks the slip as a split
                            // transaction and shows that row's credit panel with its suffix.
                            string creditCardNumber = ds.Tables["CreditCardPayments"].Rows[0]["CardNumber"].ToString();
                            returnsDictionary.Add(txtCredit, new ReturnAmounts() { CreditCardNumber = creditCardNumber, Saldo = Convert.ToDecimal(ds.Tables["CreditCardPayments"].Rows[0]["Saldo"]) });
                            creditNumberLabel0.Text = creditCardNumber.Substring(creditCardNumber.Length - 5);
                            if (ds.Tables["CreditCardPayments"].Rows.Count > 1)
                            {
                                oSlip.IsSplitTransaction = true;
                            }
                            for (int i = 1; i < ds.Tables["CreditCardPayments"].Rows.Count; i++)
                            {
                                creditPanels[i - 1].Visible = true;
                                creditCardNumber = ds.Tables["CreditCardPayments"].Rows[i]["CardNumber"].ToString();
                                returnsDictionary.Add(creditText[i - 1], new ReturnAmounts() { CreditCardNumber = creditCardNumber, Saldo = Convert.ToDecimal(ds.Tables["CreditCardPayments"].Rows[i]["Saldo"]) });
                                creditLabels[i - 1].Text = creditCardNumber.Substring(creditCardNumber.Length - 5);
                            }
                        }
                    }
                    else
                    {
                        // With the card check off, only the summed balance is stored, with no card
                        // number. The split link appears for several card rows unless the pin pad
                        // name contains "Lane".
                        decimal saldo = 0;
                        for (int i = 0; i < ds.Tables["CreditCardPayments"].Rows.Count; i++)
                        {
                            saldo += Convert.ToDecimal(ds.Tables["CreditCardPayments"].Rows[i]["Saldo"]);
                        }
                        returnsDictionary.Add(txtCredit, new ReturnAmounts() { Saldo = saldo });
                        if (ds.Tables["CreditCardPayments"].Rows.Count > 1 && (this._documentCashRegister.PinPad == null || !this._documentCashRegister.PinPad.Name.Contains("Lane")))
                        {
                            linkLabel1.Visible = true;
                        }
                    }
                }
            }
            else
            {
                // No card payment rows, or no data at all, leaves the credit box disabled.
                txtCredit.Enabled = false;
            }

            // If the first OnlyCardPayment row says "1", every panel except the credit panels and
            // panelCard is disabled along with its amount box.
            if (ds != null && ds.Tables.Contains("OnlyCardPayment") && ds.Tables["OnlyCardPayment"].Rows.Count > 0 && ds.Tables["OnlyCardPayment"].Rows[0]["OnlyCardPayment"].ToString() == "1")
            {
                layoutPanel.Controls.Cast<Panel>().ForEach(delegate (Panel panel)
                {
                    foreach (var c in panel.Controls)
                    {
                        var box = c as WW.Controls.CurrencyBox;
                        if (!creditPanels.Contains(panel) && panel != panelCard && box != null)
                        {
                            panel.Enabled = box.Enabled = false;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Stopping the timer after the first tick makes it a one-shot delayed recalculation.
        /// </summary>
        void _timer_Tick(object sender, EventArgs e)
        {
            RecalculateAmounts();
            _timer.Stop();
        }

        private void viewCalculateExchange_CheckedChanged(object sender, EventArgs e)
        {
            RecalculateAmounts();
        }

        /// <summary>
        /// Users load on each tab change until SalesLoaded becomes true; after that the handler
        /// does nothing.
        /// </summary>
        private void TabControlMain_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (SalesLoaded)
            {
                return;
            }
            LoadUsers();
        }

        /// <summary>
        /// Resets the commission control's scrolling, then works only if the user's access level on
        /// it is not NONE. A previously loaded list is cleared and its default sales person reset
        /// before a new request goes out. OnSalesPersonResponse handles the reply.
        /// </summary>
        private void LoadUsers()
        {
            this.salesPersonCommissionControl1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.salesPersonCommissionControl1.AutoScroll = false;

            if (salesPersonCommissionControl1.RunPermissionModel(applicationClient.MyPermissionManager,
                applicationClient.MyPermissionManager.DEFAULT_STORE) != wscommon.UserAccessControl.PermissionManager.ACCESS_LEVEL.NONE)
            {
                if (salesPersonCommissionControl1.Loaded)
                {
                    salesPersonCommissionControl1.ClearSalesPersons();
                    salesPersonCommissionControl1.DefaultSalesPerson = CRUCM.User.AccountName;
                }

                wscommon.SelectMessage oMessage = new wscommon.SelectMessage("vw_TenderUsers");
                // When checked, the view query is limited to the user's default store; otherwise
                // users from all stores are requested.
                if (checkStoreOnly.Checked)
                {
                    oMessage.Where = string.Format
                        ("StoreID={0}", ApplicationClient.Instance.UserDefaultStore.ToString());
                }
                this.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(this.OnSalesPersonResponse), oMessage.ToString());
            }
        }

        /// <summary>
        /// Toggling the store filter reloads the list even after the sales tab has already loaded.
        /// </summary>
        private void checkStoreOnly_CheckedChanged(object sender, EventArgs e)
        {
            LoadUsers();
        }
    }
}
