namespace Service.Facade.Interfaces.Contracts
{
    /// <summary>
    /// A shipping service (ground, overnight ...) a shipper offers, as the return to vendor screen
    /// lists them for the chosen shipper.
    /// </summary>
    public class ShipperTypes
    {
        public int Id { get; set; }

        public int ShipperId { get; set; }

        public string ShippingServiceType { get; set; }
    }

    /// <summary>
    /// How a product's units are tracked, as the return to vendor lines tell them apart.
    /// </summary>
    public enum CommodityInventoryTypes
    {
        /// <summary>Each unit is known by its IMEI.</summary>
        IMEI = 2
    }
}
