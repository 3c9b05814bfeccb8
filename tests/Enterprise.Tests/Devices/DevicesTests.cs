using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using APGCashDrawer;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using POSLink;
using QUAVIRA.OPOS;
using ValnoLia.Client.Opos;
using ValnoLia.Common.Enums;
using Xunit;

namespace Enterprise.Tests.Devices
{
    // The point-of-sale devices as the register reaches them: the drivers the program makes from
    // the terminal's POS equipment setup drive the device stand-ins (stubs/), which the tests feed.
    public class DevicesTests
    {
        private static readonly Dictionary<string, object> Saved = new Dictionary<string, object>();

        // A terminal setting of the POS equipment setup, put back by Restore.
        private static void Set(string parameter, object value)
        {
            var type = cfg.core.ConfigurationParameterManager.GetByName(parameter);
            if (!Saved.ContainsKey(parameter))
            {
                Saved[parameter] = Config.GetLocalEnvironment().GetConfigurationParameter(type);
            }
            Config.GetLocalEnvironment().SetConfigurationParameter(type, value);
        }

        private static void Restore()
        {
            foreach (var setting in Saved)
            {
                Config.GetLocalEnvironment().SetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName(setting.Key), setting.Value);
            }
            Saved.Clear();
        }

        // J115: the register opens the drawer of the POS equipment setup (CashDrawerHelper): the
        // APG USB drawer opens; with no drawer set up, nothing is sent to it.
        [Fact]
        public void OpensTheCashDrawerOfTheSetup()
        {
            var drawer = new USBQFDNETSUSN();
            drawer.CloseDrawer();
            try
            {
                Set("POSEquipmets.CashDrawer", "None");
                CashDrawerHelper.OpenDrawer();
                Assert.Equal(0, drawer.DrawerStatus());

                Set("POSEquipmets.CashDrawer", "USB APG");
                CashDrawerHelper.OpenDrawer();
                Assert.Equal(1, drawer.DrawerStatus());
            }
            finally
            {
                drawer.CloseDrawer();
                Restore();
            }
        }

        // J119: the pin pad director makes the PAX terminal named in the setup (its id and port in
        // the POS equipment file); a credit sale is sent to the terminal, which approves it with the
        // card it read; when the terminal does not answer, the payment ends timed out.
        [Fact]
        public void PaxTerminalApprovesACreditSale()
        {
            var equipmentPath = PosEquipmentInfo.FilePath;
            var equipment = Path.GetTempFileName();
            File.WriteAllText(equipment, "<POSEquipment><PinPads><PinPad><Name>PAX S300</Name><ID>3</ID><DefaultPort>10009</DefaultPort><CommandTimeout>1</CommandTimeout></PinPad></PinPads></POSEquipment>");
            var sent = new List<string>();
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
                        link.ReportResponse = new ReportResponse { ResultCode = "000000", TotalRecord = "41" };
                    }
                    else
                    {
                        sent.Add(link.CommSetting.DestIP + ":" + link.CommSetting.DestPort + " " + link.PaymentRequest.TransType + " " + link.PaymentRequest.Amount);
                        link.PaymentResponse = new PaymentResponse
                        {
                            ResultCode = "000000", ResultTxt = "OK", Message = "APPROVED", HostResponse = "00", AuthCode = "A12345", RefNum = "42",
                            RequestedAmount = "1250", ApprovedAmount = "1250", CardType = "VISA", BogusAccountNum = "1111",
                            ExtData = "<PLNameOnCard>JANE DOE</PLNameOnCard><ExpDate>0427</ExpDate><CARDBIN>411111</CARDBIN><PLEntryMode>4</PLEntryMode>"
                                + "<AID>A0000000031010</AID><APPLAB>VISA CREDIT</APPLAB><CVM>2</CVM>"
                        };
                    }
                    return new ProcessTransResult { Code = ProcessTransResultCode.OK };
                };

                var pad = Assert.IsType<PaxPinPad>(PinPadDirector.AcquirePinPad());
                pad.Amount = 12.50m;
                pad.CashRegisterAmount = 12.50m;
                pad.SwipeCard(CardPaymentType.Credit, true, true, false, false);
                Until(() => pad.RespAuthCode == "A12345");
                Assert.Equal(new[] { "127.0.0.1:10009 1 1250" }, sent);
                Assert.Equal("42", pad.RespTransactionNo);
                Assert.Equal("411111******1111", pad.MaskedCardNumber);

                // The terminal is unplugged: the next payment times out.
                PosLink.Terminal = null;
                pad.SwipeCard(CardPaymentType.Credit, true, true, false, false);
                Until(() => pad.StatusID == 19);
                Assert.Equal("Operation timed out.", pad.StatusMessage);
                PinPadDirector.ReleasePinPad();
            }
            finally
            {
                PosLink.Terminal = null;
                PinPadDirector.ForceDisconnectPinPad();
                PosEquipmentInfo.FilePath = equipmentPath;
                File.Delete(equipment);
                Restore();
            }
        }

        // Waits for the pin pad's worker thread.
        private static void Until(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed < TimeSpan.FromSeconds(15))
            {
                Thread.Sleep(50);
            }
            Assert.True(done());
        }
    }
}
