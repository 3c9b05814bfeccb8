using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Modules.Contract.ProductFeatures
{
    /// <summary>
    /// The product features of one customer: CustomerTable names the customer asked for,
    /// FeatureCategories the feature categories (Id, Name, IsSelected), and
    /// CustomerProductFeaturesTable each category's features with whether the customer has them
    /// (FeatureId, FeatureName, CategoryId, IsActive, CustomerId), as the customer screen's
    /// marketing grid shows them: the categories its first band, their features the second.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class CustomerProductFeaturesSchema : DataSet
    {
        private CustomerTableDataTable tableCustomerTable;
        private CustomerProductFeaturesTableDataTable tableCustomerProductFeaturesTable;
        private DataTable tableFeatureCategories;

        public CustomerProductFeaturesSchema()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected CustomerProductFeaturesSchema(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        public CustomerTableDataTable CustomerTable
        {
            get { return tableCustomerTable; }
        }

        public CustomerProductFeaturesTableDataTable CustomerProductFeaturesTable
        {
            get { return tableCustomerProductFeaturesTable; }
        }

        public DataTable FeatureCategories
        {
            get { return tableFeatureCategories; }
        }

        public override DataSet Clone()
        {
            CustomerProductFeaturesSchema clone = (CustomerProductFeaturesSchema)base.Clone();
            clone.InitVars();
            return clone;
        }

        internal void InitVars()
        {
            tableFeatureCategories = Tables["FeatureCategories"];
            tableCustomerTable = (CustomerTableDataTable)Tables["CustomerTable"];
            if (tableCustomerTable != null)
            {
                tableCustomerTable.InitVars();
            }
            tableCustomerProductFeaturesTable = (CustomerProductFeaturesTableDataTable)Tables["CustomerProductFeaturesTable"];
            if (tableCustomerProductFeaturesTable != null)
            {
                tableCustomerProductFeaturesTable.InitVars();
            }
        }

        private void InitClass()
        {
            DataSetName = "CustomerProductFeaturesSchema";
            EnforceConstraints = false;
            tableFeatureCategories = new DataTable("FeatureCategories");
            tableFeatureCategories.Columns.Add("Id", typeof(int));
            tableFeatureCategories.Columns.Add("Name", typeof(string));
            tableFeatureCategories.Columns.Add("IsSelected", typeof(bool));
            Tables.Add(tableFeatureCategories);
            tableCustomerTable = new CustomerTableDataTable();
            Tables.Add(tableCustomerTable);
            tableCustomerProductFeaturesTable = new CustomerProductFeaturesTableDataTable();
            Tables.Add(tableCustomerProductFeaturesTable);
            Relations.Add(new DataRelation("FeatureCategories_Features", tableFeatureCategories.Columns["Id"], tableCustomerProductFeaturesTable.Columns["CategoryId"], false));
        }

        /// <summary>The "CustomerTable" table.</summary>
        [Serializable]
        public partial class CustomerTableDataTable : TypedTableBase<CustomerTableRow>
        {
            private DataColumn columnCustomerId;

            public CustomerTableDataTable()
            {
                TableName = "CustomerTable";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CustomerTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn CustomerIdColumn
            {
                get { return columnCustomerId; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CustomerTableRow this[int index]
            {
                get { return (CustomerTableRow)Rows[index]; }
            }

            public CustomerTableRow NewCustomerTableRow()
            {
                return (CustomerTableRow)NewRow();
            }

            public void AddCustomerTableRow(CustomerTableRow row)
            {
                Rows.Add(row);
            }

            public CustomerTableRow AddCustomerTableRow(int customerId)
            {
                CustomerTableRow row = (CustomerTableRow)NewRow();
                row.ItemArray = new object[] { customerId };
                Rows.Add(row);
                return row;
            }

            public void RemoveCustomerTableRow(CustomerTableRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                CustomerTableDataTable clone = (CustomerTableDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CustomerTableDataTable();
            }

            internal void InitVars()
            {
                columnCustomerId = Columns["CustomerId"];
            }

            private void InitClass()
            {
                columnCustomerId = new DataColumn("CustomerId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCustomerId);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomerTableRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CustomerTableRow);
            }
        }

        /// <summary>A row of the "CustomerTable" table.</summary>
        public partial class CustomerTableRow : DataRow
        {
            private readonly CustomerTableDataTable tableCustomerTable;

            internal CustomerTableRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCustomerTable = (CustomerTableDataTable)Table;
            }

            public int CustomerId
            {
                get
                {
                    try
                    {
                        return (int)this[tableCustomerTable.CustomerIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerId' in table 'CustomerTable' is DBNull.", e);
                    }
                }
                set { this[tableCustomerTable.CustomerIdColumn] = value; }
            }

            public bool IsCustomerIdNull()
            {
                return IsNull(tableCustomerTable.CustomerIdColumn);
            }

            public void SetCustomerIdNull()
            {
                this[tableCustomerTable.CustomerIdColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "CustomerProductFeaturesTable" table.</summary>
        [Serializable]
        public partial class CustomerProductFeaturesTableDataTable : TypedTableBase<CustomerProductFeaturesTableRow>
        {
            private DataColumn columnCustomerId;
            private DataColumn columnFeatureID;

            public CustomerProductFeaturesTableDataTable()
            {
                TableName = "CustomerProductFeaturesTable";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CustomerProductFeaturesTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn CustomerIdColumn
            {
                get { return columnCustomerId; }
            }

            public DataColumn FeatureIDColumn
            {
                get { return columnFeatureID; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CustomerProductFeaturesTableRow this[int index]
            {
                get { return (CustomerProductFeaturesTableRow)Rows[index]; }
            }

            public CustomerProductFeaturesTableRow NewCustomerProductFeaturesTableRow()
            {
                return (CustomerProductFeaturesTableRow)NewRow();
            }

            public void AddCustomerProductFeaturesTableRow(CustomerProductFeaturesTableRow row)
            {
                Rows.Add(row);
            }

            public CustomerProductFeaturesTableRow AddCustomerProductFeaturesTableRow(int customerId, int featureID)
            {
                CustomerProductFeaturesTableRow row = (CustomerProductFeaturesTableRow)NewRow();
                row.ItemArray = new object[] { customerId, featureID };
                Rows.Add(row);
                return row;
            }

            public void RemoveCustomerProductFeaturesTableRow(CustomerProductFeaturesTableRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                CustomerProductFeaturesTableDataTable clone = (CustomerProductFeaturesTableDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CustomerProductFeaturesTableDataTable();
            }

            internal void InitVars()
            {
                columnCustomerId = Columns["CustomerId"];
                columnFeatureID = Columns["FeatureId"];
            }

            private void InitClass()
            {
                columnCustomerId = new DataColumn("CustomerId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCustomerId);
                columnFeatureID = new DataColumn("FeatureId", typeof(int), null, MappingType.Element);
                Columns.Add(columnFeatureID);
                Columns.Add("FeatureName", typeof(string));
                Columns.Add("CategoryId", typeof(int));
                Columns.Add("IsActive", typeof(bool));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomerProductFeaturesTableRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CustomerProductFeaturesTableRow);
            }
        }

        /// <summary>A row of the "CustomerProductFeaturesTable" table.</summary>
        public partial class CustomerProductFeaturesTableRow : DataRow
        {
            private readonly CustomerProductFeaturesTableDataTable tableCustomerProductFeaturesTable;

            internal CustomerProductFeaturesTableRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCustomerProductFeaturesTable = (CustomerProductFeaturesTableDataTable)Table;
            }

            public int CustomerId
            {
                get
                {
                    try
                    {
                        return (int)this[tableCustomerProductFeaturesTable.CustomerIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerId' in table 'CustomerProductFeaturesTable' is DBNull.", e);
                    }
                }
                set { this[tableCustomerProductFeaturesTable.CustomerIdColumn] = value; }
            }

            public bool IsCustomerIdNull()
            {
                return IsNull(tableCustomerProductFeaturesTable.CustomerIdColumn);
            }

            public void SetCustomerIdNull()
            {
                this[tableCustomerProductFeaturesTable.CustomerIdColumn] = Convert.DBNull;
            }

            public int FeatureID
            {
                get
                {
                    try
                    {
                        return (int)this[tableCustomerProductFeaturesTable.FeatureIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FeatureID' in table 'CustomerProductFeaturesTable' is DBNull.", e);
                    }
                }
                set { this[tableCustomerProductFeaturesTable.FeatureIDColumn] = value; }
            }

            public bool IsFeatureIDNull()
            {
                return IsNull(tableCustomerProductFeaturesTable.FeatureIDColumn);
            }

            public void SetFeatureIDNull()
            {
                this[tableCustomerProductFeaturesTable.FeatureIDColumn] = Convert.DBNull;
            }
        }
    }
}
