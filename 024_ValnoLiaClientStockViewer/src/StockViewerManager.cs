/*
 * Fetches a stock viewer list from a remote service through a wireless service client. Each public
 * overload looks up the client from the current wireless domain's session manager at call time,
 * runs GetList through ServiceOperation, and returns its StockViewerSchema result. The two
 * overloads differ only in the final BinOperationType argument.
 */
using ValnoLia.StockViewer.Contract;
using MelreVex.Wireless.Client;
using System;

namespace ValnoLia.Client.StockViewer
{
    public class StockViewerManager
    {
        /// <summary>
        /// The client is looked up again on every call rather than kept in a field, so the current
        /// wireless domain must be available whenever a list is requested.
        /// </summary>
        private static DaldeNo.Api.WirelessSvcClient<IStockViewerService> StockViewerService()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IStockViewerService>();
        }

        public static StockViewerSchema StockViewerGetList(
          string LocationList,
          string BinList,
          int ProductID,
          int HighAge,
          int LowAge,
          int GradeCodeID,
          Guid ReasonCodeID,
          int VendorID,
          int InventoryType,
          string FieldsList,
          bool ShowAll,
          bool SelectMode,
          bool ShowAddSerial,
          bool ShowLinkedInformation,
          int AdditionalRecords,
          string VendorList,
          bool TrimRows)
        {
          // Passes 0 as the trailing BinOperationType, so this overload sends the same request as
          // the longer one called with BinOperationType 0.
          return StockViewerManager.StockViewerService().ServiceOperation<StockViewerSchema>(o => o.GetList(LocationList, BinList, ProductID, HighAge, LowAge, GradeCodeID, ReasonCodeID, VendorID, InventoryType, FieldsList, ShowAll, SelectMode, ShowAddSerial, ShowLinkedInformation, AdditionalRecords, VendorList, TrimRows, 0), (string) null);
        }

        public static StockViewerSchema StockViewerGetList(
          string LocationList,
          string BinList,
          int ProductID,
          int HighAge,
          int LowAge,
          int GradeCodeID,
          Guid ReasonCodeID,
          int VendorID,
          int InventoryType,
          string FieldsList,
          bool ShowAll,
          bool SelectMode,
          bool ShowAddSerial,
          bool ShowLinkedInformation,
          int AdditionalRecords,
          string VendorList,
          bool TrimRows,
          int BinOperationType)
        {
          // Every argument goes to GetList unchanged and in declared order; a null string is
          // ServiceOperation's second argument.
          return StockViewerManager.StockViewerService().ServiceOperation<StockViewerSchema>(o => o.GetList(LocationList, BinList, ProductID, HighAge, LowAge, GradeCodeID, ReasonCodeID, VendorID, InventoryType, FieldsList, ShowAll, SelectMode, ShowAddSerial, ShowLinkedInformation, AdditionalRecords, VendorList, TrimRows, BinOperationType), (string) null);
        }
    }

}
