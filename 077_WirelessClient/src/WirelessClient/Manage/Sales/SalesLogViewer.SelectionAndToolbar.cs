/*
 * Reacts to row selection in the sales log's receipt grid, dgHeaders, and carries out its toolbar
 * commands. A selection change sets the store for sfpManager, shows or hides the Commissions tab,
 * and enables the Complete, Void and carrier-data buttons from flags on the first selected row.
 * The toolbar handler reads that same row to print, void, complete, export, edit the reference
 * number or show carrier data. Printing and reference edits send a request through SendRequest and
 * finish in a callback, while void and completion call a component directly and read the
 * ww_ErrorMessage table from the returned XML. A successful void rolls back coupon serial usage
 * for the rows in dgItems and, when the alerting service is active, publishes a RabbitMQ
 * notification built from dataset.sl_SaleReceiptPayments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using WirelessClient;
using WirelessClient.CommonLibrary.Permissions;
using WirelessClient.Properties;
using WW.Common.Data;
using wscommon;
using ValnoLia.Documents.Common;
using ValnoLia.Client.ProductCatalog;
using ValnoLia.Contract.Coupons;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Contract.RabbitMQ;
using DaldeNo.Api;
using MelreVex.Wireless.Client;
using Resources = WirelessClient.Properties.Resources;

namespace WirelessClient.Manage.Sales
{
    public partial class SalesLogViewer : WirelessBaseForm
    {
        private void dgHeaders_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            // Each selection change clears MessageShowed and moves the time deadline to 1.5
            // seconds from now before enabling timer1, so quick changes keep restarting that
            // deadline.
            MessageShowed = false;
            time = DateTime.Now.AddSeconds(1.5);
            timer1.Enabled = true;

            if (dgHeaders.Selected.Rows.Count > 0)
            {
                // Only the first selected row is used. With no selection the store id falls back
                // to 0.
                sfpManager.SetCurrentStoreID(dgHeaders.Selected.Rows[0].Cells["storeID"].Value);
            }
            else
            {
                sfpManager.SetCurrentStoreID(0);
            }

            // With no selected row all of these stay at their defaults, so Void, Complete and the
            // Commissions tab end up off.
            bool procEnable = false;
            bool voidEnable = false;
            bool isComplete = false;
            string status = "";

            if (dgHeaders.Selected.Rows.Count > 0)
            {
                // A cell can hold DBNull or another non-bool value, and the is bool test treats
                // anything but a real boolean as false.
                voidEnable = dgHeaders.Selected.Rows[0].Cells["IsVoidAllowed"].Value is bool
                                 ? (bool) dgHeaders.Selected.Rows[0].Cells["IsVoidAllowed"].Value
                                 : false;
                // Void needs both IsVoidAllowed and Voided equal to "N", while the Commissions tab
                // only needs Voided "N". For example, IsVoidAllowed true with Voided "Y" turns
                // both off.
                voidEnable = voidEnable &&
                             "N" == dgHeaders.Selected.Rows[0].Cells["Voided"].Value.ToString();
                procEnable = "N" == dgHeaders.Selected.Rows[0].Cells["Voided"].Value.ToString();
                // IsSplitPayment and Status are read only when _completeVisible is set. A
                // split-payment row always has Void turned off and keeps its status for the
                // Complete button.
                if (_completeVisible)
                {
                    isComplete = dgHeaders.Selected.Rows[0].Cells["IsSplitPayment"].Value is bool
                                     ? (bool) dgHeaders.Selected.Rows[0].Cells["IsSplitPayment"].Value
                                     : false;

                    if (isComplete)
                    {
                        status = Convert.ToString(dgHeaders.Selected.Rows[0].Cells["Status"].Value);
                        voidEnable = false;
                    }
                }
            }

            // The Contains checks keep the Commissions page from being added twice or removed when
            // it is absent, however often the selection changes.
            if (procEnable)
            {
                if (!tabDetails.TabPages.Contains(Commissions))
                {
                    tabDetails.TabPages.Add(Commissions);
                }
            }
            else
            {
                if (tabDetails.TabPages.Contains(Commissions))
                    tabDetails.TabPages.Remove(Commissions);
            }

            // Complete is enabled only for a split-payment row whose status equals "Failed" in any
            // letter case. For example, "FAILED" enables it and "COMPLETED" does not.
            ultraToolbarsManager1.Tools["toolbarComplete"].SharedProps.Visible = _completeVisible;
            ultraToolbarsManager1.Tools["toolbarComplete"].SharedProps.Enabled =
                isComplete && "Failed".Equals(status, StringComparison.OrdinalIgnoreCase);

            // Without the void permission the void button stays disabled. The carrier-original-data
            // button below is still updated for the current selection.
            if (ApplicationClient.ItemPermission("M010A020S001F001") != Accessible.YES)
            {
                ultraToolbarsManager1.Tools["toolbarVoid"].SharedProps.Enabled = false;
                voidEnable = false;
            }

            ultraToolbarsManager1.Tools["toolbarVoid"].SharedProps.Enabled = voidEnable;

            // The carrier-data button depends only on the row's own flag, not on the void state or
            // the permission check above.
            bool isCarrierOriginalDataExists = false;
            if (dgHeaders.Selected.Rows.Count > 0)
            {
                isCarrierOriginalDataExists = dgHeaders.Selected.Rows[0].Cells["IsCarrierOriginalDataExists"].Value is bool
                                 ? (bool)dgHeaders.Selected.Rows[0].Cells["IsCarrierOriginalDataExists"].Value
                                 : false;
            }
            ultraToolbarsManager1.Tools["btCarrierOriginalData"].SharedProps.Enabled = isCarrierOriginalDataExists;
        }

        /// <summary>
        /// Rollback Sale Serial Coupon for
        /// -receiptItemId
        /// -used bin
        /// </summary>
        /// <param name="receiptItemId">receipt ID</param>
        /// <param name="couponSvc">Coupon Service</param>
        private void RollBackSaleItemSerialCoupon(int receiptItemId, WirelessSvcClient<ICouponService> couponSvc)
        {
            // Fetches the coupon serial ids linked to this receipt item and calls
            // RollBackSerialUsage once per id. An empty list makes no further service calls.
            List<int> SelectIDSN = couponSvc.ServiceOperation(o => o.GetCouponSerialIdBySaleReceiptId(receiptItemId));

            if (SelectIDSN.Any())
            {
                SelectIDSN.ForEach(id => couponSvc.ServiceOperation(o => o.RollBackSerialUsage(id)));
            }
        }

        /// <summary>
        /// Rollback Return Sale Serial Coupon for
        /// -receiptItemId
        /// </summary>
        /// <param name="receiptItemId">receipt ID</param>
        /// <param name="couponSvc">Coupon Service</param>
        private void RollBackReturnItemSerialCoupon(int receiptItemId, WirelessSvcClient<ICouponService> couponSvc)
        {
            // For a returned item, the service is asked for the item id of the original sale. A
            // null or 0 result means there is none, and nothing is changed.
            int? originaltransactionItemReceiptId = couponSvc
                                             .ServiceOperation(o => o.GetOriginalTransactionItemID(receiptItemId));

            if (originaltransactionItemReceiptId != null && originaltransactionItemReceiptId != 0)
            {
                // The serials of the original sale are marked as used again through
                // UseCouponSerial, with one call per id.
                var SelectIDSN = couponSvc.ServiceOperation(o => o.GetCouponSerialIdBySaleReceiptId(originaltransactionItemReceiptId.Value));

                if (SelectIDSN.Any())
                {
                    SelectIDSN.ForEach(id => couponSvc
                                         .ServiceOperation(o => o.UseCouponSerial(id))
                                       );
                }
            }
        }
        /// <summary>
        /// Goes through every item row in dgItems and restores coupon serial state only for rows
        /// that carry a positive discount. Each such row gets its own ICouponService client from
        /// the session manager.
        /// </summary>
        private void RollBackSerialUsage()
        {
            foreach (var row in dgItems.Rows)
            {
                int receiptItemId = Convert.ToInt32(row.Cells["ID"].Value);
                // A return is recognised from the quantity's text, so "-1" counts as a return and
                // "1" as a plain sale.
                bool isReturnExist = row.Cells["Quantity"].Value.ToString().Contains("-");

                // default(double) is 0, so a discount of 2.50 goes on to the rollback, while 0 or
                // a negative value skips the row.
                if (Convert.ToDouble(row.Cells["Discount"].Value) > default(double))
                {
                    var wirelessSvcClient = WirelessSystemDomain.CurrentWirelessDomain.SessionManager
                                                                                          .GetWirelessSvcClient<ICouponService>();

                    ////UnUseSerial - Return Sale 
                    if (isReturnExist)
                    {
                        RollBackReturnItemSerialCoupon(receiptItemId, wirelessSvcClient);
                    }
                    else    ////UnUseSerial - Simple Sale                                             
                    {
                        RollBackSaleItemSerialCoupon(receiptItemId, wirelessSvcClient);
                    }
                }
            }
        }

        /// <summary>
        /// Copies every payment row into sl_CreditCardPayments. BeginLoadData and EndLoadData
        /// suspend notifications, index upkeep and constraints while ImportRow copies each row's
        /// values and row state.
        /// </summary>
        private void FillCreditCardPaymentsTable(WirelessDataSet.sl_CreditCardPaymentsDataTable sl_CreditCardPayments, WirelessDataSet.sl_SaleReceiptPaymentsDataTable sl_SaleReceiptPayments)
        {
            sl_CreditCardPayments.BeginLoadData();

            foreach (DataRow tableRow in sl_SaleReceiptPayments.Rows)
            {
                sl_CreditCardPayments.ImportRow(tableRow);
            }

            sl_CreditCardPayments.EndLoadData();
        }


        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Commands are dispatched on the tool key, and a key that matches no case does
            // nothing. Every command that works on a receipt returns early when no header row is
            // selected.
            switch (e.Tool.Key)
            {
                case "toolbarPrint":
                    if (dgHeaders.Selected.Rows.Count == 0)
                        return;
                    try
                    {
                        UltraGridRow aRow = dgHeaders.Selected.Rows.GetItem(0);
                        // The print permission is checked against the identity of the receipt's
                        // own store, taken from its StoreID cell, not against the current store.
                        long transactionId = Convert.ToInt64(aRow.Cells["ID"].Value);
                        int storeId = Convert.ToInt32(aRow.Cells["StoreID"].Value);
                        if (ApplicationClient.ItemPermission("M010A020S001F002", ApplicationClient.GetCurrentStoreIdentityByStoreID(storeId)) != Accessible.YES)
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.AccessDenied), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // Asks spGetSaleReceipt for this transaction, passing one RETURN_TABLE
                        // parameter for each table wanted in the reply. The reply is handled in
                        // OnEndPrintCurrent.
                        RequestMessage request = new RequestMessage("sp_execute", "spGetSaleReceipt");
                        request.addParameter("TransactionID", transactionId);
                        request.addParameter("RETURN_TABLE", "vw_SalesReceiptsHeader");
                        request.addParameter("RETURN_TABLE", "vw_SalesReceiptsItems");
                        request.addParameter("RETURN_TABLE", "sl_SaleReceiptPayments");
                        request.addParameter("RETURN_TABLE", "customers");
                        request.addParameter("RETURN_TABLE", "vw_EPinsSold");
                        request.addParameter("RETURN_TABLE", "LocationLogo");
                        request.addParameter("RETURN_TABLE", "ww_CustomerSignature");
                        request.addParameter("RETURN_TABLE", "sl_SaleReceiptItemTaxReport");
                        request.addParameter("RETURN_TABLE", "sl_ExternalServiceResponces");
                        request.addParameter("RETURN_TABLE", "ReceiptCoupons");
                        request.addParameter("RETURN_TABLE", "CardEmvData");

                        SendRequest(new onResponseFunctionPointer(OnEndPrintCurrent), request.ToString());
                    }
                    catch (Exception ex)
                    {
                        // Failures while building or sending the print request are only logged,
                        // and the user sees no message.
                        ApplicationClient.WriteExceptionToLog(ex);
                    }
                    break;
                case "toolbarVoid":
                    if (dgHeaders.Selected.Rows.Count == 0)
                        return;

                    try
                    {
                        string data = dgHeaders.Selected.Rows[0].Cells["StoreName"].Value.ToString();
                        // A receipt counts as a card transaction only when the cell's text is
                        // exactly "1".
                        bool isCardTransaction = dgHeaders.Selected.Rows[0].Cells["IsCardTransaction"].Value.ToString() == "1";
                        if (isCardTransaction)
                            if ((int)dgHeaders.Selected.Rows[0].Cells["TransactionChannelID"].Value == (int)CardAcceptingBehaviorType.ExternalPinpadCard ||
                                (int)dgHeaders.Selected.Rows[0].Cells["TransactionChannelID"].Value == (int)CardAcceptingBehaviorType.MobileAppCard)
                            {
                                // Card sales taken on an external pinpad or a mobile app cannot be
                                // voided here. The message text depends on whether the configured
                                // carrier id, upper-cased, equals "CARR.QUAVONIX.ELEVATE".
                                MessageBox.Show(ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("CarrierIdentifier", "CarrierQUAVONIXId").ToUpper().Equals("CARR.QUAVONIX.ELEVATE")? MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.VoidCardTransaction) : MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.VoidTollREmindCardTransaction), MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.AttentionMessageBox), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                        // void only right store
                        if (data.CompareTo(ApplicationClient.GetCurrentStoreName()) != 0)
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.StoreNotActive), ResManager.GetString(ResourceMessage.AttentionMessageBox),MessageBoxButtons.OK,MessageBoxIcon.Information);
                            return;
                        }

                        // An already voided row ("Y") is refused here as well, even if the button
                        // was left enabled.
                        if (dgHeaders.Selected.Rows[0].Cells["Voided"].Value.ToString() == "Y")
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.VoidTransaction), ResManager.GetString(ResourceMessage.AttentionMessageBox), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // When isTIOExists is missing or not a number, int.Parse throws, the empty
                        // catch swallows it, and the void goes on. Only a parsed value above 0
                        // stops it.
                        try
                        {
                            if (int.Parse(dgHeaders.Selected.Rows[0].Cells["isTIOExists"].Value.ToString()) > 0)
                            {
                                MessageBox.Show(Resources.TIOCantVoid, ResManager.GetString(ResourceMessage.AttentionMessageBox), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        catch
                        {
                        }

                        // The row is captured before the confirmation so it can be updated once
                        // the void result comes back.
                        UltraGridRow row;
                        if (dgHeaders.Selected.Rows.Count > 0)
                            row = dgHeaders.Selected.Rows[0];
                        else
                            row = dgHeaders.ActiveRow;


                        if (MessageBox.Show(ResManager.GetString(ResourceMessage.VoidMessage), ResManager.GetString(ResourceMessage.AttentionMessageBox), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            VoidComponent voidComponent = new VoidComponent();
                            // The void runs synchronously with the receipt ID, the card flag and a
                            // note naming the current user. A GENERAL_ERROR status shows its
                            // details and stops here.
                            ResponseMessage responseMessage = voidComponent.Void(Convert.ToInt32(dgHeaders.Selected.Rows[0].Cells["ID"].Value), isCardTransaction, null, @"Transaction voided by user " + applicationClient.UserName);
                            if (ApplicationProtocol.GENERAL_ERROR.ErrorCode == responseMessage.Status)
                            {
                                MessageBox.Show(this, responseMessage.StatusDetails, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            try
                            {
                                // For any other status, Data holds XML whose ww_ErrorMessage table
                                // gives the message in its first row, shown in every case, and an
                                // ErrorCode where only 0 counts as success.
                                DataSet response = new DataSet();
                                StringReader string_reader = new StringReader(responseMessage.Data);
                                response.ReadXml(string_reader);
                                MessageBox.Show(Convert.ToString(response.Tables["ww_ErrorMessage"].Rows[0]["ErrorMessage"]), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                if (Convert.ToInt32(response.Tables["ww_ErrorMessage"].Rows[0]["ErrorCode"]) == 0)
                                {
                                    if (row != null)
                                    {
                                        // The grid shows the localized "VoidedWord" text. Coupon
                                        // serial rollback then runs over the item rows currently
                                        // in dgItems, and only if there are any.
                                        row.Cells["Voided"].Value = GetLocalizedString("VoidedWord");

                                        if(dgItems.Rows.Count != 0) RollBackSerialUsage();

                                        // The notification is sent only when the ALERTINGSERVICE
                                        // external service is installed and activated.
                                        if (applicationClient.workingWithExternalServices.isServiceInstalledAndActivated("ALERTINGSERVICE"))
                                        {
                                            // The casts expect PaymentType to hold an int and
                                            // Amount a decimal. Any other type throws, and the
                                            // catch below logs it after the row has already been
                                            // marked voided.
                                            var paymentsList = new List<PaymentItemMQ>();
                                            foreach (DataRow item in dataset.sl_SaleReceiptPayments.Rows)
                                            {
                                                paymentsList.Add(new PaymentItemMQ
                                                {
                                                    Description = item["PaymentTypeDescription"].ToString(),
                                                    Name = item["PaymentTypeName"].ToString(),
                                                    Id = (int)item["PaymentType"],
                                                    Amount = (decimal)item["Amount"]
                                                });
                                            }

                                            var rabbitClient = WirelessSystemDomain.CurrentWirelessDomain.SessionManager
                                                .GetWirelessSvcClient<IRabbitMqService>();

                                            // These properties hold the names of settings, not the
                                            // host or credentials themselves.
                                            var connectConfiguration = new RebbitMqConnectConfiguration
                                            {
                                                HostSettingKey = "RabbitHost",
                                                UserSettingKey = "RabbitWirelessUser",
                                                PasswordSettingKey = "RabbitWirelessPassword",
                                                VirtualHostSettingKey = "RabbitWirelessVirtualHost"
                                            };

                                            // The routing key adds the session's OLRIdentity to
                                            // "MANUALVOID.". The message carries the default store
                                            // from the permission manager, the
                                            // ExternalPOSReceiptID as TransactionID, and
                                            // TotalPayment as Amount.
                                            rabbitClient.ServiceOperation(o => o.SendNotification(connectConfiguration, new RabbitMqNotification
                                            {
                                                ExchangeSettingKey = "RabbitWirelessPosExchangeName",
                                                RoutingKey = "MANUALVOID." + WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity,
                                                MessageBody = new TransactionVoidedNotification
                                                {
                                                    StoreId = applicationClient.MyPermissionManager.DEFAULT_STORE,
                                                    StoreName = applicationClient.MyPermissionManager.DefaultStoreName,
                                                    Register = Config.CRRN,
                                                    User = applicationClient.UserName,
                                                    Date = DateTimeOffset.Now,
                                                    Notes = @"Transaction voided by user " + applicationClient.UserName,
                                                    TransactionID = row.Cells["ExternalPOSReceiptID"].Value.ToString(),
                                                    Amount = Convert.ToDecimal(row.Cells["TotalPayment"].Value),
                                                    Payments = paymentsList
                                                }
                                            }));
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Errors while reading the response, rolling back serials or
                                // sending the notification are logged here. By then the void call
                                // has already returned.
                                ApplicationClient.WriteExceptionToLog(ex);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ApplicationClient.WriteExceptionToLog(ex);
                    }
                    break;
                // Completion repeats the store-name and voided checks from the void case, with no
                // card-channel or isTIOExists check.
                case "toolbarComplete":
                    if (dgHeaders.Selected.Rows.Count == 0)
                        return;

                    try
                    {
                        string data = dgHeaders.Selected.Rows[0].Cells["StoreName"].Value.ToString();

                        if (data.CompareTo(ApplicationClient.GetCurrentStoreName()) != 0)
                        {
                            MessageBox.Show("You can't complete transaction from the other store!", ResManager.GetString(ResourceMessage.AttentionMessageBox), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        if (dgHeaders.Selected.Rows[0].Cells["Voided"].Value.ToString() == "Y")
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.VoidTransaction), ResManager.GetString(ResourceMessage.AttentionMessageBox), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        UltraGridRow row;
                        if (dgHeaders.Selected.Rows.Count > 0)
                            row = dgHeaders.Selected.Rows[0];
                        else
                            row = dgHeaders.ActiveRow;


                        if (MessageBox.Show("Complete a transaction on the PAX pinpad?", ResManager.GetString(ResourceMessage.AttentionMessageBox), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            bool isCardTransaction = dgHeaders.Selected.Rows[0].Cells["IsCardTransaction"].Value.ToString() == "1";
                            CompletionComponent completionComponent = new CompletionComponent();
                            // Capture gets the receipt ID and card flag, with null for both
                            // remaining arguments. It uses the same GENERAL_ERROR and
                            // ww_ErrorMessage handling as the void.
                            ResponseMessage responseMessage = completionComponent.Capture(Convert.ToInt32(dgHeaders.Selected.Rows[0].Cells["ID"].Value), isCardTransaction, null, null);
                            if (ApplicationProtocol.GENERAL_ERROR.ErrorCode == responseMessage.Status)
                            {
                                MessageBox.Show(this, responseMessage.StatusDetails, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            try
                            {
                                DataSet response = new DataSet();
                                StringReader string_reader = new StringReader(responseMessage.Data);
                                response.ReadXml(string_reader);
                                MessageBox.Show(Convert.ToString(response.Tables["ww_ErrorMessage"].Rows[0]["ErrorMessage"]), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                if (Convert.ToInt32(response.Tables["ww_ErrorMessage"].Rows[0]["ErrorCode"]) == 0)
                                {
                                    if (row != null)
                                    {
                                        // Only the grid cell changes to "COMPLETED". The button
                                        // states are recalculated on the next selection change.
                                        row.Cells["Status"].Value = "COMPLETED";
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ApplicationClient.WriteExceptionToLog(ex);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ApplicationClient.WriteExceptionToLog(ex);
                    }
                    break;
                case "toolbarExport":
                    // Exports the whole header grid through GridHelper under the name
                    // "SalesLogViewer". Nothing needs to be selected.
                    new ValnoLia.Documents.UI.Core.GridHelper(dgHeaders).Export("SalesLogViewer");
                    break;
                case "EditReference":
                    if (dgHeaders.Selected.Rows.Count == 0)
                        return;
                    // The dialog is filled with the current reference, and a null cell becomes an
                    // empty string.
                    EditReferenceForm editReferenceForm = new EditReferenceForm();
                    UltraGridRow gridRow = dgHeaders.Selected.Rows.GetItem(0);
                    object objRef = gridRow.Cells["ReferenceNumber"].Value;
                    editReferenceForm.Reference = objRef != null ? objRef.ToString() : string.Empty;
                    if (editReferenceForm.ShowDialog() == DialogResult.OK)
                    {

                        RequestMessage request = new RequestMessage("sp_execute", "spSalesReceiptsReferenceNumber_Update");
                        request.addParameter("ReceiptID", gridRow.Cells["ID"].Value);
                        request.addParameter("ReferenceNumber", editReferenceForm.Reference);

                        // The grid cell takes the new reference only when SendRequest returns
                        // true. On a successful response, the callback accepts changes on
                        // vw_SalesReceiptsHeader so the edit is no longer counted as pending, then
                        // confirms to the user.
                        if (SendRequest(new onResponseFunctionPointer(response =>
                        {
                            if (TryResponse(response))
                            {
                                this.dataset.vw_SalesReceiptsHeader.AcceptChanges();
                                MessageBox.Show(ResManager.GetString(ResourceMessage.TransactionReferenceUpdate), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                        }), request.ToString()))
                        {
                            gridRow.Cells["ReferenceNumber"].Value = editReferenceForm.Reference;
                        }

                    }
                    // The dialog is disposed whether it was confirmed or cancelled.
                    editReferenceForm.Dispose();
                    editReferenceForm = null;
                    break;
                case "btCarrierOriginalData":
                    ShowCarrierOriginalData();
                break;
            }
        }

        /// <summary>
        /// Logs the unhandled exception object. The cast assumes that object is an Exception.
        /// </summary>
        private static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs args)
        {
            ApplicationClient.WriteExceptionToLog((Exception)args.ExceptionObject);
        }

        private void OnEndPrintCurrent(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);
                    using (WirelessDataSet printedDataSet = new WirelessDataSet())
                    {
                        using (DataSet parseSet = new DataSet())
                        {
                            // Constraints are turned off on both sets so that partial or loosely
                            // related tables from the response can load and merge without
                            // constraint errors.
                            parseSet.EnforceConstraints = false;
                            printedDataSet.EnforceConstraints = false;
                            parseSet.ReadXml(new StringReader(responseMessage.Data));
                            // Checks the first row of the first parsed table: when ID differs from
                            // ExternalPOSReceiptId, printing stops with a warning. For example,
                            // 120 and 120 prints, while 120 and 9001 does not.
                            if (parseSet.Tables.Count > 0 && parseSet.Tables[0].Rows.Count > 0 &&
                                Convert.ToInt32(parseSet.Tables[0].Rows[0]["ID"]) != Convert.ToInt32(parseSet.Tables[0].Rows[0]["ExternalPOSReceiptId"]))
                            {
                                MessageBox.Show("Transaction was processed in POS application. Receipt can only be printed in POS application.",
                                    "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            // The parsed tables are merged into the typed WirelessDataSet with
                            // their column types respected before ReceiptPrinter uses them.
                            CDataSetUtils.MergeColumnDataTypeAware(printedDataSet, parseSet);

                            var receiptprinter = new ReceiptPrinter(printedDataSet, ApplicationClient.Instance);
                            receiptprinter.PrintReceipt(null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }


        /// <summary>
        /// Response callback for a sale void sent as a request. It reads the same ww_ErrorMessage
        /// table and, on ErrorCode 0, sets the selected or active row's Voided cell to the literal
        /// "Voided".
        /// </summary>
        public void onResponseSaleVoid(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);
                    DataSet Response = new DataSet();
                    StringReader string_reader = new StringReader(responseMessage.Data);
                    Response.ReadXml(string_reader);
                    MessageBox.Show(Convert.ToString(Response.Tables["ww_ErrorMessage"].Rows[0]["ErrorMessage"]), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (Convert.ToInt32(Response.Tables["ww_ErrorMessage"].Rows[0]["ErrorCode"]) == 0)
                    {

                        UltraGridRow row;
                        row = dgHeaders.Selected.Rows.Count > 0 ? dgHeaders.Selected.Rows[0] : dgHeaders.ActiveRow;


                        if (row != null)
                        {
                            row.Cells["Voided"].Value = "Voided";
                        }
                    }
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }


        private void tabDetails_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgHeaders.Selected.Rows.Count > 0)
            {
                // Switching detail tabs reloads items or payments only while a header row is
                // selected. With no selection the tab change does nothing.
                GetItemsOrPayments();
            }
        }
    }
}
