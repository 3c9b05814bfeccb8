/*
 * Sends one StockUnlinkLots row per serial, all with the same ProductID, and returns the service
 * reply as a plain DataSet without merging it into a typed schema. An empty array still sends a
 * request with no rows, and a null array throws before any call.
 */
using System;
using System.Data;
using ValnoLia.Documents.Contract.StockUnlinkLots;
using ValnoLia.Documents.Client.Common;

namespace ValnoLia.Documents.Client.Common.Stock
{
    public class StockUnlinkLotsManager
    {
        private string Service_StockUnlikLots = "C18FE462-5FF5-4769-A6A9-7E90244E7E90";
        public DataSet StockUnlinkLots(String[] Serial, int ProductID)
        {
            StockUnlinkLotsSchema wsDataSet = new StockUnlinkLotsSchema();
            foreach (string aSerial in Serial)
            {
                wsDataSet.StockUnlinkLots.AddStockUnlinkLotsRow(aSerial, ProductID);
            }

            DataSet dtInput = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(Service_StockUnlikLots, wsDataSet);

            return dtInput;
        }
    }

}
