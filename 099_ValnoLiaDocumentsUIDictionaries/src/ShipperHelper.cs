/*
 * Fetches Shipper records through TransportFacade and returns them as a typed list. Both methods
 * add a query under the key "Shipper", send the message with GetItems, read the reply under that
 * same key and copy its elements across. They differ only in the query object they send.
 */
using System.Collections.Generic;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service;
using BusinessBase;

namespace ValnoLia.Documents.UI.Dictionaries
{
    public class ShipperHelper
    {
        public static List<MelreVex.Wireless.Business.Dictionaries.Shipper> GetAllShipper()
        {
            ServiceMessage serviceMessage = new ServiceMessage();
            serviceMessage.AddQuery("Shipper", new Shipper());
            serviceMessage = TransportFacade.GetItems(serviceMessage, null);
            FLCollection shippers = serviceMessage.GetValue("Shipper") as FLCollection;
            List<Shipper> result = new List<Shipper>();
            foreach (Shipper entity in shippers)
            {
                result.Add(entity);
            }
            return result;
        }

        public static List<MelreVex.Wireless.Business.Dictionaries.Shipper> GetActiveShipper()
        {
            ServiceMessage serviceMessage = new ServiceMessage();
            Shipper cst = new Shipper();
            // This is the only difference from GetAllShipper, which sends a Shipper with no fields
            // set.
            cst.Active = "Y";            
            serviceMessage.AddQuery("Shipper", cst);
            serviceMessage = TransportFacade.GetItems(serviceMessage, null);
            // If the value is not an FLCollection, the cast gives null and the foreach below
            // throws NullReferenceException.
            FLCollection customers = serviceMessage.GetValue("Shipper") as FLCollection;
            List<Shipper> result = new List<Shipper>();
            foreach (Shipper entity in customers)
            {
                result.Add(entity);
            }
            return result;
        }

    }
}
