namespace WirelessClient.Manage.Sales.New
{
    /// <summary>
    /// The tender finished a sale: bStatus tells whether it was approved.
    /// </summary>
    public delegate void OnCompleteSaleDelegate(bool bStatus);
}
