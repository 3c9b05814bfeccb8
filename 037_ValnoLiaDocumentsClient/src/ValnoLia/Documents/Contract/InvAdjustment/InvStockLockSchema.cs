using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.InvAdjustment
{
    /// <summary>
    /// Request of the stock lock service: one InvStockLock row naming the location, whether to block
    /// (1) or free (0) its stock, and which part (lock, reconciliation type, bins, departments, categories,
    /// system category).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("InvStockLockSchema")]
    public partial class InvStockLockSchema : DataSet
    {
        private InvStockLockDataTable tableInvStockLock;

        public InvStockLockSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected InvStockLockSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["InvStockLock"] != null)
                {
                    base.Tables.Add(new InvStockLockDataTable(ds.Tables["InvStockLock"]));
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
        public InvStockLockDataTable InvStockLock
        {
            get { return this.tableInvStockLock; }
        }

        public override DataSet Clone()
        {
            InvStockLockSchema cln = (InvStockLockSchema)base.Clone();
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
            this.tableInvStockLock = (InvStockLockDataTable)base.Tables["InvStockLock"];
            if (initTable && this.tableInvStockLock != null)
            {
                this.tableInvStockLock.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "InvStockLockSchema";
            this.Namespace = "http://tempuri.org/InvStockLockSchema.xsd";
            this.EnforceConstraints = true;
            this.tableInvStockLock = new InvStockLockDataTable();
            base.Tables.Add(this.tableInvStockLock);
        }

        public delegate void InvStockLockRowChangeEventHandler(object sender, InvStockLockRowChangeEvent e);

        /// <summary>The InvStockLock table.</summary>
        [Serializable]
        public partial class InvStockLockDataTable : TypedTableBase<InvStockLockRow>
        {
            private DataColumn columnLocationId;
            private DataColumn columnIsBlock;
            private DataColumn columnLockID;
            private DataColumn columnReconciliationTypeID;
            private DataColumn columnBinIDs;
            private DataColumn columnDepartmentIDs;
            private DataColumn columnCategoryIDs;
            private DataColumn columnSystemCategoryID;

            public InvStockLockDataTable()
            {
                this.TableName = "InvStockLock";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal InvStockLockDataTable(DataTable table)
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

            protected InvStockLockDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn LocationIdColumn
            {
                get { return this.columnLocationId; }
            }

            public DataColumn IsBlockColumn
            {
                get { return this.columnIsBlock; }
            }

            public DataColumn LockIDColumn
            {
                get { return this.columnLockID; }
            }

            public DataColumn ReconciliationTypeIDColumn
            {
                get { return this.columnReconciliationTypeID; }
            }

            public DataColumn BinIDsColumn
            {
                get { return this.columnBinIDs; }
            }

            public DataColumn DepartmentIDsColumn
            {
                get { return this.columnDepartmentIDs; }
            }

            public DataColumn CategoryIDsColumn
            {
                get { return this.columnCategoryIDs; }
            }

            public DataColumn SystemCategoryIDColumn
            {
                get { return this.columnSystemCategoryID; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public InvStockLockRow this[int index]
            {
                get { return (InvStockLockRow)this.Rows[index]; }
            }

            public event InvStockLockRowChangeEventHandler InvStockLockRowChanged;

            public void AddInvStockLockRow(InvStockLockRow row)
            {
                this.Rows.Add(row);
            }

            public InvStockLockRow AddInvStockLockRow(int LocationId, int IsBlock, int LockID, int ReconciliationTypeID, string BinIDs, string DepartmentIDs, string CategoryIDs, int SystemCategoryID)
            {
                InvStockLockRow rowInvStockLockRow = (InvStockLockRow)this.NewRow();
                object[] columnValuesArray = new object[] { LocationId, IsBlock, LockID, ReconciliationTypeID, BinIDs, DepartmentIDs, CategoryIDs, SystemCategoryID };
                rowInvStockLockRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowInvStockLockRow);
                return rowInvStockLockRow;
            }

            public override DataTable Clone()
            {
                InvStockLockDataTable cln = (InvStockLockDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new InvStockLockDataTable();
            }

            internal void InitVars()
            {
                this.columnLocationId = base.Columns["LocationId"];
                this.columnIsBlock = base.Columns["IsBlock"];
                this.columnLockID = base.Columns["LockID"];
                this.columnReconciliationTypeID = base.Columns["ReconciliationTypeID"];
                this.columnBinIDs = base.Columns["BinIDs"];
                this.columnDepartmentIDs = base.Columns["DepartmentIDs"];
                this.columnCategoryIDs = base.Columns["CategoryIDs"];
                this.columnSystemCategoryID = base.Columns["SystemCategoryID"];
            }

            private void InitClass()
            {
                this.columnLocationId = new DataColumn("LocationId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLocationId);
                this.columnIsBlock = new DataColumn("IsBlock", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnIsBlock);
                this.columnLockID = new DataColumn("LockID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLockID);
                this.columnReconciliationTypeID = new DataColumn("ReconciliationTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnReconciliationTypeID);
                this.columnBinIDs = new DataColumn("BinIDs", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBinIDs);
                this.columnDepartmentIDs = new DataColumn("DepartmentIDs", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDepartmentIDs);
                this.columnCategoryIDs = new DataColumn("CategoryIDs", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCategoryIDs);
                this.columnSystemCategoryID = new DataColumn("SystemCategoryID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSystemCategoryID);
            }

            public InvStockLockRow NewInvStockLockRow()
            {
                return (InvStockLockRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InvStockLockRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(InvStockLockRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.InvStockLockRowChanged != null)
                {
                    this.InvStockLockRowChanged(this, new InvStockLockRowChangeEvent((InvStockLockRow)e.Row, e.Action));
                }
            }

            public void RemoveInvStockLockRow(InvStockLockRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the InvStockLock table.</summary>
        public partial class InvStockLockRow : DataRow
        {
            private InvStockLockDataTable tableInvStockLock;

            internal InvStockLockRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableInvStockLock = (InvStockLockDataTable)this.Table;
            }

            public int LocationId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvStockLock.LocationIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationId' in table 'InvStockLock' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockLock.LocationIdColumn] = value; }
            }

            public int IsBlock
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvStockLock.IsBlockColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsBlock' in table 'InvStockLock' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockLock.IsBlockColumn] = value; }
            }

            public int LockID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvStockLock.LockIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LockID' in table 'InvStockLock' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockLock.LockIDColumn] = value; }
            }

            public int ReconciliationTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvStockLock.ReconciliationTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReconciliationTypeID' in table 'InvStockLock' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockLock.ReconciliationTypeIDColumn] = value; }
            }

            public string BinIDs
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableInvStockLock.BinIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BinIDs' in table 'InvStockLock' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockLock.BinIDsColumn] = value; }
            }

            public string DepartmentIDs
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableInvStockLock.DepartmentIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DepartmentIDs' in table 'InvStockLock' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockLock.DepartmentIDsColumn] = value; }
            }

            public string CategoryIDs
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableInvStockLock.CategoryIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CategoryIDs' in table 'InvStockLock' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockLock.CategoryIDsColumn] = value; }
            }

            public int SystemCategoryID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvStockLock.SystemCategoryIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SystemCategoryID' in table 'InvStockLock' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockLock.SystemCategoryIDColumn] = value; }
            }

            public bool IsLocationIdNull()
            {
                return this.IsNull(this.tableInvStockLock.LocationIdColumn);
            }

            public void SetLocationIdNull()
            {
                this[this.tableInvStockLock.LocationIdColumn] = Convert.DBNull;
            }

            public bool IsIsBlockNull()
            {
                return this.IsNull(this.tableInvStockLock.IsBlockColumn);
            }

            public void SetIsBlockNull()
            {
                this[this.tableInvStockLock.IsBlockColumn] = Convert.DBNull;
            }

            public bool IsLockIDNull()
            {
                return this.IsNull(this.tableInvStockLock.LockIDColumn);
            }

            public void SetLockIDNull()
            {
                this[this.tableInvStockLock.LockIDColumn] = Convert.DBNull;
            }

            public bool IsReconciliationTypeIDNull()
            {
                return this.IsNull(this.tableInvStockLock.ReconciliationTypeIDColumn);
            }

            public void SetReconciliationTypeIDNull()
            {
                this[this.tableInvStockLock.ReconciliationTypeIDColumn] = Convert.DBNull;
            }

            public bool IsBinIDsNull()
            {
                return this.IsNull(this.tableInvStockLock.BinIDsColumn);
            }

            public void SetBinIDsNull()
            {
                this[this.tableInvStockLock.BinIDsColumn] = Convert.DBNull;
            }

            public bool IsDepartmentIDsNull()
            {
                return this.IsNull(this.tableInvStockLock.DepartmentIDsColumn);
            }

            public void SetDepartmentIDsNull()
            {
                this[this.tableInvStockLock.DepartmentIDsColumn] = Convert.DBNull;
            }

            public bool IsCategoryIDsNull()
            {
                return this.IsNull(this.tableInvStockLock.CategoryIDsColumn);
            }

            public void SetCategoryIDsNull()
            {
                this[this.tableInvStockLock.CategoryIDsColumn] = Convert.DBNull;
            }

            public bool IsSystemCategoryIDNull()
            {
                return this.IsNull(this.tableInvStockLock.SystemCategoryIDColumn);
            }

            public void SetSystemCategoryIDNull()
            {
                this[this.tableInvStockLock.SystemCategoryIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a InvStockLockRow.</summary>
        public class InvStockLockRowChangeEvent : EventArgs
        {
            private InvStockLockRow eventRow;
            private DataRowAction eventAction;

            public InvStockLockRowChangeEvent(InvStockLockRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public InvStockLockRow Row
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
