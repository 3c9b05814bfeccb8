using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_account_activations" table.</summary>
        public partial class vw_account_activationsDataTable : TypedTableBase<vw_account_activationsRow>
        {
            private DataColumn columnincludedMinutes;
            private DataColumn columnStoreID;
            private DataColumn columnphoneNumber;
            private DataColumn columnactivationDate;
            private DataColumn columnChangeDate;
            private DataColumn columncancelDate;

            public vw_account_activationsDataTable()
            {
                TableName = "vw_account_activations";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn includedMinutesColumn
            {
                get { return columnincludedMinutes; }
            }

            public DataColumn StoreIDColumn
            {
                get { return columnStoreID; }
            }

            public DataColumn phoneNumberColumn
            {
                get { return columnphoneNumber; }
            }

            public DataColumn activationDateColumn
            {
                get { return columnactivationDate; }
            }

            public DataColumn ChangeDateColumn
            {
                get { return columnChangeDate; }
            }

            public DataColumn cancelDateColumn
            {
                get { return columncancelDate; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_account_activationsRow this[int index]
            {
                get { return (vw_account_activationsRow)Rows[index]; }
            }

            public vw_account_activationsRow Newvw_account_activationsRow()
            {
                return (vw_account_activationsRow)NewRow();
            }

            public void Addvw_account_activationsRow(vw_account_activationsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_account_activationsDataTable clone = (vw_account_activationsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_account_activationsDataTable();
            }

            internal void InitVars()
            {
                columnincludedMinutes = Columns["includedMinutes"];
                columnStoreID = Columns["StoreID"];
                columnphoneNumber = Columns["phoneNumber"];
                columnactivationDate = Columns["activationDate"];
                columnChangeDate = Columns["ChangeDate"];
                columncancelDate = Columns["cancelDate"];
            }

            private void InitClass()
            {
                // The account manager's activations grid reads columns 0-10 by position (notes,
                // store, carrier, dates, number, fee, minutes, plan, description, area) and the
                // others by name.
                Columns.Add("HasNotes", typeof(int));
                columnStoreID = new DataColumn("StoreID", typeof(int), null, MappingType.Element);
                Columns.Add(columnStoreID);
                Columns.Add("carrier", typeof(string));
                columnactivationDate = new DataColumn("activationDate", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnactivationDate);
                columnChangeDate = new DataColumn("ChangeDate", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnChangeDate);
                columnphoneNumber = new DataColumn("phoneNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnphoneNumber);
                Columns.Add("accessFee", typeof(decimal));
                columnincludedMinutes = new DataColumn("includedMinutes", typeof(int), null, MappingType.Element);
                Columns.Add(columnincludedMinutes);
                foreach (var name in new[] { "servicePlan", "PlanDescription", "cityofservice", "esn_imei", "phoneModel", "sim" })
                    Columns.Add(name, typeof(string));
                Columns.Add("deposit", typeof(decimal));
                foreach (var name in new[] { "depositDescription", "userName", "BillingAddressStreetOne", "BillingAddressStreetTwo", "BillingAddressCity", "BillingAddressState", "BillingAddressZip" })
                    Columns.Add(name, typeof(string));
                columncancelDate = new DataColumn("cancelDate", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columncancelDate);
                foreach (var name in new[] { "referral", "MasterDealer", "network", "contractTerms", "approvedLines", "applicationID", "accountNumber" })
                    Columns.Add(name, typeof(string));
                foreach (var name in new[] { "customerId", "PlanID", "carrier_id", "MasterDealerID", "CarrierCodeID", "ContractTermID", "ContractTypeID", "lineNumber", "SimID", "SaleTransactionID", "CancelReasonCodeID", "ServicePlanCodeID" })
                    Columns.Add(name, typeof(int));
                foreach (var name in new[] { "ContractTypeName", "CustomerPhone", "WorkPhone", "CustomerSim", "ExternalPOSReceiptID", "PinCode", "CancelReasonNote", "ActivationActionStatusName", "ActivationProcessingTypeName", "ServicePlanCodeName" })
                    Columns.Add(name, typeof(string));
                Columns.Add("IsFeatureOnly", typeof(bool));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_account_activationsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_account_activationsRow);
            }
        }

        /// <summary>A row of the "vw_account_activations" table.</summary>
        public partial class vw_account_activationsRow : DataRow
        {
            private readonly vw_account_activationsDataTable tablevw_account_activations;

            internal vw_account_activationsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_account_activations = (vw_account_activationsDataTable)Table;
            }

            public int includedMinutes
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_account_activations.includedMinutesColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'includedMinutes' in table 'vw_account_activations' is DBNull.", e);
                    }
                }
                set { this[tablevw_account_activations.includedMinutesColumn] = value; }
            }

            public int StoreID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_account_activations.StoreIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreID' in table 'vw_account_activations' is DBNull.", e);
                    }
                }
                set { this[tablevw_account_activations.StoreIDColumn] = value; }
            }

            public string phoneNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_account_activations.phoneNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'phoneNumber' in table 'vw_account_activations' is DBNull.", e);
                    }
                }
                set { this[tablevw_account_activations.phoneNumberColumn] = value; }
            }

            public global::System.DateTime activationDate
            {
                get
                {
                    try
                    {
                        return (global::System.DateTime)this[tablevw_account_activations.activationDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'activationDate' in table 'vw_account_activations' is DBNull.", e);
                    }
                }
                set { this[tablevw_account_activations.activationDateColumn] = value; }
            }

            public global::System.DateTime ChangeDate
            {
                get
                {
                    try
                    {
                        return (global::System.DateTime)this[tablevw_account_activations.ChangeDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ChangeDate' in table 'vw_account_activations' is DBNull.", e);
                    }
                }
                set { this[tablevw_account_activations.ChangeDateColumn] = value; }
            }

            public global::System.DateTime cancelDate
            {
                get
                {
                    try
                    {
                        return (global::System.DateTime)this[tablevw_account_activations.cancelDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'cancelDate' in table 'vw_account_activations' is DBNull.", e);
                    }
                }
                set { this[tablevw_account_activations.cancelDateColumn] = value; }
            }

            public bool IsincludedMinutesNull()
            {
                return IsNull(tablevw_account_activations.includedMinutesColumn);
            }

            public bool IsphoneNumberNull()
            {
                return IsNull(tablevw_account_activations.phoneNumberColumn);
            }
        }
    }
}
