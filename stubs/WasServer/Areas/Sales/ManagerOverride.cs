// Part of the WAS server stand-in (stubs/WasServer): a manager's approval of a sale's postponed
// coupons (J25), IManagerOverride on mo_ApprovalRequests (20b_salesflow.sql):
//   PublishMessage -> the request kept by its channel for the manager it names;
//   ResponseMessage -> the decision stored for the channel (the coupons the manager removed with
//   it), null while none is made.
// No manager's application stands behind it: nothing here sends the request on or decides it.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Service.Facade.Interfaces.ManagerOverride;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Sales
{
    public class ManagerOverrideService : IManagerOverride
    {
        public void PublishMessage(Notification notification)
        {
            ShellData.Session();
            var request = new StringWriter();
            using (var writer = System.Xml.XmlWriter.Create(request))
                new DataContractSerializer(typeof(ApprovalMassage)).WriteObject(writer, notification.ApprovalMassage);
            Database.Execute("INSERT INTO mo_ApprovalRequests (Channel, ManagerId, Employee, StoreName, Comment, Request) " +
                             "VALUES (@Channel, @ManagerId, @Employee, @StoreName, @Comment, @Request)", CommandType.Text,
                ShellData.Parameters("Channel", notification.Channel, "ManagerId", notification.ManagerId, "Employee", notification.Employe,
                    "StoreName", notification.StoreName, "Comment", notification.Comment, "Request", request.ToString()));
        }

        public ResponseMessage ResponseMessage(string channel)
        {
            ShellData.Session();
            var rows = Database.Fill("SELECT Decision, Comments, CouponsRemoved FROM mo_ApprovalRequests WHERE Channel = @Channel AND Decision IS NOT NULL",
                CommandType.Text, ShellData.Parameters("Channel", channel)).Tables[0].Rows;
            if (rows.Count == 0)
                return null;
            return new ResponseMessage
            {
                Decision = Convert.ToInt32(rows[0]["Decision"]) == 1 ? ResponseDecision.Approved : ResponseDecision.Declined,
                Comments = rows[0].IsNull("Comments") ? null : (string)rows[0]["Comments"],
                CouponsModified = Convert.ToString(rows[0]["CouponsRemoved"]).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(id => new CouponModified { CouponId = id.Trim(), IsCouponRemoved = true }).ToList()
            };
        }
    }
}
