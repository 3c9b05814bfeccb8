using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.InvAdjustment
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as StockListManager.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("InvStockFilterSchema")]
    public partial class InvStockFilterSchema : DataSet
    {
        private InvStockRequestDataTable tableInvStockRequest;
        private InvStockLockDataTable tableInvStockLock;

        public InvStockFilterSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected InvStockFilterSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["InvStockRequest"] != null)
                {
                    base.Tables.Add(new InvStockRequestDataTable(ds.Tables["InvStockRequest"]));
                }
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
        public InvStockRequestDataTable InvStockRequest
        {
            get { return this.tableInvStockRequest; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public InvStockLockDataTable InvStockLock
        {
            get { return this.tableInvStockLock; }
        }

        public override DataSet Clone()
        {
            InvStockFilterSchema cln = (InvStockFilterSchema)base.Clone();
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
            this.tableInvStockRequest = (InvStockRequestDataTable)base.Tables["InvStockRequest"];
            if (initTable && this.tableInvStockRequest != null)
            {
                this.tableInvStockRequest.InitVars();
            }
            this.tableInvStockLock = (InvStockLockDataTable)base.Tables["InvStockLock"];
            if (initTable && this.tableInvStockLock != null)
            {
                this.tableInvStockLock.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "InvStockFilterSchema";
            this.Namespace = "http://tempuri.org/InvStockFilterSchema.xsd";
            this.EnforceConstraints = true;
            this.tableInvStockRequest = new InvStockRequestDataTable();
            base.Tables.Add(this.tableInvStockRequest);
            this.tableInvStockLock = new InvStockLockDataTable();
            base.Tables.Add(this.tableInvStockLock);
        }

        public delegate void InvStockRequestRowChangeEventHandler(object sender, InvStockRequestRowChangeEvent e);

        public delegate void InvStockLockRowChangeEventHandler(object sender, InvStockLockRowChangeEvent e);

        /// <summary>The InvStockRequest table.</summary>
        [Serializable]
        public partial class InvStockRequestDataTable : TypedTableBase<InvStockRequestRow>
        {
            private DataColumn columnLocationList;
            private DataColumn columnReconciliationType;
            private DataColumn columnFieldList;
            private DataColumn columnShowInTransfer;
            private DataColumn columnTrimRow;
            private DataColumn columnProductId;
            private DataColumn columnLocationId;
            private DataColumn columnIsBlock;
            private DataColumn columnLockID;
            private DataColumn columnReconciliationTypeID;
            private DataColumn columnBinIDs;
            private DataColumn columnDepartmentIDs;
            private DataColumn columnCategoryIDs;
            private DataColumn columnSystemCategoryID;

            public InvStockRequestDataTable()
            {
                this.TableName = "InvStockRequest";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal InvStockRequestDataTable(DataTable table)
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

            protected InvStockRequestDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn LocationListColumn
            {
                get { return this.columnLocationList; }
            }

            public DataColumn ReconciliationTypeColumn
            {
                get { return this.columnReconciliationType; }
            }

            public DataColumn FieldListColumn
            {
                get { return this.columnFieldList; }
            }

            public DataColumn ShowInTransferColumn
            {
                get { return this.columnShowInTransfer; }
            }

            public DataColumn TrimRowColumn
            {
                get { return this.columnTrimRow; }
            }

            public DataColumn ProductIdColumn
            {
                get { return this.columnProductId; }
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

            public InvStockRequestRow this[int index]
            {
                get { return (InvStockRequestRow)this.Rows[index]; }
            }

            public event InvStockRequestRowChangeEventHandler InvStockRequestRowChanged;

            public void AddInvStockRequestRow(InvStockRequestRow row)
            {
                this.Rows.Add(row);
            }

            public InvStockRequestRow AddInvStockRequestRow(string LocationList, int ReconciliationType, string FieldList, int ShowInTransfer, int TrimRow, int ProductId, int LocationId, bool IsBlock, int LockID, int ReconciliationTypeID, string BinIDs, string DepartmentIDs, string CategoryIDs, int SystemCategoryID)
            {
                InvStockRequestRow rowInvStockRequestRow = (InvStockRequestRow)this.NewRow();
                object[] columnValuesArray = new object[] { LocationList, ReconciliationType, FieldList, ShowInTransfer, TrimRow, ProductId, LocationId, IsBlock, LockID, ReconciliationTypeID, BinIDs, DepartmentIDs, CategoryIDs, SystemCategoryID };
                rowInvStockRequestRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowInvStockRequestRow);
                return rowInvStockRequestRow;
            }

            public override DataTable Clone()
            {
                InvStockRequestDataTable cln = (InvStockRequestDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new InvStockRequestDataTable();
            }

            internal void InitVars()
            {
                this.columnLocationList = base.Columns["LocationList"];
                this.columnReconciliationType = base.Columns["ReconciliationType"];
                this.columnFieldList = base.Columns["FieldList"];
                this.columnShowInTransfer = base.Columns["ShowInTransfer"];
                this.columnTrimRow = base.Columns["TrimRow"];
                this.columnProductId = base.Columns["ProductId"];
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
                this.columnLocationList = new DataColumn("LocationList", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLocationList);
                this.columnReconciliationType = new DataColumn("ReconciliationType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnReconciliationType);
                this.columnFieldList = new DataColumn("FieldList", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFieldList);
                this.columnShowInTransfer = new DataColumn("ShowInTransfer", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnShowInTransfer);
                this.columnTrimRow = new DataColumn("TrimRow", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnTrimRow);
                this.columnProductId = new DataColumn("ProductId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductId);
                this.columnLocationId = new DataColumn("LocationId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLocationId);
                this.columnIsBlock = new DataColumn("IsBlock", typeof(bool), null, MappingType.Element);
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

            public InvStockRequestRow NewInvStockRequestRow()
            {
                return (InvStockRequestRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InvStockRequestRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(InvStockRequestRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.InvStockRequestRowChanged != null)
                {
                    this.InvStockRequestRowChanged(this, new InvStockRequestRowChangeEvent((InvStockRequestRow)e.Row, e.Action));
                }
            }

            public void RemoveInvStockRequestRow(InvStockRequestRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The InvStockLock table.</summary>
        [Serializable]
        public partial class InvStockLockDataTable : TypedTableBase<InvStockLockRow>
        {
            private DataColumn columnLocationList;
            private DataColumn columnReconciliationType;
            private DataColumn columnFieldList;
            private DataColumn columnShowInTransfer;
            private DataColumn columnTrimRow;
            private DataColumn columnProductId;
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

            public DataColumn LocationListColumn
            {
                get { return this.columnLocationList; }
            }

            public DataColumn ReconciliationTypeColumn
            {
                get { return this.columnReconciliationType; }
            }

            public DataColumn FieldListColumn
            {
                get { return this.columnFieldList; }
            }

            public DataColumn ShowInTransferColumn
            {
                get { return this.columnShowInTransfer; }
            }

            public DataColumn TrimRowColumn
            {
                get { return this.columnTrimRow; }
            }

            public DataColumn ProductIdColumn
            {
                get { return this.columnProductId; }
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

            public InvStockLockRow AddInvStockLockRow(string LocationList, int ReconciliationType, string FieldList, int ShowInTransfer, int TrimRow, int ProductId, int LocationId, bool IsBlock, int LockID, int ReconciliationTypeID, string BinIDs, string DepartmentIDs, string CategoryIDs, int SystemCategoryID)
            {
                InvStockLockRow rowInvStockLockRow = (InvStockLockRow)this.NewRow();
                object[] columnValuesArray = new object[] { LocationList, ReconciliationType, FieldList, ShowInTransfer, TrimRow, ProductId, LocationId, IsBlock, LockID, ReconciliationTypeID, BinIDs, DepartmentIDs, CategoryIDs, SystemCategoryID };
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
                this.columnLocationList = base.Columns["LocationList"];
                this.columnReconciliationType = base.Columns["ReconciliationType"];
                this.columnFieldList = base.Columns["FieldList"];
                this.columnShowInTransfer = base.Columns["ShowInTransfer"];
                this.columnTrimRow = base.Columns["TrimRow"];
                this.columnProductId = base.Columns["ProductId"];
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
                this.columnLocationList = new DataColumn("LocationList", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLocationList);
                this.columnReconciliationType = new DataColumn("ReconciliationType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnReconciliationType);
                this.columnFieldList = new DataColumn("FieldList", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFieldList);
                this.columnShowInTransfer = new DataColumn("ShowInTransfer", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnShowInTransfer);
                this.columnTrimRow = new DataColumn("TrimRow", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnTrimRow);
                this.columnProductId = new DataColumn("ProductId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductId);
                this.columnLocationId = new DataColumn("LocationId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLocationId);
                this.columnIsBlock = new DataColumn("IsBlock", typeof(bool), null, MappingType.Element);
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

        /// <summary>One row of the InvStockRequest table.</summary>
        public partial class InvStockRequestRow : DataRow
        {
            private InvStockRequestDataTable tableInvStockRequest;

            internal InvStockRequestRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableInvStockRequest = (InvStockRequestDataTable)this.Table;
            }

            public string LocationList
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableInvStockRequest.LocationListColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationList' in table 'InvStockRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockRequest.LocationListColumn] = value; }
            }

            public int ReconciliationType
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvStockRequest.ReconciliationTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReconciliationType' in table 'InvStockRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockRequest.ReconciliationTypeColumn] = value; }
            }

            public string FieldList
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableInvStockRequest.FieldListColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FieldList' in table 'InvStockRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockRequest.FieldListColumn] = value; }
            }

            public int ShowInTransfer
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvStockRequest.ShowInTransferColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ShowInTransfer' in table 'InvStockRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockRequest.ShowInTransferColumn] = value; }
            }

            public int TrimRow
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvStockRequest.TrimRowColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TrimRow' in table 'InvStockRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockRequest.TrimRowColumn] = value; }
            }

            public int ProductId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvStockRequest.ProductIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductId' in table 'InvStockRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockRequest.ProductIdColumn] = value; }
            }

            public int LocationId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvStockRequest.LocationIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationId' in table 'InvStockRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockRequest.LocationIdColumn] = value; }
            }

            public bool IsBlock
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableInvStockRequest.IsBlockColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsBlock' in table 'InvStockRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockRequest.IsBlockColumn] = value; }
            }

            public int LockID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvStockRequest.LockIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LockID' in table 'InvStockRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockRequest.LockIDColumn] = value; }
            }

            public int ReconciliationTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvStockRequest.ReconciliationTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReconciliationTypeID' in table 'InvStockRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockRequest.ReconciliationTypeIDColumn] = value; }
            }

            public string BinIDs
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableInvStockRequest.BinIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BinIDs' in table 'InvStockRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockRequest.BinIDsColumn] = value; }
            }

            public string DepartmentIDs
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableInvStockRequest.DepartmentIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DepartmentIDs' in table 'InvStockRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockRequest.DepartmentIDsColumn] = value; }
            }

            public string CategoryIDs
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableInvStockRequest.CategoryIDsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CategoryIDs' in table 'InvStockRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockRequest.CategoryIDsColumn] = value; }
            }

            public int SystemCategoryID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvStockRequest.SystemCategoryIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SystemCategoryID' in table 'InvStockRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockRequest.SystemCategoryIDColumn] = value; }
            }

            public bool IsLocationListNull()
            {
                return this.IsNull(this.tableInvStockRequest.LocationListColumn);
            }

            public void SetLocationListNull()
            {
                this[this.tableInvStockRequest.LocationListColumn] = Convert.DBNull;
            }

            public bool IsReconciliationTypeNull()
            {
                return this.IsNull(this.tableInvStockRequest.ReconciliationTypeColumn);
            }

            public void SetReconciliationTypeNull()
            {
                this[this.tableInvStockRequest.ReconciliationTypeColumn] = Convert.DBNull;
            }

            public bool IsFieldListNull()
            {
                return this.IsNull(this.tableInvStockRequest.FieldListColumn);
            }

            public void SetFieldListNull()
            {
                this[this.tableInvStockRequest.FieldListColumn] = Convert.DBNull;
            }

            public bool IsShowInTransferNull()
            {
                return this.IsNull(this.tableInvStockRequest.ShowInTransferColumn);
            }

            public void SetShowInTransferNull()
            {
                this[this.tableInvStockRequest.ShowInTransferColumn] = Convert.DBNull;
            }

            public bool IsTrimRowNull()
            {
                return this.IsNull(this.tableInvStockRequest.TrimRowColumn);
            }

            public void SetTrimRowNull()
            {
                this[this.tableInvStockRequest.TrimRowColumn] = Convert.DBNull;
            }

            public bool IsProductIdNull()
            {
                return this.IsNull(this.tableInvStockRequest.ProductIdColumn);
            }

            public void SetProductIdNull()
            {
                this[this.tableInvStockRequest.ProductIdColumn] = Convert.DBNull;
            }

            public bool IsLocationIdNull()
            {
                return this.IsNull(this.tableInvStockRequest.LocationIdColumn);
            }

            public void SetLocationIdNull()
            {
                this[this.tableInvStockRequest.LocationIdColumn] = Convert.DBNull;
            }

            public bool IsIsBlockNull()
            {
                return this.IsNull(this.tableInvStockRequest.IsBlockColumn);
            }

            public void SetIsBlockNull()
            {
                this[this.tableInvStockRequest.IsBlockColumn] = Convert.DBNull;
            }

            public bool IsLockIDNull()
            {
                return this.IsNull(this.tableInvStockRequest.LockIDColumn);
            }

            public void SetLockIDNull()
            {
                this[this.tableInvStockRequest.LockIDColumn] = Convert.DBNull;
            }

            public bool IsReconciliationTypeIDNull()
            {
                return this.IsNull(this.tableInvStockRequest.ReconciliationTypeIDColumn);
            }

            public void SetReconciliationTypeIDNull()
            {
                this[this.tableInvStockRequest.ReconciliationTypeIDColumn] = Convert.DBNull;
            }

            public bool IsBinIDsNull()
            {
                return this.IsNull(this.tableInvStockRequest.BinIDsColumn);
            }

            public void SetBinIDsNull()
            {
                this[this.tableInvStockRequest.BinIDsColumn] = Convert.DBNull;
            }

            public bool IsDepartmentIDsNull()
            {
                return this.IsNull(this.tableInvStockRequest.DepartmentIDsColumn);
            }

            public void SetDepartmentIDsNull()
            {
                this[this.tableInvStockRequest.DepartmentIDsColumn] = Convert.DBNull;
            }

            public bool IsCategoryIDsNull()
            {
                return this.IsNull(this.tableInvStockRequest.CategoryIDsColumn);
            }

            public void SetCategoryIDsNull()
            {
                this[this.tableInvStockRequest.CategoryIDsColumn] = Convert.DBNull;
            }

            public bool IsSystemCategoryIDNull()
            {
                return this.IsNull(this.tableInvStockRequest.SystemCategoryIDColumn);
            }

            public void SetSystemCategoryIDNull()
            {
                this[this.tableInvStockRequest.SystemCategoryIDColumn] = Convert.DBNull;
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

            public string LocationList
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableInvStockLock.LocationListColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationList' in table 'InvStockLock' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockLock.LocationListColumn] = value; }
            }

            public int ReconciliationType
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvStockLock.ReconciliationTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReconciliationType' in table 'InvStockLock' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockLock.ReconciliationTypeColumn] = value; }
            }

            public string FieldList
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableInvStockLock.FieldListColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FieldList' in table 'InvStockLock' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockLock.FieldListColumn] = value; }
            }

            public int ShowInTransfer
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvStockLock.ShowInTransferColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ShowInTransfer' in table 'InvStockLock' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockLock.ShowInTransferColumn] = value; }
            }

            public int TrimRow
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvStockLock.TrimRowColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TrimRow' in table 'InvStockLock' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockLock.TrimRowColumn] = value; }
            }

            public int ProductId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvStockLock.ProductIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductId' in table 'InvStockLock' is DBNull.", e);
                    }
                }
                set { this[this.tableInvStockLock.ProductIdColumn] = value; }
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

            public bool IsBlock
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableInvStockLock.IsBlockColumn];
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

            public bool IsLocationListNull()
            {
                return this.IsNull(this.tableInvStockLock.LocationListColumn);
            }

            public void SetLocationListNull()
            {
                this[this.tableInvStockLock.LocationListColumn] = Convert.DBNull;
            }

            public bool IsReconciliationTypeNull()
            {
                return this.IsNull(this.tableInvStockLock.ReconciliationTypeColumn);
            }

            public void SetReconciliationTypeNull()
            {
                this[this.tableInvStockLock.ReconciliationTypeColumn] = Convert.DBNull;
            }

            public bool IsFieldListNull()
            {
                return this.IsNull(this.tableInvStockLock.FieldListColumn);
            }

            public void SetFieldListNull()
            {
                this[this.tableInvStockLock.FieldListColumn] = Convert.DBNull;
            }

            public bool IsShowInTransferNull()
            {
                return this.IsNull(this.tableInvStockLock.ShowInTransferColumn);
            }

            public void SetShowInTransferNull()
            {
                this[this.tableInvStockLock.ShowInTransferColumn] = Convert.DBNull;
            }

            public bool IsTrimRowNull()
            {
                return this.IsNull(this.tableInvStockLock.TrimRowColumn);
            }

            public void SetTrimRowNull()
            {
                this[this.tableInvStockLock.TrimRowColumn] = Convert.DBNull;
            }

            public bool IsProductIdNull()
            {
                return this.IsNull(this.tableInvStockLock.ProductIdColumn);
            }

            public void SetProductIdNull()
            {
                this[this.tableInvStockLock.ProductIdColumn] = Convert.DBNull;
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

        /// <summary>Event data of a change to a InvStockRequestRow.</summary>
        public class InvStockRequestRowChangeEvent : EventArgs
        {
            private InvStockRequestRow eventRow;
            private DataRowAction eventAction;

            public InvStockRequestRowChangeEvent(InvStockRequestRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public InvStockRequestRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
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
