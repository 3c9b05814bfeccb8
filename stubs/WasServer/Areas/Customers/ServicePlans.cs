// Part of the WAS server stand-in (stubs/WasServer): the stored service plans as the activation
// screens look them up one by one (072's InternalServicePlanManager.FindServicePlanByID and
// FindServicePlanOptionByID, through the carriers' IServicePlanManager, Areas/Carriers, which
// hands them here): a plan (ps_ServicePlans), the plan options and their groups
// (ps_ServicePlanOptions, ps_ServicePlanOptionGroups), a plan group (ps_ServicePlanGroups), the
// plans' codes (ServicePlanCodes, Database/21_customers.sql) and the option codes of a plan's
// carrier (PlanOptionCodes), with the plan options a plan offers and the markets a plan or option
// is or isn't available in as the plan editors stored them (Areas/Carriers/ServicePlanEditing.cs;
// a market not named is available).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelreVex.Wireless.Contract.ServicePlanManagements;
using MelreVex.Wireless.Contracts.CommissionTools;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Customers
{
    public static class ServicePlans
    {
        public static LoadServicePlanOutMsg Plan(LoadServicePlanInputMsg inMsg)
        {
            ShellData.Session();
            return new LoadServicePlanOutMsg
            {
                ServicePlans = Rows("SELECT * FROM ps_ServicePlans WHERE ID = @ID", "ID", inMsg.ServicePlanID).Select(PlanData).ToArray(),
                ServicePlan2PlanOptions = Links(" WHERE ServicePlanID = @ID", inMsg.ServicePlanID)
            };
        }

        internal static ServicePlanData PlanData(DataRow r)
        {
            return new ServicePlanData
            {
                ID = Convert.ToInt32(r["ID"]), ServicePlanGroupID = Convert.ToInt32(r["GroupID"]), ServicePlanName = (string)r["ServicePlanName"],
                PlanDescription = Text(r["PlanDescription"]), Network = Text(r["Network"]), ServiceArea = Text(r["ServiceArea"]),
                AirtimeMinutes = r["AirtimeMinutes"] as int? ?? 0, AirtimeMinutesSpecified = r["AirtimeMinutes"] != DBNull.Value,
                MonthlyFee = r["MonthlyFee"] as decimal? ?? 0, ReportingMonthlyFee = r["MonthlyFee"] as decimal? ?? 0, MonthlyFeeSpecified = r["MonthlyFee"] != DBNull.Value,
                StartDate = r["StartDate"] as DateTime? ?? DateTime.MinValue, StartDateSpecified = r["StartDate"] != DBNull.Value,
                EndDate = r["EndDate"] as DateTime? ?? DateTime.MinValue, EndDateSpecified = r["EndDate"] != DBNull.Value,
                IsActive = Convert.ToBoolean(r["IsActive"]), ReferenceNumber = Text(r["ReferenceNum"]) ?? "", IsFeatureOnly = Convert.ToBoolean(r["IsFeatureOnly"]),
                Fruit_PlanTypeID = Convert.ToInt32(r["Fruit_PlanTypeID"]), Fruit_UsedByID = Convert.ToInt32(r["Fruit_UsedByID"]), Fruit_LineTypeID = Convert.ToInt32(r["Fruit_LineTypeID"]),
                Fruit_IsCorporate = Convert.ToBoolean(r["Fruit_IsCorporate"]), OfferBook_PackageID = Convert.ToInt32(r["OfferBook_PackageID"]),
                OfferBook_PlanProductDependency_ComponentID = Convert.ToInt32(r["OfferBook_ComponentID"])
            };
        }

        /// <summary>The plan options the plans offer (every plan's, or that of @ID).</summary>
        internal static ServicePlan2ServicePlanOptionData[] Links(string where = "", int id = 0)
        {
            return Rows("SELECT * FROM ps_ServicePlan2Options" + where, "ID", id).Select(r => new ServicePlan2ServicePlanOptionData
                { ServicePlanID = Convert.ToInt32(r["ServicePlanID"]), SerivicePlanOptionID = Convert.ToInt32(r["ServicePlanOptionID"]), IsDefault = Convert.ToBoolean(r["IsDefault"]) }).ToArray();
        }

        /// <summary>Every option, or the one asked for ([null] when there is none, as the caller reads it).</summary>
        public static LoadServicePlanOptionsOutMsg Options(LoadServicePlanOptionsInputMsg inputMsg)
        {
            ShellData.Session();
            var one = inputMsg != null && inputMsg.ServicePlanOptionIDSpecified;
            var options = Rows("SELECT * FROM ps_ServicePlanOptions" + (one ? " WHERE ID = @ID" : "") + " ORDER BY ShortName", "ID", one ? inputMsg.ServicePlanOptionID : 0).Select(Option).ToArray();
            return new LoadServicePlanOptionsOutMsg
            {
                ServicePlanOptions = one && options.Length == 0 ? new ServicePlanOptionData[1] : options,
                ServicePlan2PlanOptions = new ServicePlan2ServicePlanOptionData[0]
            };
        }

        public static LoadServicePlanOptionGroupOutMsg OptionGroups()
        {
            ShellData.Session();
            return new LoadServicePlanOptionGroupOutMsg
            {
                ServicePlanOptionGroups = Rows("SELECT * FROM ps_ServicePlanOptionGroups ORDER BY GroupName").Select(OptionGroupData).ToArray(),
                ServicePlanOptions = Options(null).ServicePlanOptions
            };
        }

        public static LoadServicePlanGroupItemOutMsg Group(LoadServicePlanGroupItemInputMsg inMsg)
        {
            ShellData.Session();
            return new LoadServicePlanGroupItemOutMsg
            {
                ServicePlanGroup = Rows("SELECT * FROM ps_ServicePlanGroups WHERE ID = @ID", "ID", inMsg.ServicePlanGroupID).Select(GroupData).FirstOrDefault()
            };
        }

        /// <summary>The plans' (or options') availability by market, as stored (ServicePlanID: the plan's or option's id).</summary>
        public static LoadAvailableMarketStatusoutMsg Markets(bool option)
        {
            ShellData.Session();
            return new LoadAvailableMarketStatusoutMsg
            {
                AvailableMarkets = Rows("SELECT * FROM ps_AvailableMarkets WHERE IsOption = @IsOption", "IsOption", option).Select(r => new AvailableMarketData
                    { ServicePlanID = Convert.ToInt32(r["ItemID"]), MarketID = new Guid((string)r["MarketID"]), IsAvailable = Convert.ToBoolean(r["IsAvailable"]) }).ToArray()
            };
        }

        /// <summary>A line's plan options: none is stored (no plan has options here).</summary>
        public static ActivationGetOutMsg Activation()
        {
            ShellData.Session();
            return new ActivationGetOutMsg { ActivationPlanOptions = new ActivationPlanOptionData[0] };
        }

        /// <summary>An edited line saved from its activation screen (ActivationUpdate): its fields, its term's months
        /// (a system term or one of the carrier's, as the screen offers both) and its dealer code when one is chosen.
        /// Its plan options are none (no plan has options here).</summary>
        public static void UpdateActivation(UpdateActivationInputMsg inMsg)
        {
            ShellData.Session();
            var a = inMsg.Activation;
            Database.Execute("UPDATE activations SET applicationID = @applicationID, approvedLines = @approvedLines, activationDate = @activationDate, " +
                             "cancelDate = @cancelDate, accountNumber = @accountNumber, deposit = @deposit, depositDescription = @depositDescription, " +
                             "userName = @userName, referral = @referral, BillingAddressStreetOne = @street1, BillingAddressStreetTwo = @street2, " +
                             "BillingAddressCity = @city, BillingAddressState = @state, BillingAddressZip = @zip, StoreID = @StoreID, PinCode = @PinCode, " +
                             "ContractTermID = @ContractTermID, ContractTypeID = @ContractTypeID, CancelReasonCodeID = @CancelReasonCodeID, " +
                             "CancelReasonNote = @CancelReasonNote, ServicePlanCodeID = @ServicePlanCodeID, CarrierCodeID = @CarrierCodeID, " +
                             "contractTerms = COALESCE((SELECT t.Term FROM ContractTerms t WHERE t.ID = @ContractTermID), (SELECT t.Term FROM CarrierContractTerms t WHERE t.ID = @ContractTermID)) " +
                             "WHERE lineNumber = @lineNumber", CommandType.Text, ShellData.Parameters(
                "applicationID", a.ApplicationId, "approvedLines", a.ApprovedLines, "activationDate", a.ActivationDateSpecified ? (object)a.ActivationDate : DBNull.Value,
                "cancelDate", a.CancelDateSpecified ? (object)a.CancelDate : DBNull.Value, "accountNumber", a.AccountNumber, "deposit", a.Deposit,
                "depositDescription", a.DepositDescription, "userName", a.UserName, "referral", a.Referral, "street1", a.BillingAddressStreetOne,
                "street2", a.BillingAddressStreetTwo, "city", a.BillingAddressCity, "state", a.BillingAddressState, "zip", a.BillingAddressZip,
                "StoreID", a.StoreID, "PinCode", a.PinCode, "ContractTermID", a.ContractTermID, "ContractTypeID", a.ContractTypeID,
                "CancelReasonCodeID", a.CancelReasonCodeID, "CancelReasonNote", a.CancelReasonNote, "ServicePlanCodeID", a.PlanCodeId,
                "CarrierCodeID", a.MasterDealerCodeIDSpecified ? (object)a.MasterDealerCodeID : DBNull.Value, "lineNumber", a.ActivationID));
        }

        /// <summary>The carriers' custom command "GetServicePlanCodes": every plan's codes.</summary>
        public static DataSet Codes()
        {
            var result = new DataSet();
            result.Tables.Add(Database.Fill("SELECT ID AS ServicePlanCodeID, Code, ServicePlanID AS ServicePlanId FROM ServicePlanCodes ORDER BY Code", CommandType.Text).Tables[0].Copy());
            return result;
        }

        /// <summary>The option codes of the options of the plan's carrier.</summary>
        public static LoadServicePlanOptionCodesOutMsg OptionCodes(int servicePlanId)
        {
            ShellData.Session();
            return new LoadServicePlanOptionCodesOutMsg
            {
                ServicePlanOptionCodes = Rows("SELECT c.ID, c.PlanOptionID, c.Name FROM PlanOptionCodes c JOIN ps_ServicePlanOptions o ON o.ID = c.PlanOptionID " +
                                              "JOIN ps_ServicePlans p ON p.CarrierID = o.CarrierID WHERE p.ID = @ID ORDER BY c.Name", "ID", servicePlanId)
                    .Select(r => new ServicePlanOptionCodeData { ID = Convert.ToInt32(r["ID"]), ServicePlanOptionID = Convert.ToInt32(r["PlanOptionID"]), Name = (string)r["Name"] }).ToArray()
            };
        }

        internal static ServicePlanOptionGroupData OptionGroupData(DataRow r)
        {
            return new ServicePlanOptionGroupData { ID = Convert.ToInt32(r["ID"]), Name = (string)r["GroupName"], IsActive = Convert.ToBoolean(r["IsActive"]), CarrierID = Convert.ToInt32(r["CarrierID"]), ReferenceNumber = Text(r["ReferenceNum"]) };
        }

        internal static ServicePlanGroupData GroupData(DataRow r)
        {
            return new ServicePlanGroupData { ID = Convert.ToInt32(r["ID"]), Name = (string)r["GroupName"], IsActive = Convert.ToBoolean(r["IsActive"]), CarrierID = Convert.ToInt32(r["CarrierID"]), ReferenceNumber = Text(r["ReferenceNum"]) };
        }

        internal static ServicePlanOptionData Option(DataRow r)
        {
            return new ServicePlanOptionData
            {
                ID = Convert.ToInt32(r["ID"]), CarrierID = Convert.ToInt32(r["CarrierID"]), GroupID = Convert.ToInt32(r["GroupID"]), ShortName = (string)r["ShortName"],
                FullName = Text(r["FullName"]), ReferenceNumber = Text(r["ReferenceNum"]) ?? "", IsActive = Convert.ToBoolean(r["IsActive"]),
                MonthlyFee = r["MonthlyFee"] as decimal? ?? 0, MonthlyFeeSpecified = r["MonthlyFee"] != DBNull.Value,
                EffectiveStartDate = r["EffectiveStartDate"] as DateTime? ?? DateTime.MinValue, EffectiveStartDateSpecified = r["EffectiveStartDate"] != DBNull.Value,
                EffectiveEndDate = r["EffectiveEndDate"] as DateTime? ?? DateTime.MinValue, EffectiveEndDateSpecified = r["EffectiveEndDate"] != DBNull.Value,
                CarrierDefault = Convert.ToBoolean(r["CarrierDefault"]), ServicePlanOptionCode = Text(r["ServicePlanOptionCode"]),
                Fruit_FeatureTypeID = Convert.ToInt32(r["Fruit_FeatureTypeID"]), Fruit_LineTypeID = Convert.ToInt32(r["Fruit_LineTypeID"]), Fruit_UsedByID = Convert.ToInt32(r["Fruit_UsedByID"]),
                OfferBook_FeatureProductDependency_ComponentID = Convert.ToInt32(r["OfferBook_ComponentID"]), OfferBook_AccountLevel = Convert.ToBoolean(r["OfferBook_AccountLevel"])
            };
        }

        static IEnumerable<DataRow> Rows(string sql, params object[] nameValues)
        {
            return Database.Fill(sql, CommandType.Text, ShellData.Parameters(nameValues)).Tables[0].Rows.Cast<DataRow>();
        }

        static string Text(object value)
        {
            return value == DBNull.Value ? null : Convert.ToString(value);
        }
    }
}
