using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ValnoLia.Client.IngenicoApi;
using ValnoLia.Client.IngenicoECR;
using Xunit;

namespace Enterprise.Tests.Register
{
    // J117/J119: a card read on the pin pad is typed by its number's prefix ranges (the pin pads
    // record the brand from these checks), and the Ingenico terminal's EMV answer is split into
    // its tags. The lines shown on the Lane pad are queued as its other commands are (the LRC is
    // added as a command is written to the pad).
    public class PinPadCardTests
    {
        [Fact]
        public void DetectsTheCardBrandFromThePrefixRanges()
        {
            Assert.True(CardDetection.IsVisaNumber("4111111111111111"));
            Assert.False(CardDetection.IsVisaNumber("5555555555554444"));
            Assert.True(CardDetection.IsMasterCardNumber("5555555555554444"));
            Assert.True(CardDetection.IsMasterCardNumber("2221000000000009"));
            Assert.True(CardDetection.IsDiscoverNumber("6011000990139424"));
            Assert.False(CardDetection.IsDiscoverNumber("6011040000000000"));
            Assert.True(CardDetection.IsAmexNumber("378282246310005"));
            Assert.True(CardDetection.IsJcbNumber("3530111333300000"));
            Assert.True(CardDetection.IsDinersClubNumber("30569309025904"));
            Assert.True(CardDetection.IsMaestroCardNumber("6759649826438453"));
            // A number shorter than the prefix a check reads is refused, not guessed.
            Assert.Throws<ArgumentOutOfRangeException>(() => CardDetection.IsDiscoverNumber("6011"));
        }

        [Fact]
        public void ReadsTheTerminalsEmvTagsAndKeepsDeviceTagsOnlyForUsCommonDebit()
        {
            const char fs = (char)0x1C;
            var answer = string.Join(fs.ToString(), "T84:07:hA0000000031010", "D1005:02:a12", "T50:0B:aVISA:CREDIT", "junk");

            var tags = IngenicoApiBase.ParseEmvTags(answer);
            Assert.Equal(new[] { "84", "50" }, tags.Select(t => t.Item1));
            Assert.Equal("A0000000031010", tags[0].Item3);
            Assert.Equal("VISA:CREDIT", tags[1].Item3);

            Assert.Equal(new[] { "84", "1005", "50" }, IngenicoApiBase.ParseEmvTags(answer, true).Select(t => t.Item1));
        }

        [Fact]
        public void QueuesTheTextLinesClearAsTheDisplayClear()
        {
            using (var log = new ValnoLia.Client.IngenicoApi.PinPadActivityLog())
            {
                var pad = new ValnoLia.Client.IngenicoApi.Upp.IngenicoUppApi(false, "COM1", null, null, null, null, 9600, "None", 1, 8, 1000, log);
                pad.SendClearDisplay();
                pad.ClearTextLines();
                var queued = (Queue<byte[]>)pad.GetType().GetField("_commandQueue", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pad);
                Assert.Equal(queued.First(), queued.Last());
                queued.Clear();
                pad.Dispose();
            }
        }

        // The host's decline (8A "55") is answered to the Ingenico pad with its own decline field
        // after the host's tags, each field apart.
        [Fact]
        public void SendsTheHostsDeclineAsAFieldOfItsOwn()
        {
            using (var log = new ValnoLia.Client.IngenicoApi.PinPadActivityLog())
            {
                var pad = new ValnoLia.Client.IngenicoApi.Upp.IngenicoUppApi(false, "COM1", null, null, null, null, 9600, "None", 1, 8, 1000, log);
                pad.SendEmvTransactionResponse(ValnoLia.Client.IngenicoApi.Interfaces.TransactionResponse.Declined, "8A023535");
                var queued = (Queue<byte[]>)pad.GetType().GetField("_commandQueue", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pad);
                var answer = queued.Select(c => System.Text.Encoding.ASCII.GetString(c, 1, c.Length - 2)).Single(c => c.StartsWith("33.04."));
                Assert.Equal(new[] { "33.04.0000", "T8A:02:h3535", "D1011:02:h3035" }, answer.Split((char)0x1C));
                queued.Clear();
                pad.Dispose();
            }
        }
    }
}
