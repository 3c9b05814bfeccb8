using System.Linq;
using Enterprise.Tests.Start;
using ValnoLia.Client.PoleDisplay;
using Xunit;

namespace Enterprise.Tests.Register
{
    // J14: the menu's "CashRegister" action opens the POS cart only for a store whose method of
    // tax calculation is set (a store setting the sign-in loads); until then it refuses with the
    // code's own message and opens no register.
    public class CashRegisterTests
    {
        [Fact]
        public void CashRegisterRefusesToOpenUntilTheTaxMethodIsSet()
        {
            // Logged off, no store's settings are loaded: the tax method is unset.
            Assert.NotNull(Screens.Main);
            Assert.Null(MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.MethodOfTaxCalculation"));
            using (var opened = Screens.Fire("CashRegister"))
            {
                var dialog = Assert.Single(opened.Dialogs);
                Assert.Contains(": Method of Tax Calculation Is Not Configured: You cannot access the POS Cart", dialog);
                Assert.Empty(opened.Windows);
            }
        }

        // J116: the register asks the director for its pole display; a terminal with no pole
        // display model registered gets the display that shows nothing, so the sale goes on.
        [Fact]
        public void TerminalWithoutAPoleDisplayGetsOneThatShowsNothing()
        {
            var display = PoleDisplayDirector.InitPoleDisplay();

            Assert.IsType<PoleDisplayEmpty>(display);
            display.AddMessage(new[] { "Total", "10.00" });
            display.ClearTable();
        }

        // A receipt's lines are copied with copies of each line (ICloneable); a plain collection
        // of sale lines is copied the same way.
        [Fact]
        public void APlainCollectionOfSaleLinesIsCopiedWithItsLines()
        {
            var lines = new MelreVex.Wireless.Business.BusinessEntityCollection(typeof(MelreVex.Wireless.Business.Sales.SaleItem));
            var line = new MelreVex.Wireless.Business.Sales.SaleItem { ProductID = 2401 };
            ((System.Collections.IList)lines).Add(line);

            var copy = ((System.Collections.IList)((System.ICloneable)lines).Clone()).Cast<MelreVex.Wireless.Business.Sales.SaleItem>().Single();
            Assert.NotSame(line, copy);
            Assert.Equal(2401, copy.ProductID);
        }

        // Two lines swapped through the indexer both stay in the collection's hands: a line
        // that asks to be removed afterwards leaves it.
        [Fact]
        public void LinesSwappedThroughTheIndexerCanStillBeRemoved()
        {
            var lines = new MelreVex.Wireless.Business.Sales.SaleItemCollection();
            var first = new MelreVex.Wireless.Business.Sales.SaleItem { ProductID = 1 };
            var second = new MelreVex.Wireless.Business.Sales.SaleItem { ProductID = 2 };
            lines.Add(first);
            lines.Add(second);

            lines[0] = second;
            lines[1] = first;
            second.Remove();
            Assert.Same(first, lines.Single());
        }

        // A line's removal is asked of the collection's handlers first: the line a handler keeps
        // stays, the other leaves.
        [Fact]
        public void ALineWhoseRemovalAHandlerCancelsStays()
        {
            var lines = new MelreVex.Wireless.Business.Sales.SaleItemCollection();
            var kept = new MelreVex.Wireless.Business.Sales.SaleItem { ProductID = 1 };
            var dropped = new MelreVex.Wireless.Business.Sales.SaleItem { ProductID = 2 };
            lines.Add(kept);
            lines.Add(dropped);
            lines.BeforeBusinessEntityRemove += (sender, e) => e.Cancel = e.BusinessEntity == kept;

            lines.Remove(kept);
            dropped.Remove();
            Assert.Same(kept, lines.Single());
        }
    }
}
