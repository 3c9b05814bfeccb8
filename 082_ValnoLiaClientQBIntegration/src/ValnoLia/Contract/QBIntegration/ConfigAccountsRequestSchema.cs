using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.QBIntegration
{
    /// <summary>
    /// Request of IChartOfAccountManagerService.GetAccountMapping: the location and the product, category or department asked about and the system account group, as the accounting pages and tabs fill it.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ConfigAccountsRequestSchema")]
    public partial class ConfigAccountsRequestSchema : DataSet
    {
        private ConfigAccountsRequestDataTable tableConfigAccountsRequest;

        public ConfigAccountsRequestSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ConfigAccountsRequestSchema(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            if (this.IsBinarySerialized(info, context))
            {
                this.InitVars(false);
                return;
            }
            string strSchema = (string)info.GetValue("XmlSchema", typeof(string));
            if (this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema)
            {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
                if (ds.Tables["ConfigAccountsRequest"] != null)
                {
                    base.Tables.Add(new ConfigAccountsRequestDataTable(ds.Tables["ConfigAccountsRequest"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ConfigAccountsRequestDataTable ConfigAccountsRequest
        {
            get { return this.tableConfigAccountsRequest; }
        }

        public override DataSet Clone()
        {
            ConfigAccountsRequestSchema cln = (ConfigAccountsRequestSchema)base.Clone();
            cln.InitVars();
            return cln;
        }

        protected override void ReadXmlSerializable(XmlReader reader)
        {
            this.Reset();
            this.InitClass();
            this.ReadXml(reader);
            this.InitVars();
        }

        internal void InitVars()
        {
            this.InitVars(true);
        }

        internal void InitVars(bool initTable)
        {
            this.tableConfigAccountsRequest = (ConfigAccountsRequestDataTable)base.Tables["ConfigAccountsRequest"];
            if (initTable && this.tableConfigAccountsRequest != null)
            {
                this.tableConfigAccountsRequest.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ConfigAccountsRequestSchema";
            this.Namespace = "http://tempuri.org/ConfigAccountsRequestSchema.xsd";
            this.EnforceConstraints = true;
            this.tableConfigAccountsRequest = new ConfigAccountsRequestDataTable();
            base.Tables.Add(this.tableConfigAccountsRequest);
        }

        public delegate void ConfigAccountsRequestRowChangeEventHandler(object sender, ConfigAccountsRequestRowChangeEvent e);

        /// <summary>The ConfigAccountsRequest table.</summary>
        [Serializable]
        public partial class ConfigAccountsRequestDataTable : TypedTableBase<ConfigAccountsRequestRow>
        {
            private DataColumn columnLocationID;
            private DataColumn columnProductID;
            private DataColumn columnCategoryID;
            private DataColumn columnDepartmentID;
            private DataColumn columnSystemAccountGroupID;
            private DataColumn columnInventoryType;
            private DataColumn columnSystemCategory;
            private DataColumn columnIsProfitProduct;

            public ConfigAccountsRequestDataTable()
            {
                this.TableName = "ConfigAccountsRequest";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ConfigAccountsRequestDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            protected ConfigAccountsRequestDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn LocationIDColumn
            {
                get { return this.columnLocationID; }
            }

            public DataColumn ProductIDColumn
            {
                get { return this.columnProductID; }
            }

            public DataColumn CategoryIDColumn
            {
                get { return this.columnCategoryID; }
            }

            public DataColumn DepartmentIDColumn
            {
                get { return this.columnDepartmentID; }
            }

            public DataColumn SystemAccountGroupIDColumn
            {
                get { return this.columnSystemAccountGroupID; }
            }

            public DataColumn InventoryTypeColumn
            {
                get { return this.columnInventoryType; }
            }

            public DataColumn SystemCategoryColumn
            {
                get { return this.columnSystemCategory; }
            }

            public DataColumn IsProfitProductColumn
            {
                get { return this.columnIsProfitProduct; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ConfigAccountsRequestRow this[int index]
            {
                get { return (ConfigAccountsRequestRow)this.Rows[index]; }
            }

            public event ConfigAccountsRequestRowChangeEventHandler ConfigAccountsRequestRowChanged;

            public void AddConfigAccountsRequestRow(ConfigAccountsRequestRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ConfigAccountsRequestDataTable cln = (ConfigAccountsRequestDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ConfigAccountsRequestDataTable();
            }

            internal void InitVars()
            {
                this.columnLocationID = base.Columns["LocationID"];
                this.columnProductID = base.Columns["ProductID"];
                this.columnCategoryID = base.Columns["CategoryID"];
                this.columnDepartmentID = base.Columns["DepartmentID"];
                this.columnSystemAccountGroupID = base.Columns["SystemAccountGroupID"];
                this.columnInventoryType = base.Columns["InventoryType"];
                this.columnSystemCategory = base.Columns["SystemCategory"];
                this.columnIsProfitProduct = base.Columns["IsProfitProduct"];
            }

            private void InitClass()
            {
                this.columnLocationID = new DataColumn("LocationID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLocationID);
                this.columnProductID = new DataColumn("ProductID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductID);
                this.columnCategoryID = new DataColumn("CategoryID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCategoryID);
                this.columnDepartmentID = new DataColumn("DepartmentID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDepartmentID);
                this.columnSystemAccountGroupID = new DataColumn("SystemAccountGroupID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSystemAccountGroupID);
                this.columnInventoryType = new DataColumn("InventoryType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnInventoryType);
                this.columnSystemCategory = new DataColumn("SystemCategory", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSystemCategory);
                this.columnIsProfitProduct = new DataColumn("IsProfitProduct", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsProfitProduct);
            }

            public ConfigAccountsRequestRow NewConfigAccountsRequestRow()
            {
                return (ConfigAccountsRequestRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ConfigAccountsRequestRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ConfigAccountsRequestRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ConfigAccountsRequestRowChanged != null)
                {
                    this.ConfigAccountsRequestRowChanged(this, new ConfigAccountsRequestRowChangeEvent((ConfigAccountsRequestRow)e.Row, e.Action));
                }
            }

            public void RemoveConfigAccountsRequestRow(ConfigAccountsRequestRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ConfigAccountsRequest table.</summary>
        public partial class ConfigAccountsRequestRow : DataRow
        {
            private ConfigAccountsRequestDataTable tableConfigAccountsRequest;

            internal ConfigAccountsRequestRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableConfigAccountsRequest = (ConfigAccountsRequestDataTable)this.Table;
            }

            public int LocationID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAccountsRequest.LocationIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationID' in table 'ConfigAccountsRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccountsRequest.LocationIDColumn] = value; }
            }

            public bool IsLocationIDNull()
            {
                return this.IsNull(this.tableConfigAccountsRequest.LocationIDColumn);
            }

            public void SetLocationIDNull()
            {
                this[this.tableConfigAccountsRequest.LocationIDColumn] = Convert.DBNull;
            }

            public int ProductID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAccountsRequest.ProductIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductID' in table 'ConfigAccountsRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccountsRequest.ProductIDColumn] = value; }
            }

            public bool IsProductIDNull()
            {
                return this.IsNull(this.tableConfigAccountsRequest.ProductIDColumn);
            }

            public void SetProductIDNull()
            {
                this[this.tableConfigAccountsRequest.ProductIDColumn] = Convert.DBNull;
            }

            public int CategoryID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAccountsRequest.CategoryIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CategoryID' in table 'ConfigAccountsRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccountsRequest.CategoryIDColumn] = value; }
            }

            public bool IsCategoryIDNull()
            {
                return this.IsNull(this.tableConfigAccountsRequest.CategoryIDColumn);
            }

            public void SetCategoryIDNull()
            {
                this[this.tableConfigAccountsRequest.CategoryIDColumn] = Convert.DBNull;
            }

            public int DepartmentID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAccountsRequest.DepartmentIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DepartmentID' in table 'ConfigAccountsRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccountsRequest.DepartmentIDColumn] = value; }
            }

            public bool IsDepartmentIDNull()
            {
                return this.IsNull(this.tableConfigAccountsRequest.DepartmentIDColumn);
            }

            public void SetDepartmentIDNull()
            {
                this[this.tableConfigAccountsRequest.DepartmentIDColumn] = Convert.DBNull;
            }

            public int SystemAccountGroupID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAccountsRequest.SystemAccountGroupIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SystemAccountGroupID' in table 'ConfigAccountsRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccountsRequest.SystemAccountGroupIDColumn] = value; }
            }

            public bool IsSystemAccountGroupIDNull()
            {
                return this.IsNull(this.tableConfigAccountsRequest.SystemAccountGroupIDColumn);
            }

            public void SetSystemAccountGroupIDNull()
            {
                this[this.tableConfigAccountsRequest.SystemAccountGroupIDColumn] = Convert.DBNull;
            }

            public int InventoryType
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAccountsRequest.InventoryTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'InventoryType' in table 'ConfigAccountsRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccountsRequest.InventoryTypeColumn] = value; }
            }

            public bool IsInventoryTypeNull()
            {
                return this.IsNull(this.tableConfigAccountsRequest.InventoryTypeColumn);
            }

            public void SetInventoryTypeNull()
            {
                this[this.tableConfigAccountsRequest.InventoryTypeColumn] = Convert.DBNull;
            }

            public int SystemCategory
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAccountsRequest.SystemCategoryColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SystemCategory' in table 'ConfigAccountsRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccountsRequest.SystemCategoryColumn] = value; }
            }

            public bool IsSystemCategoryNull()
            {
                return this.IsNull(this.tableConfigAccountsRequest.SystemCategoryColumn);
            }

            public void SetSystemCategoryNull()
            {
                this[this.tableConfigAccountsRequest.SystemCategoryColumn] = Convert.DBNull;
            }

            public bool IsProfitProduct
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableConfigAccountsRequest.IsProfitProductColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsProfitProduct' in table 'ConfigAccountsRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccountsRequest.IsProfitProductColumn] = value; }
            }

            public bool IsIsProfitProductNull()
            {
                return this.IsNull(this.tableConfigAccountsRequest.IsProfitProductColumn);
            }

            public void SetIsProfitProductNull()
            {
                this[this.tableConfigAccountsRequest.IsProfitProductColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ConfigAccountsRequestRow.</summary>
        public class ConfigAccountsRequestRowChangeEvent : EventArgs
        {
            private ConfigAccountsRequestRow eventRow;
            private DataRowAction eventAction;

            public ConfigAccountsRequestRowChangeEvent(ConfigAccountsRequestRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ConfigAccountsRequestRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }
    }
}
