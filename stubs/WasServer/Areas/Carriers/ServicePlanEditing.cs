// Part of the WAS server stand-in (stubs/WasServer): the service plan editors' saves and lists,
// handed on by the carriers' IServicePlanManager (Areas/Carriers/ServicePlanManager.cs): a new or
// edited service plan (077 ServicePlanManager's "Add New Plan" and "Modify This Plan", 104
// ServicePlanEditForm) with the plan options it offers, the markets it is available in and the
// commissions of its Commission tab (kept as the pricing matrix keeps them, Areas/Commissions), its
// plan codes (the custom command "UpdatePlanCodes"), a new or edited plan option (104
// ServicePlanOptionEditForm, with its commissions too), a plan option group looked up by id, the
// additional parameters' lists (plan, feature, account and line types, account categories) and the account categories a
// plan or plan option is sold to, a plan's or option's features (entity queries PlanFeatures,
// ServicePlanFeatures, ServicePlanOptionFeatures, FeatureChanges), and the carriers window's activation note rules; on the tables
// of Database/24_carriers.sql and ServicePlanCodes (21_customers.sql).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using BusinessBase;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Contract.ServicePlanManagements;
using MelreVex.Wireless.Contracts.CommissionTools;
using WasServer.Services;
using WasServer.Sql;
using WW.Common.Data;

namespace WasServer.Areas.Carriers
{
    public static class ServicePlanEditing
    {
        // ---- Plans and plan options ---------------------------------------------------------------

        public static CreateNewServicePlanOutMsg CreatePlan(CreateNewServicePlanInputMsg inputMsg)
        {
            ShellData.Session();
            var id = Insert("INSERT INTO ps_ServicePlans (GroupID, CarrierID, ServicePlanName) " +
                            "SELECT g.ID, g.CarrierID, @Name FROM ps_ServicePlanGroups g WHERE g.ID = @GroupID",
                ShellData.Parameters("GroupID", inputMsg.NewServicePlan.ServicePlanGroupID, "Name", inputMsg.NewServicePlan.ServicePlanName));
            if (id == 0)
                throw new InvalidOperationException("Service Plan Group (ID: " + inputMsg.NewServicePlan.ServicePlanGroupID + ") not found.");
            inputMsg.NewServicePlan.ID = id;
            SavePlan(inputMsg);
            return new CreateNewServicePlanOutMsg { NewServicePlanIdentity = id };
        }

        /// <summary>Stores the plan's fields, the plan options it offers, its markets and commissions.</summary>
        public static void SavePlan(CreateNewServicePlanInputMsg inputMsg)
        {
            ShellData.Session();
            var p = inputMsg.NewServicePlan;
            Execute("UPDATE ps_ServicePlans SET ServicePlanName = @Name, PlanDescription = @Description, Network = @Network, ServiceArea = @ServiceArea, " +
                    "AirtimeMinutes = @Airtime, MonthlyFee = @Fee, StartDate = @StartDate, EndDate = @EndDate, Active = @Active, ReferenceNum = @Ref, " +
                    "IsFeatureOnly = @FeatureOnly, Fruit_PlanTypeID = @PlanType, Fruit_UsedByID = @UsedBy, Fruit_LineTypeID = @LineType, " +
                    "Fruit_IsCorporate = @Corporate, OfferBook_PackageID = @Package, OfferBook_ComponentID = @Component WHERE ID = @ID",
                ShellData.Parameters("Name", p.ServicePlanName, "Description", p.PlanDescription, "Network", p.Network, "ServiceArea", p.ServiceArea,
                    "Airtime", p.AirtimeMinutesSpecified ? (object)p.AirtimeMinutes : null, "Fee", p.MonthlyFeeSpecified ? (object)p.MonthlyFee : null,
                    "StartDate", p.StartDateSpecified ? (object)p.StartDate : null, "EndDate", p.EndDateSpecified ? (object)p.EndDate : null,
                    "Active", p.IsActive ? "Y" : "N", "Ref", p.ReferenceNumber, "FeatureOnly", p.IsFeatureOnly, "PlanType", p.Fruit_PlanTypeID,
                    "UsedBy", p.Fruit_UsedByID, "LineType", p.Fruit_LineTypeID, "Corporate", p.Fruit_IsCorporate, "Package", p.OfferBook_PackageID,
                    "Component", p.OfferBook_PlanProductDependency_ComponentID, "ID", p.ID));
            Execute("DELETE FROM ps_ServicePlan2Options WHERE ServicePlanID = @ID", ShellData.Parameters("ID", p.ID));
            foreach (var link in inputMsg.ServicePlanPlanOptions ?? new ServicePlan2ServicePlanOptionData[0])
                Execute("INSERT INTO ps_ServicePlan2Options (ServicePlanID, ServicePlanOptionID, IsDefault) VALUES (@ID, @OptionID, @IsDefault)",
                    ShellData.Parameters("ID", p.ID, "OptionID", link.SerivicePlanOptionID, "IsDefault", link.IsDefault));
            SaveMarkets(p.ID, false, inputMsg.AvailableMarkets);
            new Commissions.CommissionTool().SaveServicePlans(OfItem(p.ID, inputMsg.Commissions));
        }

        public static ServicePlanOptionCreateNewOutMsg CreateOption(ServicePlanOptionCreateNewInputMsg inputMsg)
        {
            ShellData.Session();
            var o = inputMsg.NewServicePlanOption;
            o.ID = Insert("INSERT INTO ps_ServicePlanOptions (GroupID, CarrierID, ShortName) VALUES (@GroupID, @CarrierID, @ShortName)",
                ShellData.Parameters("GroupID", o.GroupID, "CarrierID", o.CarrierID, "ShortName", o.ShortName));
            SaveOption(inputMsg);
            return new ServicePlanOptionCreateNewOutMsg { NewServicePlanOptionID = o.ID };
        }

        public static void SaveOption(ServicePlanOptionCreateNewInputMsg inputMsg)
        {
            ShellData.Session();
            var o = inputMsg.NewServicePlanOption;
            Execute("UPDATE ps_ServicePlanOptions SET ShortName = @ShortName, FullName = @FullName, MonthlyFee = @Fee, Active = @Active, ReferenceNum = @Ref, " +
                    "EffectiveStartDate = @StartDate, EffectiveEndDate = @EndDate, CarrierDefault = @CarrierDefault, ServicePlanOptionCode = @Code, " +
                    "Fruit_FeatureTypeID = @FeatureType, Fruit_LineTypeID = @LineType, Fruit_UsedByID = @UsedBy, OfferBook_ComponentID = @Component, " +
                    "OfferBook_AccountLevel = @AccountLevel WHERE ID = @ID",
                ShellData.Parameters("ShortName", o.ShortName, "FullName", o.FullName, "Fee", o.MonthlyFeeSpecified ? (object)o.MonthlyFee : null,
                    "Active", o.IsActive ? "Y" : "N", "Ref", o.ReferenceNumber, "StartDate", o.EffectiveStartDateSpecified ? (object)o.EffectiveStartDate : null,
                    "EndDate", o.EffectiveEndDateSpecified ? (object)o.EffectiveEndDate : null, "CarrierDefault", o.CarrierDefault, "Code", o.ServicePlanOptionCode,
                    "FeatureType", o.Fruit_FeatureTypeID, "LineType", o.Fruit_LineTypeID, "UsedBy", o.Fruit_UsedByID,
                    "Component", o.OfferBook_FeatureProductDependency_ComponentID, "AccountLevel", o.OfferBook_AccountLevel, "ID", o.ID));
            SaveMarkets(o.ID, true, inputMsg.AvailableMarkets);
            new Commissions.CommissionTool().SavePlanOptions(OfItem(o.ID, inputMsg.Commissions));
        }

        // The Commission tab's values (one for each term, contract type, market and commission
        // type; none without the commissions right) come without their plan's or option's id.
        static ComissionValue[] OfItem(int itemId, ComissionValue[] values)
        {
            foreach (var v in values ?? new ComissionValue[0])
                v.ServicePlanID = itemId;
            return values;
        }

        static void SaveMarkets(int itemId, bool option, AvailableMarketData[] markets)
        {
            foreach (var m in markets ?? new AvailableMarketData[0])
                Execute("REPLACE INTO ps_AvailableMarkets (ItemID, IsOption, MarketID, IsAvailable) VALUES (@ItemID, @IsOption, @MarketID, @IsAvailable)",
                    ShellData.Parameters("ItemID", itemId, "IsOption", option, "MarketID", m.MarketID.ToString(), "IsAvailable", m.IsAvailable));
        }

        public static LoadServicePlanOptionGroupItemOutMsg OptionGroup(LoadServicePlanOptionGroupItemInputMsg inMsg)
        {
            ShellData.Session();
            return new LoadServicePlanOptionGroupItemOutMsg
            {
                ServicePlanOptionGroup = Rows("SELECT * FROM ps_ServicePlanOptionGroups WHERE ID = @ID", "ID", inMsg.ServicePlanOptionGroupID).Select(Customers.ServicePlans.OptionGroupData).FirstOrDefault()
            };
        }

        /// <summary>Every plan group, plan, plan option and the options the plans offer (the plan
        /// editor's group look-up, 072's LoadServicePlanGroupAndServicePlans).</summary>
        public static LoadServicePlanGroupOutMsg Groups()
        {
            ShellData.Session();
            return new LoadServicePlanGroupOutMsg
            {
                ServicePlanGroups = Rows("SELECT * FROM ps_ServicePlanGroups ORDER BY GroupName").Select(Customers.ServicePlans.GroupData).ToArray(),
                ServicePlans = Rows("SELECT * FROM ps_ServicePlans ORDER BY ServicePlanName").Select(Customers.ServicePlans.PlanData).ToArray(),
                ServicePlanOptions = Rows("SELECT * FROM ps_ServicePlanOptions ORDER BY ShortName").Select(Customers.ServicePlans.Option).ToArray(),
                ServicePlan2PlanOptions = Customers.ServicePlans.Links()
            };
        }

        /// <summary>The custom command "UpdatePlanCodes": the plan code grid's added, changed and
        /// deleted rows (Id, Code, ServicePlanId); answers the plan's codes.</summary>
        public static DataSet PlanCodes(DataSet data)
        {
            var table = data.Tables[0];
            var planId = 0;
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    Execute("DELETE FROM ServicePlanCodes WHERE ID = @ID", ShellData.Parameters("ID", row["Id", DataRowVersion.Original]));
                    continue;
                }
                planId = Convert.ToInt32(row["ServicePlanId"]);
                if (row.RowState == DataRowState.Added)
                    Insert("INSERT INTO ServicePlanCodes (ServicePlanID, Code) VALUES (@PlanID, @Code)", ShellData.Parameters("PlanID", planId, "Code", row["Code"]));
                else if (row.RowState == DataRowState.Modified)
                    Execute("UPDATE ServicePlanCodes SET Code = @Code, ServicePlanID = @PlanID WHERE ID = @ID",
                        ShellData.Parameters("Code", row["Code"], "PlanID", planId, "ID", row["Id"]));
            }
            var result = new DataSet();
            result.Tables.Add(Database.Fill("SELECT ID AS Id, Code, ServicePlanID AS ServicePlanId FROM ServicePlanCodes WHERE ServicePlanID = @PlanID ORDER BY Code",
                CommandType.Text, ShellData.Parameters("PlanID", planId)).Tables[0].Copy());
            return result;
        }

        // ---- Plan features (the entity queries of the plan editor's features page) --------------------

        [EntityQuery("PlanFeatures")]
        public static ServiceMessage PlanFeatures(ServiceMessage query)
        {
            ShellData.Session();
            var active = (query.GetValue("PlanFeatures") as Entity)?.GetValue("IsActive");
            return ShellData.Entities("PlanFeatures", typeof(PlanFeature), Database.Fill(
                "SELECT ID, Name, IsActive FROM pm_PlanFeatures WHERE (@IsActive IS NULL OR IsActive = @IsActive) ORDER BY Name",
                CommandType.Text, ShellData.Parameters("IsActive", active)).Tables[0]);
        }

        /// <summary>The plan's features (checked, at their rates).</summary>
        [EntityQuery("ServicePlanFeatures")]
        public static ServiceMessage Features(ServiceMessage query)
        {
            ShellData.Session();
            return ShellData.Entities("ServicePlanFeatures", typeof(ServicePlanFeatures), Database.Fill(
                "SELECT s.ItemID AS ServicePlanID, s.FeatureID AS PFeatureID, f.Name AS PFeatureName, s.Rate, 1 AS IsChecked FROM ps_ServicePlanFeatures s " +
                "JOIN pm_PlanFeatures f ON f.ID = s.FeatureID WHERE s.ItemID = @ID AND s.IsOption = 0 ORDER BY f.Name",
                CommandType.Text, ShellData.Parameters("ID", ((ServicePlanFeatures)query.GetValue("ServicePlanFeatures")).ServicePlanID)).Tables[0]);
        }

        /// <summary>The plan option's product features (checked, at their rates).</summary>
        [EntityQuery("ServicePlanOptionFeatures")]
        public static ServiceMessage OptionFeatures(ServiceMessage query)
        {
            ShellData.Session();
            return ShellData.Entities("ServicePlanOptionFeatures", typeof(ServicePlanOptionFeatures), Database.Fill(
                "SELECT s.ItemID AS ServicePlanOptionID, s.FeatureID, f.Name AS FeatureName, s.Rate, 1 AS IsChecked FROM ps_ServicePlanFeatures s " +
                "JOIN pm_Features f ON f.ID = s.FeatureID WHERE s.ItemID = @ID AND s.IsOption = 1 ORDER BY f.Name",
                CommandType.Text, ShellData.Parameters("ID", ((ServicePlanOptionFeatures)query.GetValue("ServicePlanOptionFeatures")).ServicePlanOptionID)).Tables[0]);
        }

        /// <summary>The plan's or option's changed feature rows: a checked one is kept at its rate, an unchecked one dropped.</summary>
        [EntityQuery("FeatureChanges")]
        public static ServiceMessage SaveFeatures(ServiceMessage query)
        {
            ShellData.Session();
            foreach (Entity f in (FLCollection)query.GetValue("FeatureChanges"))
            {
                var plan = f as ServicePlanFeatures;
                var option = f as ServicePlanOptionFeatures;
                Execute((plan?.IsChecked ?? option.IsChecked) ? "REPLACE INTO ps_ServicePlanFeatures (ItemID, IsOption, FeatureID, Rate) VALUES (@ID, @IsOption, @FeatureID, @Rate)"
                        : "DELETE FROM ps_ServicePlanFeatures WHERE ItemID = @ID AND IsOption = @IsOption AND FeatureID = @FeatureID",
                    ShellData.Parameters("ID", plan?.ServicePlanID ?? option.ServicePlanOptionID, "IsOption", option != null,
                        "FeatureID", plan?.PFeatureID ?? option.FeatureID, "Rate", plan?.Rate ?? option.Rate));
            }
            return null;
        }

        // ---- Additional parameters ----------------------------------------------------------------

        /// <summary>A list of the additional parameters (ID, Name) in its table of the client's data set.</summary>
        public static WirelessDataSet Types(string table, string where = "", int type = 0)
        {
            ShellData.Session();
            var rows = Database.Fill("SELECT ID, Name FROM " + table + where + " ORDER BY Name", CommandType.Text, ShellData.Parameters("Type", type)).Tables[0];
            rows.TableName = table;
            var result = new WirelessDataSet();
            result.Merge(rows);
            return result;
        }

        public static List<string> Categories(int accountTypeId)
        {
            ShellData.Session();
            return Rows("SELECT Name FROM AccountCategories WHERE AccountTypeID = @Type ORDER BY Name", "Type", accountTypeId).Select(r => (string)r["Name"]).ToList();
        }

        public static List<string> CategoryNames(int accountTypeId, List<int> categoryIds)
        {
            ShellData.Session();
            return Rows("SELECT ID, Name FROM AccountCategories WHERE AccountTypeID = @Type ORDER BY Name", "Type", accountTypeId)
                .Where(r => categoryIds != null && categoryIds.Contains(Convert.ToInt32(r["ID"]))).Select(r => (string)r["Name"]).ToList();
        }

        /// <summary>The ids of the categories named in &lt;Root&gt;&lt;item&gt;name&lt;/item&gt;...&lt;/Root&gt;.</summary>
        public static List<int> CategoryIDs(string xmlItems)
        {
            ShellData.Session();
            var names = Items(xmlItems);
            return Rows("SELECT ID, Name FROM AccountCategories ORDER BY ID").Where(r => names.Contains((string)r["Name"])).Select(r => Convert.ToInt32(r["ID"])).ToList();
        }

        public static List<int> ItemCategoryIDs(int itemId, bool option)
        {
            ShellData.Session();
            return Rows("SELECT CategoryID FROM ps_AccountCategories WHERE ItemID = @ID AND IsOption = @IsOption ORDER BY CategoryID", "ID", itemId, "IsOption", option)
                .Select(r => Convert.ToInt32(r["CategoryID"])).ToList();
        }

        /// <summary>The plan's or option's categories become those of &lt;Root&gt;&lt;item&gt;id&lt;/item&gt;...&lt;/Root&gt;
        /// (the list holds every category when the editor shows all chosen). A plan not yet stored has none.</summary>
        public static bool SaveItemCategories(int itemId, string xmlItemsIDs, bool option)
        {
            ShellData.Session();
            if (itemId <= 0)
                return false;
            Execute("DELETE FROM ps_AccountCategories WHERE ItemID = @ID AND IsOption = @IsOption", ShellData.Parameters("ID", itemId, "IsOption", option));
            foreach (var category in Items(xmlItemsIDs).Distinct())
                Execute("INSERT INTO ps_AccountCategories (ItemID, IsOption, CategoryID) VALUES (@ID, @IsOption, @CategoryID)",
                    ShellData.Parameters("ID", itemId, "IsOption", option, "CategoryID", Convert.ToInt32(category)));
            return true;
        }

        static List<string> Items(string xml)
        {
            return XElement.Parse(xml).Elements("item").Select(e => e.Value).ToList();
        }

        // ---- Activation note rules ------------------------------------------------------------------

        public static CarrierNoteRuleData[] NoteRules()
        {
            ShellData.Session();
            return Rows("SELECT * FROM CarrierNoteRules ORDER BY CarrierID, Priority, ID").Select(r => new CarrierNoteRuleData(
                Convert.ToInt32(r["Notetype"]), Convert.ToInt32(r["Priority"]), Convert.ToInt32(r["AssignedUserID"]), r["Status"] as string,
                r["TextOfNote"] as string, Convert.ToInt32(r["Days"]), Convert.ToInt32(r["CarrierID"]), Convert.ToInt32(r["ContractTypeId"]),
                Convert.ToInt32(r["TermId"]), Convert.ToInt32(r["ProductId"]), Convert.ToInt32(r["PlanId"]), Convert.ToInt32(r["PlanOptionId"]),
                Convert.ToInt32(r["CreatedUser"]), r["PhoneDescription"] as string) { Identity = Convert.ToInt32(r["ID"]) }).ToArray();
        }

        /// <summary>Adds the rules (an identity of 0 or less) or updates them; answers their identities.</summary>
        public static int[] SaveNoteRules(CarrierNoteRuleData[] rules)
        {
            ShellData.Session();
            return (rules ?? new CarrierNoteRuleData[0]).Select(n =>
            {
                var p = ShellData.Parameters("CarrierID", n.CarrierID, "Notetype", n.Notetype, "Priority", n.Priority, "AssignedUserID", n.AssignedUserID,
                    "Status", n.Status, "TextOfNote", n.TextOfNote, "Days", n.Days, "ContractTypeId", n.ContractTypeId, "TermId", n.TermId,
                    "ProductId", n.ProductId, "PlanId", n.PlanId, "PlanOptionId", n.PlanOptionId, "CreatedUser", n.CreatedUser, "PhoneDescription", n.PhoneDescription);
                if (n.Identity <= 0)
                    return Insert("INSERT INTO CarrierNoteRules (" + string.Join(", ", p.Keys) + ") VALUES (" + string.Join(", ", p.Keys.Select(k => "@" + k)) + ")", p);
                var keys = p.Keys.ToList();
                p["ID"] = n.Identity;
                Execute("UPDATE CarrierNoteRules SET " + string.Join(", ", keys.Select(k => k + " = @" + k)) + " WHERE ID = @ID", p);
                return n.Identity;
            }).ToArray();
        }

        public static int[] DeleteNoteRules(int[] ids)
        {
            ShellData.Session();
            return (ids ?? new int[0]).Where(id => Execute("DELETE FROM CarrierNoteRules WHERE ID = @ID", ShellData.Parameters("ID", id)) > 0).ToArray();
        }

        // ---- Helpers ----------------------------------------------------------------------------------

        static IEnumerable<DataRow> Rows(string sql, params object[] nameValues)
        {
            return Database.Fill(sql, CommandType.Text, ShellData.Parameters(nameValues)).Tables[0].Rows.Cast<DataRow>();
        }

        static int Execute(string sql, IDictionary<string, object> parameters)
        {
            return Database.Execute(sql, CommandType.Text, parameters);
        }

        /// <summary>Runs an INSERT and answers the new row's identity (0 when it added none).</summary>
        static int Insert(string sql, IDictionary<string, object> parameters)
        {
            using (var connection = Database.Open())
            {
                using (var command = Database.Command(connection, sql, CommandType.Text, parameters))
                    if (command.ExecuteNonQuery() == 0)
                        return 0;
                using (var last = Database.Command(connection, "SELECT LAST_INSERT_ID()", CommandType.Text, null))
                    return Convert.ToInt32(last.ExecuteScalar());
            }
        }
    }
}
