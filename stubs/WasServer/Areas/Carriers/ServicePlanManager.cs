// Part of the WAS server stand-in (stubs/WasServer): IServicePlanManager, the carriers and service
// plans of the carriers window (104 CarriersForm through 072's InternalServicePlanManager) and of
// the service plan manager (077): carriers with their contract terms, contract types, commission
// types, dealer codes and markets (and the markets' stores), the system dictionaries, and new
// plan groups and plan option groups, on the tables of Database/24_carriers.sql; the plan
// editors' saves and the activation note rules in Areas/Carriers/ServicePlanEditing.cs. The
// carrier's own systems stand behind none of it: a new carrier starts with nothing of its own, its
// chargeback rules are none (none is stored), and its accounts are what "SaveCarrierAccounts"
// stored. The operations no screen reaches are refused (each says why).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Contract.ServicePlanManagements;
using MelreVex.Wireless.Contracts.CommissionTools;
using WasServer.Services;
using WasServer.Sql;
using WW.Common.Data;

namespace WasServer.Areas.Carriers
{
    public class ServicePlanManager : IServicePlanManager
    {
        // ---- Carriers ------------------------------------------------------------------------

        public LoadCarriersOutMsg CarriersGet(LoadCarriersInputMsg inputMsg)
        {
            ShellData.Session();
            var one = inputMsg != null && inputMsg.CarrierIDSpecified;
            var where = one ? " WHERE CarrierID = @CarrierID" : "";
            var p = ShellData.Parameters("CarrierID", one ? inputMsg.CarrierID : 0);
            return new LoadCarriersOutMsg
            {
                Carriers = Rows("SELECT * FROM Carriers" + (one ? " WHERE ID = @CarrierID" : "") + " ORDER BY Name", p).Select(Carrier).ToArray(),
                ContractTerms = Rows("SELECT * FROM CarrierContractTerms" + where + " ORDER BY CarrierID, Term", p).Select(Term).ToArray(),
                ContractTypes = Rows("SELECT * FROM CarrierContractTypes" + where + " ORDER BY CarrierID, Name", p).Select(ContractType).ToArray(),
                CommissionTypes = Rows("SELECT * FROM CarrierCommissionTypes" + where + " ORDER BY CarrierID, Name", p).Select(CommissionType).ToArray(),
                CarrierMarkets = Rows("SELECT * FROM CarrierMarkets" + where + " ORDER BY CarrierID, Name", p).Select(Market).ToArray(),
                Dealers = Rows("SELECT * FROM DealerCodes" + where + " ORDER BY CarrierID, Code", p).Select(Dealer).ToArray()
            };
        }

        public CarrierCreateNewOutMsg CarrierCreateNew(CarrierCreateNewInputMsg inMsg)
        {
            ShellData.Session();
            var carrier = inMsg.NewCarrier;
            var id = Insert("INSERT INTO Carriers (Name, IsActive, ReferenceNumber, ServerName, ManagedByDealer, SystemCarrierId) " +
                            "VALUES (@Name, @IsActive, @ReferenceNumber, @ServerName, 1, @SystemCarrierId)",
                ShellData.Parameters("Name", carrier.Name, "IsActive", carrier.IsActive, "ReferenceNumber", carrier.ReferenceNumber,
                    "ServerName", carrier.ServerName, "SystemCarrierId", carrier.SystemCarrierId));
            return new CarrierCreateNewOutMsg
            {
                NewCarrierIdentity = id,
                CarrierTerms = new CarrierContractTermData[0],
                CarrierTypes = new CarrierContractTypeData[0],
                CarrierMarkets = new CarrierMarketData[0],
                CarrierCommissions = new CarrierCommissionTypeData[0],
                MarketStores = new MarketStoreData[0]
            };
        }

        public void RemoveCarriers(RemoveCarrierInputMsg inMsg)
        {
            ShellData.Session();
            foreach (var id in inMsg.indentityDeletedCarriers ?? new int[0])
            {
                var p = ShellData.Parameters("ID", id);
                Execute("DELETE FROM CarrierMarketStores WHERE MarketIdentity IN (SELECT Identity FROM CarrierMarkets WHERE CarrierID = @ID)", p);
                foreach (var table in new[] { "CarrierMarkets", "CarrierContractTerms", "CarrierContractTypes", "CarrierCommissionTypes", "DealerCodes" })
                    Execute("DELETE FROM " + table + " WHERE CarrierID = @ID", p);
                Execute("DELETE FROM Carriers WHERE ID = @ID", p);
            }
        }

        /// <summary>Saves the carriers and the terms, types, commission types and dealer codes sent
        /// with them (an item without an identity is added); answers the saved items in the order sent.</summary>
        public UpdateCarrierOutMsg UpdateCarriers(UpdateCarrierInputMsg inMsg)
        {
            ShellData.Session();
            foreach (var c in inMsg.Carriers ?? new CarrierData[0])
                Execute("UPDATE Carriers SET Name = @Name, IsActive = @IsActive, ReferenceNumber = @ReferenceNumber WHERE ID = @ID",
                    ShellData.Parameters("Name", c.Name, "IsActive", c.IsActive, "ReferenceNumber", c.ReferenceNumber, "ID", c.ID));
            foreach (var t in inMsg.ContractTerms ?? new CarrierContractTermData[0])
                t.ID = Save("CarrierContractTerms", t.ID, ShellData.Parameters("CarrierID", t.CarrierID, "Term", t.Term, "IsActive", t.IsActive,
                    "ReferenceNumber", t.ReferenceNumber, "IsDefault", t.IsDefault));
            foreach (var t in inMsg.ContractTypes ?? new CarrierContractTypeData[0])
                t.ID = Save("CarrierContractTypes", t.ID, ShellData.Parameters("CarrierID", t.CarrierID, "Name", t.Name, "IsActive", t.IsActive,
                    "ReferenceNumber", t.ReferenceNumber, "IsDefault", t.IsDefault));
            foreach (var t in inMsg.CommissionTypes ?? new CarrierCommissionTypeData[0])
                t.ID = Save("CarrierCommissionTypes", t.ID, ShellData.Parameters("CarrierID", t.CarrierID, "Name", t.Name, "IsActive", t.IsActive,
                    "ReferenceNumber", t.ReferenceNumber));
            foreach (var d in inMsg.Dealers ?? new DealerData[0])
                d.ID = SaveDealer(d);
            return new UpdateCarrierOutMsg { ContractTerms = inMsg.ContractTerms, ContractTypes = inMsg.ContractTypes, CommissionTypes = inMsg.CommissionTypes };
        }

        public LoadStoreOutMsg LoadStore(LoadStoreInputMsg inputMsg)
        {
            ShellData.Session();
            var row = Rows("SELECT ID, Nick FROM stores WHERE ID = @ID", ShellData.Parameters("ID", inputMsg.StoreID)).FirstOrDefault();
            return new LoadStoreOutMsg { Store = row == null ? null : Store(row) };
        }

        /// <summary>The system dictionaries: the active stores, contract terms, commission types and contract types.</summary>
        public LoadSystemDictionariesOutMsg LoadSystemDictionaries(object filter)
        {
            ShellData.Session();
            return new LoadSystemDictionariesOutMsg
            {
                Stores = Rows("SELECT ID, Nick FROM stores WHERE active = 'Y' ORDER BY Nick").Select(Store).ToArray(),
                ContractTerms = Rows("SELECT * FROM ContractTerms ORDER BY Term").Select(r => new CarrierContractTermData
                    { ID = Convert.ToInt32(r["ID"]), Term = Convert.ToInt32(r["Term"]), IsActive = true }).ToArray(),
                CommissionTypes = Rows("SELECT * FROM CommissionTypes ORDER BY Name").Select(r => new CarrierCommissionTypeData
                    { ID = Convert.ToInt32(r["ID"]), Name = (string)r["Name"], ReferenceNumber = Text(r["ReferenceNumber"]), IsActive = true }).ToArray(),
                ContractTypes = Rows("SELECT * FROM ContractTypes ORDER BY Name").Select(SystemContractType).ToArray()
            };
        }

        /// <summary>The system contract types, as the carrier's.</summary>
        public LoadSystemCarrierContractTypesOutMsg LoadSystemCarrierContractTypes(LoadSystemCarrierContractTypesInputMsg filter)
        {
            ShellData.Session();
            var types = Rows("SELECT * FROM ContractTypes ORDER BY Name").Select(SystemContractType).ToArray();
            foreach (var t in types)
                t.CarrierID = filter.CarrierId;
            return new LoadSystemCarrierContractTypesOutMsg { carrierContractTypes = types };
        }

        // ---- Contract types, contract terms, commission types ------------------------------------

        public CarrierContractTypeData[] GetCarrierContractTypes(int carrierId)
        {
            ShellData.Session();
            return Rows("SELECT * FROM CarrierContractTypes WHERE CarrierID = @CarrierID ORDER BY Name", ShellData.Parameters("CarrierID", carrierId))
                .Select(ContractType).ToArray();
        }

        public CreateNewCarrireContractTypeOutMsg CreateNewCarrierContractType(CreateNewCarrireContractTypeInputMsg inputMsg)
        {
            ShellData.Session();
            return new CreateNewCarrireContractTypeOutMsg
            {
                addedItemIdentities = inputMsg.addedItems.Select(t => Save("CarrierContractTypes", 0, ShellData.Parameters("CarrierID", t.CarrierID,
                    "Name", t.Name, "IsActive", t.IsActive, "ReferenceNumber", t.ReferenceNumber, "IsDefault", t.IsDefault))).ToArray()
            };
        }

        public void DeleteCarrierContractType(DeleteCarrierContractTypeInputMsg inputMsg)
        {
            ShellData.Session();
            foreach (var item in inputMsg.indentityDeletedItems)
                Execute("DELETE FROM CarrierContractTypes WHERE ID = @ID AND CarrierID = @CarrierID",
                    ShellData.Parameters("ID", item.ContractTypeIdentity, "CarrierID", item.CarrierIdentity));
        }

        public void ChangeActiveStatusContractTypes(ChangeActiveStatusInputMsg inputMsg)
        {
            SetActive("CarrierContractTypes", inputMsg);
        }

        public CreateNewCarrierContractTermOutMsg CreateNewCarrierContractTerm(CreateNewCarrierContractTermInputMsg inputMsg)
        {
            ShellData.Session();
            return new CreateNewCarrierContractTermOutMsg
            {
                addedItemIdentities = inputMsg.addedItems.Select(t => Save("CarrierContractTerms", 0, ShellData.Parameters("CarrierID", t.CarrierID,
                    "Term", t.Term, "IsActive", t.IsActive, "ReferenceNumber", t.ReferenceNumber, "IsDefault", t.IsDefault))).ToArray()
            };
        }

        public void DeleteCarrierContractTerm(DeleteCarrierContractTermInputMsg inputMsg)
        {
            ShellData.Session();
            foreach (var item in inputMsg.deletedItems)
                Execute("DELETE FROM CarrierContractTerms WHERE ID = @ID AND CarrierID = @CarrierID",
                    ShellData.Parameters("ID", item.TermIdentities, "CarrierID", item.CarrierIdentity));
        }

        public void ChangeActiveStatusContractTerms(ChangeActiveStatusInputMsg inputMsg)
        {
            SetActive("CarrierContractTerms", inputMsg);
        }

        public CreateNewCarrierCommissionTypeOutMsg CreateNewCarrierCommissionType(CreateNewCarrierCommissionTypeInputMsg inputMsg)
        {
            ShellData.Session();
            return new CreateNewCarrierCommissionTypeOutMsg
            {
                addedItemIdentities = inputMsg.addedItems.Select(t => Save("CarrierCommissionTypes", 0, ShellData.Parameters("CarrierID", t.CarrierID,
                    "Name", t.Name, "IsActive", t.IsActive, "ReferenceNumber", t.ReferenceNumber))).ToArray()
            };
        }

        public void DeleteCarrierCommissionType(DeleteCarrierCommissionTypeInputMsg inputMsg)
        {
            ShellData.Session();
            foreach (var item in inputMsg.deletedIdentities)
                Execute("DELETE FROM CarrierCommissionTypes WHERE ID = @ID AND CarrierID = @CarrierID",
                    ShellData.Parameters("ID", item.CommissionTypeIdentity, "CarrierID", item.CarrierIdentity));
        }

        public void ChangeActiveStatusCommissionTypes(ChangeActiveStatusInputMsg inputMsg)
        {
            SetActive("CarrierCommissionTypes", inputMsg);
        }

        // ---- Markets -------------------------------------------------------------------------

        /// <summary>The market asked for (when one is) and the markets' stores that are active.</summary>
        public LoadMarketsOutMsg GetMarketStores(LoadMarketsInputMsg inputMsg)
        {
            return MarketStores(inputMsg, "Y");
        }

        public LoadMarketsOutMsg GetMarketStoresInactive(LoadMarketsInputMsg inputMsg)
        {
            return MarketStores(inputMsg, "N");
        }

        LoadMarketsOutMsg MarketStores(LoadMarketsInputMsg inputMsg, string active)
        {
            ShellData.Session();
            var one = inputMsg != null && inputMsg.MarketIDSpecified;
            var p = ShellData.Parameters("Identity", one ? inputMsg.MarketID : System.Guid.Empty, "active", active);
            return new LoadMarketsOutMsg
            {
                Market = one ? Rows("SELECT * FROM CarrierMarkets WHERE Identity = @Identity", p).Select(Market).FirstOrDefault() : null,
                MarketStores = Rows("SELECT ms.MarketIdentity, ms.StoreID FROM CarrierMarketStores ms JOIN stores s ON s.ID = ms.StoreID WHERE s.active = @active" +
                                    (one ? " AND ms.MarketIdentity = @Identity" : "") + " ORDER BY ms.MarketIdentity, s.Nick", p)
                    .Select(r => new MarketStoreData(Guid(r["MarketIdentity"]), Convert.ToInt32(r["StoreID"]))).ToArray()
            };
        }

        public void CreateNewCarrierMarket(CreateNewCarrierMarketInputMsg inputMsg)
        {
            ShellData.Session();
            foreach (var m in inputMsg.addedItems)
                Execute("INSERT INTO CarrierMarkets (Identity, Name, CarrierID, IsActive, ReferenceNumber, QuavonixId) VALUES (@Identity, @Name, @CarrierID, @IsActive, @ReferenceNumber, @QuavonixId)",
                    ShellData.Parameters("Identity", m.Identity.ToString(), "Name", m.Name, "CarrierID", m.CarrierID, "IsActive", m.IsActive,
                        "ReferenceNumber", m.ReferenceNumber, "QuavonixId", m.QuavonixId));
        }

        public bool ModifyCarrierMarket(CarrierMarketData market)
        {
            ShellData.Session();
            return Execute("UPDATE CarrierMarkets SET Name = @Name, IsActive = @IsActive, ReferenceNumber = @ReferenceNumber WHERE Identity = @Identity",
                ShellData.Parameters("Name", market.Name, "IsActive", market.IsActive, "ReferenceNumber", market.ReferenceNumber, "Identity", market.Identity.ToString())) > 0;
        }

        public void DeleteCarrierMarket(DeleteCarrierMarketInputMsg inputMsg)
        {
            ShellData.Session();
            foreach (var id in inputMsg.deletedIdentities)
            {
                var p = ShellData.Parameters("Identity", id.ToString());
                Execute("DELETE FROM CarrierMarketStores WHERE MarketIdentity = @Identity", p);
                Execute("DELETE FROM CarrierMarkets WHERE Identity = @Identity", p);
            }
        }

        public void ChangeActiveStatusCarrierMarket(ChangeActiveStatusCarrierMarketInputMsg inputMsg)
        {
            ShellData.Session();
            foreach (var id in inputMsg.Identities)
                Execute("UPDATE CarrierMarkets SET IsActive = @IsActive WHERE Identity = @Identity AND CarrierID = @CarrierID",
                    ShellData.Parameters("IsActive", inputMsg.NewActiveStatus, "Identity", id.ToString(), "CarrierID", inputMsg.CarrierID));
        }

        /// <summary>Moves the stores from their markets to the new one.</summary>
        public void ChangeStoreMarket(ChangeStoreMarketInputMsg inputMsg)
        {
            ShellData.Session();
            foreach (var ms in inputMsg.OldMarketStores)
            {
                Execute("DELETE FROM CarrierMarketStores WHERE MarketIdentity = @Old AND StoreID = @StoreID",
                    ShellData.Parameters("Old", ms.MarketIdentity.ToString(), "StoreID", ms.StoreIdentity));
                if (inputMsg.NewMarketID != System.Guid.Empty)
                    Execute("REPLACE INTO CarrierMarketStores (MarketIdentity, StoreID) VALUES (@New, @StoreID)",
                        ShellData.Parameters("New", inputMsg.NewMarketID.ToString(), "StoreID", ms.StoreIdentity));
            }
        }

        // ---- Dealer codes --------------------------------------------------------------------

        public DealerCreateNewOutMsg DealerCreateNew(DealerCreateNewInputMsg inMsg)
        {
            ShellData.Session();
            return new DealerCreateNewOutMsg { NewDealerIdentities = inMsg.NewDealers.Select(d => { d.ID = 0; return SaveDealer(d); }).ToArray() };
        }

        public void DealerUpdate(DealerUpdateInputMsg update)
        {
            ShellData.Session();
            foreach (var d in update.Dealers)
                SaveDealer(d);
        }

        public void DealerRemove(DealerRemoveInputMsg inputMsg)
        {
            ShellData.Session();
            foreach (var id in inputMsg.DeleteIdentities)
                Execute("DELETE FROM DealerCodes WHERE ID = @ID", ShellData.Parameters("ID", id));
        }

        // ---- Rules and accounts ----------------------------------------------------------------

        /// <summary>Every carrier's activation note rules (table CarrierNoteRules).</summary>
        public LoadCarrierNoteRuleOutMsg LoadCarrierNoteRule(LoadCarrierNoteRuleInputMsg inputMsg)
        {
            return new LoadCarrierNoteRuleOutMsg { items = ServicePlanEditing.NoteRules() };
        }

        /// <summary>The carriers window's save: the note rules deleted.</summary>
        public DeleteCarrierNoteRuleOutMsg DeleteCarrierNoteRule(DeleteCarrierNoteRuleInputMsg inputMsg)
        {
            return new DeleteCarrierNoteRuleOutMsg { indentityDeletedItems = ServicePlanEditing.DeleteNoteRules(inputMsg.indentityDeletedItems) };
        }

        /// <summary>The carriers window's save: the note rules edited.</summary>
        public UpdateCarrierNoteRuleOutMsg UpdateCarrierNoteRule(UpdateCarrierNoteRuleInputMsg inputMsg)
        {
            return new UpdateCarrierNoteRuleOutMsg { updatedItemIdentities = ServicePlanEditing.SaveNoteRules(inputMsg.items) };
        }

        /// <summary>No chargeback rule is stored.</summary>
        public LoadChargebackRuleOutMsg LoadChargebackRule(LoadChargebackRuleInputMsg inputMsg)
        {
            ShellData.Session();
            return new LoadChargebackRuleOutMsg { items = new ChargebackRuleData[0] };
        }

        /// <summary>The carrier's accounting names: "LoadCarrierAccounts" answers the Carrier row
        /// stored by "SaveCarrierAccounts" (the account names are the chart of accounts', which
        /// this host keeps none of).</summary>
        public DataSet ExecuteCustomCommand(string cmdName, DataSet data)
        {
            ShellData.Session();
            if (cmdName == "LoadActivationHistoryLog") return Customers.ActivationHistory.Load(data);
            if (cmdName == "GetServicePlanCodes") return Customers.ServicePlans.Codes();
            if (cmdName == "LoadExternalServiceProperties") return SalesServices.ExternalServices.Properties(data);
            if (cmdName == "UpdatePlanCodes") return ServicePlanEditing.PlanCodes(data);
            var row = data.Tables["Carrier"].Rows[0];
            switch (cmdName)
            {
                case "LoadCarrierAccounts":
                {
                    var result = new DataSet();
                    var table = Database.Fill("SELECT CarrierID, CommissionIncomeAccountID, CAST(NULL AS CHAR(100)) AS CommissionIncomeAccountName, " +
                                              "DepositAccountID, CAST(NULL AS CHAR(100)) AS DepositAccountName, CarrierExportName FROM CarrierAccounts WHERE CarrierID = @CarrierID",
                        CommandType.Text, ShellData.Parameters("CarrierID", row["CarrierID"])).Tables[0].Copy();
                    table.TableName = "Carrier";
                    result.Tables.Add(table);
                    return result;
                }
                case "SaveCarrierAccounts":
                    Execute("REPLACE INTO CarrierAccounts (CarrierID, CommissionIncomeAccountID, DepositAccountID, CarrierExportName, ModifiedUser) " +
                            "VALUES (@CarrierID, @CommissionIncomeAccountID, @DepositAccountID, @CarrierExportName, @ModifiedUser)",
                        row.Table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => row[c]));
                    return new DataSet();
            }
            throw new NotSupportedException("No carrier command \"" + cmdName + "\".");
        }

        // ---- Plan groups -----------------------------------------------------------------------

        public int CreateNewServicePlanGroup(ServicePlanGroupData newPlanGroup)
        {
            return NewGroup("ps_ServicePlanGroups", newPlanGroup.CarrierID, newPlanGroup.Name, newPlanGroup.IsActive, newPlanGroup.ReferenceNumber);
        }

        public int CreateNewServicePlanOptionGroup(ServicePlanOptionGroupData newPlanOptionGroup)
        {
            return NewGroup("ps_ServicePlanOptionGroups", newPlanOptionGroup.CarrierID, newPlanOptionGroup.Name, newPlanOptionGroup.IsActive, newPlanOptionGroup.ReferenceNumber);
        }

        static int NewGroup(string table, int carrierId, string name, bool active, string referenceNumber)
        {
            ShellData.Session();
            return Insert("INSERT INTO " + table + " (CarrierID, GroupName, Active, ReferenceNum) VALUES (@CarrierID, @GroupName, @Active, @ReferenceNum)",
                ShellData.Parameters("CarrierID", carrierId, "GroupName", name, "Active", active ? "Y" : "N", "ReferenceNum", referenceNumber));
        }

        // ---- Service plans, plan options, commissions ---------------------------------------------

        // The plan editors' saves and lists (J81): Areas/Carriers/ServicePlanEditing.cs.
        public WirelessDataSet LoadPlanTypes() { return ServicePlanEditing.Types("Fruit_PlanTypes"); }
        public WirelessDataSet LoadFeatureTypes() { return ServicePlanEditing.Types("Fruit_FeatureType"); }
        public WirelessDataSet LoadAccountTypes() { return ServicePlanEditing.Types("Fruit_UsedBy"); }
        public WirelessDataSet LoadLineTypes(int type) { return ServicePlanEditing.Types("Fruit_LineTypes", " WHERE Type = @Type", type); }
        public List<string> LoadCategories(int accountTypeId) { return ServicePlanEditing.Categories(accountTypeId); }
        public List<string> LoadCategoryNames(int accountTypeId, List<int> categoryIds) { return ServicePlanEditing.CategoryNames(accountTypeId, categoryIds); }
        public List<int> LoadCategoryIDs(string xmlItems) { return ServicePlanEditing.CategoryIDs(xmlItems); }
        public List<int> LoadServicePlanCategoryIDs(int servicePlanId) { return ServicePlanEditing.ItemCategoryIDs(servicePlanId, false); }
        public List<int> LoadServicePlanOptionCategoryIDs(int servicePlanOptionId) { return ServicePlanEditing.ItemCategoryIDs(servicePlanOptionId, true); }
        public bool UpdateServicePlansAccCategory(int servicePlanId, string xmlItemsIDs, bool isAll) { return ServicePlanEditing.SaveItemCategories(servicePlanId, xmlItemsIDs, false); }
        public bool UpdateServicePlanOptionsAccCategory(int servicePlanOptionId, string xmlItemsIDs, bool isAll) { return ServicePlanEditing.SaveItemCategories(servicePlanOptionId, xmlItemsIDs, true); }
        public void RemoveReconciliationTermplateCommissionType(int[] ids) { Commissions.ReconciliationTemplates.RemoveCommissionTypes(ids); }
        public LoadServicePlanGroupItemOutMsg GetServicePlanGroupItem(LoadServicePlanGroupItemInputMsg inMsg) { return Customers.ServicePlans.Group(inMsg); }
        public LoadServicePlanOptionGroupItemOutMsg GetServicePlanOptionGroupItem(LoadServicePlanOptionGroupItemInputMsg inMsg) { return ServicePlanEditing.OptionGroup(inMsg); }
        public LoadServicePlanOutMsg LoadServicePlan(LoadServicePlanInputMsg inMsg) { return Customers.ServicePlans.Plan(inMsg); }
        public LoadServicePlanOptionsOutMsg LoadServicePlanOptions(LoadServicePlanOptionsInputMsg inputMsg) { return Customers.ServicePlans.Options(inputMsg); }
        public LoadServicePlanOptionGroupOutMsg LoadServicePlanOptionGroupAndServicePlanOptions(LoadServicePlanOptionGroupInputMsg inputMsg) { return Customers.ServicePlans.OptionGroups(); }
        public LoadServicePlanGroupOutMsg ServicePlanGroupGet(LoadServicePlanGroupInputMsg inputMsg) { return ServicePlanEditing.Groups(); }
        // No screen deletes a group through these (077's manager runs its own procedures; 072's
        // ServicePlanGroupProcesses.Delete has no tree of plan groups to act in).
        public void RemoveServicePlanGroups(RemoveServicePlanGroupInputMsg inMsg) { throw new NotSupportedException(); }
        public void RemoveServicePlanOptionGroups(RemoveServicePlanOptionGroupInputMsg inMsg) { throw new NotSupportedException(); }
        public CreateNewServicePlanOutMsg CreateNewServicePlan(CreateNewServicePlanInputMsg inputMsg) { return ServicePlanEditing.CreatePlan(inputMsg); }
        public void UpdateServicePlan(CreateNewServicePlanInputMsg inputMsg) { ServicePlanEditing.SavePlan(inputMsg); }
        public ServicePlanOptionCreateNewOutMsg CreateNewServicePlanOption(ServicePlanOptionCreateNewInputMsg inputMsg) { return ServicePlanEditing.CreateOption(inputMsg); }
        public void UpdateServicePlanOption(ServicePlanOptionCreateNewInputMsg inputMsg) { ServicePlanEditing.SaveOption(inputMsg); }
        // The product editor's plan pricing (J76): Areas/Products/ProductPlanPricing.cs.
        public byte[] GetServicePlanOptionsByCarrier(int storeID, int servicePlanID, int productID) { return Products.ProductPlanPricing.Options(storeID, servicePlanID, productID); }
        public void SavePlanOptions(ProductServicePlan[] servicePlans) { Products.ProductPlanPricing.Save(servicePlans); }
        public LoadAvailableMarketStatusoutMsg ServicePlanLoadAvailableMarketData() { return Customers.ServicePlans.Markets(false); }
        public LoadAvailableMarketStatusoutMsg PlanOptionLoadAvailableMarketData() { return Customers.ServicePlans.Markets(true); }
        // Nothing calls these (072's UpdateServicePlanAvailableMarket/UpdatePlanOptionAvailableMarket have no caller).
        public void UpdateServicePlanAvailableStatus(LoadAvailableMarketStatusoutMsg inMsg) { throw new NotSupportedException(); }
        public void UpdatePlanOptionAvailableStatus(LoadAvailableMarketStatusoutMsg inMsg) { throw new NotSupportedException(); }
        public byte[] LoadServicePlanCommission(int servicePlanID) { return Commissions.PlanCommissions.Load(servicePlanID, false); }
        public byte[] LoadPlanOptionCommission(int planOptionID) { return Commissions.PlanCommissions.Load(planOptionID, true); }
        public void SaveServicePlanCommission(SaveServicePlanCommissionInputMsg msg) { throw new NotSupportedException(); }
        public void SavePlanOptionCommission(SavePlanOptionCommissionInputMsg msg) { throw new NotSupportedException(); }
        public void ActivationUpdate(UpdateActivationInputMsg inMsg) { Customers.ServicePlans.UpdateActivation(inMsg); }
        public ActivationGetOutMsg ActivationGet(ActivationGetInputMsg inMsg) { return Customers.ServicePlans.Activation(); }
        public GetCommissionItemTypeOutMsg GetCommissionItemTypes() { return Commissions.CommissionItems.Types(); }
        public int CommissionExpressUpdate(CommissionExpressUpdateInputMsg inputMsg) { return Commissions.PlanCommissions.ExpressUpdate(inputMsg); }
        public GetCommissionOutMsg SearchCommissions(GetCommissionInputMsg searchParam) { throw new NotSupportedException(); }
        public AddECPOutMsg AddECP(AddECPInputMsg input) { throw new NotSupportedException(); }
        public ServicePlanOptionTotalCommission ActivationGetCommissionPlanOptions(int servicePlanID, int contractTermID, int contractTypeID, PlanOptionCommissionData[] selectedPlanOptions) { throw new NotSupportedException(); }
        public GetReconciliationTemplatesOutMsg GetReconciliationTemplates(GetReconciliationTemplatesInputMsg inputMsg) { return Commissions.ReconciliationTemplates.Get(); }
        public void UpdateReconciliationTemplate(UpdateReconciliationTemplateInputMsg msg) { Commissions.ReconciliationTemplates.Update(msg); }
        public CreateNewReconciliationTemplateOutMsg CreateNewReconciliationTemplate(UpdateReconciliationTemplateInputMsg msg) { return Commissions.ReconciliationTemplates.Create(msg); }
        public CreateNewCarrierNoteRuleOutMsg CreateNewCarrierNoteRule(CreateNewCarrierNoteRuleInputMsg inputMsg)
        {
            foreach (var rule in inputMsg.addedItems ?? new CarrierNoteRuleData[0])
                rule.Identity = 0;
            return new CreateNewCarrierNoteRuleOutMsg { addedItemIdentities = ServicePlanEditing.SaveNoteRules(inputMsg.addedItems) };
        }
        public LoadServicePlanOptionCodesOutMsg LoadServicePlanOptionCodes4ServicePlan(int servicePlanId) { return Customers.ServicePlans.OptionCodes(servicePlanId); }

        // ---- Helpers -------------------------------------------------------------------------

        static IEnumerable<DataRow> Rows(string sql, IDictionary<string, object> parameters = null)
        {
            return Database.Fill(sql, CommandType.Text, parameters).Tables[0].Rows.Cast<DataRow>();
        }

        static int Execute(string sql, IDictionary<string, object> parameters)
        {
            return Database.Execute(sql, CommandType.Text, parameters);
        }

        /// <summary>Runs an INSERT and answers the new row's identity.</summary>
        static int Insert(string sql, IDictionary<string, object> parameters)
        {
            using (var connection = Database.Open())
            {
                using (var command = Database.Command(connection, sql, CommandType.Text, parameters))
                    command.ExecuteNonQuery();
                using (var last = Database.Command(connection, "SELECT LAST_INSERT_ID()", CommandType.Text, null))
                    return Convert.ToInt32(last.ExecuteScalar());
            }
        }

        /// <summary>Updates the row of that identity, or adds one when it has none yet (0 or less); answers its identity.</summary>
        static int Save(string table, int id, Dictionary<string, object> values)
        {
            if (id > 0)
            {
                values["ID"] = id;
                Execute("UPDATE " + table + " SET " + string.Join(", ", values.Keys.Where(k => k != "ID").Select(k => k + " = @" + k)) + " WHERE ID = @ID", values);
                return id;
            }
            return Insert("INSERT INTO " + table + " (" + string.Join(", ", values.Keys) + ") VALUES (" + string.Join(", ", values.Keys.Select(k => "@" + k)) + ")", values);
        }

        static int SaveDealer(DealerData d)
        {
            return Save("DealerCodes", d.ID, ShellData.Parameters("CarrierID", d.CarrierID, "Code", d.Code, "IsActive", d.IsActive,
                "ReferenceNumber", d.ReferenceNumber, "StoreID", d.StoreID));
        }

        static void SetActive(string table, ChangeActiveStatusInputMsg inputMsg)
        {
            ShellData.Session();
            foreach (var id in inputMsg.identities)
                Execute("UPDATE " + table + " SET IsActive = @IsActive WHERE ID = @ID AND CarrierID = @CarrierID",
                    ShellData.Parameters("IsActive", inputMsg.SetActive, "ID", id, "CarrierID", inputMsg.CarrierID));
        }

        static string Text(object value)
        {
            return value == DBNull.Value ? null : Convert.ToString(value);
        }

        static Guid Guid(object value)
        {
            return value is Guid g ? g : new Guid(Convert.ToString(value));
        }

        static CarrierData Carrier(DataRow r)
        {
            return new CarrierData
            {
                ID = Convert.ToInt32(r["ID"]), Name = (string)r["Name"], IsActive = Convert.ToBoolean(r["IsActive"]),
                ReferenceNumber = Text(r["ReferenceNumber"]) ?? "", ServerName = Text(r["ServerName"]), QuavonixId = Text(r["QuavonixId"]),
                ManagedByDealer = Convert.ToBoolean(r["ManagedByDealer"]), SystemCarrierId = Convert.ToInt32(r["SystemCarrierId"])
            };
        }

        static CarrierContractTermData Term(DataRow r)
        {
            return new CarrierContractTermData
            {
                ID = Convert.ToInt32(r["ID"]), CarrierID = Convert.ToInt32(r["CarrierID"]), Term = Convert.ToInt32(r["Term"]),
                IsActive = Convert.ToBoolean(r["IsActive"]), ReferenceNumber = Text(r["ReferenceNumber"]) ?? "", IsDefault = Convert.ToBoolean(r["IsDefault"])
            };
        }

        static CarrierContractTypeData ContractType(DataRow r)
        {
            return new CarrierContractTypeData
            {
                ID = Convert.ToInt32(r["ID"]), CarrierID = Convert.ToInt32(r["CarrierID"]), Name = (string)r["Name"],
                IsActive = Convert.ToBoolean(r["IsActive"]), ReferenceNumber = Text(r["ReferenceNumber"]) ?? "", IsDefault = Convert.ToBoolean(r["IsDefault"])
            };
        }

        static CarrierContractTypeData SystemContractType(DataRow r)
        {
            return new CarrierContractTypeData { ID = Convert.ToInt32(r["ID"]), Name = (string)r["Name"], ReferenceNumber = Text(r["ReferenceNumber"]) ?? "", IsActive = true };
        }

        static CarrierCommissionTypeData CommissionType(DataRow r)
        {
            return new CarrierCommissionTypeData
            {
                ID = Convert.ToInt32(r["ID"]), CarrierID = Convert.ToInt32(r["CarrierID"]), Name = (string)r["Name"],
                IsActive = Convert.ToBoolean(r["IsActive"]), ReferenceNumber = Text(r["ReferenceNumber"]) ?? ""
            };
        }

        static CarrierMarketData Market(DataRow r)
        {
            return new CarrierMarketData
            {
                Identity = Guid(r["Identity"]), Name = (string)r["Name"], CarrierID = Convert.ToInt32(r["CarrierID"]),
                IsActive = Convert.ToBoolean(r["IsActive"]), ReferenceNumber = Text(r["ReferenceNumber"]) ?? "", QuavonixId = Text(r["QuavonixId"])
            };
        }

        static DealerData Dealer(DataRow r)
        {
            return new DealerData(Convert.ToInt32(r["ID"]), Convert.ToInt32(r["CarrierID"]), (string)r["Code"], Convert.ToBoolean(r["IsActive"]),
                Text(r["ReferenceNumber"]) ?? "", Convert.ToInt32(r["StoreID"]));
        }

        static StoreData Store(DataRow r)
        {
            return new StoreData { ID = Convert.ToInt32(r["ID"]), Name = (string)r["Nick"] };
        }
    }
}
