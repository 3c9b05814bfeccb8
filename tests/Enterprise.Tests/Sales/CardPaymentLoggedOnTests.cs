using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Documents.Sales;
using POSLink;
using ValnoLia.Client.Opos;
using ValnoLia.Common.Enums;
using WirelessClient.Manage.Sales;
using WirelessClient.Manage.Sales.New;
using Xunit;
using static Enterprise.Tests.Start.Screens;

namespace Enterprise.Tests.Sales
{
    // The tender's card transaction on the PAX pin pad of the terminal's POS equipment setup: the
    // terminal stand-in (stubs/POSLink) answers from what the test feeds it.
    public class CardPaymentLoggedOnTests
    {
        // J17: the card read and approved on the pad is authorized as the tender authorizes it: its
        // transaction record is stored with the amount and the card; when the terminal does not
        // answer, the authorization is refused, its record closed with the pad's message and the
        // cashier told.
        [Fact]
        public void AuthorizeACardOnThePaxPinPad()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM sl_CreditCardAuthorizationLog");
            var reports = 40;
            using (new PaxPad())
            {
                PosLink.Terminal = link =>
                {
                    if (link.PendingKind == RequestKind.Report)
                    {
                        link.ReportResponse = new ReportResponse { ResultCode = "000000", TotalRecord = (reports++).ToString() };
                    }
                    else
                    {
                        link.PaymentResponse = new PaymentResponse
                        {
                            ResultCode = "000000", ResultTxt = "OK", Message = "APPROVED", HostResponse = "00", AuthCode = "A12345", RefNum = "42",
                            RequestedAmount = "2165", ApprovedAmount = "2165", CardType = "VISA", BogusAccountNum = "1111",
                            ExtData = "<PLNameOnCard>JANE DOE</PLNameOnCard><ExpDate>0427</ExpDate><CARDBIN>411111</CARDBIN><PLEntryMode>4</PLEntryMode>"
                        };
                    }
                    return new ProcessTransResult { Code = ProcessTransResultCode.OK };
                };
                var pad = Assert.IsType<PaxPinPad>(PinPadDirector.AcquirePinPad());
                var slip = new RegisterSaleSlip("manager", "S") { StoreID = 1, TerminalID = "R1", IsCardPaymentSlip = true };
                pad.Amount = 21.65m;
                pad.CashRegisterAmount = 21.65m;
                pad.SwipeCard(CardPaymentType.Credit, true, true, false, false);
                Devices.DevicesTests.Until(() => pad.RespAuthCode == "A12345");
                bool approved = false;
                int logId = -1;
                Screens.While(() => approved = new CreditCardTransactionProcessor(slip, pad).ProcessTransactionAuthorize(out logId));
                Assert.True(approved);
                Assert.Equal("C1|1|R1|21.6500|1|1|manager", Log(logId));

                // The terminal is unplugged: no answer, no authorization.
                PosLink.Terminal = null;
                pad.SwipeCard(CardPaymentType.Credit, true, true, false, false);
                Devices.DevicesTests.Until(() => pad.StatusID == 19);
                var opened = Screens.While(() => approved = new CreditCardTransactionProcessor(slip, pad).ProcessTransactionAuthorize(out logId));
                Assert.False(approved);
                Assert.Equal("C1|1|R1|21.6500|19|2|manager", Log(logId));
                Assert.Contains(opened.Dialogs, d => d.Contains("Operation timed out."));
                PinPadDirector.ReleasePinPad();
            }
        }

        // J18: a debit payment left on the pad is refunded from VoidOrRefundPaxTransaction; a refund
        // the terminal declines comes back to the form with the terminal's message, one attempt per
        // press of Refund, so the cashier may try again or cancel.
        [Fact]
        public void RefundDeclinedOnThePaxPinPadReturnsToTheForm()
        {
            LoggedOn.As("manager", "manager-pass");
            var returns = 0;
            using (new PaxPad())
            {
                // The terminal declines the first two refunds and would approve a third.
                PosLink.Terminal = link =>
                {
                    if (link.PendingKind == RequestKind.Report)
                        link.ReportResponse = new ReportResponse { ResultCode = "000000", TotalRecord = "40" };
                    else
                        link.PaymentResponse = ++returns < 3 ? new PaymentResponse { ResultCode = "000100", ResultTxt = "DECLINED", Message = "DECLINED" }
                            : new PaymentResponse { ResultCode = "000000", Message = "APPROVED", AuthCode = "C333", RefNum = "55", ApprovedAmount = "500",
                                CardType = "VISA", BogusAccountNum = "1111", ExtData = "<PLNameOnCard>JANE DOE</PLNameOnCard><ExpDate>0427</ExpDate><CARDBIN>411111</CARDBIN><PLEntryMode>4</PLEntryMode>" };
                    return new ProcessTransResult { Code = ProcessTransResultCode.OK };
                };
                var pad = Assert.IsType<PaxPinPad>(PinPadDirector.AcquirePinPad());
                pad.IsDebitCardProcessed = true;
                pad.Amount = 5m;
                var open = false;
                var refund = Screens.While(() => new VoidOrRefundPaxTransaction().ShowDialog(), dialog =>
                {
                    if (!(dialog is VoidOrRefundPaxTransaction))
                        return false;
                    Later(() => true, () =>
                    {
                        Call(dialog, "btnRefund_Click", null, EventArgs.Empty);
                        open = !dialog.IsDisposed && dialog.Visible;
                        dialog.Close();
                    });
                    return true;
                });
                Assert.Equal(1, returns);
                Assert.True(open);
                Assert.Contains(refund.Dialogs, d => d.Contains("Error:"));
                PinPadDirector.ReleasePinPad();
            }
        }

        // J17 on the tender: a sale paid by card on the register's PAX pad. The tender checks the
        // pad (its terminal answers the pad's HTTP check with an error status, as a PAX terminal
        // does), asks credit or debit and the card screen has the pad read the card: a declined
        // card leaves the sale unpaid (the cashier cancels the card screen); approved, the sale is
        // stored with its card payment and the card transaction's record.
        [Fact]
        public void PayASaleByCardOnThePaxPinPad()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM sl_CashRegisterLog");
            WasHost.Sql("DELETE FROM sl_CreditCardTransactionLog");
            WasHost.Sql("DELETE FROM sl_XChargeTransactions WHERE ReceiptID = -1");
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
            var before = WasHost.Sql("SELECT IFNULL(MAX(ReceiptID), 0) FROM sl_Receipts").Tables[0].Rows[0][0];
            var http = new TcpListener(IPAddress.Loopback, 0);
            http.Start();
            new Thread(() =>
            {
                try
                {
                    for (;;)
                        using (var client = http.AcceptTcpClient())
                        {
                            var stream = client.GetStream();
                            stream.Read(new byte[4096], 0, 4096);
                            var answer = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 400 Bad Request\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                            stream.Write(answer, 0, answer.Length);
                        }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            var equipment = Path.GetTempFileName();
            var terminal = Path.GetTempFileName();
            File.WriteAllText(equipment, "<POSEquipment><PinPads><PinPad><Name>PAX S300</Name><ID>3</ID><DefaultPort>" + ((IPEndPoint)http.LocalEndpoint).Port + "</DefaultPort><CommandTimeout>1</CommandTimeout></PinPad></PinPads></POSEquipment>");
            File.WriteAllText(terminal, "<NewDataSet><TransportValue><Name>POSEquipmets.PinPadPort</Name><Value>127.0.0.1</Value></TransportValue></NewDataSet>");
            var equipmentPath = PosEquipmentInfo.FilePath;
            var pinPad = Config.GetLocalEnvironment().GetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName("POSEquipmets.PinPad"));
            var port = Config.GetLocalEnvironment().GetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName("POSEquipmets.PinPadPort"));
            // The register's card gateway names the PAX pad (the logon loads the gateways).
            WasHost.Sql("INSERT INTO sl_CashRegisterGateway VALUES (1, 'R1', 1, 'PAX', 1, 0, 3, 'PAX S300')");
            var gateway = WirelessClient.ApplicationClient.dataset.sl_CashRegisterGateway.Rows.Add(1, "R1", 1, "PAX", 1, 0, 3, "PAX S300");
            var resultCode = "000100";
            try
            {
                PosEquipmentInfo.FilePath = equipment;
                MelreVex.Configuration.Core.UIP.ConfigurationExplorerConfig.LocalFilePath = terminal;
                Set("Connection.CashRegisterNumber", "R1");
                Set("POSEquipmets.PinPad", "PAX S300");
                Set("POSEquipmets.PinPadPort", "127.0.0.1");
                PinPadDirector.ForceDisconnectPinPad();
                PosLink.Terminal = link =>
                {
                    if (link.PendingKind == RequestKind.Report)
                        link.ReportResponse = new ReportResponse { ResultCode = "000000", TotalRecord = "40", Timestamp = "200001010000", PaymentType = "SALE" };
                    else
                        link.PaymentResponse = new PaymentResponse
                        {
                            ResultCode = resultCode, ResultTxt = "OK", Message = resultCode == "000000" ? "APPROVED" : "DECLINED", HostResponse = "00", AuthCode = "A12345", RefNum = "42",
                            RequestedAmount = "2165", ApprovedAmount = "2165", CardType = "VISA", BogusAccountNum = "1111",
                            ExtData = "<PLNameOnCard>JANE DOE</PLNameOnCard><ExpDate>0427</ExpDate><CARDBIN>411111</CARDBIN><PLEntryMode>4</PLEntryMode>"
                        };
                    return new ProcessTransResult { Code = ProcessTransResultCode.OK };
                };
                object unpaid = null;
                using (var opened = Screens.Fire("ShowCashRegister"))
                {
                    var register = opened.Windows.OfType<CashRegisterForm>().Single();
                    Screens.While(() => Call(register, "customerPanelN_OnScanned", "000111222333", null));
                    Screens.While(() => Call(register, "btnTender_Click", register, EventArgs.Empty), dialog =>
                    {
                        if (dialog is WirelessClient.Manage.Sales.CreditOrDebitCard)
                        {
                            dialog.DialogResult = System.Windows.Forms.DialogResult.Yes;
                            return true;
                        }
                        var card = dialog as CreditCardInformationScreen;
                        if (card != null)
                        {
                            // The declined card is never read: the cashier cancels (as after 30 s
                            // a card not read).
                            var declined = resultCode != "000000";
                            var until = DateTime.Now.AddSeconds(30);
                            Later(() => declined ? PinPadDirector.PinPad.StatusID == 17 : DateTime.Now > until, () =>
                            {
                                if (!card.IsDisposed)
                                    Screens.Field<System.Windows.Forms.Button>(card, "btnCancel").PerformClick();
                            });
                            return true;
                        }
                        var tender = dialog as CashRegisterTender;
                        if (tender == null)
                            return false;
                        Later(() => Screens.Field<bool>(tender, "_isFormWasLoaded"), () =>
                        {
                            tender.txtCredit.Value = 21.65m;
                            Call(tender, "txtMoney_KeyUp", tender.txtCredit, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter));
                            var button = Screens.Field<System.Windows.Forms.Control>(tender, "btnTender");
                            button.GetType().GetMethod("PerformClick").Invoke(button, null);
                            unpaid = WasHost.Sql("SELECT IFNULL(MAX(ReceiptID), 0) FROM sl_Receipts").Tables[0].Rows[0][0];
                            resultCode = "000000";
                            button.GetType().GetMethod("PerformClick").Invoke(button, null);
                            // The sale closes the tender; a failed one leaves it open.
                            var closed = DateTime.Now.AddSeconds(30);
                            Later(() => tender.IsDisposed || DateTime.Now > closed, () =>
                            {
                                if (!tender.IsDisposed)
                                    tender.Dispose();
                            });
                        });
                        return true;
                    });
                    Assert.DoesNotContain(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>(), f => f is CashRegisterTender);
                }
                Assert.Equal(before, unpaid);
                var sale = WasHost.Sql("SELECT p.PaymentID, p.Amount FROM sl_Receipts r JOIN sl_ReceiptPayments p ON p.ReceiptID = r.ReceiptID WHERE r.ReceiptID > @before AND p.Amount <> 0", ("before", before)).Tables[0];
                Assert.Equal("12|21.6500", string.Join(",", sale.Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray))));
                var log = WasHost.Sql("SELECT l.StatusID, l.ProcessStepID, l.Amount, x.ResponseTransactionID, x.AuthorizationCode, x.Amount FROM sl_CreditCardTransactionLog l " +
                    "LEFT JOIN sl_XChargeTransactions x ON x.ReceiptID = l.ReceiptID AND x.Counter = l.COUNTER ORDER BY l.ID").Tables[0];
                Assert.Equal("3|4|21.6500|42|A12345|21.6500", string.Join(",", log.Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray))));

                // J18: the card sale voided as the sales log voids a card transaction. The pad's
                // last record, a payment of 5.00 no sale stored, is reversed first (the cashier
                // voids it in VoidOrRefundPaxTransaction); then the pad voids the sale's transaction,
                // the void's record is closed as voided and the sale VOIDED. A second void is
                // refused without asking the pad.
                var receipt = Convert.ToInt32(WasHost.Scalar("SELECT ReceiptID FROM sl_XChargeTransactions WHERE ReceiptID > @before", ("before", before)));
                var sent = new System.Collections.Generic.List<string>();
                var pending = true;
                const string extData = "<PLNameOnCard>JANE DOE</PLNameOnCard><ExpDate>0427</ExpDate><CARDBIN>411111</CARDBIN><PLEntryMode>4</PLEntryMode>";
                PosLink.Terminal = link =>
                {
                    if (link.PendingKind == RequestKind.Report)
                        link.ReportResponse = new ReportResponse { ResultCode = "000000", TotalRecord = "77", Timestamp = (pending ? DateTime.Now : new DateTime(2000, 1, 1)).ToString("yyyyMMddHHmm"),
                            PaymentType = "SALE", EDCType = "CREDIT", ApprovedAmount = "500", AuthCode = "B777", RefNum = "77", CardType = "VISA", BogusAccountNum = "1111", ExtData = extData };
                    else
                    {
                        sent.Add(link.PaymentRequest.TransType + "|" + link.PaymentRequest.OrigRefNum);
                        link.PaymentResponse = new PaymentResponse { ResultCode = "000000", Message = "APPROVED", AuthCode = "B777", RefNum = link.PaymentRequest.OrigRefNum,
                            ApprovedAmount = "500", CardType = "VISA", BogusAccountNum = "1111", ExtData = extData };
                    }
                    return new ProcessTransResult { Code = ProcessTransResultCode.OK };
                };
                wscommon.ResponseMessage voided = null, again = null;
                var reversal = Screens.While(() => voided = new WirelessClient.Manage.Sales.VoidComponent().Void(receipt, true, null, "Transaction voided by user manager"), dialog =>
                {
                    if (!(dialog is ValnoLia.Client.Opos.VoidOrRefundPaxTransaction))
                        return false;
                    Later(() => true, () => Call(dialog, "btnVoid_Click", null, EventArgs.Empty));
                    return true;
                });
                pending = false;
                Screens.While(() => again = new WirelessClient.Manage.Sales.VoidComponent().Void(receipt, true, null));
                Assert.Contains(reversal.Dialogs, d => d.Contains("Payment was voided successfully"));
                Assert.Equal("V|77|5.0000|True", string.Join("|", WasHost.Sql("SELECT TransactionType, ResponseTransactionID, Amount, Successful FROM sl_XChargeTransactions WHERE ReceiptID = -1").Tables[0].Rows[0].ItemArray));
                Assert.Contains("Receipt " + receipt + " is voided.", voided.Data);
                Assert.Contains("is voided already", again.Data);
                var voidCode = new PaymentRequest().ParseTransType("VOID");
                Assert.Equal(voidCode + "|77," + voidCode + "|42", string.Join(",", sent));
                Assert.Equal("VOIDED|4|3|21.6500", string.Join("|", WasHost.Sql("SELECT r.Status, l.StatusID, l.ProcessStepID, l.Amount FROM sl_Receipts r " +
                    "JOIN sl_CreditCardTransactionLog l ON l.ReceiptID = r.ReceiptID AND l.ProcessStepID = 3 WHERE r.ReceiptID = @receipt", ("receipt", receipt)).Tables[0].Rows[0].ItemArray));
            }
            finally
            {
                http.Stop();
                WasHost.Sql("DELETE FROM sl_CashRegisterGateway WHERE StoreID = 1 AND RegisterID = 'R1'");
                WirelessClient.ApplicationClient.dataset.sl_CashRegisterGateway.Rows.Remove(gateway);
                PosLink.Terminal = null;
                PinPadDirector.ForceDisconnectPinPad();
                PosEquipmentInfo.FilePath = equipmentPath;
                MelreVex.Configuration.Core.UIP.ConfigurationExplorerConfig.LocalFilePath = null;
                File.Delete(equipment);
                File.Delete(terminal);
                Set("POSEquipmets.PinPad", pinPad);
                Set("POSEquipmets.PinPadPort", port);
            }
        }

        // Runs act once ready holds, on a timer of the program's loop (the screens wait meanwhile).
        // The terminal's pin pad is a PAX S300 of its POS equipment setup, on this machine (its
        // terminal answers through PosLink.Terminal), until disposed.
        private sealed class PaxPad : IDisposable
        {
            private readonly string equipment = Path.GetTempFileName();
            private readonly string equipmentPath = PosEquipmentInfo.FilePath;
            private readonly object pinPad = Config.GetLocalEnvironment().GetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName("POSEquipmets.PinPad"));
            private readonly object port = Config.GetLocalEnvironment().GetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName("POSEquipmets.PinPadPort"));

            public PaxPad()
            {
                File.WriteAllText(equipment, "<POSEquipment><PinPads><PinPad><Name>PAX S300</Name><ID>3</ID><DefaultPort>10009</DefaultPort><CommandTimeout>1</CommandTimeout></PinPad></PinPads></POSEquipment>");
                PosEquipmentInfo.FilePath = equipment;
                Set("POSEquipmets.PinPad", "PAX S300");
                Set("POSEquipmets.PinPadPort", "127.0.0.1");
                PinPadDirector.ForceDisconnectPinPad();
            }

            public void Dispose()
            {
                PosLink.Terminal = null;
                PinPadDirector.ForceDisconnectPinPad();
                PosEquipmentInfo.FilePath = equipmentPath;
                File.Delete(equipment);
                Set("POSEquipmets.PinPad", pinPad);
                Set("POSEquipmets.PinPadPort", port);
            }
        }

        private static void Later(Func<bool> ready, Action act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                if (!ready())
                    return;
                timer.Dispose();
                act();
            };
            timer.Start();
        }

        private static string Log(int logId)
        {
            var row = WasHost.Sql("SELECT TransactionType, StoreID, RegisterID, Amount, StatusID, ProcessStepID, CreatedUser FROM sl_CreditCardAuthorizationLog WHERE CreditCardAuthorizationLogID = @id", ("id", logId)).Tables[0];
            return row.Rows.Count == 0 ? "none " + logId : string.Join("|", row.Rows[0].ItemArray);
        }
    }
}
