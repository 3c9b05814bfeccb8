using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.QBIntegration
{
    /// <summary>
    /// Request of IChartOfAccountManagerService.SaveAccountMapping: one row per changed mapping (the system account, the chosen account, where it applies and how it propagates), as the accounting pages and tabs fill it.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ConfigAccountsModifySchema")]
    public partial class ConfigAccountsModifySchema : DataSet
    {
        private ConfigAccountsModifyDataTable tableConfigAccountsModify;

        public ConfigAccountsModifySchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ConfigAccountsModifySchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ConfigAccountsModify"] != null)
                {
                    base.Tables.Add(new ConfigAccountsModifyDataTable(ds.Tables["ConfigAccountsModify"]));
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
        public ConfigAccountsModifyDataTable ConfigAccountsModify
        {
            get { return this.tableConfigAccountsModify; }
        }

        public override DataSet Clone()
        {
            ConfigAccountsModifySchema cln = (ConfigAccountsModifySchema)base.Clone();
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
            this.tableConfigAccountsModify = (ConfigAccountsModifyDataTable)base.Tables["ConfigAccountsModify"];
            if (initTable && this.tableConfigAccountsModify != null)
            {
                this.tableConfigAccountsModify.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ConfigAccountsModifySchema";
            this.Namespace = "http://tempuri.org/ConfigAccountsModifySchema.xsd";
            this.EnforceConstraints = true;
            this.tableConfigAccountsModify = new ConfigAccountsModifyDataTable();
            base.Tables.Add(this.tableConfigAccountsModify);
        }

        public delegate void ConfigAccountsModifyRowChangeEventHandler(object sender, ConfigAccountsModifyRowChangeEvent e);

        /// <summary>The ConfigAccountsModify table.</summary>
        [Serializable]
        public partial class ConfigAccountsModifyDataTable : TypedTableBase<ConfigAccountsModifyRow>
        {
            private DataColumn columnSystemAccountID;
            private DataColumn columnAccountID;
            private DataColumn columnLocationID;
            private DataColumn columnProductID;
            private DataColumn columnCategoryID;
            private DataColumn columnDepartmentID;
            private DataColumn columnAdjustmentCodeGUID;
            private DataColumn columnApplyMethod;
            private DataColumn columnModifiedUser;

            public ConfigAccountsModifyDataTable()
            {
                this.TableName = "ConfigAccountsModify";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ConfigAccountsModifyDataTable(DataTable table)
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

            protected ConfigAccountsModifyDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn SystemAccountIDColumn
            {
                get { return this.columnSystemAccountID; }
            }

            public DataColumn AccountIDColumn
            {
                get { return this.columnAccountID; }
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

            public DataColumn AdjustmentCodeGUIDColumn
            {
                get { return this.columnAdjustmentCodeGUID; }
            }

            public DataColumn ApplyMethodColumn
            {
                get { return this.columnApplyMethod; }
            }

            public DataColumn ModifiedUserColumn
            {
                get { return this.columnModifiedUser; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ConfigAccountsModifyRow this[int index]
            {
                get { return (ConfigAccountsModifyRow)this.Rows[index]; }
            }

            public event ConfigAccountsModifyRowChangeEventHandler ConfigAccountsModifyRowChanged;

            public void AddConfigAccountsModifyRow(ConfigAccountsModifyRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ConfigAccountsModifyDataTable cln = (ConfigAccountsModifyDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ConfigAccountsModifyDataTable();
            }

            internal void InitVars()
            {
                this.columnSystemAccountID = base.Columns["SystemAccountID"];
                this.columnAccountID = base.Columns["AccountID"];
                this.columnLocationID = base.Columns["LocationID"];
                this.columnProductID = base.Columns["ProductID"];
                this.columnCategoryID = base.Columns["CategoryID"];
                this.columnDepartmentID = base.Columns["DepartmentID"];
                this.columnAdjustmentCodeGUID = base.Columns["AdjustmentCodeGUID"];
                this.columnApplyMethod = base.Columns["ApplyMethod"];
                this.columnModifiedUser = base.Columns["ModifiedUser"];
            }

            private void InitClass()
            {
                this.columnSystemAccountID = new DataColumn("SystemAccountID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSystemAccountID);
                this.columnAccountID = new DataColumn("AccountID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAccountID);
                this.columnLocationID = new DataColumn("LocationID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLocationID);
                this.columnProductID = new DataColumn("ProductID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductID);
                this.columnCategoryID = new DataColumn("CategoryID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCategoryID);
                this.columnDepartmentID = new DataColumn("DepartmentID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDepartmentID);
                this.columnAdjustmentCodeGUID = new DataColumn("AdjustmentCodeGUID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAdjustmentCodeGUID);
                this.columnApplyMethod = new DataColumn("ApplyMethod", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnApplyMethod);
                this.columnModifiedUser = new DataColumn("ModifiedUser", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedUser);
            }

            public ConfigAccountsModifyRow NewConfigAccountsModifyRow()
            {
                return (ConfigAccountsModifyRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ConfigAccountsModifyRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ConfigAccountsModifyRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ConfigAccountsModifyRowChanged != null)
                {
                    this.ConfigAccountsModifyRowChanged(this, new ConfigAccountsModifyRowChangeEvent((ConfigAccountsModifyRow)e.Row, e.Action));
                }
            }

            public void RemoveConfigAccountsModifyRow(ConfigAccountsModifyRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ConfigAccountsModify table.</summary>
        public partial class ConfigAccountsModifyRow : DataRow
        {
            private ConfigAccountsModifyDataTable tableConfigAccountsModify;

            internal ConfigAccountsModifyRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableConfigAccountsModify = (ConfigAccountsModifyDataTable)this.Table;
            }

            public int SystemAccountID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAccountsModify.SystemAccountIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SystemAccountID' in table 'ConfigAccountsModify' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccountsModify.SystemAccountIDColumn] = value; }
            }

            public bool IsSystemAccountIDNull()
            {
                return this.IsNull(this.tableConfigAccountsModify.SystemAccountIDColumn);
            }

            public void SetSystemAccountIDNull()
            {
                this[this.tableConfigAccountsModify.SystemAccountIDColumn] = Convert.DBNull;
            }

            public int AccountID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAccountsModify.AccountIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountID' in table 'ConfigAccountsModify' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccountsModify.AccountIDColumn] = value; }
            }

            public bool IsAccountIDNull()
            {
                return this.IsNull(this.tableConfigAccountsModify.AccountIDColumn);
            }

            public void SetAccountIDNull()
            {
                this[this.tableConfigAccountsModify.AccountIDColumn] = Convert.DBNull;
            }

            public int LocationID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAccountsModify.LocationIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationID' in table 'ConfigAccountsModify' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccountsModify.LocationIDColumn] = value; }
            }

            public bool IsLocationIDNull()
            {
                return this.IsNull(this.tableConfigAccountsModify.LocationIDColumn);
            }

            public void SetLocationIDNull()
            {
                this[this.tableConfigAccountsModify.LocationIDColumn] = Convert.DBNull;
            }

            public int ProductID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAccountsModify.ProductIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductID' in table 'ConfigAccountsModify' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccountsModify.ProductIDColumn] = value; }
            }

            public bool IsProductIDNull()
            {
                return this.IsNull(this.tableConfigAccountsModify.ProductIDColumn);
            }

            public void SetProductIDNull()
            {
                this[this.tableConfigAccountsModify.ProductIDColumn] = Convert.DBNull;
            }

            public int CategoryID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAccountsModify.CategoryIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CategoryID' in table 'ConfigAccountsModify' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccountsModify.CategoryIDColumn] = value; }
            }

            public bool IsCategoryIDNull()
            {
                return this.IsNull(this.tableConfigAccountsModify.CategoryIDColumn);
            }

            public void SetCategoryIDNull()
            {
                this[this.tableConfigAccountsModify.CategoryIDColumn] = Convert.DBNull;
            }

            public int DepartmentID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAccountsModify.DepartmentIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DepartmentID' in table 'ConfigAccountsModify' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccountsModify.DepartmentIDColumn] = value; }
            }

            public bool IsDepartmentIDNull()
            {
                return this.IsNull(this.tableConfigAccountsModify.DepartmentIDColumn);
            }

            public void SetDepartmentIDNull()
            {
                this[this.tableConfigAccountsModify.DepartmentIDColumn] = Convert.DBNull;
            }

            public string AdjustmentCodeGUID
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableConfigAccountsModify.AdjustmentCodeGUIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AdjustmentCodeGUID' in table 'ConfigAccountsModify' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccountsModify.AdjustmentCodeGUIDColumn] = value; }
            }

            public bool IsAdjustmentCodeGUIDNull()
            {
                return this.IsNull(this.tableConfigAccountsModify.AdjustmentCodeGUIDColumn);
            }

            public void SetAdjustmentCodeGUIDNull()
            {
                this[this.tableConfigAccountsModify.AdjustmentCodeGUIDColumn] = Convert.DBNull;
            }

            public int ApplyMethod
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAccountsModify.ApplyMethodColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ApplyMethod' in table 'ConfigAccountsModify' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccountsModify.ApplyMethodColumn] = value; }
            }

            public bool IsApplyMethodNull()
            {
                return this.IsNull(this.tableConfigAccountsModify.ApplyMethodColumn);
            }

            public void SetApplyMethodNull()
            {
                this[this.tableConfigAccountsModify.ApplyMethodColumn] = Convert.DBNull;
            }

            public string ModifiedUser
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableConfigAccountsModify.ModifiedUserColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ModifiedUser' in table 'ConfigAccountsModify' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccountsModify.ModifiedUserColumn] = value; }
            }

            public bool IsModifiedUserNull()
            {
                return this.IsNull(this.tableConfigAccountsModify.ModifiedUserColumn);
            }

            public void SetModifiedUserNull()
            {
                this[this.tableConfigAccountsModify.ModifiedUserColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ConfigAccountsModifyRow.</summary>
        public class ConfigAccountsModifyRowChangeEvent : EventArgs
        {
            private ConfigAccountsModifyRow eventRow;
            private DataRowAction eventAction;

            public ConfigAccountsModifyRowChangeEvent(ConfigAccountsModifyRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ConfigAccountsModifyRow Row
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
