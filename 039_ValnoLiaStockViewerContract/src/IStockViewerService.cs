/*
 * Defines a WCF service contract with one operation returning a StockViewerSchema filtered by
 * location, bin, product, age, vendor and display flags.
 */
using System;
using System.ServiceModel;

namespace ValnoLia.StockViewer.Contract
{
    [ServiceContract]
    public interface IStockViewerService
    {
        /// <summary>
        /// WCF puts these parameter names into the message, so renaming one breaks existing
        /// clients.
        /// </summary>
        [OperationContract]
        StockViewerSchema GetList(string LocationList, string BinList, int ProductID, int HighAge, int LowAge, int GradeCodeID, Guid ReasonCodeID, int VendorID, int InventoryType, string FieldsList, bool ShowAll, bool SelectMode, bool ShowAddSerial, bool ShowLinkedInformation, int AdditionalRecords, string VendorList,bool TrimRows,int BinOperationType);
    }
}
