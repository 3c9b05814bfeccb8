using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using APGCashDrawer;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using POSLink;
using QUAVIRA.OPOS;
using ValnoLia.Client.Opos;
using Ecr = ValnoLia.Client.IngenicoECR;
using ValnoLia.Client.UsbLibrary;
using ValnoLia.Common.Enums;
using Enterprise.Tests.Start;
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
            var sent = new List<string>();
            WithPinPad("PAX S300", "127.0.0.1", "<ID>3</ID><DefaultPort>10009</DefaultPort><CommandTimeout>1</CommandTimeout>", () =>
            {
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
                // The pad takes the next swipe once its worker is done (a swipe while busy is dropped).
                Until(() => pad.RespAuthCode == "A12345" && !pad.IsPinpadBusy());
                Assert.Equal(new[] { "127.0.0.1:10009 1 1250" }, sent);
                Assert.Equal("42", pad.RespTransactionNo);
                Assert.Equal("411111******1111", pad.MaskedCardNumber);

                // The terminal is unplugged: the next payment times out.
                PosLink.Terminal = null;
                pad.SwipeCard(CardPaymentType.Credit, true, true, false, false);
                Until(() => pad.StatusID == 19);
                Assert.Equal("Operation timed out.", pad.StatusMessage);
                PinPadDirector.ReleasePinPad();
            });
        }

        // J119: the director makes the Moneris pad of the setup on its port; once the terminal is
        // ready, a card-present purchase goes to the pad for the sale's amount and is approved with
        // the host's codes; a purchase sent before the terminal is ready again is refused.
        [Fact]
        public void MonerisPadApprovesAPurchase()
        {
            var sent = new List<string>();
            WithPinPad("Moneris 7800", "COM3", "", () =>
            {
                Nst.Terminal.Pad = (command, order, amount) =>
                {
                    sent.Add(command + " " + amount);
                    return new Nst.TerminalReceipt { Completed = "true", IsoCode = "01", ResponseCode = "027", Message = "APPROVED", AuthCode = "M12345", TransactionNo = "66-0_9", Pan = "1111", CardType = "V" };
                };
                var pad = PinPadDirector.AcquirePinPad();
                Assert.Equal("Moneris 7800", pad.Name);
                Until(() => pad.StatusID == eTCardPaymentPinpadError.Ready);
                pad.Amount = 12.50m;
                // The tender's setting: the payment is card-present.
                pad.AddTag("MonerisManualTransactionSignature", false);
                var results = new List<string>();
                pad.Purchase((ok, type, message) => { lock (results) results.Add(ok + "|" + type + "|" + message); });
                Screens.Until(() => { lock (results) return results.Count == 1; }, "the purchase's receipt");
                pad.Purchase((ok, type, message) => { lock (results) results.Add(ok + "|" + type); });
                Assert.Equal(new[] { "True|3|(01/027) APPROVED", "False|2" }, results);
                Assert.Equal(new[] { "Purchase 12.50" }, sent);
                Assert.Equal("M12345", pad.RespAuthCode);
                // Its start-up pumps messages on its own thread for 5 s: over before the next test.
                Screens.Field<Thread>(pad, "InitThread").Join(TimeSpan.FromSeconds(20));
                PinPadDirector.ReleasePinPad();
            });
        }

        // J117: the director makes the Ingenico RBA pin pad of the setup (its USB ids in the POS
        // equipment file), which finds the pad on USB and connects; a credit payment starts on the
        // pad, the customer swipes, the register asks the pad for the card's tracks and holds the
        // card. With the pad unplugged, the register's driver finds no pad and stays unconnected.
        [Fact]
        public void IngenicoPinPadReadsASwipedCard()
        {
            WithPinPad("Ingenico iSC250", "USB", "<ID>6</ID><USBVendorId>2965</USBVendorId><USBProductId>144</USBProductId>", () =>
            {
                Assert.Equal((int)ClientResults.StatusInitializeFailed, Assert.IsType<IngenicoPinPad>(PinPadDirector.AcquirePinPad()).StatusID);
                PinPadDirector.ForceDisconnectPinPad();

                using (var pad = new RbaPad(2965, 144))
                {
                    var pinPad = Assert.IsType<IngenicoPinPad>(PinPadDirector.AcquirePinPad());
                    Assert.Equal((int)ClientResults.StatusReady, pinPad.StatusID);
                    pinPad.Amount = 12.50m;
                    pinPad.SwipeCard(CardPaymentType.Credit, false, false, false, false);
                    Until(() => pad.Got("01."));
                    pad.Swipe("B4111111111111111^DOE/JANE^2704101000000000000", "4111111111111111=27041010000000000");
                    Until(() => pinPad.CardNumber == "4111111111111111");
                    Assert.Equal("JANE DOE", pinPad.CardHolderName);
                    PinPadDirector.ReleasePinPad();
                    // The register lets go of the pad while it is still plugged in.
                    PinPadDirector.DisconnectPinPad();
                }
            });
        }

        // J117: the Ingenico RBA pin pad let go by the register and taken again (its driver connects
        // again) still starts a payment and reads the swiped card.
        [Fact]
        public void IngenicoPinPadReadsASwipedCardAfterReconnecting()
        {
            WithPinPad("Ingenico iSC250", "USB", "<ID>6</ID><USBVendorId>2965</USBVendorId><USBProductId>144</USBProductId>", () =>
            {
                using (var pad = new RbaPad(2965, 144))
                {
                    Assert.IsType<IngenicoPinPad>(PinPadDirector.AcquirePinPad());
                    PinPadDirector.ReleasePinPad();
                    PinPadDirector.DisconnectPinPad();
                    var pinPad = Assert.IsType<IngenicoPinPad>(PinPadDirector.AcquirePinPad());
                    Assert.Equal((int)ClientResults.StatusReady, pinPad.StatusID);
                    pinPad.Amount = 12.50m;
                    pinPad.SwipeCard(CardPaymentType.Credit, false, false, false, false);
                    Until(() => pad.Got("01."));
                    pad.Swipe("B4111111111111111^DOE/JANE^2704101000000000000", "4111111111111111=27041010000000000");
                    Until(() => pinPad.CardNumber == "4111111111111111");
                    PinPadDirector.ReleasePinPad();
                    PinPadDirector.DisconnectPinPad();
                }
            });
        }

        // J118: the Ingenico ECR terminal on USB (the i6580, which no part makes yet: the test makes
        // it as a pin pad driver would) connects to the pad found by its USB ids, a credit sale
        // starts on the pad, and the swiped card's tracks come back to the register. With no pad
        // plugged in, it does not connect.
        [Fact]
        public void IngenicoEcrTerminalReadsASwipedCard()
        {
            string swipe = null;
            using (var log = new Ecr.PinPadActivityLog())
            {
                Func<Ecr.IngenicoECR_i6580> terminal = () => new Ecr.IngenicoECR_i6580((card, pin, ksi, id, counter, contactless, emv, data) => swipe = card,
                    (reason, comment) => { }, (small, big) => { }, (status, text) => { }, 2965, 145, log);
                Assert.False(terminal().Connect());
                try
                {
                    using (var pad = new RbaPad(2965, 145))
                    {
                        var ecr = terminal();
                        Assert.True(ecr.Connect());
                        ecr.StartPayment(Ecr.Interfaces.PaymentType.Credit, Ecr.Interfaces.TransactionType.Sale, 12.50m, false, false, false);
                        Until(() => pad.Got("01."));
                        pad.Swipe("B4111111111111111^DOE/JANE^2704101000000000000", "4111111111111111=27041010000000000");
                        Until(() => swipe != null);
                        Assert.Equal("%B4111111111111111^DOE/JANE^2704101000000000000?;4111111111111111=27041010000000000?", swipe);
                        ecr.Disconnect();
                    }
                }
                finally
                {
                    SpecifiedDevice.Detach();
                }
            }
        }

        // J118: the Ingenico ECR terminal, disconnected and connected again (as the tender screen
        // does to reset the pad), still starts a sale and hands the swiped card back.
        [Fact]
        public void IngenicoEcrTerminalReadsASwipedCardAfterReconnecting()
        {
            string swipe = null;
            using (var log = new Ecr.PinPadActivityLog())
            {
                try
                {
                    using (var pad = new RbaPad(2965, 145))
                    {
                        var ecr = new Ecr.IngenicoECR_i6580((card, pin, ksi, id, counter, contactless, emv, data) => swipe = card,
                            (reason, comment) => { }, (small, big) => { }, (status, text) => { }, 2965, 145, log);
                        Assert.True(ecr.Connect());
                        ecr.Disconnect();
                        Assert.True(ecr.Connect());
                        ecr.StartPayment(Ecr.Interfaces.PaymentType.Credit, Ecr.Interfaces.TransactionType.Sale, 12.50m, false, false, false);
                        Until(() => pad.Got("01."));
                        pad.Swipe("B4111111111111111^DOE/JANE^2704101000000000000", "4111111111111111=27041010000000000");
                        Until(() => swipe != null);
                        Assert.Equal("%B4111111111111111^DOE/JANE^2704101000000000000?;4111111111111111=27041010000000000?", swipe);
                        ecr.Disconnect();
                    }
                }
                finally
                {
                    SpecifiedDevice.Detach();
                }
            }
        }

        // J120: the signature pad's points (as the OPOS signature capture gives them, in the nibble
        // conversion) go to the ENFORM signature display on its hidden host form (SignProc, as the
        // UIA pin pad uses it), which draws them into the register's small and big images. Under
        // Mono the images' bytes come through SignProc's Encoding.Default (UTF-8 there, not an ANSI
        // code page) altered, so only their presence and sizes are checked.
        [Fact]
        public void SignatureDisplayDrawsThePadsPoints()
        {
            var points = new[] { 10, 10, 200, 40, 0xFFFF, 0xFFFF, 20, 40, 180, 5 }
                .SelectMany(v => new[] { v & 0xFF, v >> 8 }).SelectMany(b => new[] { (char)(0x30 + (b >> 4)), (char)(0x30 + (b & 15)) });
            var sign = new ValnoLia.Client.IngenicoApi.Uia.SignProc();
            sign.SetPoints(new string(points.ToArray()));

            var images = sign.GetSignatureImage();
            Assert.NotEmpty(images.Item1);
            Assert.True(images.Item2.Length > images.Item1.Length);
        }

        // An Ingenico pin pad on USB speaking RBA: it acknowledges each frame (STX body ETX LRC)
        // the register sends, names itself, answers the register's online message and, once swiped,
        // asks for authorization and gives the tracks the register asks for.
        private sealed class RbaPad : IDisposable
        {
            private readonly List<string> _got = new List<string>();
            private readonly List<byte> _frame = new List<byte>();
            private readonly BlockingCollection<byte[]> _out = new BlockingCollection<byte[]>();
            private readonly SpecifiedDevice _device;
            private string[] _tracks;

            public RbaPad(int vendorId, int productId)
            {
                _device = SpecifiedDevice.Attach(vendorId, productId, (device, report) => Received(report));
                new Thread(() => { foreach (var report in _out.GetConsumingEnumerable()) _device.Report(report); }) { IsBackground = true }.Start();
            }

            public bool Got(string start)
            {
                lock (_got) return _got.Any(body => body.StartsWith(start));
            }

            public void Swipe(string track1, string track2)
            {
                _tracks = new[] { track1, track2 };
                Send("50." + "0".PadRight(43, '0') + "12345678" + "0" + "0001");
            }

            // A report: its id and length, then 30 bytes of the register's data.
            private void Received(byte[] report)
            {
                foreach (var b in report.Skip(2))
                {
                    if (_frame.Count == 0 && b != 2)
                    {
                        continue;
                    }
                    _frame.Add(b);
                    if (_frame.Count > 2 && _frame[_frame.Count - 2] == 3)
                    {
                        var body = Encoding.ASCII.GetString(_frame.ToArray(), 1, _frame.Count - 3);
                        _frame.Clear();
                        Answer(body);
                    }
                }
            }

            private void Answer(string body)
            {
                lock (_got) _got.Add(body);
                _out.Add(new byte[] { 0, 1, 6 });
                if (body.StartsWith("08."))
                    Send("08.0\u001C1\u001C2\u001C3\u001C4\u001C5\u001CiSC250\u001C");
                else if (body.StartsWith("01."))
                    Send("01.00000000");
                else if (body.StartsWith("29.00000406"))
                    Send("29.20000406" + _tracks[0]);
                else if (body.StartsWith("29.00000407"))
                    Send("29.20000407" + _tracks[1]);
            }

            private void Send(string body)
            {
                var frame = new List<byte> { 2 };
                frame.AddRange(Encoding.ASCII.GetBytes(body));
                frame.Add(3);
                frame.Add(frame.Skip(1).Aggregate((byte)0, (lrc, b) => (byte)(lrc ^ b)));
                _out.Add(new byte[] { 0, (byte)frame.Count }.Concat(frame).ToArray());
            }

            public void Dispose()
            {
                _out.CompleteAdding();
            }
        }

        // The terminal's pin pad in the setup: its model, its port and its entry in the POS
        // equipment file, all put back (and the pad unplugged) after the body.
        private static void WithPinPad(string model, string port, string entry, Action body)
        {
            var equipmentPath = PosEquipmentInfo.FilePath;
            var equipment = Path.GetTempFileName();
            File.WriteAllText(equipment, "<POSEquipment><PinPads><PinPad><Name>" + model + "</Name>" + entry + "</PinPad></PinPads></POSEquipment>");
            try
            {
                PosEquipmentInfo.FilePath = equipment;
                Set("POSEquipmets.PinPad", model);
                Set("POSEquipmets.PinPadPort", port);
                PinPadDirector.ForceDisconnectPinPad();
                body();
            }
            finally
            {
                PosLink.Terminal = null;
                Nst.Terminal.Pad = null;
                SpecifiedDevice.Detach();
                PinPadDirector.ForceDisconnectPinPad();
                PosEquipmentInfo.FilePath = equipmentPath;
                File.Delete(equipment);
                Restore();
            }
        }

        // Waits for the pin pad's worker thread (a timed-out payment is tried twice, 10 s apart).
        internal static void Until(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed < TimeSpan.FromSeconds(40))
            {
                Thread.Sleep(50);
            }
            Assert.True(done());
        }
    }
}
