using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_activation_details" table.</summary>
        public partial class vw_activation_detailsDataTable : TypedTableBase<vw_activation_detailsRow>
        {
            private DataColumn columnID;
            private DataColumn columnlineNumber;
            private DataColumn columnStoreID;
            private DataColumn columnPlanID;
            private DataColumn columnChangeDate;
            private DataColumn columnplanDescription;
            private DataColumn columnTermID;
            private DataColumn columnactivationTypeID;
            private DataColumn columnActivationTypeName;
            private DataColumn columnContractItems;

            public vw_activation_detailsDataTable()
            {
                TableName = "vw_activation_details";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn lineNumberColumn
            {
                get { return columnlineNumber; }
            }

            public DataColumn StoreIDColumn
            {
                get { return columnStoreID; }
            }

            public DataColumn PlanIDColumn
            {
                get { return columnPlanID; }
            }

            public DataColumn ChangeDateColumn
            {
                get { return columnChangeDate; }
            }

            public DataColumn planDescriptionColumn
            {
                get { return columnplanDescription; }
            }

            public DataColumn TermIDColumn
            {
                get { return columnTermID; }
            }

            public DataColumn activationTypeIDColumn
            {
                get { return columnactivationTypeID; }
            }

            public DataColumn ActivationTypeNameColumn
            {
                get { return columnActivationTypeName; }
            }

            public DataColumn ContractItemsColumn
            {
                get { return columnContractItems; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_activation_detailsRow this[int index]
            {
                get { return (vw_activation_detailsRow)Rows[index]; }
            }

            public vw_activation_detailsRow Newvw_activation_detailsRow()
            {
                return (vw_activation_detailsRow)NewRow();
            }

            public void Addvw_activation_detailsRow(vw_activation_detailsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_activation_detailsDataTable clone = (vw_activation_detailsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_activation_detailsDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnlineNumber = Columns["lineNumber"];
                columnStoreID = Columns["StoreID"];
                columnPlanID = Columns["PlanID"];
                columnChangeDate = Columns["ChangeDate"];
                columnplanDescription = Columns["planDescription"];
                columnTermID = Columns["TermID"];
                columnactivationTypeID = Columns["activationTypeID"];
                columnActivationTypeName = Columns["ActivationTypeName"];
                columnContractItems = Columns["ContractItems"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnlineNumber = new DataColumn("lineNumber", typeof(long), null, MappingType.Element);
                Columns.Add(columnlineNumber);
                columnStoreID = new DataColumn("StoreID", typeof(int), null, MappingType.Element);
                Columns.Add(columnStoreID);
                columnPlanID = new DataColumn("PlanID", typeof(int), null, MappingType.Element);
                Columns.Add(columnPlanID);
                columnChangeDate = new DataColumn("ChangeDate", typeof(string), null, MappingType.Element);
                Columns.Add(columnChangeDate);
                columnplanDescription = new DataColumn("planDescription", typeof(string), null, MappingType.Element);
                Columns.Add(columnplanDescription);
                columnTermID = new DataColumn("TermID", typeof(int), null, MappingType.Element);
                Columns.Add(columnTermID);
                columnactivationTypeID = new DataColumn("activationTypeID", typeof(int), null, MappingType.Element);
                Columns.Add(columnactivationTypeID);
                columnActivationTypeName = new DataColumn("ActivationTypeName", typeof(string), null, MappingType.Element);
                Columns.Add(columnActivationTypeName);
                columnContractItems = new DataColumn("ContractItems", typeof(int), null, MappingType.Element);
                Columns.Add(columnContractItems);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_activation_detailsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_activation_detailsRow);
            }
        }

        /// <summary>A row of the "vw_activation_details" table.</summary>
        public partial class vw_activation_detailsRow : DataRow
        {
            private readonly vw_activation_detailsDataTable tablevw_activation_details;

            internal vw_activation_detailsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_activation_details = (vw_activation_detailsDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_activation_details.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'vw_activation_details' is DBNull.", e);
                    }
                }
                set { this[tablevw_activation_details.IDColumn] = value; }
            }

            public long lineNumber
            {
                get
                {
                    try
                    {
                        return (long)this[tablevw_activation_details.lineNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'lineNumber' in table 'vw_activation_details' is DBNull.", e);
                    }
                }
                set { this[tablevw_activation_details.lineNumberColumn] = value; }
            }

            public int StoreID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_activation_details.StoreIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreID' in table 'vw_activation_details' is DBNull.", e);
                    }
                }
                set { this[tablevw_activation_details.StoreIDColumn] = value; }
            }

            public int PlanID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_activation_details.PlanIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PlanID' in table 'vw_activation_details' is DBNull.", e);
                    }
                }
                set { this[tablevw_activation_details.PlanIDColumn] = value; }
            }

            public string ChangeDate
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_activation_details.ChangeDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ChangeDate' in table 'vw_activation_details' is DBNull.", e);
                    }
                }
                set { this[tablevw_activation_details.ChangeDateColumn] = value; }
            }

            public string planDescription
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_activation_details.planDescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'planDescription' in table 'vw_activation_details' is DBNull.", e);
                    }
                }
                set { this[tablevw_activation_details.planDescriptionColumn] = value; }
            }

            public int TermID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_activation_details.TermIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TermID' in table 'vw_activation_details' is DBNull.", e);
                    }
                }
                set { this[tablevw_activation_details.TermIDColumn] = value; }
            }

            public int activationTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_activation_details.activationTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'activationTypeID' in table 'vw_activation_details' is DBNull.", e);
                    }
                }
                set { this[tablevw_activation_details.activationTypeIDColumn] = value; }
            }

            public string ActivationTypeName
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_activation_details.ActivationTypeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ActivationTypeName' in table 'vw_activation_details' is DBNull.", e);
                    }
                }
                set { this[tablevw_activation_details.ActivationTypeNameColumn] = value; }
            }

            public int ContractItems
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_activation_details.ContractItemsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractItems' in table 'vw_activation_details' is DBNull.", e);
                    }
                }
                set { this[tablevw_activation_details.ContractItemsColumn] = value; }
            }
        }
    }
}
