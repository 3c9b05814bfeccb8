namespace WirelessClient
{
    using System;
    using WirelessClient.Manage.Inventory;
    using WirelessClient.Manage.Products;
    using WirelessClient.Manage.Sales;

    /// <summary>
    /// Opens the inventory and catalog screens through the task manager.
    /// </summary>
    public class InventoryProcessComponent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryProcessComponent"/> class.
        /// </summary>
        public InventoryProcessComponent()
        {
        }

        /// <summary>
        /// Shows the purchase order manager.
        /// </summary>
        public void ShowPurchaseOrderManager()
        {
            // Every call ends here in an exception, so a menu entry bound to this method fails on
            // each click.
            throw new Exception("InventoryProcessComponent.ShowPurchaseOrderManager not implemented!!!");
        }

        /// <summary>
        /// Shows the store transfer.
        /// </summary>
        public void ShowStoreTransfer()
        {
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(MelreVex.Manage.StoreTransfer.StoreTransferManager));
        }

        /// <summary>
        /// Shows the return2 vendor.
        /// </summary>
        public void ShowReturn2Vendor()
        {
            // The same wizard serves returns and adjustments, and the transfer code passed as its
            // constructor argument picks the mode.
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(InventoryTransferWizard)
                , new object[] { TRANSFER_CODE.RETURNED_TO_VENDOR });
        }

        /// <summary>
        /// Shows the inventory adjustment.
        /// </summary>
        public void ShowInventoryAdjustment()
        {
            // Same wizard as the vendor return, told apart only by the transfer code it is given.
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(InventoryTransferWizard)
                , new object[] { TRANSFER_CODE.INVENTORY_ADJUSTMENT });
        }

        /// <summary>
        /// Shows the store transfer LOG viewer.
        /// </summary>
        public void ShowInventoryTranfserLogViewer()
        {
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(InventoryTransferLogViewer));
        }

        /// <summary>
        /// Shows the product transfer viewer.
        /// </summary>
        public void ShowProductInventoryViewer()
        {
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(ProductInventoryViewer));
        }

        /// <summary>
        /// Shows the service plan editor.
        /// </summary>
        public void ShowServicePlanManager()
        {
            MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(ServicePlanManager));
        }

        /// <summary>
        /// Shows the product manager.
        /// </summary>
        public void ShowProductManager()
        {
            // The cast assumes CreateForm returns the created form as an instance of the requested
            // type.
            MelreVex.Manage.Product.ProductManager pm = (MelreVex.Manage.Product.ProductManager) MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(MelreVex.Manage.Product.ProductManager));

            // The extended editor mode is set after the form is created, so the form starts in its
            // default mode.
            pm.SetExtendedEditorMode();
        }
    }
}
