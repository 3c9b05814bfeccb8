using System.Collections.Generic;
using System.ServiceModel;

namespace Service.Facade.Interfaces.Contracts.IxvazaRma
{
    /// <summary>
    /// Server contract for the external RMA process: a return to vendor is sent to the shipping
    /// carrier, which answers with its tracking and reference numbers and a shipping label.
    /// </summary>
    [ServiceContract()]
    public interface IIxvazaRmaService
    {
        /// <summary>Registers the return's products with the carrier.</summary>
        [OperationContract()]
        IxvazaRmaResponse ReturnOrder(IxvazaRmaRequest request);

        /// <summary>The shipping label of the return with this reference number.</summary>
        [OperationContract()]
        IxvazaRmaResponse ShippingLabel(string referenceNumber);
    }

    /// <summary>A return to vendor as the carrier is told of it.</summary>
    public class IxvazaRmaRequest
    {
        public string ShipperServiceType { get; set; }

        public string ShippingCarrier { get; set; }

        public int ShippingCarrierId { get; set; }

        public int LocationId { get; set; }

        public string OrderId { get; set; }

        public List<IxvazaRmaRequestProduct> Products { get; set; }
    }

    /// <summary>One returned unit: the product and its serial.</summary>
    public class IxvazaRmaRequestProduct
    {
        public int ProductId { get; set; }

        public string Serial { get; set; }
    }

    /// <summary>The carrier's answer: whether it succeeded, its message and what it returned.</summary>
    public class IxvazaRmaResponse
    {
        public bool IsSuccess { get; set; }

        public string Message { get; set; }

        public IxvazaRmaResponseData Data { get; set; }
    }

    /// <summary>The tracking and reference numbers and the shipping label (its image).</summary>
    public class IxvazaRmaResponseData
    {
        public string TrackingNumber { get; set; }

        public string ReferenceNumber { get; set; }

        public bool IsShippingLabelSuccess { get; set; }

        public string LabelImage { get; set; }
    }
}
