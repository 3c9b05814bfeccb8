using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.CRM.Contract
{
    /// <summary>
    /// The CRM customer-list filters, their templates and the jobs that run them, as exchanged with the
    /// CRM service; ExecutionSlip reports how many rows a filter run returned.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class CRMFilters : DataSet
    {
        private FiltersDataTable tableFilters;
        private TemplatesDataTable tableTemplates;
        private JobsDataTable tableJobs;
        private ExecutionSlipDataTable tableExecutionSlip;
        private CustomersDataTable tableCustomers;

        public CRMFilters()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected CRMFilters(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        public FiltersDataTable Filters
        {
            get { return tableFilters; }
        }

        public TemplatesDataTable Templates
        {
            get { return tableTemplates; }
        }

        public JobsDataTable Jobs
        {
            get { return tableJobs; }
        }

        public ExecutionSlipDataTable ExecutionSlip
        {
            get { return tableExecutionSlip; }
        }

        public CustomersDataTable Customers
        {
            get { return tableCustomers; }
        }

        public override DataSet Clone()
        {
            CRMFilters clone = (CRMFilters)base.Clone();
            clone.InitVars();
            return clone;
        }

        internal void InitVars()
        {
            tableFilters = (FiltersDataTable)Tables["Filters"];
            if (tableFilters != null)
            {
                tableFilters.InitVars();
            }
            tableTemplates = (TemplatesDataTable)Tables["Templates"];
            if (tableTemplates != null)
            {
                tableTemplates.InitVars();
            }
            tableJobs = (JobsDataTable)Tables["Jobs"];
            if (tableJobs != null)
            {
                tableJobs.InitVars();
            }
            tableExecutionSlip = (ExecutionSlipDataTable)Tables["ExecutionSlip"];
            if (tableExecutionSlip != null)
            {
                tableExecutionSlip.InitVars();
            }
            tableCustomers = (CustomersDataTable)Tables["Customers"];
            if (tableCustomers != null)
            {
                tableCustomers.InitVars();
            }
            InitFilterVars();
        }

        private void InitClass()
        {
            DataSetName = "CRMFilters";
            EnforceConstraints = false;
            tableFilters = new FiltersDataTable();
            Tables.Add(tableFilters);
            tableTemplates = new TemplatesDataTable();
            Tables.Add(tableTemplates);
            tableJobs = new JobsDataTable();
            Tables.Add(tableJobs);
            tableExecutionSlip = new ExecutionSlipDataTable();
            Tables.Add(tableExecutionSlip);
            tableCustomers = new CustomersDataTable();
            Tables.Add(tableCustomers);
            InitFilterTables();
        }

        /// <summary>The "Filters" table.</summary>
        [Serializable]
        public partial class FiltersDataTable : TypedTableBase<FiltersRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSummary;
            private DataColumn columnIsDraft;
            private DataColumn columnAccountType;
            private DataColumn columnCustomerType;
            private DataColumn columnKids;
            private DataColumn columnMartialStatus;
            private DataColumn columnLastSaleDate;
            private DataColumn columnContractStartFrom;
            private DataColumn columnContractStartTo;
            private DataColumn columnContractEndFrom;
            private DataColumn columnContractEndTo;
            private DataColumn columnDOB_From;
            private DataColumn columnDOB_To;

            public FiltersDataTable()
            {
                TableName = "Filters";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected FiltersDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn SummaryColumn
            {
                get { return columnSummary; }
            }

            public DataColumn IsDraftColumn
            {
                get { return columnIsDraft; }
            }

            public DataColumn AccountTypeColumn
            {
                get { return columnAccountType; }
            }

            public DataColumn CustomerTypeColumn
            {
                get { return columnCustomerType; }
            }

            public DataColumn KidsColumn
            {
                get { return columnKids; }
            }

            public DataColumn MartialStatusColumn
            {
                get { return columnMartialStatus; }
            }

            public DataColumn LastSaleDateColumn
            {
                get { return columnLastSaleDate; }
            }

            public DataColumn ContractStartFromColumn
            {
                get { return columnContractStartFrom; }
            }

            public DataColumn ContractStartToColumn
            {
                get { return columnContractStartTo; }
            }

            public DataColumn ContractEndFromColumn
            {
                get { return columnContractEndFrom; }
            }

            public DataColumn ContractEndToColumn
            {
                get { return columnContractEndTo; }
            }

            public DataColumn DOB_FromColumn
            {
                get { return columnDOB_From; }
            }

            public DataColumn DOB_ToColumn
            {
                get { return columnDOB_To; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public FiltersRow this[int index]
            {
                get { return (FiltersRow)Rows[index]; }
            }

            public FiltersRow NewFiltersRow()
            {
                return (FiltersRow)NewRow();
            }

            public void AddFiltersRow(FiltersRow row)
            {
                Rows.Add(row);
            }

            public FiltersRow AddFiltersRow(int iD, string name, string summary, bool isDraft, string accountType, string customerType, string kids, string martialStatus, string lastSaleDate, string contractStartFrom, string contractStartTo, string contractEndFrom, string contractEndTo, string dOB_From, string dOB_To)
            {
                FiltersRow row = (FiltersRow)NewRow();
                row.ItemArray = new object[] { iD, name, summary, isDraft, accountType, customerType, kids, martialStatus, lastSaleDate, contractStartFrom, contractStartTo, contractEndFrom, contractEndTo, dOB_From, dOB_To };
                Rows.Add(row);
                return row;
            }

            public void RemoveFiltersRow(FiltersRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                FiltersDataTable clone = (FiltersDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new FiltersDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSummary = Columns["Summary"];
                columnIsDraft = Columns["IsDraft"];
                columnAccountType = Columns["AccountType"];
                columnCustomerType = Columns["CustomerType"];
                columnKids = Columns["Kids"];
                columnMartialStatus = Columns["MartialStatus"];
                columnLastSaleDate = Columns["LastSaleDate"];
                columnContractStartFrom = Columns["ContractStartFrom"];
                columnContractStartTo = Columns["ContractStartTo"];
                columnContractEndFrom = Columns["ContractEndFrom"];
                columnContractEndTo = Columns["ContractEndTo"];
                columnDOB_From = Columns["DOB_From"];
                columnDOB_To = Columns["DOB_To"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSummary = new DataColumn("Summary", typeof(string), null, MappingType.Element);
                Columns.Add(columnSummary);
                columnIsDraft = new DataColumn("IsDraft", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsDraft);
                columnAccountType = new DataColumn("AccountType", typeof(string), null, MappingType.Element);
                Columns.Add(columnAccountType);
                columnCustomerType = new DataColumn("CustomerType", typeof(string), null, MappingType.Element);
                Columns.Add(columnCustomerType);
                columnKids = new DataColumn("Kids", typeof(string), null, MappingType.Element);
                Columns.Add(columnKids);
                columnMartialStatus = new DataColumn("MartialStatus", typeof(string), null, MappingType.Element);
                Columns.Add(columnMartialStatus);
                columnLastSaleDate = new DataColumn("LastSaleDate", typeof(string), null, MappingType.Element);
                Columns.Add(columnLastSaleDate);
                columnContractStartFrom = new DataColumn("ContractStartFrom", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractStartFrom);
                columnContractStartTo = new DataColumn("ContractStartTo", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractStartTo);
                columnContractEndFrom = new DataColumn("ContractEndFrom", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractEndFrom);
                columnContractEndTo = new DataColumn("ContractEndTo", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractEndTo);
                columnDOB_From = new DataColumn("DOB_From", typeof(string), null, MappingType.Element);
                Columns.Add(columnDOB_From);
                columnDOB_To = new DataColumn("DOB_To", typeof(string), null, MappingType.Element);
                Columns.Add(columnDOB_To);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FiltersRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FiltersRow);
            }
        }

        /// <summary>A row of the "Filters" table.</summary>
        public partial class FiltersRow : DataRow
        {
            private readonly FiltersDataTable tableFilters;

            internal FiltersRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFilters = (FiltersDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableFilters.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'Filters' is DBNull.", e);
                    }
                }
                set { this[tableFilters.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tableFilters.IDColumn);
            }

            public void SetIDNull()
            {
                this[tableFilters.IDColumn] = Convert.DBNull;
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilters.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'Filters' is DBNull.", e);
                    }
                }
                set { this[tableFilters.NameColumn] = value; }
            }

            public bool IsNameNull()
            {
                return IsNull(tableFilters.NameColumn);
            }

            public void SetNameNull()
            {
                this[tableFilters.NameColumn] = Convert.DBNull;
            }

            public string Summary
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilters.SummaryColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Summary' in table 'Filters' is DBNull.", e);
                    }
                }
                set { this[tableFilters.SummaryColumn] = value; }
            }

            public bool IsSummaryNull()
            {
                return IsNull(tableFilters.SummaryColumn);
            }

            public void SetSummaryNull()
            {
                this[tableFilters.SummaryColumn] = Convert.DBNull;
            }

            public bool IsDraft
            {
                get
                {
                    try
                    {
                        return (bool)this[tableFilters.IsDraftColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsDraft' in table 'Filters' is DBNull.", e);
                    }
                }
                set { this[tableFilters.IsDraftColumn] = value; }
            }

            public bool IsIsDraftNull()
            {
                return IsNull(tableFilters.IsDraftColumn);
            }

            public void SetIsDraftNull()
            {
                this[tableFilters.IsDraftColumn] = Convert.DBNull;
            }

            public string AccountType
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilters.AccountTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountType' in table 'Filters' is DBNull.", e);
                    }
                }
                set { this[tableFilters.AccountTypeColumn] = value; }
            }

            public bool IsAccountTypeNull()
            {
                return IsNull(tableFilters.AccountTypeColumn);
            }

            public void SetAccountTypeNull()
            {
                this[tableFilters.AccountTypeColumn] = Convert.DBNull;
            }

            public string CustomerType
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilters.CustomerTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerType' in table 'Filters' is DBNull.", e);
                    }
                }
                set { this[tableFilters.CustomerTypeColumn] = value; }
            }

            public bool IsCustomerTypeNull()
            {
                return IsNull(tableFilters.CustomerTypeColumn);
            }

            public void SetCustomerTypeNull()
            {
                this[tableFilters.CustomerTypeColumn] = Convert.DBNull;
            }

            public string Kids
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilters.KidsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Kids' in table 'Filters' is DBNull.", e);
                    }
                }
                set { this[tableFilters.KidsColumn] = value; }
            }

            public bool IsKidsNull()
            {
                return IsNull(tableFilters.KidsColumn);
            }

            public void SetKidsNull()
            {
                this[tableFilters.KidsColumn] = Convert.DBNull;
            }

            public string MartialStatus
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilters.MartialStatusColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MartialStatus' in table 'Filters' is DBNull.", e);
                    }
                }
                set { this[tableFilters.MartialStatusColumn] = value; }
            }

            public bool IsMartialStatusNull()
            {
                return IsNull(tableFilters.MartialStatusColumn);
            }

            public void SetMartialStatusNull()
            {
                this[tableFilters.MartialStatusColumn] = Convert.DBNull;
            }

            public string LastSaleDate
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilters.LastSaleDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LastSaleDate' in table 'Filters' is DBNull.", e);
                    }
                }
                set { this[tableFilters.LastSaleDateColumn] = value; }
            }

            public bool IsLastSaleDateNull()
            {
                return IsNull(tableFilters.LastSaleDateColumn);
            }

            public void SetLastSaleDateNull()
            {
                this[tableFilters.LastSaleDateColumn] = Convert.DBNull;
            }

            public string ContractStartFrom
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilters.ContractStartFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractStartFrom' in table 'Filters' is DBNull.", e);
                    }
                }
                set { this[tableFilters.ContractStartFromColumn] = value; }
            }

            public bool IsContractStartFromNull()
            {
                return IsNull(tableFilters.ContractStartFromColumn);
            }

            public void SetContractStartFromNull()
            {
                this[tableFilters.ContractStartFromColumn] = Convert.DBNull;
            }

            public string ContractStartTo
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilters.ContractStartToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractStartTo' in table 'Filters' is DBNull.", e);
                    }
                }
                set { this[tableFilters.ContractStartToColumn] = value; }
            }

            public bool IsContractStartToNull()
            {
                return IsNull(tableFilters.ContractStartToColumn);
            }

            public void SetContractStartToNull()
            {
                this[tableFilters.ContractStartToColumn] = Convert.DBNull;
            }

            public string ContractEndFrom
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilters.ContractEndFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractEndFrom' in table 'Filters' is DBNull.", e);
                    }
                }
                set { this[tableFilters.ContractEndFromColumn] = value; }
            }

            public bool IsContractEndFromNull()
            {
                return IsNull(tableFilters.ContractEndFromColumn);
            }

            public void SetContractEndFromNull()
            {
                this[tableFilters.ContractEndFromColumn] = Convert.DBNull;
            }

            public string ContractEndTo
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilters.ContractEndToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractEndTo' in table 'Filters' is DBNull.", e);
                    }
                }
                set { this[tableFilters.ContractEndToColumn] = value; }
            }

            public bool IsContractEndToNull()
            {
                return IsNull(tableFilters.ContractEndToColumn);
            }

            public void SetContractEndToNull()
            {
                this[tableFilters.ContractEndToColumn] = Convert.DBNull;
            }

            public string DOB_From
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilters.DOB_FromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DOB_From' in table 'Filters' is DBNull.", e);
                    }
                }
                set { this[tableFilters.DOB_FromColumn] = value; }
            }

            public bool IsDOB_FromNull()
            {
                return IsNull(tableFilters.DOB_FromColumn);
            }

            public void SetDOB_FromNull()
            {
                this[tableFilters.DOB_FromColumn] = Convert.DBNull;
            }

            public string DOB_To
            {
                get
                {
                    try
                    {
                        return (string)this[tableFilters.DOB_ToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DOB_To' in table 'Filters' is DBNull.", e);
                    }
                }
                set { this[tableFilters.DOB_ToColumn] = value; }
            }

            public bool IsDOB_ToNull()
            {
                return IsNull(tableFilters.DOB_ToColumn);
            }

            public void SetDOB_ToNull()
            {
                this[tableFilters.DOB_ToColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "Templates" table.</summary>
        [Serializable]
        public partial class TemplatesDataTable : TypedTableBase<TemplatesRow>
        {
            private DataColumn columnID;
            private DataColumn columnCustomerType;
            private DataColumn columnCreatedBy;
            private DataColumn columnThumbnail;

            public TemplatesDataTable()
            {
                TableName = "Templates";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected TemplatesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn CustomerTypeColumn
            {
                get { return columnCustomerType; }
            }

            public DataColumn CreatedByColumn
            {
                get { return columnCreatedBy; }
            }

            public DataColumn ThumbnailColumn
            {
                get { return columnThumbnail; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public TemplatesRow this[int index]
            {
                get { return (TemplatesRow)Rows[index]; }
            }

            public TemplatesRow NewTemplatesRow()
            {
                return (TemplatesRow)NewRow();
            }

            public void AddTemplatesRow(TemplatesRow row)
            {
                Rows.Add(row);
            }

            public TemplatesRow AddTemplatesRow(int iD, string customerType, string createdBy, string thumbnail)
            {
                TemplatesRow row = (TemplatesRow)NewRow();
                row.ItemArray = new object[] { iD, customerType, createdBy, thumbnail };
                Rows.Add(row);
                return row;
            }

            public void RemoveTemplatesRow(TemplatesRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                TemplatesDataTable clone = (TemplatesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new TemplatesDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnCustomerType = Columns["CustomerType"];
                columnCreatedBy = Columns["CreatedBy"];
                columnThumbnail = Columns["Thumbnail"];
                InitContentVars();
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnCustomerType = new DataColumn("CustomerType", typeof(string), null, MappingType.Element);
                Columns.Add(columnCustomerType);
                columnCreatedBy = new DataColumn("CreatedBy", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreatedBy);
                columnThumbnail = new DataColumn("Thumbnail", typeof(string), null, MappingType.Element);
                Columns.Add(columnThumbnail);
                InitContentColumns();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TemplatesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TemplatesRow);
            }
        }

        /// <summary>A row of the "Templates" table.</summary>
        public partial class TemplatesRow : DataRow
        {
            private readonly TemplatesDataTable tableTemplates;

            internal TemplatesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableTemplates = (TemplatesDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableTemplates.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'Templates' is DBNull.", e);
                    }
                }
                set { this[tableTemplates.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tableTemplates.IDColumn);
            }

            public void SetIDNull()
            {
                this[tableTemplates.IDColumn] = Convert.DBNull;
            }

            public string CustomerType
            {
                get
                {
                    try
                    {
                        return (string)this[tableTemplates.CustomerTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerType' in table 'Templates' is DBNull.", e);
                    }
                }
                set { this[tableTemplates.CustomerTypeColumn] = value; }
            }

            public bool IsCustomerTypeNull()
            {
                return IsNull(tableTemplates.CustomerTypeColumn);
            }

            public void SetCustomerTypeNull()
            {
                this[tableTemplates.CustomerTypeColumn] = Convert.DBNull;
            }

            public string CreatedBy
            {
                get
                {
                    try
                    {
                        return (string)this[tableTemplates.CreatedByColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedBy' in table 'Templates' is DBNull.", e);
                    }
                }
                set { this[tableTemplates.CreatedByColumn] = value; }
            }

            public bool IsCreatedByNull()
            {
                return IsNull(tableTemplates.CreatedByColumn);
            }

            public void SetCreatedByNull()
            {
                this[tableTemplates.CreatedByColumn] = Convert.DBNull;
            }

            public string Thumbnail
            {
                get
                {
                    try
                    {
                        return (string)this[tableTemplates.ThumbnailColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Thumbnail' in table 'Templates' is DBNull.", e);
                    }
                }
                set { this[tableTemplates.ThumbnailColumn] = value; }
            }

            public bool IsThumbnailNull()
            {
                return IsNull(tableTemplates.ThumbnailColumn);
            }

            public void SetThumbnailNull()
            {
                this[tableTemplates.ThumbnailColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "Jobs" table.</summary>
        [Serializable]
        public partial class JobsDataTable : TypedTableBase<JobsRow>
        {
            private DataColumn columnID;
            private DataColumn columnFilterID;
            private DataColumn columnTemplateID;
            private DataColumn columnLocationID;
            private DataColumn columnStatus;
            private DataColumn columnCreateUser;
            private DataColumn columnClientIdentity;
            private DataColumn columnFilter;
            private DataColumn columnTemplate;

            public JobsDataTable()
            {
                TableName = "Jobs";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected JobsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn FilterIDColumn
            {
                get { return columnFilterID; }
            }

            public DataColumn TemplateIDColumn
            {
                get { return columnTemplateID; }
            }

            public DataColumn LocationIDColumn
            {
                get { return columnLocationID; }
            }

            public DataColumn StatusColumn
            {
                get { return columnStatus; }
            }

            public DataColumn CreateUserColumn
            {
                get { return columnCreateUser; }
            }

            public DataColumn ClientIdentityColumn
            {
                get { return columnClientIdentity; }
            }

            public DataColumn FilterColumn
            {
                get { return columnFilter; }
            }

            public DataColumn TemplateColumn
            {
                get { return columnTemplate; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public JobsRow this[int index]
            {
                get { return (JobsRow)Rows[index]; }
            }

            public JobsRow NewJobsRow()
            {
                return (JobsRow)NewRow();
            }

            public void AddJobsRow(JobsRow row)
            {
                Rows.Add(row);
            }

            public JobsRow AddJobsRow(int iD, int filterID, int templateID, int locationID, int status, string createUser, string clientIdentity, string filter, string template)
            {
                JobsRow row = (JobsRow)NewRow();
                row.ItemArray = new object[] { iD, filterID, templateID, locationID, status, createUser, clientIdentity, filter, template };
                Rows.Add(row);
                return row;
            }

            public void RemoveJobsRow(JobsRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                JobsDataTable clone = (JobsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new JobsDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnFilterID = Columns["FilterID"];
                columnTemplateID = Columns["TemplateID"];
                columnLocationID = Columns["LocationID"];
                columnStatus = Columns["Status"];
                columnCreateUser = Columns["CreateUser"];
                columnClientIdentity = Columns["ClientIdentity"];
                columnFilter = Columns["Filter"];
                columnTemplate = Columns["Template"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnFilterID = new DataColumn("FilterID", typeof(int), null, MappingType.Element);
                Columns.Add(columnFilterID);
                columnTemplateID = new DataColumn("TemplateID", typeof(int), null, MappingType.Element);
                Columns.Add(columnTemplateID);
                columnLocationID = new DataColumn("LocationID", typeof(int), null, MappingType.Element);
                Columns.Add(columnLocationID);
                columnStatus = new DataColumn("Status", typeof(int), null, MappingType.Element);
                Columns.Add(columnStatus);
                columnCreateUser = new DataColumn("CreateUser", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreateUser);
                columnClientIdentity = new DataColumn("ClientIdentity", typeof(string), null, MappingType.Element);
                Columns.Add(columnClientIdentity);
                columnFilter = new DataColumn("Filter", typeof(string), null, MappingType.Element);
                Columns.Add(columnFilter);
                columnTemplate = new DataColumn("Template", typeof(string), null, MappingType.Element);
                Columns.Add(columnTemplate);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new JobsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(JobsRow);
            }
        }

        /// <summary>A row of the "Jobs" table.</summary>
        public partial class JobsRow : DataRow
        {
            private readonly JobsDataTable tableJobs;

            internal JobsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableJobs = (JobsDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableJobs.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'Jobs' is DBNull.", e);
                    }
                }
                set { this[tableJobs.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tableJobs.IDColumn);
            }

            public void SetIDNull()
            {
                this[tableJobs.IDColumn] = Convert.DBNull;
            }

            public int FilterID
            {
                get
                {
                    try
                    {
                        return (int)this[tableJobs.FilterIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FilterID' in table 'Jobs' is DBNull.", e);
                    }
                }
                set { this[tableJobs.FilterIDColumn] = value; }
            }

            public bool IsFilterIDNull()
            {
                return IsNull(tableJobs.FilterIDColumn);
            }

            public void SetFilterIDNull()
            {
                this[tableJobs.FilterIDColumn] = Convert.DBNull;
            }

            public int TemplateID
            {
                get
                {
                    try
                    {
                        return (int)this[tableJobs.TemplateIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TemplateID' in table 'Jobs' is DBNull.", e);
                    }
                }
                set { this[tableJobs.TemplateIDColumn] = value; }
            }

            public bool IsTemplateIDNull()
            {
                return IsNull(tableJobs.TemplateIDColumn);
            }

            public void SetTemplateIDNull()
            {
                this[tableJobs.TemplateIDColumn] = Convert.DBNull;
            }

            public int LocationID
            {
                get
                {
                    try
                    {
                        return (int)this[tableJobs.LocationIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationID' in table 'Jobs' is DBNull.", e);
                    }
                }
                set { this[tableJobs.LocationIDColumn] = value; }
            }

            public bool IsLocationIDNull()
            {
                return IsNull(tableJobs.LocationIDColumn);
            }

            public void SetLocationIDNull()
            {
                this[tableJobs.LocationIDColumn] = Convert.DBNull;
            }

            public int Status
            {
                get
                {
                    try
                    {
                        return (int)this[tableJobs.StatusColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Status' in table 'Jobs' is DBNull.", e);
                    }
                }
                set { this[tableJobs.StatusColumn] = value; }
            }

            public bool IsStatusNull()
            {
                return IsNull(tableJobs.StatusColumn);
            }

            public void SetStatusNull()
            {
                this[tableJobs.StatusColumn] = Convert.DBNull;
            }

            public string CreateUser
            {
                get
                {
                    try
                    {
                        return (string)this[tableJobs.CreateUserColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreateUser' in table 'Jobs' is DBNull.", e);
                    }
                }
                set { this[tableJobs.CreateUserColumn] = value; }
            }

            public bool IsCreateUserNull()
            {
                return IsNull(tableJobs.CreateUserColumn);
            }

            public void SetCreateUserNull()
            {
                this[tableJobs.CreateUserColumn] = Convert.DBNull;
            }

            public string ClientIdentity
            {
                get
                {
                    try
                    {
                        return (string)this[tableJobs.ClientIdentityColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ClientIdentity' in table 'Jobs' is DBNull.", e);
                    }
                }
                set { this[tableJobs.ClientIdentityColumn] = value; }
            }

            public bool IsClientIdentityNull()
            {
                return IsNull(tableJobs.ClientIdentityColumn);
            }

            public void SetClientIdentityNull()
            {
                this[tableJobs.ClientIdentityColumn] = Convert.DBNull;
            }

            public string Filter
            {
                get
                {
                    try
                    {
                        return (string)this[tableJobs.FilterColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Filter' in table 'Jobs' is DBNull.", e);
                    }
                }
                set { this[tableJobs.FilterColumn] = value; }
            }

            public bool IsFilterNull()
            {
                return IsNull(tableJobs.FilterColumn);
            }

            public void SetFilterNull()
            {
                this[tableJobs.FilterColumn] = Convert.DBNull;
            }

            public string Template
            {
                get
                {
                    try
                    {
                        return (string)this[tableJobs.TemplateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Template' in table 'Jobs' is DBNull.", e);
                    }
                }
                set { this[tableJobs.TemplateColumn] = value; }
            }

            public bool IsTemplateNull()
            {
                return IsNull(tableJobs.TemplateColumn);
            }

            public void SetTemplateNull()
            {
                this[tableJobs.TemplateColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "ExecutionSlip" table.</summary>
        [Serializable]
        public partial class ExecutionSlipDataTable : TypedTableBase<ExecutionSlipRow>
        {
            private DataColumn columnQtyRows;

            public ExecutionSlipDataTable()
            {
                TableName = "ExecutionSlip";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ExecutionSlipDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn QtyRowsColumn
            {
                get { return columnQtyRows; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ExecutionSlipRow this[int index]
            {
                get { return (ExecutionSlipRow)Rows[index]; }
            }

            public ExecutionSlipRow NewExecutionSlipRow()
            {
                return (ExecutionSlipRow)NewRow();
            }

            public void AddExecutionSlipRow(ExecutionSlipRow row)
            {
                Rows.Add(row);
            }

            public ExecutionSlipRow AddExecutionSlipRow(int qtyRows)
            {
                ExecutionSlipRow row = (ExecutionSlipRow)NewRow();
                row.ItemArray = new object[] { qtyRows };
                Rows.Add(row);
                return row;
            }

            public void RemoveExecutionSlipRow(ExecutionSlipRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                ExecutionSlipDataTable clone = (ExecutionSlipDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ExecutionSlipDataTable();
            }

            internal void InitVars()
            {
                columnQtyRows = Columns["QtyRows"];
            }

            private void InitClass()
            {
                columnQtyRows = new DataColumn("QtyRows", typeof(int), null, MappingType.Element);
                Columns.Add(columnQtyRows);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ExecutionSlipRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ExecutionSlipRow);
            }
        }

        /// <summary>A row of the "ExecutionSlip" table.</summary>
        public partial class ExecutionSlipRow : DataRow
        {
            private readonly ExecutionSlipDataTable tableExecutionSlip;

            internal ExecutionSlipRow(DataRowBuilder builder)
                : base(builder)
            {
                tableExecutionSlip = (ExecutionSlipDataTable)Table;
            }

            public int QtyRows
            {
                get
                {
                    try
                    {
                        return (int)this[tableExecutionSlip.QtyRowsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'QtyRows' in table 'ExecutionSlip' is DBNull.", e);
                    }
                }
                set { this[tableExecutionSlip.QtyRowsColumn] = value; }
            }

            public bool IsQtyRowsNull()
            {
                return IsNull(tableExecutionSlip.QtyRowsColumn);
            }

            public void SetQtyRowsNull()
            {
                this[tableExecutionSlip.QtyRowsColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "Customers" table.</summary>
        [Serializable]
        public partial class CustomersDataTable : TypedTableBase<CustomersRow>
        {

            public CustomersDataTable()
            {
                TableName = "Customers";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CustomersDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CustomersRow this[int index]
            {
                get { return (CustomersRow)Rows[index]; }
            }

            public CustomersRow NewCustomersRow()
            {
                return (CustomersRow)NewRow();
            }

            public void AddCustomersRow(CustomersRow row)
            {
                Rows.Add(row);
            }

            public void RemoveCustomersRow(CustomersRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                CustomersDataTable clone = (CustomersDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CustomersDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomersRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CustomersRow);
            }
        }

        /// <summary>A row of the "Customers" table.</summary>
        public partial class CustomersRow : DataRow
        {
            private readonly CustomersDataTable tableCustomers;

            internal CustomersRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCustomers = (CustomersDataTable)Table;
            }
        }
    }
}
