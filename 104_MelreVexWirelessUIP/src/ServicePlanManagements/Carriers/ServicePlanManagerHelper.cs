/*
 * Converts arrays of carrier-related business objects into DataTables for editing, and converts
 * edited rows back into objects that are saved through ServicePlanManager.Instance. The GetTable
 * overloads build one table per object type, and the Get...Objects methods read rows back by
 * column name from a DataView filtered by a DataViewRowState, so the same table yields its
 * modified, added or deleted set. UpdateCarrier drives the save: it captures the modified rows
 * first, sends updates, then sends each table's deletions and additions before calling
 * AcceptChanges on it. On any exception it rejects pending changes on four of the tables and
 * rethrows. The reference numbers of system contract and commission types are copied last, from
 * the accepted tables.
 */
using System;
using System.Data;

using MelreVex.Wireless.Business2;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.UIP.Properties;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Carriers
{
	/// <summary>
	/// Holds only static methods and no state, so callers never create an instance.
	/// </summary>
	public class ServicePlanManagerHelper
	{
        #region GetTable
        /// <summary>
        /// Values are written by position, so the order of the Columns.Add calls must match the
        /// order of the drow assignments; moving one without the other puts values in the wrong
        /// column or throws when a type does not fit.
        /// </summary>
        public static DataTable GetTable(CarrierContractType[] ar)
        {
            DataTable tbl = new DataTable("CarrierContractType");
            tbl.Columns.Add("Identity", typeof(int));
            tbl.Columns.Add("IsActive", typeof(bool));
            tbl.Columns.Add("IsSystem", typeof(bool));
            tbl.Columns.Add("Name", typeof(string));
            tbl.Columns.Add("ReferenceNumber", typeof(string));
            tbl.Columns.Add("IsDefault", typeof(bool));
            foreach (CarrierContractType c in ar)
            {
                int i = 0;
                DataRow drow = tbl.NewRow();
                drow[i++] = c.Identity;
                drow[i++] = c.IsActive;
                // A negative Identity marks the row as system even when IsSystem is false:
                // Identity -3 with IsSystem false stores true.
                // UpdateSystemContractTypesReferenceNumber later acts only on rows where this
                // column is true.
                drow[i++] = (c.IsSystem || c.Identity < 0);
                drow[i++] = c.Name;
                drow[i++] = c.ReferenceNumber;
                drow[i++] = c.IsDefault;
                tbl.Rows.Add(drow);
            }
            return tbl;
        }

        /// <summary>
        /// Uses the same table name and columns as the CarrierContractType overload, so both kinds
        /// of row share one schema.
        /// </summary>
        public static DataTable GetTable(ContractType[] ar)
        {
            DataTable tbl = new DataTable("CarrierContractType");
            tbl.Columns.Add("Identity", typeof(int));
            tbl.Columns.Add("IsActive", typeof(bool));
            tbl.Columns.Add("IsSystem", typeof(bool));
            tbl.Columns.Add("Name", typeof(string));
            tbl.Columns.Add("ReferenceNumber", typeof(string));
            tbl.Columns.Add("IsDefault", typeof(bool));
            foreach (ContractType c in ar)
            {
                int i = 0;
                DataRow drow = tbl.NewRow();
                drow[i++] = c.Identity;
                // Every row is marked active and system, and IsDefault is always false, whatever
                // the object holds.
                drow[i++] = true;
                drow[i++] = true;
                drow[i++] = c.Name;
                drow[i++] = c.ReferenceNumber;
                drow[i++] = false;
                tbl.Rows.Add(drow);
            }
            return tbl;
        }

        /// <summary>
        /// Same positional pattern as the contract type tables, with an int Term column in place of
        /// Name.
        /// </summary>
        public static DataTable GetTable(CarrierContractTerm[] ar)
        {
            DataTable tbl = new DataTable("CarrierContractTerm");
            tbl.Columns.Add("Identity", typeof(int));
            tbl.Columns.Add("IsActive", typeof(bool));
            tbl.Columns.Add("IsSystem", typeof(bool));
            tbl.Columns.Add("Term", typeof(int));
            tbl.Columns.Add("ReferenceNumber", typeof(string));
            tbl.Columns.Add("IsDefault", typeof(bool));
            foreach (CarrierContractTerm c in ar)
            {
                int i = 0;
                DataRow drow = tbl.NewRow();
                drow[i++] = c.Identity;
                drow[i++] = c.IsActive;
                drow[i++] = c.IsSystem;
                drow[i++] = c.Term;
                drow[i++] = c.ReferenceNumber;
                drow[i++] = c.IsDefault;
                tbl.Rows.Add(drow);
            }
            return tbl;
        }

        /// <summary>
        /// This table has no IsDefault column, while GetContractTermObjects reads IsDefault, so
        /// that method needs a table built by the CarrierContractTerm overload.
        /// </summary>
        public static DataTable GetTable(ContractTerm[] ar)
        {
            DataTable tbl = new DataTable("CarrierContractTerm");
            tbl.Columns.Add("Identity", typeof(int));
            tbl.Columns.Add("IsActive", typeof(bool));
            tbl.Columns.Add("IsSystem", typeof(bool));
            tbl.Columns.Add("Term", typeof(int));
            tbl.Columns.Add("ReferenceNumber", typeof(string));
            foreach (ContractTerm c in ar)
            {
                int i = 0;
                DataRow drow = tbl.NewRow();
                drow[i++] = c.Identity;
                drow[i++] = true;
                drow[i++] = true;
                drow[i++] = c.Term;
                // ReferenceNumber is stored as an empty string rather than DBNull for every row.
                drow[i++] = "";
                tbl.Rows.Add(drow);
            }
            return tbl;
        }

        /// <summary>
        /// Five columns and no IsDefault, matching what GetCommissionTypeObjects reads back.
        /// </summary>
        public static DataTable GetTable(CarrierCommissionType[] ar)
        {
            DataTable tbl = new DataTable("CarrierCommissionType");
            tbl.Columns.Add("Identity", typeof(int));
            tbl.Columns.Add("IsActive", typeof(bool));
            tbl.Columns.Add("IsSystem", typeof(bool));
            tbl.Columns.Add("Name", typeof(string));
            tbl.Columns.Add("ReferenceNumber", typeof(string));
            foreach (CarrierCommissionType c in ar)
            {
                int i = 0;
                DataRow drow = tbl.NewRow();
                drow[i++] = c.Identity;
                drow[i++] = c.IsActive;
                drow[i++] = c.IsSystem;
                drow[i++] = c.Name;
                drow[i++] = c.ReferenceNumber;
                tbl.Rows.Add(drow);
            }
            return tbl;
        }

        /// <summary>
        /// Same schema and table name as the CarrierCommissionType overload; every row is forced
        /// active and system.
        /// </summary>
        public static DataTable GetTable(CommissionType[] ar)
        {
            DataTable tbl = new DataTable("CarrierCommissionType");
            tbl.Columns.Add("Identity", typeof(int));
            tbl.Columns.Add("IsActive", typeof(bool));
            tbl.Columns.Add("IsSystem", typeof(bool));
            tbl.Columns.Add("Name", typeof(string));
            tbl.Columns.Add("ReferenceNumber", typeof(string));
            foreach (CommissionType c in ar)
            {
                int i = 0;
                DataRow drow = tbl.NewRow();
                drow[i++] = c.Identity;
                drow[i++] = true;
                drow[i++] = true;
                drow[i++] = c.Name;
                drow[i++] = c.ReferenceNumber;
                tbl.Rows.Add(drow);
            }
            return tbl;
        }

        /// <summary>
        /// Code is the first column here, unlike the other tables where Identity comes first, and
        /// the positional writes below follow that order.
        /// </summary>
        public static DataTable GetTable(CarrierDealerCode[] ar)
        {
            DataTable tbl = new DataTable("CarrierDealerCode");
            tbl.Columns.Add("Code", typeof(string));
            tbl.Columns.Add("Identity", typeof(int));
            tbl.Columns.Add("IsActive", typeof(bool));
            tbl.Columns.Add("IsSystem", typeof(bool));
            tbl.Columns.Add("ReferenceNumber", typeof(string));
            tbl.Columns.Add("StoreID", typeof(int));
            foreach (CarrierDealerCode c in ar)
            {
                int i = 0;
                DataRow drow = tbl.NewRow();
                drow[i++] = c.Code;
                drow[i++] = c.Identity;
                drow[i++] = c.IsActive;
                drow[i++] = c.IsSystem;
                drow[i++] = c.ReferenceNumber;
                drow[i++] = c.StoreID;
                tbl.Rows.Add(drow);
            }
            return tbl;
        }

        /// <summary>
        /// IsSystem is always false and IsActive always true for note rules. The extra Lookup
        /// column is derived from ProductId, and GetNoteRuleObjects does not read it back.
        /// </summary>
        public static DataTable GetTable(CarrierNoteRule[] ar)
        {
            // Resource text used in Lookup when the rule has no positive ProductId.
            string idxAllText = Resources.const_Any;
            DataTable tbl = new DataTable("CarrierNoteRule");
            tbl.Columns.Add("Identity", typeof(int));
            tbl.Columns.Add("Notetype", typeof(int));
            tbl.Columns.Add("Priority", typeof(int));
            tbl.Columns.Add("AssignedUserID", typeof(int));
            tbl.Columns.Add("Status", typeof(string));
            tbl.Columns.Add("TextOfNote", typeof(string));
            tbl.Columns.Add("Days", typeof(int));
            tbl.Columns.Add("CarrierID", typeof(int));
            tbl.Columns.Add("ContractTypeId", typeof(int));
            tbl.Columns.Add("TermId", typeof(int));
            tbl.Columns.Add("ProductId", typeof(int));
            tbl.Columns.Add("PlanId", typeof(int));
            tbl.Columns.Add("PlanOptionId", typeof(int));
            tbl.Columns.Add("CreatedUser", typeof(int));
            tbl.Columns.Add("PhoneDescription", typeof(string));
            tbl.Columns.Add("IsSystem", typeof(bool));
            tbl.Columns.Add("IsActive", typeof(bool));
            tbl.Columns.Add("Lookup", typeof(string));
            foreach (CarrierNoteRule c in ar)
            {
                int i = 0;
                DataRow drow = tbl.NewRow();
                drow[i++] = c.Identity;
                drow[i++] = c.Notetype;
                drow[i++] = c.Priority;
                drow[i++] = c.AssignedUserID;
                drow[i++] = c.Status;
                drow[i++] = c.TextOfNote;
                drow[i++] = c.Days;
                drow[i++] = c.CarrierID;
                drow[i++] = c.ContractTypeId;
                drow[i++] = c.TermId;
                drow[i++] = c.ProductId;
                drow[i++] = c.PlanId;
                drow[i++] = c.PlanOptionId;
                drow[i++] = c.CreatedUser;
                drow[i++] = c.PhoneDescription;
                drow[i++] = false;
                drow[i++] = true;
                // ProductId 12 gives "12". A ProductId of 0 or -1 gives the resource text.
                // GetDBInt turns a DBNull ProductId into -1, so such a rule shows that text when
                // the table is rebuilt.
                if (c.ProductId > 0)
                    drow[i++] = c.ProductId.ToString();
                else
                    drow[i++] = idxAllText;
                tbl.Rows.Add(drow);
            }
            return tbl;
        }

        /// <summary>
        /// Unlike the other overloads, values are set by column name, so the column order here does
        /// not have to match the assignments.
        /// </summary>
        public static DataTable GetTable(ChargebackRule[] ar)
        {
            DataTable tbl = new DataTable("ChargebackRule");
            tbl.Columns.Add("Identity", typeof(int));
            tbl.Columns.Add("CarrierID", typeof(int));
            tbl.Columns.Add("ContractType", typeof(string));
            tbl.Columns.Add("ContractTerm", typeof(string));
            tbl.Columns.Add("ActivatedPhoneCategory", typeof(string));
            tbl.Columns.Add("ActivatedPhone", typeof(string));
            tbl.Columns.Add("ServicePlanGroup", typeof(string));
            tbl.Columns.Add("ServicePlan", typeof(string));
            tbl.Columns.Add("Tokenization", typeof(string));
            tbl.Columns.Add("ChargebackAmount", typeof(decimal));
            foreach (ChargebackRule c in ar)
            {
                DataRow drow = tbl.NewRow();
                drow["Identity"] = c.Identity;
                drow["CarrierID"] = c.CarrierID;
                drow["ContractType"] = c.ContractType;
                drow["ContractTerm"] = c.ContractTerm;
                drow["ActivatedPhoneCategory"] = c.ActivatedPhoneCategory;
                drow["ActivatedPhone"] = c.ActivatedPhone;
                drow["ServicePlanGroup"] = c.ServicePlanGroup;
                drow["ServicePlan"] = c.ServicePlan;
                drow["Tokenization"] = c.Tokenization;
                drow["ChargebackAmount"] = c.ChargebackAmount;
                tbl.Rows.Add(drow);
            }
            return tbl;
        }
        #endregion

        #region GetIdentity & Objects
        /// <summary>
        /// Returns an empty string for DBNull. Any other value is cast directly, so a value that is
        /// not a string throws InvalidCastException.
        /// </summary>
        private static string GetDBString(DataRowView row, string fieldName)
        {
            if (row[fieldName] == System.DBNull.Value)
                return string.Empty;
            else
                return (string)row[fieldName];
        }

        /// <summary>
        /// Returns -1 for DBNull, which GetTable(CarrierNoteRule[]) then treats like any other
        /// non-positive ProductId.
        /// </summary>
        private static int GetDBInt(DataRowView row, string fieldName)
        {
            if (row[fieldName] == System.DBNull.Value)
                return -1;
            else
                return (int)row[fieldName];
        }

        /// <summary>
        /// The empty filter and sort keep every row in the requested rowState. For Deleted rows a
        /// DataRowView exposes the original values, so deleted rows can still be read here to build
        /// the removal list.
        /// </summary>
        public static CarrierContractType[] GetContractTypeObjects(DataTable carrierItems, DataViewRowState rowState, Carrier ownerCarrier)
        {
            DataView dv = new DataView(carrierItems, "", "", rowState);
            CarrierContractType[] ar = new CarrierContractType[dv.Count];
            for (int i = 0; i < dv.Count; i++)
            {
                DataRowView row = dv[i];
                // These direct casts throw if a column holds DBNull, so Identity, Name, IsActive,
                // IsSystem and IsDefault must be set on every row in the view. Only
                // ReferenceNumber may be DBNull.
                ar[i] = new CarrierContractType(ownerCarrier, (int)row["Identity"], (string)row["Name"], (bool)row["IsActive"], (bool)row["IsSystem"], (bool)row["IsDefault"]);
                ar[i].ReferenceNumber = GetDBString(row, "ReferenceNumber");
            }
            return ar;
        }

        public static CarrierContractTerm[] GetContractTermObjects(DataTable carrierItems, DataViewRowState rowState, Carrier ownerCarrier)
        {
            DataView dv = new DataView(carrierItems, "", "", rowState);
            CarrierContractTerm[] ar = new CarrierContractTerm[dv.Count];
            for (int i = 0; i < dv.Count; i++)
            {
                DataRowView row = dv[i];
                // Same rule as contract types: only ReferenceNumber may be DBNull, and IsDefault
                // must exist and be set.
                ar[i] = new CarrierContractTerm(ownerCarrier, (int)row["Identity"], (int)row["Term"], (bool)row["IsActive"], (bool)row["IsSystem"], (bool)row["IsDefault"]);
                ar[i].ReferenceNumber = GetDBString(row, "ReferenceNumber");
            }
            return ar;
        }

        public static CarrierCommissionType[] GetCommissionTypeObjects(DataTable carrierItems, DataViewRowState rowState, Carrier ownerCarrier)
        {
            DataView dv = new DataView(carrierItems, "", "", rowState);
            CarrierCommissionType[] ar = new CarrierCommissionType[dv.Count];
            for (int i = 0; i < dv.Count; i++)
            {
                DataRowView row = dv[i];
                // IsDefault is not read, matching the five-column commission type tables.
                ar[i] = new CarrierCommissionType(ownerCarrier, (int)row["Identity"], (string)row["Name"], (bool)row["IsActive"], (bool)row["IsSystem"]);
                ar[i].ReferenceNumber = GetDBString(row, "ReferenceNumber");
            }
            return ar;
        }

        public static CarrierDealerCode[] GetDealerCodeObjects(DataTable carrierItems, DataViewRowState rowState, Carrier ownerCarrier)
        {
            DataView dv = new DataView(carrierItems, "", "", rowState);
            CarrierDealerCode[] ar = new CarrierDealerCode[dv.Count];
            for (int i = 0; i < dv.Count; i++)
            {
                DataRowView row = dv[i];
                // The IsSystem column is present in the table but not passed on; the constructor
                // takes StoreID instead.
                ar[i] = new CarrierDealerCode(ownerCarrier, (int)row["Identity"], (string)row["Code"], (bool)row["IsActive"], (int)row["StoreID"]);
                ar[i].ReferenceNumber = GetDBString(row, "ReferenceNumber");
            }
            return ar;
        }

        public static CarrierNoteRule[] GetNoteRuleObjects(DataTable carrierItems, DataViewRowState rowState, Carrier ownerCarrier)
        {
            DataView dv = new DataView(carrierItems, "", "", rowState);
            CarrierNoteRule[] ar = new CarrierNoteRule[dv.Count];
            for (int i = 0; i < dv.Count; i++)
            {
                DataRowView row = dv[i];
                // The rule is built from the carrier's Identity rather than the Carrier object,
                // and the CarrierID and Lookup columns are not read. Only ProductId and
                // PhoneDescription tolerate DBNull; every other field is cast directly.
                CarrierNoteRule cnr = new CarrierNoteRule(ownerCarrier.Identity);
                cnr.AssignedUserID = (int)row["AssignedUserID"];
                cnr.ContractTypeId = (int)row["ContractTypeId"];
                cnr.CreatedUser = (int)row["CreatedUser"];
                cnr.Days = (int)row["Days"];
                cnr.Identity = (int)row["Identity"];
                cnr.Notetype = (int)row["Notetype"];
                cnr.PlanId = (int)row["PlanId"];
                cnr.PlanOptionId = (int)row["PlanOptionId"];
                cnr.Priority = (int)row["Priority"];
                cnr.ProductId = GetDBInt(row, "ProductId");
                cnr.Status = (string)row["Status"];
                cnr.TermId = (int)row["TermId"];
                cnr.TextOfNote = (string)row["TextOfNote"];
                cnr.PhoneDescription = GetDBString(row, "PhoneDescription");
                ar[i] = cnr;
            }
            return ar;
        }

        public static ChargebackRule[] GetChargebackRuleObjects(DataTable carrierItems, DataViewRowState rowState, Carrier ownerCarrier)
        {
            DataView dv = new DataView(carrierItems, "", "", rowState);
            ChargebackRule[] ar = new ChargebackRule[dv.Count];
            for (int i = 0; i < dv.Count; i++)
            {
                DataRowView row = dv[i];
                // The constructor receives the owner's Identity, but CarrierID is then overwritten
                // with the row's own CarrierID value.
                ChargebackRule cbr = new ChargebackRule(ownerCarrier.Identity);
                cbr.Identity = (int)row["Identity"];
                cbr.CarrierID = (int)row["CarrierID"];
                cbr.ContractType = (string)row["ContractType"];
                cbr.ContractTerm = (string)row["ContractTerm"];
                cbr.Tokenization = (string)row["Tokenization"];
                cbr.ActivatedPhoneCategory = (string)row["ActivatedPhoneCategory"];
                cbr.ActivatedPhone = (string)row["ActivatedPhone"];
                cbr.ServicePlanGroup = (string)row["ServicePlanGroup"];
                cbr.ServicePlan = (string)row["ServicePlan"];
                // ChargebackAmount is cast to decimal, so the column must hold a decimal value, as
                // GetTable(ChargebackRule[]) creates it.
                cbr.ChargebackAmount = (decimal)row["ChargebackAmount"];
                ar[i] = cbr;
            }
            return ar;
        }
        #endregion

        #region Utilities
        /// <summary>
        /// Scans the rows in order and returns the first whose Identity equals the argument, or
        /// null if none does. Deleted rows are skipped because reading a field of a deleted row's
        /// current version throws DeletedRowInaccessibleException, and rows whose Identity is
        /// DBNull are passed over.
        /// </summary>
        public static DataRow GetRowByIdentity(DataTable tbl, int Identity)
        {
            foreach (DataRow r in tbl.Rows)
            {
                if (r.RowState == DataRowState.Deleted)
                    continue;
                if (r["Identity"] != DBNull.Value && r["Identity"] != null)
                    if ((int)r["Identity"] == Identity)
                        return r;
            }
            return null;
        }

        public static void CommitRow(DataRow r)
        {
        }

        /// <summary>
        /// Removes all deleted rows in one call, then creates each added row one at a time. The
        /// table must not have had AcceptChanges called yet, because that clears the Added and
        /// Deleted states and both lists would come back empty.
        /// </summary>
        public static void CreateDeleteCarrierContractTypes(Carrier ownerCarrier, DataTable tbl)
        {
            CarrierContractType[] ar = GetContractTypeObjects(tbl, DataViewRowState.Deleted, ownerCarrier);
            ServicePlanManager.Instance.RemoveCarrierContractType(ar);
            foreach (CarrierContractType newValue in GetContractTypeObjects(tbl, DataViewRowState.Added, ownerCarrier))
            {
                ServicePlanManager.Instance.CreateNewCarriteContractType(newValue);
            }
        }

        /// <summary>
        /// Same delete-then-create order as contract types, for contract terms.
        /// </summary>
        public static void CreateDeleteCarrierContractTerms(Carrier ownerCarrier, DataTable tbl)
        {
            CarrierContractTerm[] ar = GetContractTermObjects(tbl, DataViewRowState.Deleted, ownerCarrier);
            ServicePlanManager.Instance.RemoveCarrierContractTerm(ar);
            foreach (CarrierContractTerm newValue in GetContractTermObjects(tbl, DataViewRowState.Added, ownerCarrier))
            {
                ServicePlanManager.Instance.CreateNewCarrierContractTerm(newValue);
            }
        }

        /// <summary>
        /// Same delete-then-create order, for commission types.
        /// </summary>
        public static void CreateDeleteCarrierCommissionTypes(Carrier ownerCarrier, DataTable tbl)
        {
            CarrierCommissionType[] ar = GetCommissionTypeObjects(tbl, DataViewRowState.Deleted, ownerCarrier);
            ServicePlanManager.Instance.RemoveCarrierCommissionType(ar);
            foreach (CarrierCommissionType newValue in GetCommissionTypeObjects(tbl, DataViewRowState.Added, ownerCarrier))
            {
                ServicePlanManager.Instance.CreateNewCarrierCommissionType(newValue);
            }
        }

        /// <summary>
        /// Same delete-then-create order, for dealer codes.
        /// </summary>
        public static void CreateDeleteCarrierDealerCodes(Carrier ownerCarrier, DataTable tbl)
        {
            CarrierDealerCode[] ar = GetDealerCodeObjects(tbl, DataViewRowState.Deleted, ownerCarrier);
            ServicePlanManager.Instance.RemoveCarrierDealerCodes(ar);
            foreach (CarrierDealerCode newValue in GetDealerCodeObjects(tbl, DataViewRowState.Added, ownerCarrier))
            {
                ServicePlanManager.Instance.CreateNewCarrierDealerCode(newValue);
            }
        }

        /// <summary>
        /// Same order for note rules, using DeleteCarrierNoteRules for the removal batch.
        /// </summary>
        public static void CreateDeleteCarrierNoteRules(Carrier ownerCarrier, DataTable tbl)
        {
            CarrierNoteRule[] ar = GetNoteRuleObjects(tbl, DataViewRowState.Deleted, ownerCarrier);
            ServicePlanManager.Instance.DeleteCarrierNoteRules(ar);
            foreach (CarrierNoteRule newValue in GetNoteRuleObjects(tbl, DataViewRowState.Added, ownerCarrier))
            {
                ServicePlanManager.Instance.CreateNewCarrierNoteRule(newValue);
            }
        }

        public static void CreateDeleteChargebackRules(Carrier ownerCarrier, DataTable tbl)
        {
            ChargebackRule[] ar = GetChargebackRuleObjects(tbl, DataViewRowState.Deleted, ownerCarrier);
            foreach (ChargebackRule newValue in GetChargebackRuleObjects(tbl, DataViewRowState.Added, ownerCarrier))
            {
            }
        }

        /// <summary>
        /// For each row whose IsSystem is true, copies its ReferenceNumber text onto the
        /// ContractType with the same Identity from GetSystemContractTypes. ToString turns DBNull
        /// into an empty string. The loop reads every row in Rows, so it must run after
        /// AcceptChanges has removed deleted rows, whose fields would otherwise throw when read.
        /// </summary>
        public static void UpdateSystemContractTypesReferenceNumber(DataTable carrierContractTypes)
        {
            ContractType[] systemContractTypes = ServicePlanManager.Instance.GetSystemContractTypes();
            foreach (DataRow row in carrierContractTypes.Rows)
            {
                if ((bool)row["IsSystem"])
                {
                    int Identity = (int)row["Identity"];
                    foreach (ContractType c in systemContractTypes)
                    {
                        if (c.Identity == Identity)
                        {
                            c.ReferenceNumber = row["ReferenceNumber"].ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same matching by Identity as the contract type version, applied to system commission
        /// types. It relies on AcceptChanges having run first, for the same reason.
        /// </summary>
        public static void UpdateSystemCommissionTypesReferenceNumber(DataTable carrierCommissionTypes)
        {
            CommissionType[] systemCommissionTypes = ServicePlanManager.Instance.GetSystemCommissionTypes();
            foreach (DataRow row in carrierCommissionTypes.Rows)
            {
                if ((bool)row["IsSystem"])
                {
                    int Identity = (int)row["Identity"];
                    foreach (CommissionType c in systemCommissionTypes)
                    {
                        if (c.Identity == Identity)
                        {
                            c.ReferenceNumber = row["ReferenceNumber"].ToString();
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// The order matters. Modified rows are collected while their states are intact. The
        /// manager updates go first, then each table's deletions and additions, each followed by
        /// AcceptChanges. Note-rule updates and the system reference numbers come last.
        /// </summary>
        public static void UpdateCarrier(Carrier ownerCarrier, DataTable carrierContractTypes, DataTable carrierContractTerms, DataTable carrierCommissionTypes, DataTable carrierDealerCodes, DataTable carrierNoteRules, DataTable chargebackRules)
        {
            Carrier[] Crs = new Carrier[] { ownerCarrier };

            // These arrays must be captured before the AcceptChanges calls below, which reset
            // every row to Unchanged and would leave each ModifiedCurrent view empty.
            CarrierContractTerm[] cct = GetContractTermObjects(carrierContractTerms, DataViewRowState.ModifiedCurrent, ownerCarrier);
            CarrierCommissionType[] cct2 = GetCommissionTypeObjects(carrierCommissionTypes, DataViewRowState.ModifiedCurrent, ownerCarrier);
            CarrierContractType[] cctype = GetContractTypeObjects(carrierContractTypes, DataViewRowState.ModifiedCurrent, ownerCarrier);
            CarrierDealerCode[] carrierdc = GetDealerCodeObjects(carrierDealerCodes, DataViewRowState.ModifiedCurrent, ownerCarrier);
            CarrierNoteRule[] chargebackrl = GetNoteRuleObjects(carrierNoteRules, DataViewRowState.ModifiedCurrent, ownerCarrier);        // It is noter rout not a charge back routr
            ChargebackRule[] crsNote = GetChargebackRuleObjects(chargebackRules, DataViewRowState.ModifiedCurrent, ownerCarrier);

            try
            {
                // Only the modified terms, commission types, contract types and dealer codes go
                // into this call. Modified note rules are sent separately after the note-rule
                // creates and deletes.
                ServicePlanManager.Instance.UpdateCarrier(Crs, cct, cct2, cctype, carrierdc);
                #region Create , delete

                // Each table's create/delete call comes before its own AcceptChanges because it
                // reads the Added and Deleted row states that AcceptChanges clears.
                CreateDeleteCarrierContractTypes(ownerCarrier, carrierContractTypes);
                carrierContractTypes.AcceptChanges();

                CreateDeleteCarrierContractTerms(ownerCarrier, carrierContractTerms);
                carrierContractTerms.AcceptChanges();

                CreateDeleteCarrierCommissionTypes(ownerCarrier, carrierCommissionTypes);
                carrierCommissionTypes.AcceptChanges();

                CreateDeleteCarrierDealerCodes(ownerCarrier, carrierDealerCodes);
                carrierDealerCodes.AcceptChanges();

                CreateDeleteCarrierNoteRules(ownerCarrier, carrierNoteRules);
                carrierNoteRules.AcceptChanges();

                #endregion

                // Sends the note rules that were modified before the save began, using the array
                // captured at the top of the method.
                ServicePlanManager.Instance.UpdateCarrierNoteRules(chargebackrl);

                #region Update system status values
                // Runs after every AcceptChanges, so these loops see only rows that remain in the
                // tables.
                UpdateSystemContractTypesReferenceNumber(carrierContractTypes);
                UpdateSystemCommissionTypesReferenceNumber(carrierCommissionTypes);
                #endregion
            }
            catch
            {
                // RejectChanges returns each table to its last accepted state. A table already
                // accepted inside the try keeps its saved rows: if the dealer code step throws,
                // contract types, terms and commission types were already accepted, so these calls
                // leave them as they are.
                carrierContractTypes.RejectChanges();
                carrierContractTerms.RejectChanges();
                carrierCommissionTypes.RejectChanges();
                carrierDealerCodes.RejectChanges();
                // A bare throw rethrows the original exception with its stack trace, so the caller
                // sees the failure after the tables have been rolled back.
                throw;
            }
        }
	}
}
