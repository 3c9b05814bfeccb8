namespace WirelessClient.Manage.Inventory
{
    /// <summary>
    /// Raised by ProductInventoryViewer when it is closed without a selection.
    /// </summary>
    public delegate void OnSelectSerialCancelDelegate();
}
