// Part of the WAS server stand-in (stubs/WasServer): 077's reconciliation templates as
// IServicePlanManager (Areas/Carriers/ServicePlanManager.cs) lists, updates and creates them for
// CommissionReconciliationTemplate. They are the stored templates of CommissionTemplates
// (Database/27_commissions.sql, 107's template manager lists the same rows): the sheet layout 077
// sends (the template with its commission item and type settings) is kept whole in the row's
// Layout; a row without one is listed by its id and name only (its sheet's columns empty, as the
// window reads them). A new commission type setting is
// numbered on its save (after the highest kept), and a removed one is dropped from its layout.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using MelreVex.Wireless.Contract.ServicePlanManagements;
using MelreVex.Wireless.Contracts.CommissionTools;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Commissions
{
    public static class ReconciliationTemplates
    {
        static readonly XmlSerializer Serializer = new XmlSerializer(typeof(UpdateReconciliationTemplateInputMsg));

        public static GetReconciliationTemplatesOutMsg Get()
        {
            ShellData.Session();
            var templates = new List<ReconciliationTemplateData>();
            var items = new List<ReconciliationTemplateCommissionItemData>();
            var types = new List<ReconciliationTemplateCommissionTypeData>();
            foreach (DataRow row in Database.Fill("SELECT ID, Name, Layout FROM CommissionTemplates ORDER BY Name", CommandType.Text, null).Tables[0].Rows)
            {
                var id = Convert.ToInt32(row["ID"]);
                var layout = row["Layout"] is string xml
                    ? (UpdateReconciliationTemplateInputMsg)Serializer.Deserialize(new StringReader(xml))
                    : new UpdateReconciliationTemplateInputMsg { Template = new ReconciliationTemplateData { SheetName = "", FirstRow = "", LastRow = "", RecordType = "",
                        AccountName = "", PhoneNumber = "", ESN = "", SIM = "", ReferenceID = "", Note = "" } };
                layout.Template.ID = id;
                layout.Template.Name = row["Name"].ToString();
                templates.Add(layout.Template);
                foreach (var item in layout.CommissionItemTemplates ?? new ReconciliationTemplateCommissionItemData[0]) { item.TemplateID = id; items.Add(item); }
                foreach (var type in layout.CommissionTypeTemplates ?? new ReconciliationTemplateCommissionTypeData[0]) { type.TemplateID = id; types.Add(type); }
            }
            return new GetReconciliationTemplatesOutMsg { Templates = templates.ToArray(), CommissionItemTemplates = items.ToArray(), CommissionTypeTemplates = types.ToArray() };
        }

        public static void Update(UpdateReconciliationTemplateInputMsg msg)
        {
            var user = ShellData.Session().AccountName;
            Number(msg);
            Database.Execute("UPDATE CommissionTemplates SET Name = @Name, Layout = @Layout, ModifiedTS = NOW(), ModifiedUser = @User WHERE ID = @ID", CommandType.Text,
                ShellData.Parameters("ID", msg.Template.ID, "Name", msg.Template.Name, "Layout", Xml(msg), "User", user));
        }

        public static CreateNewReconciliationTemplateOutMsg Create(UpdateReconciliationTemplateInputMsg msg)
        {
            var user = ShellData.Session().AccountName;
            Number(msg);
            return new CreateNewReconciliationTemplateOutMsg
            {
                Identity = Convert.ToInt32(Database.Fill("INSERT INTO CommissionTemplates (Name, Body, Layout, CreatedUser, ModifiedUser) VALUES (@Name, '', @Layout, @User, @User); SELECT LAST_INSERT_ID()", CommandType.Text,
                    ShellData.Parameters("Name", msg.Template.Name, "Layout", Xml(msg), "User", user)).Tables[0].Rows[0][0])
            };
        }

        // The commission type settings of those ids are dropped from the templates that keep them.
        public static void RemoveCommissionTypes(int[] ids)
        {
            ShellData.Session();
            foreach (var layout in Layouts().Where(l => (l.Value.CommissionTypeTemplates ?? new ReconciliationTemplateCommissionTypeData[0]).Any(t => ids.Contains(t.ID))))
            {
                layout.Value.CommissionTypeTemplates = layout.Value.CommissionTypeTemplates.Where(t => !ids.Contains(t.ID)).ToArray();
                Database.Execute("UPDATE CommissionTemplates SET Layout = @Layout WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", layout.Key, "Layout", Xml(layout.Value)));
            }
        }

        // The kept layouts by template id.
        static IEnumerable<KeyValuePair<int, UpdateReconciliationTemplateInputMsg>> Layouts()
        {
            return Database.Fill("SELECT ID, Layout FROM CommissionTemplates WHERE Layout IS NOT NULL", CommandType.Text, null).Tables[0].Rows.Cast<DataRow>()
                .Select(r => new KeyValuePair<int, UpdateReconciliationTemplateInputMsg>(Convert.ToInt32(r["ID"]), (UpdateReconciliationTemplateInputMsg)Serializer.Deserialize(new StringReader((string)r["Layout"])))).ToList();
        }

        // Numbers the new commission type settings (id 0 or less) after the highest kept or sent.
        static void Number(UpdateReconciliationTemplateInputMsg msg)
        {
            var types = msg.CommissionTypeTemplates ?? new ReconciliationTemplateCommissionTypeData[0];
            var last = Layouts().SelectMany(l => l.Value.CommissionTypeTemplates ?? new ReconciliationTemplateCommissionTypeData[0]).Concat(types).Select(t => t.ID).Concat(new[] { 0 }).Max();
            foreach (var type in types.Where(t => t.ID <= 0))
                type.ID = ++last;
        }

        static string Xml(UpdateReconciliationTemplateInputMsg msg)
        {
            var text = new StringWriter();
            Serializer.Serialize(text, msg);
            return text.ToString();
        }
    }
}
