using ValnoLia.Client.PosPrinter;
using Xunit;

namespace Enterprise.Tests.Register
{
    // J113: the POS printer lays a receipt out in lines of the printer's width: long texts wrap at
    // words (a word longer than the line is cut), each line is padded or cut to the width with its
    // alignment, and the card's association is named from the number's leading digits.
    public class ReceiptLayoutTests
    {
        [Fact]
        public void WrapsTextAtWordsAndCutsWordsLongerThanTheLine()
        {
            Assert.Equal(new[] { "Thank ", "you for ", "shopping " }, PosPrinter.PrepareText("Thank you for shopping", 10));
            Assert.Equal(new[] { "ABCDE", "FGHIJ", "KL" }, PosPrinter.PrepareText("ABCDEFGHIJKL", 5, true));
            Assert.Equal(new[] { "Line1 ", "Line2 " }, PosPrinter.PrepareText("Line1\r\nLine2", 10));
            Assert.Empty(PosPrinter.PrepareText("any", 0));
        }

        [Fact]
        public void AlignsEachLineToTheWidthAndCutsWhatIsLonger()
        {
            Assert.Equal("Total     ", PosPrinter.FormatString("Total", 10, PrinterAlignment.Left));
            Assert.Equal("     Total", PosPrinter.FormatString("Total", 10, PrinterAlignment.Right));
            Assert.Equal("  Total", PosPrinter.FormatString("Total", 10, PrinterAlignment.Center));
            Assert.Equal("0123456789", PosPrinter.FormatString("0123456789AB", 10, PrinterAlignment.Center));
        }

        [Fact]
        public void NamesTheCardAssociationFromTheLeadingDigits()
        {
            Assert.Equal("VISA", PosPrinter.IdentifyCreditCardType("4111111111111111"));
            Assert.Equal("AMEX", PosPrinter.IdentifyCreditCardType("378282246310005"));
            Assert.Equal("MasterCard", PosPrinter.IdentifyCreditCardType("5555555555554444"));
            Assert.Equal("DISCOVER", PosPrinter.IdentifyCreditCardType("6011111111111117"));
            Assert.Equal("Diners Club", PosPrinter.IdentifyCreditCardType("30569309025904"));
            Assert.Equal("JCB", PosPrinter.IdentifyCreditCardType("3530111333300000"));
            Assert.Equal("", PosPrinter.IdentifyCreditCardType("9999000000000000"));
        }

        // The receipt reads a card's status twice (is it there, then print it): an approved card
        // without a transaction id stays APPROVED on the second read.
        [Fact]
        public void KeepsAnApprovedCardApprovedOnEveryRead()
        {
            var card = new QUAVIRA.OPOS.GenericPosPrinterBase.CardData { CreditTranStatus = "1" };
            Assert.Equal("APPROVED", card.CreditTranStatus);
            Assert.Equal("APPROVED", card.CreditTranStatus);
        }

        // The card printer's card without a transaction id stays APPROVED on a second read too.
        [Fact]
        public void KeepsAnApprovedPrinterCardApprovedOnEveryRead()
        {
            var card = new PosPrinter.CardData { CreditTranStatus = "1" };
            Assert.Equal("APPROVED", card.CreditTranStatus);
            Assert.Equal("APPROVED", card.CreditTranStatus);
        }
    }
}
