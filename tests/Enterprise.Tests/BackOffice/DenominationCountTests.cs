using System.Collections.Generic;
using ValnoLia.Contract.POSClosing;
using Xunit;
using Type = ValnoLia.Contract.POSClosing.DenominationInfo.DenominationType;

namespace Enterprise.Tests.BackOffice
{
    // J40/J41: the denomination count of the register's opening and closing screens
    // (DenominationCountScreen binds each count and the grand total to this collection).
    public class DenominationCountTests
    {
        [Fact]
        public void CountsAddUpToTheDrawerTotalAndARecountReplacesThem()
        {
            var counts = DenominationCollection.GetDenominationCollection();
            var notified = new List<string>();
            counts.Totals.PropertyChanged += (sender, e) => notified.Add(e.PropertyName);
            counts.Totals.BeginTrackChanges();

            counts.GetById(Type.USD20).Count = 3;
            counts.GetById(Type.CENT25).Count = 3;
            counts.GetById(Type.CENT1).Count = 7;

            Assert.Equal(0.75m, counts.GetById(Type.CENT25).Total);
            Assert.Equal(60.82m, counts.Totals.Total);
            // Each edited count refreshes the screen's total.
            Assert.Equal(new[] { "Total", "Total", "Total" }, notified);

            // A recount merged in takes every denomination's count from it.
            var recount = DenominationCollection.GetDenominationCollection();
            recount.GetById(Type.USD100).Count = 2;
            counts.Merge(recount);
            Assert.Equal(200m, counts.Totals.Total);

            counts.ClearCounts();
            Assert.Equal(0m, counts.Totals.Total);
        }
    }
}
