using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.QBIntegration
{
    /// <summary>
    /// Request of IChartOfAccountManagerService.ModifyAccount: the account to add or change, as the account editor fills it.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ChartOfAccountModifySchema")]
    public partial class ChartOfAccountModifySchema : DataSet
    {
        private AccountDataTable tableAccount;

        public ChartOfAccountModifySchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ChartOfAccountModifySchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["Account"] != null)
                {
                    base.Tables.Add(new AccountDataTable(ds.Tables["Account"]));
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
        public AccountDataTable Account
        {
            get { return this.tableAccount; }
        }

        public override DataSet Clone()
        {
            ChartOfAccountModifySchema cln = (ChartOfAccountModifySchema)base.Clone();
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
            this.tableAccount = (AccountDataTable)base.Tables["Account"];
            if (initTable && this.tableAccount != null)
            {
                this.tableAccount.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ChartOfAccountModifySchema";
            this.Namespace = "http://tempuri.org/ChartOfAccountModifySchema.xsd";
            this.EnforceConstraints = true;
            this.tableAccount = new AccountDataTable();
            base.Tables.Add(this.tableAccount);
        }

        public delegate void AccountRowChangeEventHandler(object sender, AccountRowChangeEvent e);

        /// <summary>The Account table.</summary>
        [Serializable]
        public partial class AccountDataTable : TypedTableBase<AccountRow>
        {
            private DataColumn columnID;
            private DataColumn columnAccountNumber;
            private DataColumn columnAccountName;
            private DataColumn columnAccountTypeID;
            private DataColumn columnisActive;
            private DataColumn columnModifiedUser;
            private DataColumn columnImportRow;

            public AccountDataTable()
            {
                this.TableName = "Account";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal AccountDataTable(DataTable table)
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

            protected AccountDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn AccountNumberColumn
            {
                get { return this.columnAccountNumber; }
            }

            public DataColumn AccountNameColumn
            {
                get { return this.columnAccountName; }
            }

            public DataColumn AccountTypeIDColumn
            {
                get { return this.columnAccountTypeID; }
            }

            public DataColumn isActiveColumn
            {
                get { return this.columnisActive; }
            }

            public DataColumn ModifiedUserColumn
            {
                get { return this.columnModifiedUser; }
            }

            public DataColumn ImportRowColumn
            {
                get { return this.columnImportRow; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public AccountRow this[int index]
            {
                get { return (AccountRow)this.Rows[index]; }
            }

            public event AccountRowChangeEventHandler AccountRowChanged;

            public void AddAccountRow(AccountRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                AccountDataTable cln = (AccountDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new AccountDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnAccountNumber = base.Columns["AccountNumber"];
                this.columnAccountName = base.Columns["AccountName"];
                this.columnAccountTypeID = base.Columns["AccountTypeID"];
                this.columnisActive = base.Columns["isActive"];
                this.columnModifiedUser = base.Columns["ModifiedUser"];
                this.columnImportRow = base.Columns["ImportRow"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnAccountNumber = new DataColumn("AccountNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAccountNumber);
                this.columnAccountName = new DataColumn("AccountName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAccountName);
                this.columnAccountTypeID = new DataColumn("AccountTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAccountTypeID);
                this.columnisActive = new DataColumn("isActive", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnisActive);
                this.columnModifiedUser = new DataColumn("ModifiedUser", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedUser);
                this.columnImportRow = new DataColumn("ImportRow", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnImportRow);
            }

            public AccountRow NewAccountRow()
            {
                return (AccountRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AccountRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AccountRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.AccountRowChanged != null)
                {
                    this.AccountRowChanged(this, new AccountRowChangeEvent((AccountRow)e.Row, e.Action));
                }
            }

            public void RemoveAccountRow(AccountRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the Account table.</summary>
        public partial class AccountRow : DataRow
        {
            private AccountDataTable tableAccount;

            internal AccountRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableAccount = (AccountDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableAccount.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'Account' is DBNull.", e);
                    }
                }
                set { this[this.tableAccount.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableAccount.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableAccount.IDColumn] = Convert.DBNull;
            }

            public string AccountNumber
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableAccount.AccountNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountNumber' in table 'Account' is DBNull.", e);
                    }
                }
                set { this[this.tableAccount.AccountNumberColumn] = value; }
            }

            public bool IsAccountNumberNull()
            {
                return this.IsNull(this.tableAccount.AccountNumberColumn);
            }

            public void SetAccountNumberNull()
            {
                this[this.tableAccount.AccountNumberColumn] = Convert.DBNull;
            }

            public string AccountName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableAccount.AccountNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountName' in table 'Account' is DBNull.", e);
                    }
                }
                set { this[this.tableAccount.AccountNameColumn] = value; }
            }

            public bool IsAccountNameNull()
            {
                return this.IsNull(this.tableAccount.AccountNameColumn);
            }

            public void SetAccountNameNull()
            {
                this[this.tableAccount.AccountNameColumn] = Convert.DBNull;
            }

            public int AccountTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableAccount.AccountTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountTypeID' in table 'Account' is DBNull.", e);
                    }
                }
                set { this[this.tableAccount.AccountTypeIDColumn] = value; }
            }

            public bool IsAccountTypeIDNull()
            {
                return this.IsNull(this.tableAccount.AccountTypeIDColumn);
            }

            public void SetAccountTypeIDNull()
            {
                this[this.tableAccount.AccountTypeIDColumn] = Convert.DBNull;
            }

            public bool isActive
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableAccount.isActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'isActive' in table 'Account' is DBNull.", e);
                    }
                }
                set { this[this.tableAccount.isActiveColumn] = value; }
            }

            public bool IsisActiveNull()
            {
                return this.IsNull(this.tableAccount.isActiveColumn);
            }

            public void SetisActiveNull()
            {
                this[this.tableAccount.isActiveColumn] = Convert.DBNull;
            }

            public string ModifiedUser
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableAccount.ModifiedUserColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ModifiedUser' in table 'Account' is DBNull.", e);
                    }
                }
                set { this[this.tableAccount.ModifiedUserColumn] = value; }
            }

            public bool IsModifiedUserNull()
            {
                return this.IsNull(this.tableAccount.ModifiedUserColumn);
            }

            public void SetModifiedUserNull()
            {
                this[this.tableAccount.ModifiedUserColumn] = Convert.DBNull;
            }

            public int ImportRow
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableAccount.ImportRowColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ImportRow' in table 'Account' is DBNull.", e);
                    }
                }
                set { this[this.tableAccount.ImportRowColumn] = value; }
            }

            public bool IsImportRowNull()
            {
                return this.IsNull(this.tableAccount.ImportRowColumn);
            }

            public void SetImportRowNull()
            {
                this[this.tableAccount.ImportRowColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a AccountRow.</summary>
        public class AccountRowChangeEvent : EventArgs
        {
            private AccountRow eventRow;
            private DataRowAction eventAction;

            public AccountRowChangeEvent(AccountRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public AccountRow Row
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
