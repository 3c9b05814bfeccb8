using ValnoLia.BinAndGradeCodes.Contract.SelectGradeCodes;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.GradeCodes
{
    /// <summary>
    /// Static facade over the grade code service; every call goes through the current wireless
    /// domain's session, so it needs an active session.
    /// </summary>
    public class GradeCodeManager
    {
        private static DaldeNo.Api.WirelessSvcClient<IGradeCodesService> GradeCodesService()
        {
            // A client is fetched per call rather than cached, so each operation uses whatever
            // session is current at that moment.
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IGradeCodesService>();
        }

        /// <summary>
        /// Retrieving a list of all GradeCodes in the database
        /// </summary>
        public static GradeCodesSchema GradeCodesGetList(bool GetActive)
        {
            // GetActive is passed straight to the service, which decides what the flag filters.
            return GradeCodesService().ServiceOperation(o => o.GetList(GetActive));
        }

        /// <summary>
        /// Modifying selected Grade Codes
        /// </summary>
        public static GradeCodesSchema GradeCodesModify(int ID, string Name, bool IsActive, string Description, decimal DiscountPercentage, string UserName)
        {
            // The whole record is sent on each modify, so callers must supply every field, not
            // just the changed ones.
            return GradeCodesService().ServiceOperation(o => o.Modify(ID, Name, IsActive, Description, DiscountPercentage, UserName));
        }

        /// <summary>
        /// Deleting selected Grades codes
        /// </summary>
        public static void GradeCodesDelete(int ID)
        {
            GradeCodesService().ServiceOperation(o => o.Delete(ID));
        }

        /// <summary>
        /// Determing, if a grade code is used or not
        /// </summary>
        public static int GradeCodesUsed(int ID)
        {
            // Returns the service's count or flag as an int; callers should check it before
            // GradeCodesDelete.
            return GradeCodesService().ServiceOperation(o => o.Used(ID));
        } 
    }
}
