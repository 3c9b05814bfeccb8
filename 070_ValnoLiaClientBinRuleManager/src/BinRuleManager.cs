/*
 * Forwards bin rule and adjustment code requests to a remote IBinRuleManagerService through static
 * wrappers. Each wrapper gets a service client from the current wireless domain's session manager
 * and runs one operation through ServiceOperation, returning that operation's result unchanged.
 */
using MelreVex.Wireless.Client;
using DaldeNo.Api;
using ValnoLia.BinRuleManager.Contract;
using System;
using System.Data;

namespace ValnoLia.Client.BinRuleManager
{
    public class BinRuleManager
    {
        /// <summary>
        /// Looked up on every call rather than cached, so each request goes through whatever
        /// session is current at that moment.
        /// </summary>
        private static WirelessSvcClient<IBinRuleManagerService> BinRuleManagerService()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IBinRuleManagerService>();
        }
  
        public static DataSet BinRuleManagerGetList(int DocumentTypeID)
        {
            return BinRuleManagerService().ServiceOperation((o) =>
            {
                return o.GetList(DocumentTypeID);
            });
        }
   
        public static string BinRuleManagerModify(DataTable dt,string UserName)
        {
            return BinRuleManagerService().ServiceOperation((o) =>
            {
                return o.Modify(dt,UserName);
            });
        }
        /// <summary>
        /// Uses the same service as the bin rule methods but calls its ModifyCodes operation
        /// instead of Modify.
        /// </summary>
        public static string AdjustmentCodesManagerModify(DataTable dt,string UserName)
        {
            return BinRuleManagerService().ServiceOperation((o) =>
            {
                return o.ModifyCodes(dt,UserName);
            });
        }
        public static bool BinRuleManagerUsed(Guid ReasonCodeID)
        {
            return BinRuleManagerService().ServiceOperation((o) =>
            {
                return o.Used(ReasonCodeID);
            });
        }
    }

}
