namespace ValnoLia.Documents
{
    /// <summary>
    /// Element names of the return documents' XML (header fields, the detail and serial elements),
    /// the same names the other documents read and write literally (e.g. TrackingNumber, ShippVia,
    /// ReturnMethodId, RMA; ReturnWirelessDetail.Element, SerialProduct.Element).
    /// </summary>
    public static class XMLFields
    {
        public const string XfTitle = "Title";
        public const string XfNote = "Note";
        public const string XfMemo = "Memo";
        public const string XfReferenceNumber = "ReferenceNumber";
        public const string XfRmaNumber = "RMA";
        public const string XfSenderAddress = "SenderAddress";
        public const string XfReceiverAddress = "ReceiverAddress";
        public const string XfFOB = "FOB";
        public const string XfFreight = "Freight";
        public const string XfDiscount = "Discount";
        public const string XfReturnMethod = "ReturnMethodId";
        public const string XfReturnMethodName = "ReturnMethodName";
        public const string XfShippingMethod = "ShippVia";
        public const string XfShippingMethodName = "ShippViaName";
        public const string XfShipperServiceId = "ShipperServiceId";
        public const string XfShippingTrackingNumber = "TrackingNumber";
        public const string XfReturnDetail = "ReturnDetails";
        public const string XfSerialProduct = "SerialProduct";
    }
}
