using System.Collections.Generic;
using BusinessBase;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service;
using ValnoLia.Client.Helpers.ClientService;

namespace ValnoLia.Client.Helpers 
{
    public partial class VendorHelper 
    {
        /// <summary>
        /// Queries the business address book with the fields set on the filter item; each call
        /// sends one blocking query to the server.
        /// </summary>
        public static List<BusinessAddressBookItem> GetBusinessAddressBookItems(BusinessAddressBookItem filter)
        {
            ServiceMessage message = new ServiceMessage();
            message.AddQuery(nameof(BusinessAddressBookItem), filter);
            ServiceMessage retMessage = TransportFacade.GetItems(message, null);
            FLCollection items = retMessage.GetValue(nameof(BusinessAddressBookItem)) as FLCollection;
            List<BusinessAddressBookItem> list = new List<BusinessAddressBookItem>();
            if (items != null)
            {
                foreach (BusinessAddressBookItem item in items)
                {
                    list.Add(item);
                }
            }
            return list;
        }
    }
}
