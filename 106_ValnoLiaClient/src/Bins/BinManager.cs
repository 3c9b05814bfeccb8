using ValnoLia.BinAndGradeCodes.Contract.SelectBins;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.Bins
{
    /// <summary>
    /// Static facade over the bin service, mirroring GradeCodeManager and needing the same active
    /// session.
    /// </summary>
    public class BinManager
    {
        private static DaldeNo.Api.WirelessSvcClient<IBinsService> BinsService()
        {
            // A fresh client per call picks up the current session each time.
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IBinsService>();
        }

        /// <summary>
        /// Retrieving a list of all Bins in the database
        /// </summary>
        public static BinsSchema BinsGetList(bool ShowHidden, bool Active)
        {
            // Both flags go to the service unchanged; their combined filtering is decided there.
            return BinsService().ServiceOperation(o => o.GetList(ShowHidden, Active));
        }

        /// <summary>
        /// Modifying selected bins
        /// </summary>
        public static BinsSchema BinsModify(int ID, string Name, bool IsActive, string Description, string UserName)
        {
            return BinsService().ServiceOperation(o => o.Modify(ID, Name, IsActive, Description, UserName));
        }

        /// <summary>
        /// Deleting selected bins
        /// </summary>
        public static void BinsDelete(int ID)
        {
            BinsService().ServiceOperation(o => o.Delete(ID));
        }

        /// <summary>
        /// Determing, if a bin is used or not
        /// </summary>
        public static int BinUsed(int ID)
        {
            // Check this result before BinsDelete, which does no check of its own.
            return BinsService().ServiceOperation(o => o.Used(ID));
        } 
    }
}
