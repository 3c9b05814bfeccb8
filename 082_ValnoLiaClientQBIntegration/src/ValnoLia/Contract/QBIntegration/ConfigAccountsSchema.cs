using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.QBIntegration
{
    /// <summary>
    /// Result of IChartOfAccountManagerService.GetAccountMapping: each system account of the asked group with the account mapped to it at the location (or inherited from a parent); columns as the accounting pages and tabs bind and read them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ConfigAccountsSchema")]
    public partial class ConfigAccountsSchema : DataSet
    {
        private ConfigAccountsDataTable tableConfigAccounts;

        public ConfigAccountsSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ConfigAccountsSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ConfigAccounts"] != null)
                {
                    base.Tables.Add(new ConfigAccountsDataTable(ds.Tables["ConfigAccounts"]));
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
        public ConfigAccountsDataTable ConfigAccounts
        {
            get { return this.tableConfigAccounts; }
        }

        public override DataSet Clone()
        {
            ConfigAccountsSchema cln = (ConfigAccountsSchema)base.Clone();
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
            this.tableConfigAccounts = (ConfigAccountsDataTable)base.Tables["ConfigAccounts"];
            if (initTable && this.tableConfigAccounts != null)
            {
                this.tableConfigAccounts.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ConfigAccountsSchema";
            this.Namespace = "http://tempuri.org/ConfigAccountsSchema.xsd";
            this.EnforceConstraints = true;
            this.tableConfigAccounts = new ConfigAccountsDataTable();
            base.Tables.Add(this.tableConfigAccounts);
        }

        public delegate void ConfigAccountsRowChangeEventHandler(object sender, ConfigAccountsRowChangeEvent e);

        /// <summary>The ConfigAccounts table.</summary>
        [Serializable]
        public partial class ConfigAccountsDataTable : TypedTableBase<ConfigAccountsRow>
        {
            private DataColumn columnSystemAccountID;
            private DataColumn columnSystemAccountName;
            private DataColumn columnDescription;
            private DataColumn columnAccountTypeName;
            private DataColumn columnAccountID;
            private DataColumn columnAccountNumberWithName;
            private DataColumn columnInheritedAccount;
            private DataColumn columnIsInherited;

            public ConfigAccountsDataTable()
            {
                this.TableName = "ConfigAccounts";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ConfigAccountsDataTable(DataTable table)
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

            protected ConfigAccountsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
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

            public ConfigAccountsRow this[int index]
            {
                get { return (ConfigAccountsRow)this.Rows[index]; }
            }

            public event ConfigAccountsRowChangeEventHandler ConfigAccountsRowChanged;

            public void AddConfigAccountsRow(ConfigAccountsRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ConfigAccountsDataTable cln = (ConfigAccountsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ConfigAccountsDataTable();
            }

            internal void InitVars()
            {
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

            public ConfigAccountsRow NewConfigAccountsRow()
            {
                return (ConfigAccountsRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ConfigAccountsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ConfigAccountsRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ConfigAccountsRowChanged != null)
                {
                    this.ConfigAccountsRowChanged(this, new ConfigAccountsRowChangeEvent((ConfigAccountsRow)e.Row, e.Action));
                }
            }

            public void RemoveConfigAccountsRow(ConfigAccountsRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ConfigAccounts table.</summary>
        public partial class ConfigAccountsRow : DataRow
        {
            private ConfigAccountsDataTable tableConfigAccounts;

            internal ConfigAccountsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableConfigAccounts = (ConfigAccountsDataTable)this.Table;
            }

            public int SystemAccountID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAccounts.SystemAccountIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SystemAccountID' in table 'ConfigAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccounts.SystemAccountIDColumn] = value; }
            }

            public bool IsSystemAccountIDNull()
            {
                return this.IsNull(this.tableConfigAccounts.SystemAccountIDColumn);
            }

            public void SetSystemAccountIDNull()
            {
                this[this.tableConfigAccounts.SystemAccountIDColumn] = Convert.DBNull;
            }

            public string AccountTypeName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableConfigAccounts.AccountTypeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountTypeName' in table 'ConfigAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccounts.AccountTypeNameColumn] = value; }
            }

            public bool IsAccountTypeNameNull()
            {
                return this.IsNull(this.tableConfigAccounts.AccountTypeNameColumn);
            }

            public void SetAccountTypeNameNull()
            {
                this[this.tableConfigAccounts.AccountTypeNameColumn] = Convert.DBNull;
            }

            public int AccountID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableConfigAccounts.AccountIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountID' in table 'ConfigAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccounts.AccountIDColumn] = value; }
            }

            public bool IsAccountIDNull()
            {
                return this.IsNull(this.tableConfigAccounts.AccountIDColumn);
            }

            public void SetAccountIDNull()
            {
                this[this.tableConfigAccounts.AccountIDColumn] = Convert.DBNull;
            }

            public string AccountNumberWithName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableConfigAccounts.AccountNumberWithNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountNumberWithName' in table 'ConfigAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccounts.AccountNumberWithNameColumn] = value; }
            }

            public bool IsAccountNumberWithNameNull()
            {
                return this.IsNull(this.tableConfigAccounts.AccountNumberWithNameColumn);
            }

            public void SetAccountNumberWithNameNull()
            {
                this[this.tableConfigAccounts.AccountNumberWithNameColumn] = Convert.DBNull;
            }

            public string InheritedAccount
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableConfigAccounts.InheritedAccountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'InheritedAccount' in table 'ConfigAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccounts.InheritedAccountColumn] = value; }
            }

            public bool IsInheritedAccountNull()
            {
                return this.IsNull(this.tableConfigAccounts.InheritedAccountColumn);
            }

            public void SetInheritedAccountNull()
            {
                this[this.tableConfigAccounts.InheritedAccountColumn] = Convert.DBNull;
            }

            public bool IsInherited
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableConfigAccounts.IsInheritedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsInherited' in table 'ConfigAccounts' is DBNull.", e);
                    }
                }
                set { this[this.tableConfigAccounts.IsInheritedColumn] = value; }
            }

            public bool IsIsInheritedNull()
            {
                return this.IsNull(this.tableConfigAccounts.IsInheritedColumn);
            }

            public void SetIsInheritedNull()
            {
                this[this.tableConfigAccounts.IsInheritedColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ConfigAccountsRow.</summary>
        public class ConfigAccountsRowChangeEvent : EventArgs
        {
            private ConfigAccountsRow eventRow;
            private DataRowAction eventAction;

            public ConfigAccountsRowChangeEvent(ConfigAccountsRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ConfigAccountsRow Row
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
