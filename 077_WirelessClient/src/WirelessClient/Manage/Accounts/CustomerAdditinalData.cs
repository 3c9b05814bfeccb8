/*
 * Holds one extra customer value, a reference number that starts empty.
 */
namespace WirelessClient.Manage.Accounts
{
    public class CustomerAdditinalData
    {
        public string ReferenceNumber = "";
        
    }
}
