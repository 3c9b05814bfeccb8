/*
 * Builds typed DataSet requests to load or save location seasons and sends both through one
 * document-service call, returning the service's reply DataSet.
 */
using ValnoLia.Documents.Client.Common;
using ValnoLia.LocationSeasons.Contract;
using System.Data;


namespace ValnoLia.Client.LocationSeasons
{
    public class LocationSeasonsManager
    {
        #region Fields
        const string service_LocationSeasonsService = "E38DDFAA-E5B8-4FDA-8C1D-1FCBD68FCECA";

        #endregion

        #region Methods

        private static DataSet InvokeService(DataSet data)
        {
            // Creates a new facade for every request.
            return DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(
                 service_LocationSeasonsService, data);
        }

        public static DataSet LoadLocationSeasons(object LocationID)
        {
            // A null LocationID leaves the request null, and null is still sent.
            LocationSeasonsLoadRequestSchema data = null;
            if (LocationID != null)
            {
                data = new LocationSeasonsLoadRequestSchema();
                // LocationID must be a boxed int, otherwise the unboxing cast throws.
                data.LocationTable.AddLocationTableRow((int)LocationID);
            }
            return InvokeService(data);
        }

        public static DataSet SaveLocationSeasons(DataTable table,int PropogatorType)
        {
            LocationSeasonsSchema data = new LocationSeasonsSchema();
            // Rows are merged into the schema table; PropogatorType travels in its own one-row
            // table.
            data.LocationSeasonsTable.Merge(table);
            data.PropogatorTypeTable.AddPropogatorTypeTableRow(PropogatorType);
            return InvokeService(data);

        }
      
        #endregion
    }
}
