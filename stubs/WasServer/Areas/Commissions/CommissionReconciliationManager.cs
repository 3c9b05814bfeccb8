// Part of the WAS server stand-in (stubs/WasServer): ICommissionReconciliationManagerService, the
// carrier commission reconciliation's templates (107's template manager and editor): a template is
// kept whole as the client sent it (CommissionTemplates, Database/27_commissions.sql) with its name,
// carrier and default mark; a new template offers the stored carriers, payment states and fields
// (CommissionTemplateFields), a carrier's commissions are its commission types. No commission
// engine stands behind it: the reconciliation runs (RunReconciliation, match, unmatch, post) are
// recorded in CommissionReconciliationRequests and answer what is stored (no reconciliation is
// running, the log of recorded runs); nothing is matched or paid.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using ValnoLia.Contract.CommissionReconciliationManager;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Commissions
{
    public class CommissionReconciliationManager : ICommissionReconciliationManagerService
    {
        public Template GetNewTemplate()
        {
            ShellData.Session();
            var template = new Template();
            foreach (DataRow row in Rows("SELECT ID, Name FROM Carriers WHERE IsActive = 1 ORDER BY Name"))
                template.Carriers.Add(new Carrier { Id = Convert.ToInt32(row["ID"]), Name = row["Name"].ToString() });
            foreach (var state in GetPaymentStates())
                template.PaymentStates.Add(state);
            // The first carrier with its commissions (the editor asks for them only when the carrier
            // is changed), the stored fields, product types (the commission items) and payment types
            // (the commission types), and the first criteria chosen.
            template.CarrierId = template.Carriers.Count > 0 ? template.Carriers[0].Id : -1;
            template.Commissions.Copy(GetCommissionsForCarrier(template.CarrierId));
            foreach (DataRow row in Fields("Action"))
                template.Actions.Add(new FieldMapValue(Convert.ToInt32(row["ID"]), row["Name"].ToString(), "", ""));
            foreach (DataRow row in Rows("SELECT ID, Name FROM CommissionItemTypes ORDER BY ID"))
                template.ProductTypes.Add(new FieldMapValue(Convert.ToInt32(row["ID"]), row["Name"].ToString(), "", ""));
            foreach (DataRow row in Fields("Map"))
                template.Maps.Add(new FieldMap(Convert.ToInt32(row["ID"]), row["Name"].ToString(), ""));
            foreach (DataRow row in Fields("Formula"))
                template.Formulas.Add(new Formula(template) { Id = Convert.ToInt32(row["ID"]), CriteriaText = row["Name"].ToString(), FieldList = row["FieldList"].ToString() });
            foreach (DataRow row in Rows("SELECT ID, Name FROM CommissionTypes ORDER BY ID"))
                template.PaymentTypes.Add(new Item(Convert.ToInt32(row["ID"]), row["Name"].ToString()));
            template.SelectedFormulaId = template.Formulas[0].Id;
            return template;
        }

        public Template ReadTemplate(int id)
        {
            ShellData.Session();
            var row = Rows("SELECT Body FROM CommissionTemplates WHERE ID = @ID", "ID", id).FirstOrDefault();
            if (row == null)
                return null;
            using (var reader = XmlReader.Create(new StringReader(row["Body"].ToString())))
            {
                var template = (Template)Serializer.ReadObject(reader);
                template.Id = id;
                return template;
            }
        }

        public FieldMapValueCommissionCollection GetCommissionsForCarrier(int carrierid)
        {
            ShellData.Session();
            var list = new FieldMapValueCommissionCollection();
            foreach (DataRow row in Rows("SELECT ID, Name FROM CarrierCommissionTypes WHERE CarrierID = @CarrierID ORDER BY Name", "CarrierID", carrierid))
                list.Add(new FieldMapValueCommission { Id = Convert.ToInt32(row["ID"]), Name = row["Name"].ToString() });
            return list;
        }

        public int SaveTemplate(Template template)
        {
            var user = ShellData.Session().AccountName;
            var body = new StringWriter();
            using (var writer = XmlWriter.Create(body))
                Serializer.WriteObject(writer, template);
            var values = ShellData.Parameters("ID", template.Id, "Name", template.Name, "CarrierID", template.CarrierId, "Body", body.ToString(), "User", user);
            if (template.Id > 0 && Database.Execute("UPDATE CommissionTemplates SET Name = @Name, CarrierID = @CarrierID, Body = @Body, ModifiedTS = NOW(), ModifiedUser = @User WHERE ID = @ID", CommandType.Text, values) > 0)
                return template.Id;
            return Convert.ToInt32(Database.Fill("INSERT INTO CommissionTemplates (Name, CarrierID, Body, CreatedUser, ModifiedUser) VALUES (@Name, @CarrierID, @Body, @User, @User); SELECT LAST_INSERT_ID()",
                CommandType.Text, values).Tables[0].Rows[0][0]);
        }

        public void DeleteTemplate(int id)
        {
            ShellData.Session();
            Database.Execute("DELETE FROM CommissionTemplates WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", id));
        }

        public TemplateList GetTemplateList()
        {
            ShellData.Session();
            var list = new TemplateList();
            foreach (DataRow row in Rows("SELECT t.*, c.Name AS CarrierName FROM CommissionTemplates t LEFT JOIN Carriers c ON c.ID = t.CarrierID ORDER BY t.Name"))
                list.Add(new TemplateShort
                {
                    Id = Convert.ToInt32(row["ID"]),
                    Name = row["Name"].ToString(),
                    CarrierId = Convert.ToInt32(row["CarrierID"]),
                    CarrierName = row["CarrierName"].ToString(),
                    IsDefault = Convert.ToBoolean(row["IsDefault"]),
                    CreatedTS = (DateTime)row["CreatedTS"],
                    CreatedUser = row["CreatedUser"].ToString(),
                    ModifiedTS = (DateTime)row["ModifiedTS"],
                    ModifiedUser = row["ModifiedUser"].ToString(),
                });
            return list;
        }

        public ItemsCollection GetPaymentStates()
        {
            ShellData.Session();
            var states = new ItemsCollection();
            foreach (DataRow row in Rows("SELECT ID, Name FROM CommissionPaymentStates ORDER BY ID"))
                states.Add(new Item(Convert.ToInt32(row["ID"]), row["Name"].ToString()));
            return states;
        }

        public void SetIsDefaultTemplate(int templateId)
        {
            ShellData.Session();
            Database.Execute("UPDATE CommissionTemplates SET IsDefault = (ID = @ID) WHERE CarrierID = (SELECT CarrierID FROM (SELECT CarrierID FROM CommissionTemplates WHERE ID = @ID) t)",
                CommandType.Text, ShellData.Parameters("ID", templateId));
        }

        // ---- Reconciliation runs: recorded, none is run ----------------------------------------

        public ReconciliationResponse GetReconcileResponse2() => null;
        public Reconciliation GetReconcile() => null;

        public void RunReconciliation(ReconciliationRequest request) => Record("RunReconciliation", request != null && request.Template != null ? request.Template.Id : 0, 0, 0);
        public void CancelReconcile(int userid) => Record("CancelReconcile", 0, 0, 0);
        public void PostReconcile(int processid, DateTime paymentdate, int userid) => Record("PostReconcile", processid, 0, 0);
        public Reconciliation UnmatchLine(int processid, int carriercommissionid, int dealercommissionid) { Record("UnmatchLine", processid, carriercommissionid, dealercommissionid); return null; }
        public Reconciliation MatchLines(int processid, int carriercommissionid, int dealercommissionid) { Record("MatchLines", processid, carriercommissionid, dealercommissionid); return null; }

        public ReconciliationResponseCollection GetReconciliationLog()
        {
            ShellData.Session();
            return new ReconciliationResponseCollection();
        }

        static void Record(string operation, int processId, int carrierCommissionId, int dealerCommissionId)
        {
            var user = ShellData.Session().AccountName;
            Database.Execute("INSERT INTO CommissionReconciliationRequests (Operation, ProcessID, CarrierCommissionID, DealerCommissionID, UserName) VALUES (@Operation, @ProcessID, @CarrierCommissionID, @DealerCommissionID, @UserName)",
                CommandType.Text, ShellData.Parameters("Operation", operation, "ProcessID", processId, "CarrierCommissionID", carrierCommissionId, "DealerCommissionID", dealerCommissionId, "UserName", user));
        }

        static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(Template));

        static DataRow[] Fields(string list) => Rows("SELECT ID, Name, FieldList FROM CommissionTemplateFields WHERE List = @List ORDER BY ID", "List", list);

        static DataRow[] Rows(string sql, params object[] nameValues)
        {
            return Database.Fill(sql, CommandType.Text, ShellData.Parameters(nameValues)).Tables[0].Rows.Cast<DataRow>().ToArray();
        }
    }
}
