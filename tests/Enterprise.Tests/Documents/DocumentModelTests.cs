using System;
using System.ComponentModel;
using System.Linq;
using ValnoLia.Documents;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Documents.Processes.ReturnToVendor;
using Xunit;

namespace Enterprise.Tests.Documents
{
    // J137 (and J61's order lines): a purchase order keeps its totals as its lines change, and
    // its header's rules say what keeps it from being saved.
    public class DocumentModelTests
    {
        private static CommodityWirelessDocument NewOrder()
        {
            return (CommodityWirelessDocument)DocumentFactory.NewPurchaseOrder(DocumentTypes.Ordering, 1, new DateTime(2026, 12, 1));
        }

        private static CommodityWirelessDetail AddLine(CommodityWirelessDocument order, int product, int quantity, decimal cost)
        {
            // As the order's grid adds a line: the collection makes it, then its cells are set.
            var line = (CommodityWirelessDetail)order.Details.AddNew();
            line.ProductID = product;
            line.Cost = cost;
            line.Quantity = quantity;
            return line;
        }

        [Fact]
        public void TotalsFollowTheLinesAndTheShippingCost()
        {
            var order = NewOrder();
            Assert.Equal((int)DocumentTypes.Ordering, order.DocumentTypeID);
            Assert.IsType<OrderingDetail>(order.Details.AddNew());
            order.Details.RemoveAt(0);

            var first = AddLine(order, 5, 3, 2.50m);
            var second = AddLine(order, 7, 1, 4.00m);
            order.ShippingCost = 10m;
            Assert.Equal(4, order.TotalQuantity);
            Assert.Equal(11.50m, order.SubTotalAmount);
            Assert.Equal(21.50m, order.TotalAmount);

            first.Quantity = 5;
            Assert.Equal(6, order.TotalQuantity);
            Assert.Equal(26.50m, order.TotalAmount);

            order.Details.Remove(second);
            Assert.Equal(5, order.TotalQuantity);
            Assert.Equal(12.50m, order.SubTotalAmount);
            Assert.Equal(22.50m, order.TotalAmount);
        }

        [Fact]
        public void HeaderRulesNameWhatKeepsTheOrderFromBeingSaved()
        {
            var order = NewOrder();
            IDataErrorInfo errors = order;
            order.DocumentNumber = new string('9', 51);
            order.SenderID = 3;
            order.SenderID = 0;
            Assert.False(order.IsValid);
            Assert.Contains("can not exceed 50 characters", errors["DocumentNumber"]);
            Assert.Contains("can not be less than 1", errors["SenderID"]);

            order.DocumentNumber = "PO-1";
            order.SenderID = 3;
            Assert.Equal(string.Empty, errors["DocumentNumber"]);
            Assert.Equal(string.Empty, errors["SenderID"]);
            // A valid order with no quantity is still not savable.
            Assert.False(order.IsSavable);
        }

        [Fact]
        public void AReturnTakesItsParentsLinesPastAVoidLinkedLine()
        {
            // A return's next step copies the parent's lines; a void line still linked to a copied
            // one is left out, not looked up.
            var request = (ReturnDocument)DocumentFactory.NewReturnToVendor(DocumentTypes.ReturnRequest, 1, new DateTime(2026, 12, 1));
            var phone = DocumentFactory.NewReturnDetail(request);
            request.Details.Add(phone);
            phone.ProductID = 503;
            var sim = DocumentFactory.NewReturnDetail(request);
            request.Details.Add(sim);
            sim.ProductID = 504;
            sim.LinkRecord = phone.ID;
            sim.ItemStatusID = (int)DocumentStatus.Void;
            var approval = (ReturnDocument)DocumentFactory.NewReturnToVendor(DocumentTypes.ReturnApproval, 1, new DateTime(2026, 12, 1));
            ValnoLia.Documents.UI.Components.Document.DocumentFactory.AddParentDocument(ref approval, request);
            Assert.Equal(503, Assert.Single(approval.Details.Cast<ReturnWirelessDetail>()).ProductID);
        }

        [Fact]
        public void AReturnLineCopiedIntoANewLineKeepsItsFeeAndReason()
        {
            // As the return's grid splits a line: the copy is made before it joins the document.
            var shipping = DocumentFactory.NewReturnToVendor(DocumentTypes.ReturnShipping, 1, new DateTime(2026, 12, 1));
            var line = (ReturnWirelessDetail)((ReturnDocument)shipping).Details.AddNew();
            line.RestockingFee = 5m;
            line.ReturnReasonID = 2;

            var copy = DocumentFactory.NewReturnDetail(shipping, line);
            Assert.Equal(5m, copy.RestockingFee);
            Assert.Equal(2, copy.ReturnReasonID);
        }
    }
}
