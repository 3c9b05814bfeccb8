using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for transfers between stores.
    /// </summary>
    [ServiceContract()]
    public interface IStoreTransfer
    {
        /// <summary>
        /// Where a serial of the product stands for a transfer out of the store: 1 not in the
        /// store, 2 in the store, 3 already processed, 4 found in other stores, 5 found nowhere.
        /// </summary>
        [OperationContract]
        int CheckSerialInOtherStore(int storeId, int productId, string serial);

        /// <summary>
        /// Stores a transfer's new status (a TransferComponentsStatusType value).
        /// </summary>
        [OperationContract]
        void UpdateStatusHeder(int headerId, int status);

        /// <summary>
        /// Whether a saved serial of a sent line may be deleted.
        /// </summary>
        [OperationContract]
        bool CanDeleteSrialOUT(int serialStockId);

        /// <summary>
        /// Whether a saved serial of a received line may be deleted.
        /// </summary>
        [OperationContract]
        bool CanDeleteSrialIN(int serialStockId);

        /// <summary>
        /// The shipping services of every shipper, which the return to vendor screen offers for the
        /// chosen shipper.
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<global::Service.Facade.Interfaces.Contracts.ShipperTypes> GetShipperServiceTypeList();
    }
}
