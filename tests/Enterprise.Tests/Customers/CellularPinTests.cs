using QUAVIRA.CellularPinProvider;
using WW.Common.Data;
using Xunit;

namespace Enterprise.Tests.Customers
{
    // J27: a sold PIN's card (transaction history's reprint) is the carrier's own card, picked by
    // the carrier's name in the client's carrier list; other carriers get the common card.
    public class CellularPinTests
    {
        [Fact]
        public void PinCardIsPickedByTheCarriersName()
        {
            var saved = WirelessClient.ApplicationClient.dataset;
            try
            {
                // Logged off the client has no carrier list: the common card, with no carrier name.
                WirelessClient.ApplicationClient.dataset = null;
                var card = PinCardFactory.CreateCard(2);
                Assert.Equal(typeof(aPinCardViewTemplateControl), card.GetType());

                var data = new WirelessDataSet();
                AddCarrier(data, 1, "TracFone Wireless");
                AddCarrier(data, 2, "STI New Era");
                AddCarrier(data, 3, "Page Plus Cellular");
                AddCarrier(data, 4, "Verizon");
                WirelessClient.ApplicationClient.dataset = data;

                Assert.IsType<PinCardViewTracfone>(PinCardFactory.CreateCard(1));
                // "STI New Era" is New Era's card, not STI Mobile's.
                Assert.IsType<PinCardViewSTINewEra>(PinCardFactory.CreateCard(2));
                Assert.IsType<PinCardViewPagePlus>(PinCardFactory.CreateCard(3));
                card = PinCardFactory.CreateCard(4);
                Assert.Equal(typeof(aPinCardViewTemplateControl), card.GetType());
                Assert.Equal("Verizon", card.Carrier);
            }
            finally
            {
                WirelessClient.ApplicationClient.dataset = saved;
            }
        }

        private static void AddCarrier(WirelessDataSet data, int id, string name)
        {
            var row = data.carrier.NewRow();
            row["Id"] = id;
            row["carriername"] = name;
            data.carrier.Rows.Add(row);
        }
    }
}
