using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.ReturnToVendor
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as RMAReconciliationScreen.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("RMAReconciliationFilterSchema")]
    public partial class RMAReconciliationFilterSchema : DataSet
    {
        private RMAReconciliationFiilterDataTable tableRMAReconciliationFiilter;

        public RMAReconciliationFilterSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected RMAReconciliationFilterSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["RMAReconciliationFiilter"] != null)
                {
                    base.Tables.Add(new RMAReconciliationFiilterDataTable(ds.Tables["RMAReconciliationFiilter"]));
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
        public RMAReconciliationFiilterDataTable RMAReconciliationFiilter
        {
            get { return this.tableRMAReconciliationFiilter; }
        }

        public override DataSet Clone()
        {
            RMAReconciliationFilterSchema cln = (RMAReconciliationFilterSchema)base.Clone();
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
            this.tableRMAReconciliationFiilter = (RMAReconciliationFiilterDataTable)base.Tables["RMAReconciliationFiilter"];
            if (initTable && this.tableRMAReconciliationFiilter != null)
            {
                this.tableRMAReconciliationFiilter.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "RMAReconciliationFilterSchema";
            this.Namespace = "http://tempuri.org/RMAReconciliationFilterSchema.xsd";
            this.EnforceConstraints = true;
            this.tableRMAReconciliationFiilter = new RMAReconciliationFiilterDataTable();
            base.Tables.Add(this.tableRMAReconciliationFiilter);
        }

        public delegate void RMAReconciliationFiilterRowChangeEventHandler(object sender, RMAReconciliationFiilterRowChangeEvent e);

        /// <summary>The RMAReconciliationFiilter table.</summary>
        [Serializable]
        public partial class RMAReconciliationFiilterDataTable : TypedTableBase<RMAReconciliationFiilterRow>
        {
            private DataColumn columnLocations;
            private DataColumn columnVendorID;
            private DataColumn columnReturnTypeID;
            private DataColumn columnReasonCode;
            private DataColumn columnRMANumber;
            private DataColumn columnDocumentNumber;
            private DataColumn columnCategoryID;
            private DataColumn columnInventoryTypeID;
            private DataColumn columnDateFrom;
            private DataColumn columnDateTo;
            private DataColumn columnBalanceFrom;
            private DataColumn columnBalanceTo;
            private DataColumn columnESN;
            private DataColumn columnPaymentStatusID;

            public RMAReconciliationFiilterDataTable()
            {
                this.TableName = "RMAReconciliationFiilter";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal RMAReconciliationFiilterDataTable(DataTable table)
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

            protected RMAReconciliationFiilterDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn LocationsColumn
            {
                get { return this.columnLocations; }
            }

            public DataColumn VendorIDColumn
            {
                get { return this.columnVendorID; }
            }

            public DataColumn ReturnTypeIDColumn
            {
                get { return this.columnReturnTypeID; }
            }

            public DataColumn ReasonCodeColumn
            {
                get { return this.columnReasonCode; }
            }

            public DataColumn RMANumberColumn
            {
                get { return this.columnRMANumber; }
            }

            public DataColumn DocumentNumberColumn
            {
                get { return this.columnDocumentNumber; }
            }

            public DataColumn CategoryIDColumn
            {
                get { return this.columnCategoryID; }
            }

            public DataColumn InventoryTypeIDColumn
            {
                get { return this.columnInventoryTypeID; }
            }

            public DataColumn DateFromColumn
            {
                get { return this.columnDateFrom; }
            }

            public DataColumn DateToColumn
            {
                get { return this.columnDateTo; }
            }

            public DataColumn BalanceFromColumn
            {
                get { return this.columnBalanceFrom; }
            }

            public DataColumn BalanceToColumn
            {
                get { return this.columnBalanceTo; }
            }

            public DataColumn ESNColumn
            {
                get { return this.columnESN; }
            }

            public DataColumn PaymentStatusIDColumn
            {
                get { return this.columnPaymentStatusID; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public RMAReconciliationFiilterRow this[int index]
            {
                get { return (RMAReconciliationFiilterRow)this.Rows[index]; }
            }

            public event RMAReconciliationFiilterRowChangeEventHandler RMAReconciliationFiilterRowChanged;

            public void AddRMAReconciliationFiilterRow(RMAReconciliationFiilterRow row)
            {
                this.Rows.Add(row);
            }

            public RMAReconciliationFiilterRow AddRMAReconciliationFiilterRow(string Locations, int VendorID, int ReturnTypeID, string ReasonCode, string RMANumber, string DocumentNumber, int CategoryID, int InventoryTypeID, string DateFrom, string DateTo, decimal BalanceFrom, decimal BalanceTo, string ESN, int PaymentStatusID)
            {
                RMAReconciliationFiilterRow rowRMAReconciliationFiilterRow = (RMAReconciliationFiilterRow)this.NewRow();
                object[] columnValuesArray = new object[] { Locations, VendorID, ReturnTypeID, ReasonCode, RMANumber, DocumentNumber, CategoryID, InventoryTypeID, DateFrom, DateTo, BalanceFrom, BalanceTo, ESN, PaymentStatusID };
                rowRMAReconciliationFiilterRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRMAReconciliationFiilterRow);
                return rowRMAReconciliationFiilterRow;
            }

            public override DataTable Clone()
            {
                RMAReconciliationFiilterDataTable cln = (RMAReconciliationFiilterDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new RMAReconciliationFiilterDataTable();
            }

            internal void InitVars()
            {
                this.columnLocations = base.Columns["Locations"];
                this.columnVendorID = base.Columns["VendorID"];
                this.columnReturnTypeID = base.Columns["ReturnTypeID"];
                this.columnReasonCode = base.Columns["ReasonCode"];
                this.columnRMANumber = base.Columns["RMANumber"];
                this.columnDocumentNumber = base.Columns["DocumentNumber"];
                this.columnCategoryID = base.Columns["CategoryID"];
                this.columnInventoryTypeID = base.Columns["InventoryTypeID"];
                this.columnDateFrom = base.Columns["DateFrom"];
                this.columnDateTo = base.Columns["DateTo"];
                this.columnBalanceFrom = base.Columns["BalanceFrom"];
                this.columnBalanceTo = base.Columns["BalanceTo"];
                this.columnESN = base.Columns["ESN"];
                this.columnPaymentStatusID = base.Columns["PaymentStatusID"];
            }

            private void InitClass()
            {
                this.columnLocations = new DataColumn("Locations", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLocations);
                this.columnVendorID = new DataColumn("VendorID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnVendorID);
                this.columnReturnTypeID = new DataColumn("ReturnTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnReturnTypeID);
                this.columnReasonCode = new DataColumn("ReasonCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnReasonCode);
                this.columnRMANumber = new DataColumn("RMANumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRMANumber);
                this.columnDocumentNumber = new DataColumn("DocumentNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDocumentNumber);
                this.columnCategoryID = new DataColumn("CategoryID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCategoryID);
                this.columnInventoryTypeID = new DataColumn("InventoryTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnInventoryTypeID);
                this.columnDateFrom = new DataColumn("DateFrom", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDateFrom);
                this.columnDateTo = new DataColumn("DateTo", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDateTo);
                this.columnBalanceFrom = new DataColumn("BalanceFrom", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnBalanceFrom);
                this.columnBalanceTo = new DataColumn("BalanceTo", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnBalanceTo);
                this.columnESN = new DataColumn("ESN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnESN);
                this.columnPaymentStatusID = new DataColumn("PaymentStatusID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPaymentStatusID);
            }

            public RMAReconciliationFiilterRow NewRMAReconciliationFiilterRow()
            {
                return (RMAReconciliationFiilterRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RMAReconciliationFiilterRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(RMAReconciliationFiilterRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.RMAReconciliationFiilterRowChanged != null)
                {
                    this.RMAReconciliationFiilterRowChanged(this, new RMAReconciliationFiilterRowChangeEvent((RMAReconciliationFiilterRow)e.Row, e.Action));
                }
            }

            public void RemoveRMAReconciliationFiilterRow(RMAReconciliationFiilterRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the RMAReconciliationFiilter table.</summary>
        public partial class RMAReconciliationFiilterRow : DataRow
        {
            private RMAReconciliationFiilterDataTable tableRMAReconciliationFiilter;

            internal RMAReconciliationFiilterRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableRMAReconciliationFiilter = (RMAReconciliationFiilterDataTable)this.Table;
            }

            public string Locations
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableRMAReconciliationFiilter.LocationsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Locations' in table 'RMAReconciliationFiilter' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliationFiilter.LocationsColumn] = value; }
            }

            public int VendorID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableRMAReconciliationFiilter.VendorIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'VendorID' in table 'RMAReconciliationFiilter' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliationFiilter.VendorIDColumn] = value; }
            }

            public int ReturnTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableRMAReconciliationFiilter.ReturnTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReturnTypeID' in table 'RMAReconciliationFiilter' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliationFiilter.ReturnTypeIDColumn] = value; }
            }

            public string ReasonCode
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableRMAReconciliationFiilter.ReasonCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReasonCode' in table 'RMAReconciliationFiilter' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliationFiilter.ReasonCodeColumn] = value; }
            }

            public string RMANumber
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableRMAReconciliationFiilter.RMANumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'RMANumber' in table 'RMAReconciliationFiilter' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliationFiilter.RMANumberColumn] = value; }
            }

            public string DocumentNumber
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableRMAReconciliationFiilter.DocumentNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DocumentNumber' in table 'RMAReconciliationFiilter' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliationFiilter.DocumentNumberColumn] = value; }
            }

            public int CategoryID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableRMAReconciliationFiilter.CategoryIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CategoryID' in table 'RMAReconciliationFiilter' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliationFiilter.CategoryIDColumn] = value; }
            }

            public int InventoryTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableRMAReconciliationFiilter.InventoryTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'InventoryTypeID' in table 'RMAReconciliationFiilter' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliationFiilter.InventoryTypeIDColumn] = value; }
            }

            public string DateFrom
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableRMAReconciliationFiilter.DateFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DateFrom' in table 'RMAReconciliationFiilter' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliationFiilter.DateFromColumn] = value; }
            }

            public string DateTo
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableRMAReconciliationFiilter.DateToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DateTo' in table 'RMAReconciliationFiilter' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliationFiilter.DateToColumn] = value; }
            }

            public decimal BalanceFrom
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableRMAReconciliationFiilter.BalanceFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BalanceFrom' in table 'RMAReconciliationFiilter' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliationFiilter.BalanceFromColumn] = value; }
            }

            public decimal BalanceTo
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableRMAReconciliationFiilter.BalanceToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BalanceTo' in table 'RMAReconciliationFiilter' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliationFiilter.BalanceToColumn] = value; }
            }

            public string ESN
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableRMAReconciliationFiilter.ESNColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ESN' in table 'RMAReconciliationFiilter' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliationFiilter.ESNColumn] = value; }
            }

            public int PaymentStatusID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableRMAReconciliationFiilter.PaymentStatusIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentStatusID' in table 'RMAReconciliationFiilter' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliationFiilter.PaymentStatusIDColumn] = value; }
            }

            public bool IsLocationsNull()
            {
                return this.IsNull(this.tableRMAReconciliationFiilter.LocationsColumn);
            }

            public void SetLocationsNull()
            {
                this[this.tableRMAReconciliationFiilter.LocationsColumn] = Convert.DBNull;
            }

            public bool IsVendorIDNull()
            {
                return this.IsNull(this.tableRMAReconciliationFiilter.VendorIDColumn);
            }

            public void SetVendorIDNull()
            {
                this[this.tableRMAReconciliationFiilter.VendorIDColumn] = Convert.DBNull;
            }

            public bool IsReturnTypeIDNull()
            {
                return this.IsNull(this.tableRMAReconciliationFiilter.ReturnTypeIDColumn);
            }

            public void SetReturnTypeIDNull()
            {
                this[this.tableRMAReconciliationFiilter.ReturnTypeIDColumn] = Convert.DBNull;
            }

            public bool IsReasonCodeNull()
            {
                return this.IsNull(this.tableRMAReconciliationFiilter.ReasonCodeColumn);
            }

            public void SetReasonCodeNull()
            {
                this[this.tableRMAReconciliationFiilter.ReasonCodeColumn] = Convert.DBNull;
            }

            public bool IsRMANumberNull()
            {
                return this.IsNull(this.tableRMAReconciliationFiilter.RMANumberColumn);
            }

            public void SetRMANumberNull()
            {
                this[this.tableRMAReconciliationFiilter.RMANumberColumn] = Convert.DBNull;
            }

            public bool IsDocumentNumberNull()
            {
                return this.IsNull(this.tableRMAReconciliationFiilter.DocumentNumberColumn);
            }

            public void SetDocumentNumberNull()
            {
                this[this.tableRMAReconciliationFiilter.DocumentNumberColumn] = Convert.DBNull;
            }

            public bool IsCategoryIDNull()
            {
                return this.IsNull(this.tableRMAReconciliationFiilter.CategoryIDColumn);
            }

            public void SetCategoryIDNull()
            {
                this[this.tableRMAReconciliationFiilter.CategoryIDColumn] = Convert.DBNull;
            }

            public bool IsInventoryTypeIDNull()
            {
                return this.IsNull(this.tableRMAReconciliationFiilter.InventoryTypeIDColumn);
            }

            public void SetInventoryTypeIDNull()
            {
                this[this.tableRMAReconciliationFiilter.InventoryTypeIDColumn] = Convert.DBNull;
            }

            public bool IsDateFromNull()
            {
                return this.IsNull(this.tableRMAReconciliationFiilter.DateFromColumn);
            }

            public void SetDateFromNull()
            {
                this[this.tableRMAReconciliationFiilter.DateFromColumn] = Convert.DBNull;
            }

            public bool IsDateToNull()
            {
                return this.IsNull(this.tableRMAReconciliationFiilter.DateToColumn);
            }

            public void SetDateToNull()
            {
                this[this.tableRMAReconciliationFiilter.DateToColumn] = Convert.DBNull;
            }

            public bool IsBalanceFromNull()
            {
                return this.IsNull(this.tableRMAReconciliationFiilter.BalanceFromColumn);
            }

            public void SetBalanceFromNull()
            {
                this[this.tableRMAReconciliationFiilter.BalanceFromColumn] = Convert.DBNull;
            }

            public bool IsBalanceToNull()
            {
                return this.IsNull(this.tableRMAReconciliationFiilter.BalanceToColumn);
            }

            public void SetBalanceToNull()
            {
                this[this.tableRMAReconciliationFiilter.BalanceToColumn] = Convert.DBNull;
            }

            public bool IsESNNull()
            {
                return this.IsNull(this.tableRMAReconciliationFiilter.ESNColumn);
            }

            public void SetESNNull()
            {
                this[this.tableRMAReconciliationFiilter.ESNColumn] = Convert.DBNull;
            }

            public bool IsPaymentStatusIDNull()
            {
                return this.IsNull(this.tableRMAReconciliationFiilter.PaymentStatusIDColumn);
            }

            public void SetPaymentStatusIDNull()
            {
                this[this.tableRMAReconciliationFiilter.PaymentStatusIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a RMAReconciliationFiilterRow.</summary>
        public class RMAReconciliationFiilterRowChangeEvent : EventArgs
        {
            private RMAReconciliationFiilterRow eventRow;
            private DataRowAction eventAction;

            public RMAReconciliationFiilterRowChangeEvent(RMAReconciliationFiilterRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RMAReconciliationFiilterRow Row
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
