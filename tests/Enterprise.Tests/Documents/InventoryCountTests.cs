using System;
using ValnoLia.Documents;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.InvAdjustment;
using Xunit;

namespace Enterprise.Tests.Documents
{
    // J65 (and J64): reconciling a count. A line's difference is the counted quantity less the
    // system quantity and the adjustments already made; a manual subtraction that closes the
    // difference leaves the new quantity equal to the count.
    public class InventoryCountTests
    {
        [Fact]
        public void ReconcilingACountClosesItsDifference()
        {
            var reconciliation = (InvReconciliation)DocumentFactory.NewInventoryAdjustment(DocumentTypes.InvReconciliation, 1, DateTime.Now);
            var line = (InvAdjustmentDetail)reconciliation.Details.AddNew();
            Assert.False(line.IsAdjAdd || line.IsAdjSub);
            line.ProductID = 5;
            line.Quantity = 10;
            line.BackQuantity = 7;
            line.AdjQuantity = -2;
            Assert.Equal(-1, line.Difference);
            Assert.Equal(1, line.AbsDifference);
            Assert.Equal(8, line.NewQuantity);

            line.ManQuantitySub = 1;
            Assert.Equal(-1, line.ManQuantity);
            Assert.Equal(1, line.SerZeroManQuantityDeficit);
            Assert.Equal(0, line.Difference);
            Assert.Equal(line.BackQuantity, line.NewQuantity);

            var subtraction = DocumentFactory.NewInventoryAdjustment(DocumentTypes.InvAdjustmentSub, 1, DateTime.Now);
            Assert.True(((InvAdjustmentDetail)((InvAdjustmentDocument)subtraction).Details.AddNew()).IsAdjSub);
        }

        // A checked line copied through the copying factory keeps its check.
        [Fact]
        public void ACheckedLineCopiesWithItsCheck()
        {
            var reconciliation = (InvReconciliation)DocumentFactory.NewInventoryAdjustment(DocumentTypes.InvReconciliation, 1, DateTime.Now);
            var line = (InvAdjustmentDetail)reconciliation.Details.AddNew();
            line.Checked = 1;
            Assert.Equal(1, InvAdjustmentDetail.NewInvAdjustmentDetail(line).Checked);
        }
    }
}
