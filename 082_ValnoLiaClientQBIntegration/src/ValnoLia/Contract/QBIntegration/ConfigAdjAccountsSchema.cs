using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.QBIntegration
{
    /// <summary>
    /// Result of IChartOfAccountManagerService.GetAdjAccountMapping: the accounts mapped to the adjustment codes that add (ConfigAddAdjAccounts) and subtract (ConfigSubAdjAccounts) stock; columns as the adjustment code page binds and reads them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ConfigAdjAccountsSchema")]
    public partial class ConfigAdjAccountsSchema : DataSet
    {
        private ConfigAddAdjAccountsDataTable tableConfigAddAdjAccounts;
        private ConfigSubAdjAccountsDataTable tableConfigSubAdjAccounts;

        public ConfigAdjAccountsSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ConfigAdjAccountsSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ConfigAddAdjAccounts"] != null)
                {
                    base.Tables.Add(new ConfigAddAdjAccountsDataTable(ds.Tables["ConfigAddAdjAccounts"]));
                }
                if (ds.Tables["ConfigSubAdjAccounts"] != null)
                {
                    base.Tables.Add(new ConfigSubAdjAccountsDataTable(ds.Tables["ConfigSubAdjAccounts"]));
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
        public ConfigAddAdjAccountsDataTable ConfigAddAdjAccounts
        {
            get { return this.tableConfigAddAdjAccounts; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ConfigSubAdjAccountsDataTable ConfigSubAdjAccounts
        {
            get { return this.tableConfigSubAdjAccounts; }
        }

        public override DataSet Clone()
        {
            ConfigAdjAccountsSchema cln = (ConfigAdjAccountsSchema)base.Clone();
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
            this.tableConfigAddAdjAccounts = (ConfigAddAdjAccountsDataTable)base.Tables["ConfigAddAdjAccounts"];
            if (initTable && this.tableConfigAddAdjAccounts != null)
            {
                this.tableConfigAddAdjAccounts.InitVars();
            }
            this.tableConfigSubAdjAccounts = (ConfigSubAdjAccountsDataTable)base.Tables["ConfigSubAdjAccounts"];
            if (initTable && this.tableConfigSubAdjAccounts != null)
            {
                this.tableConfigSubAdjAccounts.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ConfigAdjAccountsSchema";
            this.Namespace = "http://tempuri.org/ConfigAdjAccountsSchema.xsd";
            this.EnforceConstraints = true;
            this.tableConfigAddAdjAccounts = new ConfigAddAdjAccountsDataTable();
            base.Tables.Add(this.tableConfigAddAdjAccounts);
            this.tableConfigSubAdjAccounts = new ConfigSubAdjAccountsDataTable();
            base.Tables.Add(this.tableConfigSubAdjAccounts);
        }

        public delegate void ConfigAddAdjAccountsRowChangeEventHandler(object sender, ConfigAddAdjAccountsRowChangeEvent e);

        /// <summary>The ConfigAddAdjAccounts table.</summary>
        [Serializable]
        public partial class ConfigAddAdjAccountsDataTable : TypedTableBase<ConfigAddAdjAccountsRow>
        {
            private DataColumn columnAdjustmentCodeGUID;
            private DataColumn columnAdjustmentCode;
            private DataColumn columnSystemAccountID;
            private DataColumn columnSystemAccountName;
            private DataColumn columnDescription;
            private DataColumn columnAccountTypeName;
            private DataColumn columnAccountID;
            private DataColumn columnAccountNumberWithName;
            private DataColumn columnInheritedAccount;
            private DataColumn columnIsInherited;

            public ConfigAddAdjAccountsDataTable()
            {
                this.TableName = "ConfigAddAdjAccounts";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ConfigAddAdjAccountsDataTable(DataTable table)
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

            protected ConfigAddAdjAccountsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn AdjustmentCodeGUIDColumn
            {
                get { return this.columnAdjustmentCodeGUID; }
            }

            public DataColumn SystemAccountIDColumn
            {
                get { return this.columnSystemAccountID; }
            }

            public DataColumn AccountTypeNameColumn
            {
                get { return this.columnAccountTypeName; }
            }

            public DataColumn AccountIDColumn
            {
                get { return this.columnAccountID; }
            }

            public DataColumn AccountNumberWithNameColumn
            {
                get { return this.columnAccountNumberWithName; }
            }

            public DataColumn InheritedAccountColumn
            {
                get { return this.columnInheritedAccount; }
            }

            public DataColumn IsInheritedColumn
            {
                get { return this.columnIsInherited; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ConfigAddAdjAccountsRow this[int index]
            {
                get { return (ConfigAddAdjAccountsRow)this.Rows[index]; }
            }

            public event ConfigAddAdjAccountsRowChangeEventHandler ConfigAddAdjAccountsRowChanged;

            public void AddConfigAddAdjAccountsRow(ConfigAddAdjAccountsRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ConfigAddAdjAccountsDataTable cln = (ConfigAddAdjAccountsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ConfigAddAdjAccountsDataTable();
            }

            internal void InitVars()
            {
                this.columnAdjustmentCodeGUID = base.Columns["AdjustmentCodeGUID"];
                this.columnAdjustmentCode = base.Columns["AdjustmentCode"];
                this.columnSystemAccountID = base.Columns["SystemAccountID"];
                this.columnSystemAccountName = base.Columns["SystemAccountName"];
                this.columnDescription = base.Columns["Description"];
                this.columnAccountTypeName = base.Columns["AccountTypeName"];
                this.columnAccountID = base.Columns["AccountID"];
                this.columnAccountNumberWithName = base.Columns["AccountNumberWithName"];
                this.columnInheritedAccount = base.Columns["InheritedAccount"];
                this.columnIsInherited = base.Columns["IsInherited"];
            }

            private void InitClass()
            {
                this.columnAdjustmentCodeGUID = new DataColumn("AdjustmentCodeGUID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAdjustmentCodeGUID);
                this.columnAdjustmentCode = new DataColumn("AdjustmentCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAdjustmentCode);
                this.columnSystemAccountID = new DataColumn("SystemAccountID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSystemAccountID);
                this.columnSystemAccountName = new DataColumn("SystemAccountName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSystemAccountName);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnAccountTypeName = new DataColumn("AccountTypeName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAccountTypeName);
                this.columnAccountID = new DataColumn("AccountID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAccountID);
                this.columnAccountNumberWithName = new DataColumn("AccountNumberWithName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAccountNumberWithName);
                this.columnInheritedAccount = new DataColumn("InheritedAccount", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnInheritedAccount);
                this.columnIsInherited = new DataColumn("IsInherited", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsInherited);
            }

            public ConfigAddAdjAccountsRow NewConfigAddAdjAccountsRow()
            {
                return (ConfigAddAdjAccountsRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ConfigAddAdjAccountsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ConfigAddAdjAccountsRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ConfigAddAdjAccountsRowChanged != null)
                {
                    this.ConfigAddAdjAccountsRowChanged(this, new ConfigAddAdjAccountsRowChangeEvent((ConfigAddAdjAccountsRow)e.Row, e.Action));
                }
            }

            public void RemoveConfigAddAdjAccountsRow(ConfigAddAdjAccountsRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ConfigAddAdjAccounts table.</summary>
        public partial class ConfigAddAdjAccountsRow : DataRow
        {
            private ConfigAddAdjAccountsDataTable tableConfigAddAdjAccounts;

            internal ConfigAddAdjAccountsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableConfigAddAdjAccounts = (ConfigAddAdjAccountsDataTable)this.Table;
            }

            public string AdjustmentCodeGUID
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableConfigAddAdjAccounts.AdjustmentCodeGUIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AdjustmentCodeGUID' in table 'ConfigAddAdjAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAddAdjAccounts.AdjustmentCodeGUIDColumn] = value; }
            }

            public bool IsAdjustmentCodeGUIDNull()
            {
                return this.IsNull(this.tableConfigAddAdjAccounts.AdjustmentCodeGUIDColumn);
            }

            public void SetAdjustmentCodeGUIDNull()
            {
                this[this.tableConfigAddAdjAccounts.AdjustmentCodeGUIDColumn] = Convert.DBNull;
            }

            public int SystemAccountID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAddAdjAccounts.SystemAccountIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SystemAccountID' in table 'ConfigAddAdjAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAddAdjAccounts.SystemAccountIDColumn] = value; }
            }

            public bool IsSystemAccountIDNull()
            {
                return this.IsNull(this.tableConfigAddAdjAccounts.SystemAccountIDColumn);
            }

            public void SetSystemAccountIDNull()
            {
                this[this.tableConfigAddAdjAccounts.SystemAccountIDColumn] = Convert.DBNull;
            }

            public string AccountTypeName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableConfigAddAdjAccounts.AccountTypeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountTypeName' in table 'ConfigAddAdjAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAddAdjAccounts.AccountTypeNameColumn] = value; }
            }

            public bool IsAccountTypeNameNull()
            {
                return this.IsNull(this.tableConfigAddAdjAccounts.AccountTypeNameColumn);
            }

            public void SetAccountTypeNameNull()
            {
                this[this.tableConfigAddAdjAccounts.AccountTypeNameColumn] = Convert.DBNull;
            }

            public int AccountID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAddAdjAccounts.AccountIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountID' in table 'ConfigAddAdjAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAddAdjAccounts.AccountIDColumn] = value; }
            }

            public bool IsAccountIDNull()
            {
                return this.IsNull(this.tableConfigAddAdjAccounts.AccountIDColumn);
            }

            public void SetAccountIDNull()
            {
                this[this.tableConfigAddAdjAccounts.AccountIDColumn] = Convert.DBNull;
            }

            public string AccountNumberWithName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableConfigAddAdjAccounts.AccountNumberWithNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountNumberWithName' in table 'ConfigAddAdjAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAddAdjAccounts.AccountNumberWithNameColumn] = value; }
            }

            public bool IsAccountNumberWithNameNull()
            {
                return this.IsNull(this.tableConfigAddAdjAccounts.AccountNumberWithNameColumn);
            }

            public void SetAccountNumberWithNameNull()
            {
                this[this.tableConfigAddAdjAccounts.AccountNumberWithNameColumn] = Convert.DBNull;
            }

            public string InheritedAccount
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableConfigAddAdjAccounts.InheritedAccountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'InheritedAccount' in table 'ConfigAddAdjAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAddAdjAccounts.InheritedAccountColumn] = value; }
            }

            public bool IsInheritedAccountNull()
            {
                return this.IsNull(this.tableConfigAddAdjAccounts.InheritedAccountColumn);
            }

            public void SetInheritedAccountNull()
            {
                this[this.tableConfigAddAdjAccounts.InheritedAccountColumn] = Convert.DBNull;
            }

            public bool IsInherited
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableConfigAddAdjAccounts.IsInheritedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsInherited' in table 'ConfigAddAdjAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAddAdjAccounts.IsInheritedColumn] = value; }
            }

            public bool IsIsInheritedNull()
            {
                return this.IsNull(this.tableConfigAddAdjAccounts.IsInheritedColumn);
            }

            public void SetIsInheritedNull()
            {
                this[this.tableConfigAddAdjAccounts.IsInheritedColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ConfigAddAdjAccountsRow.</summary>
        public class ConfigAddAdjAccountsRowChangeEvent : EventArgs
        {
            private ConfigAddAdjAccountsRow eventRow;
            private DataRowAction eventAction;

            public ConfigAddAdjAccountsRowChangeEvent(ConfigAddAdjAccountsRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ConfigAddAdjAccountsRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        public delegate void ConfigSubAdjAccountsRowChangeEventHandler(object sender, ConfigSubAdjAccountsRowChangeEvent e);

        /// <summary>The ConfigSubAdjAccounts table.</summary>
        [Serializable]
        public partial class ConfigSubAdjAccountsDataTable : TypedTableBase<ConfigSubAdjAccountsRow>
        {
            private DataColumn columnAdjustmentCodeGUID;
            private DataColumn columnAdjustmentCode;
            private DataColumn columnSystemAccountID;
            private DataColumn columnSystemAccountName;
            private DataColumn columnDescription;
            private DataColumn columnAccountTypeName;
            private DataColumn columnAccountID;
            private DataColumn columnAccountNumberWithName;
            private DataColumn columnInheritedAccount;
            private DataColumn columnIsInherited;

            public ConfigSubAdjAccountsDataTable()
            {
                this.TableName = "ConfigSubAdjAccounts";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ConfigSubAdjAccountsDataTable(DataTable table)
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

            protected ConfigSubAdjAccountsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn AdjustmentCodeGUIDColumn
            {
                get { return this.columnAdjustmentCodeGUID; }
            }

            public DataColumn SystemAccountIDColumn
            {
                get { return this.columnSystemAccountID; }
            }

            public DataColumn AccountTypeNameColumn
            {
                get { return this.columnAccountTypeName; }
            }

            public DataColumn AccountIDColumn
            {
                get { return this.columnAccountID; }
            }

            public DataColumn AccountNumberWithNameColumn
            {
                get { return this.columnAccountNumberWithName; }
            }

            public DataColumn InheritedAccountColumn
            {
                get { return this.columnInheritedAccount; }
            }

            public DataColumn IsInheritedColumn
            {
                get { return this.columnIsInherited; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ConfigSubAdjAccountsRow this[int index]
            {
                get { return (ConfigSubAdjAccountsRow)this.Rows[index]; }
            }

            public event ConfigSubAdjAccountsRowChangeEventHandler ConfigSubAdjAccountsRowChanged;

            public void AddConfigSubAdjAccountsRow(ConfigSubAdjAccountsRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ConfigSubAdjAccountsDataTable cln = (ConfigSubAdjAccountsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ConfigSubAdjAccountsDataTable();
            }

            internal void InitVars()
            {
                this.columnAdjustmentCodeGUID = base.Columns["AdjustmentCodeGUID"];
                this.columnAdjustmentCode = base.Columns["AdjustmentCode"];
                this.columnSystemAccountID = base.Columns["SystemAccountID"];
                this.columnSystemAccountName = base.Columns["SystemAccountName"];
                this.columnDescription = base.Columns["Description"];
                this.columnAccountTypeName = base.Columns["AccountTypeName"];
                this.columnAccountID = base.Columns["AccountID"];
                this.columnAccountNumberWithName = base.Columns["AccountNumberWithName"];
                this.columnInheritedAccount = base.Columns["InheritedAccount"];
                this.columnIsInherited = base.Columns["IsInherited"];
            }

            private void InitClass()
            {
                this.columnAdjustmentCodeGUID = new DataColumn("AdjustmentCodeGUID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAdjustmentCodeGUID);
                this.columnAdjustmentCode = new DataColumn("AdjustmentCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAdjustmentCode);
                this.columnSystemAccountID = new DataColumn("SystemAccountID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSystemAccountID);
                this.columnSystemAccountName = new DataColumn("SystemAccountName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSystemAccountName);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnAccountTypeName = new DataColumn("AccountTypeName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAccountTypeName);
                this.columnAccountID = new DataColumn("AccountID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAccountID);
                this.columnAccountNumberWithName = new DataColumn("AccountNumberWithName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAccountNumberWithName);
                this.columnInheritedAccount = new DataColumn("InheritedAccount", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnInheritedAccount);
                this.columnIsInherited = new DataColumn("IsInherited", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsInherited);
            }

            public ConfigSubAdjAccountsRow NewConfigSubAdjAccountsRow()
            {
                return (ConfigSubAdjAccountsRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ConfigSubAdjAccountsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ConfigSubAdjAccountsRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ConfigSubAdjAccountsRowChanged != null)
                {
                    this.ConfigSubAdjAccountsRowChanged(this, new ConfigSubAdjAccountsRowChangeEvent((ConfigSubAdjAccountsRow)e.Row, e.Action));
                }
            }

            public void RemoveConfigSubAdjAccountsRow(ConfigSubAdjAccountsRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ConfigSubAdjAccounts table.</summary>
        public partial class ConfigSubAdjAccountsRow : DataRow
        {
            private ConfigSubAdjAccountsDataTable tableConfigSubAdjAccounts;

            internal ConfigSubAdjAccountsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableConfigSubAdjAccounts = (ConfigSubAdjAccountsDataTable)this.Table;
            }

            public string AdjustmentCodeGUID
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableConfigSubAdjAccounts.AdjustmentCodeGUIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AdjustmentCodeGUID' in table 'ConfigSubAdjAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigSubAdjAccounts.AdjustmentCodeGUIDColumn] = value; }
            }

            public bool IsAdjustmentCodeGUIDNull()
            {
                return this.IsNull(this.tableConfigSubAdjAccounts.AdjustmentCodeGUIDColumn);
            }

            public void SetAdjustmentCodeGUIDNull()
            {
                this[this.tableConfigSubAdjAccounts.AdjustmentCodeGUIDColumn] = Convert.DBNull;
            }

            public int SystemAccountID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigSubAdjAccounts.SystemAccountIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SystemAccountID' in table 'ConfigSubAdjAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigSubAdjAccounts.SystemAccountIDColumn] = value; }
            }

            public bool IsSystemAccountIDNull()
            {
                return this.IsNull(this.tableConfigSubAdjAccounts.SystemAccountIDColumn);
            }

            public void SetSystemAccountIDNull()
            {
                this[this.tableConfigSubAdjAccounts.SystemAccountIDColumn] = Convert.DBNull;
            }

            public string AccountTypeName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableConfigSubAdjAccounts.AccountTypeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountTypeName' in table 'ConfigSubAdjAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigSubAdjAccounts.AccountTypeNameColumn] = value; }
            }

            public bool IsAccountTypeNameNull()
            {
                return this.IsNull(this.tableConfigSubAdjAccounts.AccountTypeNameColumn);
            }

            public void SetAccountTypeNameNull()
            {
                this[this.tableConfigSubAdjAccounts.AccountTypeNameColumn] = Convert.DBNull;
            }

            public int AccountID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigSubAdjAccounts.AccountIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountID' in table 'ConfigSubAdjAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigSubAdjAccounts.AccountIDColumn] = value; }
            }

            public bool IsAccountIDNull()
            {
                return this.IsNull(this.tableConfigSubAdjAccounts.AccountIDColumn);
            }

            public void SetAccountIDNull()
            {
                this[this.tableConfigSubAdjAccounts.AccountIDColumn] = Convert.DBNull;
            }

            public string AccountNumberWithName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableConfigSubAdjAccounts.AccountNumberWithNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountNumberWithName' in table 'ConfigSubAdjAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigSubAdjAccounts.AccountNumberWithNameColumn] = value; }
            }

            public bool IsAccountNumberWithNameNull()
            {
                return this.IsNull(this.tableConfigSubAdjAccounts.AccountNumberWithNameColumn);
            }

            public void SetAccountNumberWithNameNull()
            {
                this[this.tableConfigSubAdjAccounts.AccountNumberWithNameColumn] = Convert.DBNull;
            }

            public string InheritedAccount
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableConfigSubAdjAccounts.InheritedAccountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'InheritedAccount' in table 'ConfigSubAdjAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigSubAdjAccounts.InheritedAccountColumn] = value; }
            }

            public bool IsInheritedAccountNull()
            {
                return this.IsNull(this.tableConfigSubAdjAccounts.InheritedAccountColumn);
            }

            public void SetInheritedAccountNull()
            {
                this[this.tableConfigSubAdjAccounts.InheritedAccountColumn] = Convert.DBNull;
            }

            public bool IsInherited
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableConfigSubAdjAccounts.IsInheritedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsInherited' in table 'ConfigSubAdjAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigSubAdjAccounts.IsInheritedColumn] = value; }
            }

            public bool IsIsInheritedNull()
            {
                return this.IsNull(this.tableConfigSubAdjAccounts.IsInheritedColumn);
            }

            public void SetIsInheritedNull()
            {
                this[this.tableConfigSubAdjAccounts.IsInheritedColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ConfigSubAdjAccountsRow.</summary>
        public class ConfigSubAdjAccountsRowChangeEvent : EventArgs
        {
            private ConfigSubAdjAccountsRow eventRow;
            private DataRowAction eventAction;

            public ConfigSubAdjAccountsRowChangeEvent(ConfigSubAdjAccountsRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ConfigSubAdjAccountsRow Row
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
