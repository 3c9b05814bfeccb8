using System;
using System.Linq;
using ValnoLia.Client.IngenicoECR.Utils;
using Xunit;

namespace Enterprise.Tests.PinPad
{
    // The pin pad's EMV answer is TLV text: the register reads the tags of an authorization
    // response and sends the chosen ones back in the order the host asks for.
    public class TlvUtilsTests
    {
        [Fact]
        public void ReadsAnAuthorizationResponseAndFormatsTheAskedTagsBack()
        {
            // "0013" counts the 13 bytes that follow; 9F02 is a two-byte tag.
            var tags = TlvUtils.ParseTlv("00139F0206000000001000" + "8A023030");

            Assert.Equal(new[] { "9F02", "8A" }, tags.Select(t => t.Item1));
            Assert.Equal("000000001000", tags[0].Item3);

            var answer = TlvUtils.GetTagSequence(tags, new[] { 0x8A, 0x9F27, 0x9F02 });
            Assert.Equal("00138A0230309F0206000000001000", TlvUtils.FormatTlv(answer));
        }

        [Fact]
        public void StopsAtATagThatIsNotHexAndRejectsAValueOfTheWrongLength()
        {
            Assert.Single(TlvUtils.ParseTlv("8A023030ZZ01"));
            Assert.Throws<Exception>(() => TlvUtils.FormatTlv(new[] { Tuple.Create("8A", "02", "303") }, false));
        }

        [Fact]
        public void FormatsARawTextValueAsHex()
        {
            Assert.Equal("8A023030", TlvUtils.FormatTlv(new[] { Tuple.Create("8A", "02", "00") }, false));
        }
    }
}
