/*
 * Plain data holder for a location's identity, address and contact numbers; it has no logic and no
 * defaults beyond the language's.
 */
namespace ValnoLia.Client.Modules.BillPayment
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class Location
    {
        public int ID;
        public string LocationName;
        public string DisplayName;
        public string ExportMainName;
        public string State;
        public string Zip;
        public string Address1;
        public string Address2;
        public string City;
        public string PrimaryFax;
        public string PrimaryPhone;
    }
}
