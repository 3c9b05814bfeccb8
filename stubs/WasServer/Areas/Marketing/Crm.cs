// Part of the WAS server stand-in (stubs/WasServer): the CRM service (IServiceFacade.DoProcess id
// 2CC7777F-..., 065 CRMManager), whose request's DataSetName names the operation. Answered: the
// customer lists (filters) and the templates the CRM wizard's manager pages list and delete
// (tables crm_Filters and crm_Templates, Database/28_marketing.sql) and the campaign log
// (crm_Jobs) of the client and store. Not answered yet: loading, saving and running a filter
// and a template's editor and campaigns (their criteria tables and the customers' matching).
using System;
using System.Data;
using ValnoLia.CRM.Contract;
using ValnoLia.Service.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Marketing
{
    public static class Crm
    {
        [DoProcess("2CC7777F-25E3-46C0-A759-5FDC5B0EC6CF")]
        public static LowResponseMessage Process(LowRequestMessage request)
        {
            var data = request.RequestData;
            var answer = new CRMFilters();
            answer.EnforceConstraints = false;
            switch (data.DataSetName)
            {
                case "FilterListRequest":
                    ShellData.Fill(answer.Filters, "SELECT * FROM crm_Filters ORDER BY Name");
                    break;
                case "FilterDeleteRequest":
                    Database.Execute("DELETE FROM crm_Filters WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", data.Tables["Filters"].Rows[0]["ID"]));
                    break;
                case "TemplateListRequest":
                    ShellData.Fill(answer.Templates, "SELECT ID, Name, TemplateType, EditorVersion, Size, CustomerType, CreatedBy FROM crm_Templates ORDER BY Name");
                    break;
                case "TemplateDeleteRequest":
                    Database.Execute("DELETE FROM crm_Templates WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", data.Tables["Templates"].Rows[0]["ID"]));
                    break;
                case "CampaignGetLogRequest":
                    var slip = data.Tables["Jobs"].Rows[0];
                    ShellData.Fill(answer.Jobs, "SELECT * FROM crm_Jobs WHERE ClientIdentity = @ClientIdentity AND LocationID = @LocationID ORDER BY ID DESC",
                        "ClientIdentity", slip["ClientIdentity"], "LocationID", slip["LocationID"]);
                    break;
                default:
                    throw new NotSupportedException("The CRM request " + data.DataSetName + " is not answered by this server.");
            }
            return ShellData.Answer(answer);
        }
    }
}
