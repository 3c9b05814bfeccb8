namespace WirelessClient.Manage.Inventory
{
  /// <summary>The log of the inventory transfers between stores, as the server lists it.</summary>
  public class InventoryTransferLogViewer : ProcedureListForm
  {
    public InventoryTransferLogViewer()
    {
    }

    public InventoryTransferLogViewer(ApplicationClient applicationClient)
      : base(applicationClient, "Inventory Transfer Log", "spInventoryTransferLog_GetList", "InventoryTransferLog")
    {
    }
  }
}
