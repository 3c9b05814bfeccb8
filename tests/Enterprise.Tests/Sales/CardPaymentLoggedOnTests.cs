using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
            var equipment = Path.GetTempFileName();
            File.WriteAllText(equipment, "<POSEquipment><PinPads><PinPad><Name>PAX S300</Name><ID>3</ID><DefaultPort>10009</DefaultPort><CommandTimeout>1</CommandTimeout></PinPad></PinPads></POSEquipment>");
            var equipmentPath = PosEquipmentInfo.FilePath;
            var pinPad = Config.GetLocalEnvironment().GetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName("POSEquipmets.PinPad"));
            var port = Config.GetLocalEnvironment().GetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName("POSEquipmets.PinPadPort"));
            var reports = 40;
            try
            {
                PosEquipmentInfo.FilePath = equipment;
                Set("POSEquipmets.PinPad", "PAX S300");
                Set("POSEquipmets.PinPadPort", "127.0.0.1");
                PinPadDirector.ForceDisconnectPinPad();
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
            finally
            {
                PosLink.Terminal = null;
                PinPadDirector.ForceDisconnectPinPad();
                PosEquipmentInfo.FilePath = equipmentPath;
                File.Delete(equipment);
                Set("POSEquipmets.PinPad", pinPad);
                Set("POSEquipmets.PinPadPort", port);
            }
        }

        private static string Log(int logId)
        {
            var row = WasHost.Sql("SELECT TransactionType, StoreID, RegisterID, Amount, StatusID, ProcessStepID, CreatedUser FROM sl_CreditCardAuthorizationLog WHERE CreditCardAuthorizationLogID = @id", ("id", logId)).Tables[0];
            return row.Rows.Count == 0 ? "none " + logId : string.Join("|", row.Rows[0].ItemArray);
        }
    }
}
