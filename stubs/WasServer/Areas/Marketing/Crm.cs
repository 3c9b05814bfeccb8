// Part of the WAS server stand-in (stubs/WasServer): the CRM service (IServiceFacade.DoProcess id
// 2CC7777F-..., 065 CRMManager), whose request's DataSetName names the operation. Answered: the
// customer lists (filters) kept as the filter wizard's save slip sends them and read back with the
// lists to choose from, their runs (the customers procedure crm_RunFilter matches by the criteria
// the customers' table holds; the list comes along), the templates kept and read back, and the
// campaign log (crm_Jobs) of the client and store (tables Database/28_marketing.sql).
// A campaign is recorded in the log and run at once: an e-mail template's subject (its first
// line) and body go, as stored, to each matched customer with an e-mail address who takes
// marketing e-mail, recorded in EmailOutbox (no mail is sent); SMS and mail-merge campaigns are
// only logged. The one other request the client names, "CampaignDataRequest" (CRMManager.
// GetCampaignData), has no caller: refused.
using System;
using System.Linq;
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
                case "FilterLoadRequest":
                    LoadFilter(answer, Convert.ToInt32(data.Tables["Filters"].Rows[0]["ID"]));
                    break;
                case "FilterSaveRequest":
                    answer.Filters.AddFiltersRow(answer.Filters.NewFiltersRow());
                    answer.Filters[0].ID = SaveFilter(Convert.ToInt32(data.Tables["Filters"].Rows[0]["ID"]), data.Tables["FilterSaveSlip"].Rows[0]);
                    break;
                case "FilterRunRequest":
                    var limit = data.Tables["ExecutionSlip"].Rows.Count == 0 ? int.MaxValue : Convert.ToInt32(data.Tables["ExecutionSlip"].Rows[0]["QtyRows"]);
                    var customers = RunFilter(Convert.ToInt32(data.Tables["Filters"].Rows[0]["ID"]));
                    answer.Customers.Merge(customers.Clone());
                    foreach (var customer in customers.Rows.Cast<DataRow>().Take(limit))
                        answer.Customers.ImportRow(customer);
                    answer.ExecutionSlip.AddExecutionSlipRow(customers.Rows.Count);
                    ShellData.Fill(answer.Filters, "SELECT * FROM crm_Filters WHERE ID = @ID", "ID", data.Tables["Filters"].Rows[0]["ID"]);
                    break;
                case "TemplateLoadRequest":
                case "TemplateGetThumbnailRequest":
                    ShellData.Fill(answer.Templates, "SELECT * FROM crm_Templates WHERE ID = @ID", "ID", data.Tables["Templates"].Rows[0]["ID"]);
                    break;
                case "TemplateSaveRequest":
                    var template = data.Tables["Templates"].Rows[0];
                    var values = new[] { "Name", "TemplateType", "EditorVersion", "Data", "Size", "CustomerType", "CreatedBy", "Thumbnail" }
                        .ToDictionary(c => c, c => template.Table.Columns.Contains(c) ? template[c] : null);
                    values["ID"] = template["ID"];
                    if (Convert.ToInt32(template["ID"]) < 0)
                        values["ID"] = Convert.ToInt32(Database.Fill("INSERT INTO crm_Templates (Name) VALUES (@Name); SELECT LAST_INSERT_ID()", CommandType.Text, values).Tables[0].Rows[0][0]);
                    Database.Execute("UPDATE crm_Templates SET Name = @Name, TemplateType = @TemplateType, EditorVersion = @EditorVersion, Data = @Data, Size = @Size, " +
                        "CustomerType = @CustomerType, CreatedBy = @CreatedBy, Thumbnail = @Thumbnail WHERE ID = @ID", CommandType.Text, values);
                    ShellData.Fill(answer.Templates, "SELECT * FROM crm_Templates WHERE ID = @ID", "ID", values["ID"]);
                    break;
                case "CampaignCreateRequest":
                    CreateCampaign(data.Tables["Jobs"].Rows[0]);
                    break;
                case "CampaignSetStatusRequest":
                    var job = data.Tables["Jobs"].Rows[0];
                    Database.Execute("UPDATE crm_Jobs SET Status = @Status WHERE ID = @ID", CommandType.Text, ShellData.Parameters("Status", job["Status"], "ID", job["ID"]));
                    break;
                default:
                    throw new NotSupportedException("The CRM request " + data.DataSetName + " is not answered by this server.");
            }
            return ShellData.Answer(answer);
        }

        static readonly string[] Lists = { "Carriers", "Cities", "ContractTerms", "ContractTypes", "Ethnicity", "Locations", "PlanCharacteristics",
            "PlanOptions", "Plans", "ProductFeatures", "Referals", "SalesPeople", "SalesPeopleActivations", "States", "Zips", "MobilePhones" };

        // A stored filter (or a new one, id -1) with the locations (the stores under their tree),
        // states, carriers and their contract types and terms to choose from, those in its lists
        // (or all, when a list is empty) selected, and its cities and zips.
        static void LoadFilter(CRMFilters answer, int id)
        {
            var stored = id < 0 ? null : Database.Fill("SELECT * FROM crm_Filters WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", id)).Tables[0];
            if (stored != null && stored.Rows.Count == 0)
                return;
            if (stored == null)
                answer.Filters.Rows.Add(-1, null, null, false, null, "0");
            else
                ShellData.Fill(answer.Filters, "SELECT * FROM crm_Filters WHERE ID = @ID", "ID", id);
            // The save slip reads the criteria as strings: an empty one is "".
            foreach (var column in answer.Filters.Columns.Cast<DataColumn>().Where(c => c.DataType == typeof(string) && answer.Filters[0].IsNull(c)))
                answer.Filters[0][column] = "";
            Func<string, string> list = name => stored == null || stored.Rows[0].IsNull(name) ? "" : (string)stored.Rows[0][name];
            ShellData.Fill(answer.FilterStates, "SELECT ID, COALESCE(Name, Code) AS Name, @All = '' OR CONCAT('|', @All) LIKE CONCAT('%|', ID, '|%') AS Selected FROM States ORDER BY Name",
                "All", list("States"));
            ShellData.Fill(answer.FilterCarriers, "SELECT ID, Name, @All = '' OR CONCAT('|', @All) LIKE CONCAT('%|', ID, '|%') AS Selected FROM Carriers WHERE IsActive = 1 ORDER BY Name",
                "All", list("Carriers"));
            ShellData.Fill(answer.FilterLocations, "SELECT ID, Name, ParentID, LocationTypeID, @All = '' OR CONCAT('|', @All) LIKE CONCAT('%|', ID, '|%') AS Selected FROM Locations WHERE Active = 1 " +
                "UNION ALL SELECT s.ID, s.Nick, COALESCE(l.ParentID, -1), 4, @All = '' OR CONCAT('|', @All) LIKE CONCAT('%|', s.ID, '|%') FROM stores s LEFT JOIN StoreLocations l ON l.StoreID = s.ID",
                "All", list("Locations"));
            ShellData.Fill(answer.FilterContractTypes, "SELECT ID, Name, CarrierID, @All = '' OR CONCAT('|', @All) LIKE CONCAT('%|', ID, '|%') AS Selected FROM CarrierContractTypes WHERE IsActive = 1",
                "All", list("ContractTypes"));
            ShellData.Fill(answer.FilterContractTerms, "SELECT ID, Term AS Name, CarrierID, @All = '' OR CONCAT('|', @All) LIKE CONCAT('%|', ID, '|%') AS Selected FROM CarrierContractTerms WHERE IsActive = 1",
                "All", list("ContractTerms"));
            foreach (var city in list("Cities").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                answer.FilterCities.Rows.Add(city);
            foreach (var zip in list("Zips").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                answer.FilterZips.Rows.Add(zip);
        }

        // Keeps the slip's key^value pairs and lists in the filter's row (a new one for a negative
        // id); the filter's id.
        static int SaveFilter(int id, DataRow slip)
        {
            var values = ((string)slip["Filter"]).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(pair => pair.Split('^')).ToDictionary(pair => pair[0], pair => (object)pair[1]);
            foreach (var name in Lists)
                values[name] = slip[name];
            values["ID"] = id;
            if (id < 0)
                values["ID"] = Convert.ToInt32(Database.Fill("INSERT INTO crm_Filters (Name) VALUES (@Name); SELECT LAST_INSERT_ID()", CommandType.Text, values).Tables[0].Rows[0][0]);
            Database.Execute("UPDATE crm_Filters SET " + string.Join(", ", values.Keys.Where(k => k != "ID").Select(k => k + " = @" + k)) + " WHERE ID = @ID",
                CommandType.Text, values);
            return (int)values["ID"];
        }

        static DataTable RunFilter(int id)
        {
            var customers = Database.Fill("crm_RunFilter", CommandType.StoredProcedure, ShellData.Parameters("pFilterID", id)).Tables[0];
            customers.TableName = "Customers";
            return customers;
        }

        // Logs the campaign with the number of its customers and, for an e-mail template, records
        // its message to each of them who has an address and takes marketing e-mail.
        static void CreateCampaign(DataRow job)
        {
            var customers = RunFilter(Convert.ToInt32(job["FilterID"]));
            var template = Database.Fill("SELECT TemplateType, Data FROM crm_Templates WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", job["TemplateID"])).Tables[0].Rows[0];
            if (Convert.ToInt32(template["TemplateType"]) == 0)
            {
                var data = template.IsNull("Data") ? "" : (string)template["Data"];
                var subject = data.Split('\n')[0];
                foreach (var customer in customers.Rows.Cast<DataRow>().Where(c => !c.IsNull("Email") && (string)c["Email"] != "" && Convert.ToInt32(c["IsMarketingDoNotEmail"]) == 0))
                {
                    Database.Execute("INSERT INTO EmailOutbox (EmailTo, Subject, Body) VALUES (@EmailTo, @Subject, @Body)", CommandType.Text,
                        ShellData.Parameters("EmailTo", customer["Email"], "Subject", subject, "Body", data.Substring(Math.Min(data.Length, subject.Length + 1))));
                }
            }
            Database.Execute("INSERT INTO crm_Jobs (FilterID, TemplateID, LocationID, CreateUser, ClientIdentity, Filter, Template, QtyRows) " +
                "VALUES (@FilterID, @TemplateID, @LocationID, @CreateUser, @ClientIdentity, @Filter, @Template, @QtyRows)", CommandType.Text,
                ShellData.Parameters("FilterID", job["FilterID"], "TemplateID", job["TemplateID"], "LocationID", job["LocationID"], "CreateUser", job["CreateUser"],
                    "ClientIdentity", job["ClientIdentity"], "Filter", job["Filter"], "Template", job["Template"], "QtyRows", customers.Rows.Count));
        }
    }
}
