using System;
using Enterprise.Tests.Start;
using Xunit;

namespace Enterprise.Tests.Register
{
    // J36: the register reaches the trade-in part by name (CashRegisterForm: the FRU product swap
    // and a traded-in product's grade); both entry points must be found in this build, or the
    // register's trade-in button fails on a null type.
    public class TradeInTests
    {
        [Fact]
        public void RegisterFindsTheTradeInEntryPointsByName()
        {
            ActionMapTests.LoadActions();
            var facade = Type.GetType("ValnoLia.Client.TradeIn.Facade, ValnoLia.Client.TradeIn");

            Assert.NotNull(facade);
            Assert.NotNull(facade.GetMethod("ChooseFRUProducts"));
            Assert.NotNull(facade.GetMethod("ChooseGradeCodeObjects"));
        }
    }
}
