using MelreVex.Wireless.Client;
using ValnoLia.Contract.BusinessGroups;

namespace ValnoLia.Client.BusinessGroups
{
    /// <summary>
    /// Reads and saves the business groups and the discount groups through the wireless service
    /// clients. Each call stamps the current user on the document it sends; a failed call throws
    /// to the screen service, which reports it.
    /// </summary>
    static class Manager
    {
        public static BusinessGroupDocument Read()
        {
            BusinessGroupDocument document = WirelessSystemDomain.CurrentWirelessDomain.SessionManager
                .GetWirelessSvcClient<IBusinessGroups>().ServiceOperation(o => o.Load());
            document.UserName = WirelessClient.ApplicationClient.Instance.UserName;
            return document;
        }

        public static BusinessGroupDocument SaveList(BusinessGroupDocument document)
        {
            document.UserName = WirelessClient.ApplicationClient.Instance.UserName;
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager
                .GetWirelessSvcClient<IBusinessGroups>().ServiceOperation(o => o.Save(document));
        }

        public static DiscountGroupDocument ReadDiscountGroups()
        {
            DiscountGroupDocument document = WirelessSystemDomain.CurrentWirelessDomain.SessionManager
                .GetWirelessSvcClient<IDiscountGroups>().ServiceOperation(o => o.Load());
            document.UserName = WirelessClient.ApplicationClient.Instance.UserName;
            return document;
        }

        public static DiscountGroupDocument SaveDiscountGroups(DiscountGroupDocument document)
        {
            document.UserName = WirelessClient.ApplicationClient.Instance.UserName;
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager
                .GetWirelessSvcClient<IDiscountGroups>().ServiceOperation(o => o.Save(document));
        }
    }
}
