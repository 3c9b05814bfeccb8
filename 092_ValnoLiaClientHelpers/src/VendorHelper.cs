/*
 * Provides static lookups of business address book entries by building a BusinessAddressBookItem
 * as the argument and handing it to the overload of GetBusinessAddressBookItems that takes one.
 */
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using ValnoLia.Client.Helpers.ClientService;
using System.Collections.Generic;
using System.Linq;

namespace ValnoLia.Client.Helpers 
{
    /// <summary>
    /// Represents utility class for Vendor management
    /// </summary>
    public partial class VendorHelper 
    {
        public static BusinessAddressBookItem GetBusinessAddressBookItem(int BAN)
        {
            // Only BAN is set on the argument item, and FirstOrDefault returns the first item of
            // the resulting list, or the default value if that list is empty.
            return GetBusinessAddressBookItems(new BusinessAddressBookItem() { BAN = BAN}).FirstOrDefault();
        }

        public static List<BusinessAddressBookItem> GetBusinessAddressBookItems()
        {
            // Passes a newly constructed item with no properties set.
            return GetBusinessAddressBookItems(new BusinessAddressBookItem());
        }
    }
}
