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
    [System.Xml.Serialization.XmlRoot("RMAReconciliationSchema")]
    public partial class RMAReconciliationSchema : DataSet
    {
        private AdditionalDataTable tableAdditional;
        private RMAReconciliationDataTable tableRMAReconciliation;
        private MessageDataTable tableMessage;

        public RMAReconciliationSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected RMAReconciliationSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["Additional"] != null)
                {
                    base.Tables.Add(new AdditionalDataTable(ds.Tables["Additional"]));
                }
                if (ds.Tables["RMAReconciliation"] != null)
                {
                    base.Tables.Add(new RMAReconciliationDataTable(ds.Tables["RMAReconciliation"]));
                }
                if (ds.Tables["Message"] != null)
                {
                    base.Tables.Add(new MessageDataTable(ds.Tables["Message"]));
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
        public AdditionalDataTable Additional
        {
            get { return this.tableAdditional; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RMAReconciliationDataTable RMAReconciliation
        {
            get { return this.tableRMAReconciliation; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MessageDataTable Message
        {
            get { return this.tableMessage; }
        }

        public override DataSet Clone()
        {
            RMAReconciliationSchema cln = (RMAReconciliationSchema)base.Clone();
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
            this.tableAdditional = (AdditionalDataTable)base.Tables["Additional"];
            if (initTable && this.tableAdditional != null)
            {
                this.tableAdditional.InitVars();
            }
            this.tableRMAReconciliation = (RMAReconciliationDataTable)base.Tables["RMAReconciliation"];
            if (initTable && this.tableRMAReconciliation != null)
            {
                this.tableRMAReconciliation.InitVars();
            }
            this.tableMessage = (MessageDataTable)base.Tables["Message"];
            if (initTable && this.tableMessage != null)
            {
                this.tableMessage.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "RMAReconciliationSchema";
            this.Namespace = "http://tempuri.org/RMAReconciliationSchema.xsd";
            this.EnforceConstraints = true;
            // The lines first: the screen's grid binds the schema without a member, its layout's band being these.
            this.tableRMAReconciliation = new RMAReconciliationDataTable();
            base.Tables.Add(this.tableRMAReconciliation);
            this.tableAdditional = new AdditionalDataTable();
            base.Tables.Add(this.tableAdditional);
            this.tableMessage = new MessageDataTable();
            base.Tables.Add(this.tableMessage);
        }

        public delegate void AdditionalRowChangeEventHandler(object sender, AdditionalRowChangeEvent e);

        public delegate void RMAReconciliationRowChangeEventHandler(object sender, RMAReconciliationRowChangeEvent e);

        public delegate void MessageRowChangeEventHandler(object sender, MessageRowChangeEvent e);

        /// <summary>The Additional table.</summary>
        [Serializable]
        public partial class AdditionalDataTable : TypedTableBase<AdditionalRow>
        {
            private DataColumn columnUserId;
            private DataColumn columnReturnTypeID;
            private DataColumn columnCreatingDate;
            private DataColumn columnCreatedTS;
            private DataColumn columnTitle;
            private DataColumn columnMemo;
            private DataColumn columnClosing;
            private DataColumn columnOnlyChangeStatus;
            private DataColumn columnLocationID;
            private DataColumn columnVendorID;

            public AdditionalDataTable()
            {
                this.TableName = "Additional";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal AdditionalDataTable(DataTable table)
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

            protected AdditionalDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn UserIdColumn
            {
                get { return this.columnUserId; }
            }

            public DataColumn ReturnTypeIDColumn
            {
                get { return this.columnReturnTypeID; }
            }

            public DataColumn CreatingDateColumn
            {
                get { return this.columnCreatingDate; }
            }

            public DataColumn CreatedTSColumn
            {
                get { return this.columnCreatedTS; }
            }

            public DataColumn TitleColumn
            {
                get { return this.columnTitle; }
            }

            public DataColumn MemoColumn
            {
                get { return this.columnMemo; }
            }

            public DataColumn ClosingColumn
            {
                get { return this.columnClosing; }
            }

            public DataColumn OnlyChangeStatusColumn
            {
                get { return this.columnOnlyChangeStatus; }
            }

            public DataColumn LocationIDColumn
            {
                get { return this.columnLocationID; }
            }

            public DataColumn VendorIDColumn
            {
                get { return this.columnVendorID; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public AdditionalRow this[int index]
            {
                get { return (AdditionalRow)this.Rows[index]; }
            }

            public event AdditionalRowChangeEventHandler AdditionalRowChanged;

            public void AddAdditionalRow(AdditionalRow row)
            {
                this.Rows.Add(row);
            }

            public AdditionalRow AddAdditionalRow(int UserId, int ReturnTypeID, string CreatingDate, string CreatedTS, string Title, string Memo, bool Closing, bool OnlyChangeStatus, int LocationID, int VendorID)
            {
                AdditionalRow rowAdditionalRow = (AdditionalRow)this.NewRow();
                object[] columnValuesArray = new object[] { UserId, ReturnTypeID, CreatingDate, CreatedTS, Title, Memo, Closing, OnlyChangeStatus, LocationID, VendorID };
                rowAdditionalRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowAdditionalRow);
                return rowAdditionalRow;
            }

            public override DataTable Clone()
            {
                AdditionalDataTable cln = (AdditionalDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new AdditionalDataTable();
            }

            internal void InitVars()
            {
                this.columnUserId = base.Columns["UserId"];
                this.columnReturnTypeID = base.Columns["ReturnTypeID"];
                this.columnCreatingDate = base.Columns["CreatingDate"];
                this.columnCreatedTS = base.Columns["CreatedTS"];
                this.columnTitle = base.Columns["Title"];
                this.columnMemo = base.Columns["Memo"];
                this.columnClosing = base.Columns["Closing"];
                this.columnOnlyChangeStatus = base.Columns["OnlyChangeStatus"];
                this.columnLocationID = base.Columns["LocationID"];
                this.columnVendorID = base.Columns["VendorID"];
            }

            private void InitClass()
            {
                this.columnUserId = new DataColumn("UserId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnUserId);
                this.columnReturnTypeID = new DataColumn("ReturnTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnReturnTypeID);
                this.columnCreatingDate = new DataColumn("CreatingDate", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCreatingDate);
                this.columnCreatedTS = new DataColumn("CreatedTS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedTS);
                this.columnTitle = new DataColumn("Title", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnMemo = new DataColumn("Memo", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMemo);
                this.columnClosing = new DataColumn("Closing", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnClosing);
                this.columnOnlyChangeStatus = new DataColumn("OnlyChangeStatus", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnOnlyChangeStatus);
                this.columnLocationID = new DataColumn("LocationID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLocationID);
                this.columnVendorID = new DataColumn("VendorID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnVendorID);
            }

            public AdditionalRow NewAdditionalRow()
            {
                return (AdditionalRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AdditionalRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AdditionalRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.AdditionalRowChanged != null)
                {
                    this.AdditionalRowChanged(this, new AdditionalRowChangeEvent((AdditionalRow)e.Row, e.Action));
                }
            }

            public void RemoveAdditionalRow(AdditionalRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The RMAReconciliation table.</summary>
        [Serializable]
        public partial class RMAReconciliationDataTable : TypedTableBase<RMAReconciliationRow>
        {
            private DataColumn columnCost;
            private DataColumn columnRestockingFee;
            private DataColumn columnPaid;
            private DataColumn columnPaymentCredit;
            private DataColumn columnBalance;
            private DataColumn columnIsModified;
            private DataColumn columnListObject;
            private DataColumn columnCells;
            private DataColumn columnIsFilteredOut;
            private DataColumn columnPaymentStatusID;
            private DataColumn columnPaymentStatus;

            public RMAReconciliationDataTable()
            {
                this.TableName = "RMAReconciliation";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal RMAReconciliationDataTable(DataTable table)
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

            protected RMAReconciliationDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn CostColumn
            {
                get { return this.columnCost; }
            }

            public DataColumn RestockingFeeColumn
            {
                get { return this.columnRestockingFee; }
            }

            public DataColumn PaidColumn
            {
                get { return this.columnPaid; }
            }

            public DataColumn PaymentCreditColumn
            {
                get { return this.columnPaymentCredit; }
            }

            public DataColumn BalanceColumn
            {
                get { return this.columnBalance; }
            }

            public DataColumn IsModifiedColumn
            {
                get { return this.columnIsModified; }
            }

            public DataColumn ListObjectColumn
            {
                get { return this.columnListObject; }
            }

            public DataColumn CellsColumn
            {
                get { return this.columnCells; }
            }

            public DataColumn IsFilteredOutColumn
            {
                get { return this.columnIsFilteredOut; }
            }

            public DataColumn PaymentStatusIDColumn
            {
                get { return this.columnPaymentStatusID; }
            }

            public DataColumn PaymentStatusColumn
            {
                get { return this.columnPaymentStatus; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public RMAReconciliationRow this[int index]
            {
                get { return (RMAReconciliationRow)this.Rows[index]; }
            }

            public event RMAReconciliationRowChangeEventHandler RMAReconciliationRowChanged;

            public void AddRMAReconciliationRow(RMAReconciliationRow row)
            {
                this.Rows.Add(row);
            }

            public RMAReconciliationRow AddRMAReconciliationRow(decimal Cost, decimal RestockingFee, decimal Paid, decimal PaymentCredit, decimal Balance, bool IsModified, string ListObject, string Cells, bool IsFilteredOut, int PaymentStatusID, string PaymentStatus)
            {
                RMAReconciliationRow rowRMAReconciliationRow = (RMAReconciliationRow)this.NewRow();
                object[] columnValuesArray = new object[] { Cost, RestockingFee, Paid, PaymentCredit, Balance, IsModified, ListObject, Cells, IsFilteredOut, PaymentStatusID, PaymentStatus };
                rowRMAReconciliationRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRMAReconciliationRow);
                return rowRMAReconciliationRow;
            }

            public override DataTable Clone()
            {
                RMAReconciliationDataTable cln = (RMAReconciliationDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new RMAReconciliationDataTable();
            }

            internal void InitVars()
            {
                this.columnCost = base.Columns["Cost"];
                this.columnRestockingFee = base.Columns["RestockingFee"];
                this.columnPaid = base.Columns["Paid"];
                this.columnPaymentCredit = base.Columns["PaymentCredit"];
                this.columnBalance = base.Columns["Balance"];
                this.columnIsModified = base.Columns["IsModified"];
                this.columnListObject = base.Columns["ListObject"];
                this.columnCells = base.Columns["Cells"];
                this.columnIsFilteredOut = base.Columns["IsFilteredOut"];
                this.columnPaymentStatusID = base.Columns["PaymentStatusID"];
                this.columnPaymentStatus = base.Columns["PaymentStatus"];
            }

            private void InitClass()
            {
                this.columnCost = new DataColumn("Cost", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnCost);
                this.columnRestockingFee = new DataColumn("RestockingFee", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnRestockingFee);
                this.columnPaid = new DataColumn("Paid", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnPaid);
                this.columnPaymentCredit = new DataColumn("PaymentCredit", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnPaymentCredit);
                this.columnBalance = new DataColumn("Balance", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnBalance);
                this.columnIsModified = new DataColumn("IsModified", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsModified);
                this.columnListObject = new DataColumn("ListObject", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnListObject);
                this.columnCells = new DataColumn("Cells", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCells);
                this.columnIsFilteredOut = new DataColumn("IsFilteredOut", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsFilteredOut);
                this.columnPaymentStatusID = new DataColumn("PaymentStatusID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPaymentStatusID);
                this.columnPaymentStatus = new DataColumn("PaymentStatus", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPaymentStatus);
                // The line's key and what the grid shows of it (RMAReconciliationScreen's layout).
                base.Columns.Add("ID", typeof(int));
                base.Columns.Add("DocumentNumber", typeof(string));
                base.Columns.Add("RMANumber", typeof(string));
                base.Columns.Add("ESN", typeof(string));
            }

            public RMAReconciliationRow NewRMAReconciliationRow()
            {
                return (RMAReconciliationRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RMAReconciliationRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(RMAReconciliationRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.RMAReconciliationRowChanged != null)
                {
                    this.RMAReconciliationRowChanged(this, new RMAReconciliationRowChangeEvent((RMAReconciliationRow)e.Row, e.Action));
                }
            }

            public void RemoveRMAReconciliationRow(RMAReconciliationRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The Message table.</summary>
        [Serializable]
        public partial class MessageDataTable : TypedTableBase<MessageRow>
        {
            private DataColumn columnErrorMessage;

            public MessageDataTable()
            {
                this.TableName = "Message";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal MessageDataTable(DataTable table)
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

            protected MessageDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ErrorMessageColumn
            {
                get { return this.columnErrorMessage; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public MessageRow this[int index]
            {
                get { return (MessageRow)this.Rows[index]; }
            }

            public event MessageRowChangeEventHandler MessageRowChanged;

            public void AddMessageRow(MessageRow row)
            {
                this.Rows.Add(row);
            }

            public MessageRow AddMessageRow(string ErrorMessage)
            {
                MessageRow rowMessageRow = (MessageRow)this.NewRow();
                object[] columnValuesArray = new object[] { ErrorMessage };
                rowMessageRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMessageRow);
                return rowMessageRow;
            }

            public override DataTable Clone()
            {
                MessageDataTable cln = (MessageDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new MessageDataTable();
            }

            internal void InitVars()
            {
                this.columnErrorMessage = base.Columns["ErrorMessage"];
            }

            private void InitClass()
            {
                this.columnErrorMessage = new DataColumn("ErrorMessage", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnErrorMessage);
            }

            public MessageRow NewMessageRow()
            {
                return (MessageRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MessageRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(MessageRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.MessageRowChanged != null)
                {
                    this.MessageRowChanged(this, new MessageRowChangeEvent((MessageRow)e.Row, e.Action));
                }
            }

            public void RemoveMessageRow(MessageRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the Additional table.</summary>
        public partial class AdditionalRow : DataRow
        {
            private AdditionalDataTable tableAdditional;

            internal AdditionalRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableAdditional = (AdditionalDataTable)this.Table;
            }

            public int UserId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableAdditional.UserIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserId' in table 'Additional' is DBNull.", e);
                    }
                }
                set { this[this.tableAdditional.UserIdColumn] = value; }
            }

            public int ReturnTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableAdditional.ReturnTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReturnTypeID' in table 'Additional' is DBNull.", e);
                    }
                }
                set { this[this.tableAdditional.ReturnTypeIDColumn] = value; }
            }

            public string CreatingDate
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableAdditional.CreatingDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatingDate' in table 'Additional' is DBNull.", e);
                    }
                }
                set { this[this.tableAdditional.CreatingDateColumn] = value; }
            }

            public string CreatedTS
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableAdditional.CreatedTSColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedTS' in table 'Additional' is DBNull.", e);
                    }
                }
                set { this[this.tableAdditional.CreatedTSColumn] = value; }
            }

            public string Title
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableAdditional.TitleColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Title' in table 'Additional' is DBNull.", e);
                    }
                }
                set { this[this.tableAdditional.TitleColumn] = value; }
            }

            public string Memo
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableAdditional.MemoColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Memo' in table 'Additional' is DBNull.", e);
                    }
                }
                set { this[this.tableAdditional.MemoColumn] = value; }
            }

            public bool Closing
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableAdditional.ClosingColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Closing' in table 'Additional' is DBNull.", e);
                    }
                }
                set { this[this.tableAdditional.ClosingColumn] = value; }
            }

            public bool OnlyChangeStatus
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableAdditional.OnlyChangeStatusColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'OnlyChangeStatus' in table 'Additional' is DBNull.", e);
                    }
                }
                set { this[this.tableAdditional.OnlyChangeStatusColumn] = value; }
            }

            public int LocationID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableAdditional.LocationIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationID' in table 'Additional' is DBNull.", e);
                    }
                }
                set { this[this.tableAdditional.LocationIDColumn] = value; }
            }

            public int VendorID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableAdditional.VendorIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'VendorID' in table 'Additional' is DBNull.", e);
                    }
                }
                set { this[this.tableAdditional.VendorIDColumn] = value; }
            }

            public bool IsUserIdNull()
            {
                return this.IsNull(this.tableAdditional.UserIdColumn);
            }

            public void SetUserIdNull()
            {
                this[this.tableAdditional.UserIdColumn] = Convert.DBNull;
            }

            public bool IsReturnTypeIDNull()
            {
                return this.IsNull(this.tableAdditional.ReturnTypeIDColumn);
            }

            public void SetReturnTypeIDNull()
            {
                this[this.tableAdditional.ReturnTypeIDColumn] = Convert.DBNull;
            }

            public bool IsCreatingDateNull()
            {
                return this.IsNull(this.tableAdditional.CreatingDateColumn);
            }

            public void SetCreatingDateNull()
            {
                this[this.tableAdditional.CreatingDateColumn] = Convert.DBNull;
            }

            public bool IsCreatedTSNull()
            {
                return this.IsNull(this.tableAdditional.CreatedTSColumn);
            }

            public void SetCreatedTSNull()
            {
                this[this.tableAdditional.CreatedTSColumn] = Convert.DBNull;
            }

            public bool IsTitleNull()
            {
                return this.IsNull(this.tableAdditional.TitleColumn);
            }

            public void SetTitleNull()
            {
                this[this.tableAdditional.TitleColumn] = Convert.DBNull;
            }

            public bool IsMemoNull()
            {
                return this.IsNull(this.tableAdditional.MemoColumn);
            }

            public void SetMemoNull()
            {
                this[this.tableAdditional.MemoColumn] = Convert.DBNull;
            }

            public bool IsClosingNull()
            {
                return this.IsNull(this.tableAdditional.ClosingColumn);
            }

            public void SetClosingNull()
            {
                this[this.tableAdditional.ClosingColumn] = Convert.DBNull;
            }

            public bool IsOnlyChangeStatusNull()
            {
                return this.IsNull(this.tableAdditional.OnlyChangeStatusColumn);
            }

            public void SetOnlyChangeStatusNull()
            {
                this[this.tableAdditional.OnlyChangeStatusColumn] = Convert.DBNull;
            }

            public bool IsLocationIDNull()
            {
                return this.IsNull(this.tableAdditional.LocationIDColumn);
            }

            public void SetLocationIDNull()
            {
                this[this.tableAdditional.LocationIDColumn] = Convert.DBNull;
            }

            public bool IsVendorIDNull()
            {
                return this.IsNull(this.tableAdditional.VendorIDColumn);
            }

            public void SetVendorIDNull()
            {
                this[this.tableAdditional.VendorIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the RMAReconciliation table.</summary>
        public partial class RMAReconciliationRow : DataRow
        {
            private RMAReconciliationDataTable tableRMAReconciliation;

            internal RMAReconciliationRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableRMAReconciliation = (RMAReconciliationDataTable)this.Table;
            }

            public decimal Cost
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableRMAReconciliation.CostColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Cost' in table 'RMAReconciliation' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliation.CostColumn] = value; }
            }

            public decimal RestockingFee
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableRMAReconciliation.RestockingFeeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'RestockingFee' in table 'RMAReconciliation' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliation.RestockingFeeColumn] = value; }
            }

            public decimal Paid
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableRMAReconciliation.PaidColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Paid' in table 'RMAReconciliation' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliation.PaidColumn] = value; }
            }

            public decimal PaymentCredit
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableRMAReconciliation.PaymentCreditColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentCredit' in table 'RMAReconciliation' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliation.PaymentCreditColumn] = value; }
            }

            public decimal Balance
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableRMAReconciliation.BalanceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Balance' in table 'RMAReconciliation' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliation.BalanceColumn] = value; }
            }

            public bool IsModified
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableRMAReconciliation.IsModifiedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsModified' in table 'RMAReconciliation' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliation.IsModifiedColumn] = value; }
            }

            public string ListObject
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableRMAReconciliation.ListObjectColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ListObject' in table 'RMAReconciliation' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliation.ListObjectColumn] = value; }
            }

            public string Cells
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableRMAReconciliation.CellsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Cells' in table 'RMAReconciliation' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliation.CellsColumn] = value; }
            }

            public bool IsFilteredOut
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableRMAReconciliation.IsFilteredOutColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsFilteredOut' in table 'RMAReconciliation' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliation.IsFilteredOutColumn] = value; }
            }

            public int PaymentStatusID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableRMAReconciliation.PaymentStatusIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentStatusID' in table 'RMAReconciliation' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliation.PaymentStatusIDColumn] = value; }
            }

            public string PaymentStatus
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableRMAReconciliation.PaymentStatusColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentStatus' in table 'RMAReconciliation' is DBNull.", e);
                    }
                }
                set { this[this.tableRMAReconciliation.PaymentStatusColumn] = value; }
            }

            public bool IsCostNull()
            {
                return this.IsNull(this.tableRMAReconciliation.CostColumn);
            }

            public void SetCostNull()
            {
                this[this.tableRMAReconciliation.CostColumn] = Convert.DBNull;
            }

            public bool IsRestockingFeeNull()
            {
                return this.IsNull(this.tableRMAReconciliation.RestockingFeeColumn);
            }

            public void SetRestockingFeeNull()
            {
                this[this.tableRMAReconciliation.RestockingFeeColumn] = Convert.DBNull;
            }

            public bool IsPaidNull()
            {
                return this.IsNull(this.tableRMAReconciliation.PaidColumn);
            }

            public void SetPaidNull()
            {
                this[this.tableRMAReconciliation.PaidColumn] = Convert.DBNull;
            }

            public bool IsPaymentCreditNull()
            {
                return this.IsNull(this.tableRMAReconciliation.PaymentCreditColumn);
            }

            public void SetPaymentCreditNull()
            {
                this[this.tableRMAReconciliation.PaymentCreditColumn] = Convert.DBNull;
            }

            public bool IsBalanceNull()
            {
                return this.IsNull(this.tableRMAReconciliation.BalanceColumn);
            }

            public void SetBalanceNull()
            {
                this[this.tableRMAReconciliation.BalanceColumn] = Convert.DBNull;
            }

            public bool IsIsModifiedNull()
            {
                return this.IsNull(this.tableRMAReconciliation.IsModifiedColumn);
            }

            public void SetIsModifiedNull()
            {
                this[this.tableRMAReconciliation.IsModifiedColumn] = Convert.DBNull;
            }

            public bool IsListObjectNull()
            {
                return this.IsNull(this.tableRMAReconciliation.ListObjectColumn);
            }

            public void SetListObjectNull()
            {
                this[this.tableRMAReconciliation.ListObjectColumn] = Convert.DBNull;
            }

            public bool IsCellsNull()
            {
                return this.IsNull(this.tableRMAReconciliation.CellsColumn);
            }

            public void SetCellsNull()
            {
                this[this.tableRMAReconciliation.CellsColumn] = Convert.DBNull;
            }

            public bool IsIsFilteredOutNull()
            {
                return this.IsNull(this.tableRMAReconciliation.IsFilteredOutColumn);
            }

            public void SetIsFilteredOutNull()
            {
                this[this.tableRMAReconciliation.IsFilteredOutColumn] = Convert.DBNull;
            }

            public bool IsPaymentStatusIDNull()
            {
                return this.IsNull(this.tableRMAReconciliation.PaymentStatusIDColumn);
            }

            public void SetPaymentStatusIDNull()
            {
                this[this.tableRMAReconciliation.PaymentStatusIDColumn] = Convert.DBNull;
            }

            public bool IsPaymentStatusNull()
            {
                return this.IsNull(this.tableRMAReconciliation.PaymentStatusColumn);
            }

            public void SetPaymentStatusNull()
            {
                this[this.tableRMAReconciliation.PaymentStatusColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the Message table.</summary>
        public partial class MessageRow : DataRow
        {
            private MessageDataTable tableMessage;

            internal MessageRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableMessage = (MessageDataTable)this.Table;
            }

            public string ErrorMessage
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableMessage.ErrorMessageColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ErrorMessage' in table 'Message' is DBNull.", e);
                    }
                }
                set { this[this.tableMessage.ErrorMessageColumn] = value; }
            }

            public bool IsErrorMessageNull()
            {
                return this.IsNull(this.tableMessage.ErrorMessageColumn);
            }

            public void SetErrorMessageNull()
            {
                this[this.tableMessage.ErrorMessageColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a AdditionalRow.</summary>
        public class AdditionalRowChangeEvent : EventArgs
        {
            private AdditionalRow eventRow;
            private DataRowAction eventAction;

            public AdditionalRowChangeEvent(AdditionalRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public AdditionalRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a RMAReconciliationRow.</summary>
        public class RMAReconciliationRowChangeEvent : EventArgs
        {
            private RMAReconciliationRow eventRow;
            private DataRowAction eventAction;

            public RMAReconciliationRowChangeEvent(RMAReconciliationRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RMAReconciliationRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a MessageRow.</summary>
        public class MessageRowChangeEvent : EventArgs
        {
            private MessageRow eventRow;
            private DataRowAction eventAction;

            public MessageRowChangeEvent(MessageRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public MessageRow Row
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
