using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.PhoneChooser
{
    /// <summary>
    /// The service plans a carrier allows, with the contract terms and contract types to choose
    /// from, and the options a plan can take (IPhoneChooserService.GetAllowServicePlan).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class ServicePlansSchema : DataSet
    {
        private ServicePlansDataTable tableServicePlans;
        private ContractTermsDataTable tableContractTerms;
        private ContractTypesDataTable tableContractTypes;
        private PlanOptionsDataTable tablePlanOptions;

        public ServicePlansSchema()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected ServicePlansSchema(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        public ServicePlansDataTable ServicePlans
        {
            get { return tableServicePlans; }
        }

        public ContractTermsDataTable ContractTerms
        {
            get { return tableContractTerms; }
        }

        public ContractTypesDataTable ContractTypes
        {
            get { return tableContractTypes; }
        }

        public PlanOptionsDataTable PlanOptions
        {
            get { return tablePlanOptions; }
        }

        public override DataSet Clone()
        {
            ServicePlansSchema clone = (ServicePlansSchema)base.Clone();
            clone.InitVars();
            return clone;
        }

        internal void InitVars()
        {
            tableServicePlans = (ServicePlansDataTable)Tables["ServicePlans"];
            if (tableServicePlans != null)
            {
                tableServicePlans.InitVars();
            }
            tableContractTerms = (ContractTermsDataTable)Tables["ContractTerms"];
            if (tableContractTerms != null)
            {
                tableContractTerms.InitVars();
            }
            tableContractTypes = (ContractTypesDataTable)Tables["ContractTypes"];
            if (tableContractTypes != null)
            {
                tableContractTypes.InitVars();
            }
            tablePlanOptions = (PlanOptionsDataTable)Tables["PlanOptions"];
            if (tablePlanOptions != null)
            {
                tablePlanOptions.InitVars();
            }
        }

        private void InitClass()
        {
            DataSetName = "ServicePlansSchema";
            EnforceConstraints = false;
            tableServicePlans = new ServicePlansDataTable();
            Tables.Add(tableServicePlans);
            tableContractTerms = new ContractTermsDataTable();
            Tables.Add(tableContractTerms);
            tableContractTypes = new ContractTypesDataTable();
            Tables.Add(tableContractTypes);
            tablePlanOptions = new PlanOptionsDataTable();
            Tables.Add(tablePlanOptions);
        }

        /// <summary>The "ServicePlans" table: a service plan of the carrier.</summary>
        [Serializable]
        public partial class ServicePlansDataTable : TypedTableBase<ServicePlansRow>
        {
            private DataColumn columnID;
            private DataColumn columnServicePlanName;
            private DataColumn columnMonthlyFee;

            public ServicePlansDataTable()
            {
                TableName = "ServicePlans";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ServicePlansDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn ServicePlanNameColumn
            {
                get { return columnServicePlanName; }
            }

            public DataColumn MonthlyFeeColumn
            {
                get { return columnMonthlyFee; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ServicePlansRow this[int index]
            {
                get { return (ServicePlansRow)Rows[index]; }
            }

            public ServicePlansRow NewServicePlansRow()
            {
                return (ServicePlansRow)NewRow();
            }

            public void AddServicePlansRow(ServicePlansRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ServicePlansDataTable clone = (ServicePlansDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ServicePlansDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnServicePlanName = Columns["ServicePlanName"];
                columnMonthlyFee = Columns["MonthlyFee"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnServicePlanName = new DataColumn("ServicePlanName", typeof(string), null, MappingType.Element);
                Columns.Add(columnServicePlanName);
                columnMonthlyFee = new DataColumn("MonthlyFee", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnMonthlyFee);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ServicePlansRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ServicePlansRow);
            }
        }

        /// <summary>A row of the "ServicePlans" table.</summary>
        public partial class ServicePlansRow : DataRow
        {
            private readonly ServicePlansDataTable tableServicePlans;

            internal ServicePlansRow(DataRowBuilder builder)
                : base(builder)
            {
                tableServicePlans = (ServicePlansDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableServicePlans.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'ServicePlans' is DBNull.", e);
                    }
                }
                set { this[tableServicePlans.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tableServicePlans.IDColumn);
            }

            public string ServicePlanName
            {
                get
                {
                    try
                    {
                        return (string)this[tableServicePlans.ServicePlanNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServicePlanName' in table 'ServicePlans' is DBNull.", e);
                    }
                }
                set { this[tableServicePlans.ServicePlanNameColumn] = value; }
            }

            public bool IsServicePlanNameNull()
            {
                return IsNull(tableServicePlans.ServicePlanNameColumn);
            }

            public decimal MonthlyFee
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableServicePlans.MonthlyFeeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MonthlyFee' in table 'ServicePlans' is DBNull.", e);
                    }
                }
                set { this[tableServicePlans.MonthlyFeeColumn] = value; }
            }

            public bool IsMonthlyFeeNull()
            {
                return IsNull(tableServicePlans.MonthlyFeeColumn);
            }
        }

        /// <summary>The "ContractTerms" table: a contract term.</summary>
        [Serializable]
        public partial class ContractTermsDataTable : TypedTableBase<ContractTermsRow>
        {
            private DataColumn columnID;
            private DataColumn columnTerm;

            public ContractTermsDataTable()
            {
                TableName = "ContractTerms";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ContractTermsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn TermColumn
            {
                get { return columnTerm; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ContractTermsRow this[int index]
            {
                get { return (ContractTermsRow)Rows[index]; }
            }

            public ContractTermsRow NewContractTermsRow()
            {
                return (ContractTermsRow)NewRow();
            }

            public void AddContractTermsRow(ContractTermsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ContractTermsDataTable clone = (ContractTermsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ContractTermsDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnTerm = Columns["Term"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnTerm = new DataColumn("Term", typeof(string), null, MappingType.Element);
                Columns.Add(columnTerm);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ContractTermsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ContractTermsRow);
            }
        }

        /// <summary>A row of the "ContractTerms" table.</summary>
        public partial class ContractTermsRow : DataRow
        {
            private readonly ContractTermsDataTable tableContractTerms;

            internal ContractTermsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableContractTerms = (ContractTermsDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableContractTerms.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'ContractTerms' is DBNull.", e);
                    }
                }
                set { this[tableContractTerms.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tableContractTerms.IDColumn);
            }

            public string Term
            {
                get
                {
                    try
                    {
                        return (string)this[tableContractTerms.TermColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Term' in table 'ContractTerms' is DBNull.", e);
                    }
                }
                set { this[tableContractTerms.TermColumn] = value; }
            }

            public bool IsTermNull()
            {
                return IsNull(tableContractTerms.TermColumn);
            }
        }

        /// <summary>The "ContractTypes" table: a contract type.</summary>
        [Serializable]
        public partial class ContractTypesDataTable : TypedTableBase<ContractTypesRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;

            public ContractTypesDataTable()
            {
                TableName = "ContractTypes";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ContractTypesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn NameColumn
            {
                get { return columnName; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ContractTypesRow this[int index]
            {
                get { return (ContractTypesRow)Rows[index]; }
            }

            public ContractTypesRow NewContractTypesRow()
            {
                return (ContractTypesRow)NewRow();
            }

            public void AddContractTypesRow(ContractTypesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ContractTypesDataTable clone = (ContractTypesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ContractTypesDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ContractTypesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ContractTypesRow);
            }
        }

        /// <summary>A row of the "ContractTypes" table.</summary>
        public partial class ContractTypesRow : DataRow
        {
            private readonly ContractTypesDataTable tableContractTypes;

            internal ContractTypesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableContractTypes = (ContractTypesDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableContractTypes.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'ContractTypes' is DBNull.", e);
                    }
                }
                set { this[tableContractTypes.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tableContractTypes.IDColumn);
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableContractTypes.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'ContractTypes' is DBNull.", e);
                    }
                }
                set { this[tableContractTypes.NameColumn] = value; }
            }

            public bool IsNameNull()
            {
                return IsNull(tableContractTypes.NameColumn);
            }
        }

        /// <summary>The "PlanOptions" table: an option a service plan of the carrier can take.</summary>
        [Serializable]
        public partial class PlanOptionsDataTable : TypedTableBase<PlanOptionsRow>
        {
            private DataColumn columnID;
            private DataColumn columnShortName;
            private DataColumn columnMonthlyFee;

            public PlanOptionsDataTable()
            {
                TableName = "PlanOptions";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected PlanOptionsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn ShortNameColumn
            {
                get { return columnShortName; }
            }

            public DataColumn MonthlyFeeColumn
            {
                get { return columnMonthlyFee; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public PlanOptionsRow this[int index]
            {
                get { return (PlanOptionsRow)Rows[index]; }
            }

            public PlanOptionsRow NewPlanOptionsRow()
            {
                return (PlanOptionsRow)NewRow();
            }

            public void AddPlanOptionsRow(PlanOptionsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                PlanOptionsDataTable clone = (PlanOptionsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new PlanOptionsDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnShortName = Columns["ShortName"];
                columnMonthlyFee = Columns["MonthlyFee"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnShortName = new DataColumn("ShortName", typeof(string), null, MappingType.Element);
                Columns.Add(columnShortName);
                columnMonthlyFee = new DataColumn("MonthlyFee", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnMonthlyFee);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PlanOptionsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PlanOptionsRow);
            }
        }

        /// <summary>A row of the "PlanOptions" table.</summary>
        public partial class PlanOptionsRow : DataRow
        {
            private readonly PlanOptionsDataTable tablePlanOptions;

            internal PlanOptionsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablePlanOptions = (PlanOptionsDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tablePlanOptions.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'PlanOptions' is DBNull.", e);
                    }
                }
                set { this[tablePlanOptions.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tablePlanOptions.IDColumn);
            }

            public string ShortName
            {
                get
                {
                    try
                    {
                        return (string)this[tablePlanOptions.ShortNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ShortName' in table 'PlanOptions' is DBNull.", e);
                    }
                }
                set { this[tablePlanOptions.ShortNameColumn] = value; }
            }

            public bool IsShortNameNull()
            {
                return IsNull(tablePlanOptions.ShortNameColumn);
            }

            public decimal MonthlyFee
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablePlanOptions.MonthlyFeeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MonthlyFee' in table 'PlanOptions' is DBNull.", e);
                    }
                }
                set { this[tablePlanOptions.MonthlyFeeColumn] = value; }
            }

            public bool IsMonthlyFeeNull()
            {
                return IsNull(tablePlanOptions.MonthlyFeeColumn);
            }
        }
    }
}
