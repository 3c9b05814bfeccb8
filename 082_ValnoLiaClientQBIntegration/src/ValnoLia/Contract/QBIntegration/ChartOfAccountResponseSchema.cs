using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.QBIntegration
{
    /// <summary>
    /// The chart of accounts (ChartOfAccountResponse) and the account types (AccountTypes); ModifyAccount returns the saved account, or a row with ID -1 whose AccountNumber holds the error. Columns as the account editor reads them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ChartOfAccountResponseSchema")]
    public partial class ChartOfAccountResponseSchema : DataSet
    {
        private ChartOfAccountResponseDataTable tableChartOfAccountResponse;
        private AccountTypesDataTable tableAccountTypes;

        public ChartOfAccountResponseSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ChartOfAccountResponseSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ChartOfAccountResponse"] != null)
                {
                    base.Tables.Add(new ChartOfAccountResponseDataTable(ds.Tables["ChartOfAccountResponse"]));
                }
                if (ds.Tables["AccountTypes"] != null)
                {
                    base.Tables.Add(new AccountTypesDataTable(ds.Tables["AccountTypes"]));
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
        public ChartOfAccountResponseDataTable ChartOfAccountResponse
        {
            get { return this.tableChartOfAccountResponse; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AccountTypesDataTable AccountTypes
        {
            get { return this.tableAccountTypes; }
        }

        public override DataSet Clone()
        {
            ChartOfAccountResponseSchema cln = (ChartOfAccountResponseSchema)base.Clone();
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
            this.tableChartOfAccountResponse = (ChartOfAccountResponseDataTable)base.Tables["ChartOfAccountResponse"];
            if (initTable && this.tableChartOfAccountResponse != null)
            {
                this.tableChartOfAccountResponse.InitVars();
            }
            this.tableAccountTypes = (AccountTypesDataTable)base.Tables["AccountTypes"];
            if (initTable && this.tableAccountTypes != null)
            {
                this.tableAccountTypes.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ChartOfAccountResponseSchema";
            this.Namespace = "http://tempuri.org/ChartOfAccountResponseSchema.xsd";
            this.EnforceConstraints = true;
            this.tableChartOfAccountResponse = new ChartOfAccountResponseDataTable();
            base.Tables.Add(this.tableChartOfAccountResponse);
            this.tableAccountTypes = new AccountTypesDataTable();
            base.Tables.Add(this.tableAccountTypes);
        }

        public delegate void ChartOfAccountResponseRowChangeEventHandler(object sender, ChartOfAccountResponseRowChangeEvent e);

        /// <summary>The ChartOfAccountResponse table.</summary>
        [Serializable]
        public partial class ChartOfAccountResponseDataTable : TypedTableBase<ChartOfAccountResponseRow>
        {
            private DataColumn columnID;
            private DataColumn columnAccountNumber;
            private DataColumn columnAccountName;
            private DataColumn columnAccountTypeID;
            private DataColumn columnisActive;
            private DataColumn columnCreatedUser;
            private DataColumn columnCreatedTS;
            private DataColumn columnModifiedUser;
            private DataColumn columnModifiedTS;

            public ChartOfAccountResponseDataTable()
            {
                this.TableName = "ChartOfAccountResponse";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ChartOfAccountResponseDataTable(DataTable table)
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

            protected ChartOfAccountResponseDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn CreatedUserColumn
            {
                get { return this.columnCreatedUser; }
            }

            public DataColumn CreatedTSColumn
            {
                get { return this.columnCreatedTS; }
            }

            public DataColumn ModifiedUserColumn
            {
                get { return this.columnModifiedUser; }
            }

            public DataColumn ModifiedTSColumn
            {
                get { return this.columnModifiedTS; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ChartOfAccountResponseRow this[int index]
            {
                get { return (ChartOfAccountResponseRow)this.Rows[index]; }
            }

            public event ChartOfAccountResponseRowChangeEventHandler ChartOfAccountResponseRowChanged;

            public void AddChartOfAccountResponseRow(ChartOfAccountResponseRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ChartOfAccountResponseDataTable cln = (ChartOfAccountResponseDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ChartOfAccountResponseDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnAccountNumber = base.Columns["AccountNumber"];
                this.columnAccountName = base.Columns["AccountName"];
                this.columnAccountTypeID = base.Columns["AccountTypeID"];
                this.columnisActive = base.Columns["isActive"];
                this.columnCreatedUser = base.Columns["CreatedUser"];
                this.columnCreatedTS = base.Columns["CreatedTS"];
                this.columnModifiedUser = base.Columns["ModifiedUser"];
                this.columnModifiedTS = base.Columns["ModifiedTS"];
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
                this.columnCreatedUser = new DataColumn("CreatedUser", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedUser);
                this.columnCreatedTS = new DataColumn("CreatedTS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedTS);
                this.columnModifiedUser = new DataColumn("ModifiedUser", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedUser);
                this.columnModifiedTS = new DataColumn("ModifiedTS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedTS);
            }

            public ChartOfAccountResponseRow NewChartOfAccountResponseRow()
            {
                return (ChartOfAccountResponseRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ChartOfAccountResponseRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ChartOfAccountResponseRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ChartOfAccountResponseRowChanged != null)
                {
                    this.ChartOfAccountResponseRowChanged(this, new ChartOfAccountResponseRowChangeEvent((ChartOfAccountResponseRow)e.Row, e.Action));
                }
            }

            public void RemoveChartOfAccountResponseRow(ChartOfAccountResponseRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ChartOfAccountResponse table.</summary>
        public partial class ChartOfAccountResponseRow : DataRow
        {
            private ChartOfAccountResponseDataTable tableChartOfAccountResponse;

            internal ChartOfAccountResponseRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableChartOfAccountResponse = (ChartOfAccountResponseDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableChartOfAccountResponse.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'ChartOfAccountResponse' is DBNull.", e);
                    }
                }
                set { this[this.tableChartOfAccountResponse.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableChartOfAccountResponse.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableChartOfAccountResponse.IDColumn] = Convert.DBNull;
            }

            public string AccountNumber
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableChartOfAccountResponse.AccountNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountNumber' in table 'ChartOfAccountResponse' is DBNull.", e);
                    }
                }
                set { this[this.tableChartOfAccountResponse.AccountNumberColumn] = value; }
            }

            public bool IsAccountNumberNull()
            {
                return this.IsNull(this.tableChartOfAccountResponse.AccountNumberColumn);
            }

            public void SetAccountNumberNull()
            {
                this[this.tableChartOfAccountResponse.AccountNumberColumn] = Convert.DBNull;
            }

            public string AccountName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableChartOfAccountResponse.AccountNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountName' in table 'ChartOfAccountResponse' is DBNull.", e);
                    }
                }
                set { this[this.tableChartOfAccountResponse.AccountNameColumn] = value; }
            }

            public bool IsAccountNameNull()
            {
                return this.IsNull(this.tableChartOfAccountResponse.AccountNameColumn);
            }

            public void SetAccountNameNull()
            {
                this[this.tableChartOfAccountResponse.AccountNameColumn] = Convert.DBNull;
            }

            public int AccountTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableChartOfAccountResponse.AccountTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountTypeID' in table 'ChartOfAccountResponse' is DBNull.", e);
                    }
                }
                set { this[this.tableChartOfAccountResponse.AccountTypeIDColumn] = value; }
            }

            public bool IsAccountTypeIDNull()
            {
                return this.IsNull(this.tableChartOfAccountResponse.AccountTypeIDColumn);
            }

            public void SetAccountTypeIDNull()
            {
                this[this.tableChartOfAccountResponse.AccountTypeIDColumn] = Convert.DBNull;
            }

            public bool isActive
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableChartOfAccountResponse.isActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'isActive' in table 'ChartOfAccountResponse' is DBNull.", e);
                    }
                }
                set { this[this.tableChartOfAccountResponse.isActiveColumn] = value; }
            }

            public bool IsisActiveNull()
            {
                return this.IsNull(this.tableChartOfAccountResponse.isActiveColumn);
            }

            public void SetisActiveNull()
            {
                this[this.tableChartOfAccountResponse.isActiveColumn] = Convert.DBNull;
            }

            public string CreatedUser
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableChartOfAccountResponse.CreatedUserColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedUser' in table 'ChartOfAccountResponse' is DBNull.", e);
                    }
                }
                set { this[this.tableChartOfAccountResponse.CreatedUserColumn] = value; }
            }

            public bool IsCreatedUserNull()
            {
                return this.IsNull(this.tableChartOfAccountResponse.CreatedUserColumn);
            }

            public void SetCreatedUserNull()
            {
                this[this.tableChartOfAccountResponse.CreatedUserColumn] = Convert.DBNull;
            }

            public string CreatedTS
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableChartOfAccountResponse.CreatedTSColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedTS' in table 'ChartOfAccountResponse' is DBNull.", e);
                    }
                }
                set { this[this.tableChartOfAccountResponse.CreatedTSColumn] = value; }
            }

            public bool IsCreatedTSNull()
            {
                return this.IsNull(this.tableChartOfAccountResponse.CreatedTSColumn);
            }

            public void SetCreatedTSNull()
            {
                this[this.tableChartOfAccountResponse.CreatedTSColumn] = Convert.DBNull;
            }

            public string ModifiedUser
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableChartOfAccountResponse.ModifiedUserColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ModifiedUser' in table 'ChartOfAccountResponse' is DBNull.", e);
                    }
                }
                set { this[this.tableChartOfAccountResponse.ModifiedUserColumn] = value; }
            }

            public bool IsModifiedUserNull()
            {
                return this.IsNull(this.tableChartOfAccountResponse.ModifiedUserColumn);
            }

            public void SetModifiedUserNull()
            {
                this[this.tableChartOfAccountResponse.ModifiedUserColumn] = Convert.DBNull;
            }

            public string ModifiedTS
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableChartOfAccountResponse.ModifiedTSColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ModifiedTS' in table 'ChartOfAccountResponse' is DBNull.", e);
                    }
                }
                set { this[this.tableChartOfAccountResponse.ModifiedTSColumn] = value; }
            }

            public bool IsModifiedTSNull()
            {
                return this.IsNull(this.tableChartOfAccountResponse.ModifiedTSColumn);
            }

            public void SetModifiedTSNull()
            {
                this[this.tableChartOfAccountResponse.ModifiedTSColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ChartOfAccountResponseRow.</summary>
        public class ChartOfAccountResponseRowChangeEvent : EventArgs
        {
            private ChartOfAccountResponseRow eventRow;
            private DataRowAction eventAction;

            public ChartOfAccountResponseRowChangeEvent(ChartOfAccountResponseRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ChartOfAccountResponseRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        public delegate void AccountTypesRowChangeEventHandler(object sender, AccountTypesRowChangeEvent e);

        /// <summary>The AccountTypes table.</summary>
        [Serializable]
        public partial class AccountTypesDataTable : TypedTableBase<AccountTypesRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;

            public AccountTypesDataTable()
            {
                this.TableName = "AccountTypes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal AccountTypesDataTable(DataTable table)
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

            protected AccountTypesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn NameColumn
            {
                get { return this.columnName; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public AccountTypesRow this[int index]
            {
                get { return (AccountTypesRow)this.Rows[index]; }
            }

            public event AccountTypesRowChangeEventHandler AccountTypesRowChanged;

            public void AddAccountTypesRow(AccountTypesRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                AccountTypesDataTable cln = (AccountTypesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new AccountTypesDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnName = base.Columns["Name"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
            }

            public AccountTypesRow NewAccountTypesRow()
            {
                return (AccountTypesRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AccountTypesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AccountTypesRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.AccountTypesRowChanged != null)
                {
                    this.AccountTypesRowChanged(this, new AccountTypesRowChangeEvent((AccountTypesRow)e.Row, e.Action));
                }
            }

            public void RemoveAccountTypesRow(AccountTypesRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the AccountTypes table.</summary>
        public partial class AccountTypesRow : DataRow
        {
            private AccountTypesDataTable tableAccountTypes;

            internal AccountTypesRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableAccountTypes = (AccountTypesDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableAccountTypes.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'AccountTypes' is DBNull.", e);
                    }
                }
                set { this[this.tableAccountTypes.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableAccountTypes.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableAccountTypes.IDColumn] = Convert.DBNull;
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableAccountTypes.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'AccountTypes' is DBNull.", e);
                    }
                }
                set { this[this.tableAccountTypes.NameColumn] = value; }
            }

            public bool IsNameNull()
            {
                return this.IsNull(this.tableAccountTypes.NameColumn);
            }

            public void SetNameNull()
            {
                this[this.tableAccountTypes.NameColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a AccountTypesRow.</summary>
        public class AccountTypesRowChangeEvent : EventArgs
        {
            private AccountTypesRow eventRow;
            private DataRowAction eventAction;

            public AccountTypesRowChangeEvent(AccountTypesRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public AccountTypesRow Row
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
