/*
 * Fetches Vendor records through TransportFacade and returns them as a typed list, following the
 * same steps as ShipperHelper but with the key "Vendor". Each method sends its query with
 * GetItems, reads the reply under that key and copies the elements into the list one by one.
 */
using System.Collections.Generic;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service;
using BusinessBase;

namespace ValnoLia.Documents.UI.Dictionaries
{
    public class VendorHelper
    {
        public static List<MelreVex.Wireless.Business.Dictionaries.Vendor> GetAllVendor()
        {
            ServiceMessage serviceMessage = new ServiceMessage();
            serviceMessage.AddQuery("Vendor", new Vendor());
            serviceMessage = TransportFacade.GetItems(serviceMessage, null);
            FLCollection vendors = serviceMessage.GetValue("Vendor") as FLCollection;
            List<Vendor> result = new List<Vendor>();
            // The foreach casts each element to Vendor, so an element of another type throws
            // InvalidCastException.
            foreach (Vendor entity in vendors)
            {
                result.Add(entity);
            }
            return result;
        }

        public static List<MelreVex.Wireless.Business.Dictionaries.Vendor> GetActiveVendor()
        {
            ServiceMessage serviceMessage = new ServiceMessage();
            Vendor cst = new Vendor();
            // GetAllVendor sends a Vendor with no fields set, while this query object carries
            // Active set to "Y".
            cst.Active = "Y";            
            serviceMessage.AddQuery("Vendor", cst);
            serviceMessage = TransportFacade.GetItems(serviceMessage, null);
            FLCollection vendors = serviceMessage.GetValue("Vendor") as FLCollection;
            List<Vendor> result = new List<Vendor>();
            foreach (Vendor entity in vendors)
            {
                result.Add(entity);
            }
            return result;
        }

    }
}
