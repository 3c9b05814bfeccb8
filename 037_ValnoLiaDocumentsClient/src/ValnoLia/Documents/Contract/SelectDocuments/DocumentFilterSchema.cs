using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.SelectDocuments
{
    /// <summary>
    /// The document finder's request: one DocumentFilter row, lists as comma-wrapped IDs (",3,7,"),
    /// unset fields left null.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("DocumentFilterSchema")]
    public partial class DocumentFilterSchema : DataSet
    {
        private DocumentFilterDataTable tableDocumentFilter;

        public DocumentFilterSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected DocumentFilterSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["DocumentFilter"] != null)
                {
                    base.Tables.Add(new DocumentFilterDataTable(ds.Tables["DocumentFilter"]));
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
        public DocumentFilterDataTable DocumentFilter
        {
            get { return this.tableDocumentFilter; }
        }

        public override DataSet Clone()
        {
            DocumentFilterSchema cln = (DocumentFilterSchema)base.Clone();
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
            this.tableDocumentFilter = (DocumentFilterDataTable)base.Tables["DocumentFilter"];
            if (initTable && this.tableDocumentFilter != null)
            {
                this.tableDocumentFilter.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "DocumentFilterSchema";
            this.Namespace = "http://tempuri.org/DocumentFilterSchema.xsd";
            this.EnforceConstraints = true;
            this.tableDocumentFilter = new DocumentFilterDataTable();
            base.Tables.Add(this.tableDocumentFilter);
        }

        public delegate void DocumentFilterRowChangeEventHandler(object sender, DocumentFilterRowChangeEvent e);

        /// <summary>The DocumentFilter table.</summary>
        [Serializable]
        public partial class DocumentFilterDataTable : TypedTableBase<DocumentFilterRow>
        {
            private DataColumn columnDocumentType;
            private DataColumn columnSenderID;
            private DataColumn columnReceiverID;
            private DataColumn columnDateFrom;
            private DataColumn columnDateTo;
            private DataColumn columnPaymentTermID;
            private DataColumn columnCreatedBy;
            private DataColumn columnTotalAmountFrom;
            private DataColumn columnTotalAmountTo;
            private DataColumn columnStatus;
            private DataColumn columnDocNumber;
            private DataColumn columnKeyword;
            private DataColumn columnIsFromChooser;
            private DataColumn columnCreatedDocType;
            private DataColumn columnActionSignatureOnSender;
            private DataColumn columnActionSignatureOnReceiver;
            private DataColumn columnLastVersionUserID;
            private DataColumn columnEStatus;
            private DataColumn columnIsReservation;

            public DocumentFilterDataTable()
            {
                this.TableName = "DocumentFilter";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DocumentFilterDataTable(DataTable table)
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

            protected DocumentFilterDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn DocumentTypeColumn
            {
                get { return this.columnDocumentType; }
            }

            public DataColumn SenderIDColumn
            {
                get { return this.columnSenderID; }
            }

            public DataColumn ReceiverIDColumn
            {
                get { return this.columnReceiverID; }
            }

            public DataColumn DateFromColumn
            {
                get { return this.columnDateFrom; }
            }

            public DataColumn DateToColumn
            {
                get { return this.columnDateTo; }
            }

            public DataColumn PaymentTermIDColumn
            {
                get { return this.columnPaymentTermID; }
            }

            public DataColumn CreatedByColumn
            {
                get { return this.columnCreatedBy; }
            }

            public DataColumn TotalAmountFromColumn
            {
                get { return this.columnTotalAmountFrom; }
            }

            public DataColumn TotalAmountToColumn
            {
                get { return this.columnTotalAmountTo; }
            }

            public DataColumn StatusColumn
            {
                get { return this.columnStatus; }
            }

            public DataColumn DocNumberColumn
            {
                get { return this.columnDocNumber; }
            }

            public DataColumn KeywordColumn
            {
                get { return this.columnKeyword; }
            }

            public DataColumn IsFromChooserColumn
            {
                get { return this.columnIsFromChooser; }
            }

            public DataColumn CreatedDocTypeColumn
            {
                get { return this.columnCreatedDocType; }
            }

            public DataColumn ActionSignatureOnSenderColumn
            {
                get { return this.columnActionSignatureOnSender; }
            }

            public DataColumn ActionSignatureOnReceiverColumn
            {
                get { return this.columnActionSignatureOnReceiver; }
            }

            public DataColumn LastVersionUserIDColumn
            {
                get { return this.columnLastVersionUserID; }
            }

            public DataColumn EStatusColumn
            {
                get { return this.columnEStatus; }
            }

            public DataColumn IsReservationColumn
            {
                get { return this.columnIsReservation; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DocumentFilterRow this[int index]
            {
                get { return (DocumentFilterRow)this.Rows[index]; }
            }

            public event DocumentFilterRowChangeEventHandler DocumentFilterRowChanged;

            public void AddDocumentFilterRow(DocumentFilterRow row)
            {
                this.Rows.Add(row);
            }

            public DocumentFilterRow AddDocumentFilterRow(string DocumentType, int SenderID, int ReceiverID, string DateFrom, string DateTo, int PaymentTermID, int CreatedBy, decimal TotalAmountFrom, decimal TotalAmountTo, string Status, string DocNumber, string Keyword, bool IsFromChooser, int CreatedDocType, string ActionSignatureOnSender, string ActionSignatureOnReceiver, int LastVersionUserID, int EStatus, bool IsReservation)
            {
                DocumentFilterRow rowDocumentFilterRow = (DocumentFilterRow)this.NewRow();
                object[] columnValuesArray = new object[] { DocumentType, SenderID, ReceiverID, DateFrom, DateTo, PaymentTermID, CreatedBy, TotalAmountFrom, TotalAmountTo, Status, DocNumber, Keyword, IsFromChooser, CreatedDocType, ActionSignatureOnSender, ActionSignatureOnReceiver, LastVersionUserID, EStatus, IsReservation };
                rowDocumentFilterRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDocumentFilterRow);
                return rowDocumentFilterRow;
            }

            public override DataTable Clone()
            {
                DocumentFilterDataTable cln = (DocumentFilterDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new DocumentFilterDataTable();
            }

            internal void InitVars()
            {
                this.columnDocumentType = base.Columns["DocumentType"];
                this.columnSenderID = base.Columns["SenderID"];
                this.columnReceiverID = base.Columns["ReceiverID"];
                this.columnDateFrom = base.Columns["DateFrom"];
                this.columnDateTo = base.Columns["DateTo"];
                this.columnPaymentTermID = base.Columns["PaymentTermID"];
                this.columnCreatedBy = base.Columns["CreatedBy"];
                this.columnTotalAmountFrom = base.Columns["TotalAmountFrom"];
                this.columnTotalAmountTo = base.Columns["TotalAmountTo"];
                this.columnStatus = base.Columns["Status"];
                this.columnDocNumber = base.Columns["DocNumber"];
                this.columnKeyword = base.Columns["Keyword"];
                this.columnIsFromChooser = base.Columns["IsFromChooser"];
                this.columnCreatedDocType = base.Columns["CreatedDocType"];
                this.columnActionSignatureOnSender = base.Columns["ActionSignatureOnSender"];
                this.columnActionSignatureOnReceiver = base.Columns["ActionSignatureOnReceiver"];
                this.columnLastVersionUserID = base.Columns["LastVersionUserID"];
                this.columnEStatus = base.Columns["EStatus"];
                this.columnIsReservation = base.Columns["IsReservation"];
            }

            private void InitClass()
            {
                this.columnDocumentType = new DataColumn("DocumentType", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDocumentType);
                this.columnSenderID = new DataColumn("SenderID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSenderID);
                this.columnReceiverID = new DataColumn("ReceiverID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnReceiverID);
                this.columnDateFrom = new DataColumn("DateFrom", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDateFrom);
                this.columnDateTo = new DataColumn("DateTo", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDateTo);
                this.columnPaymentTermID = new DataColumn("PaymentTermID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPaymentTermID);
                this.columnCreatedBy = new DataColumn("CreatedBy", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedBy);
                this.columnTotalAmountFrom = new DataColumn("TotalAmountFrom", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnTotalAmountFrom);
                this.columnTotalAmountTo = new DataColumn("TotalAmountTo", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnTotalAmountTo);
                this.columnStatus = new DataColumn("Status", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnDocNumber = new DataColumn("DocNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDocNumber);
                this.columnKeyword = new DataColumn("Keyword", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnKeyword);
                this.columnIsFromChooser = new DataColumn("IsFromChooser", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsFromChooser);
                this.columnCreatedDocType = new DataColumn("CreatedDocType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedDocType);
                this.columnActionSignatureOnSender = new DataColumn("ActionSignatureOnSender", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnActionSignatureOnSender);
                this.columnActionSignatureOnReceiver = new DataColumn("ActionSignatureOnReceiver", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnActionSignatureOnReceiver);
                this.columnLastVersionUserID = new DataColumn("LastVersionUserID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLastVersionUserID);
                this.columnEStatus = new DataColumn("EStatus", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEStatus);
                this.columnIsReservation = new DataColumn("IsReservation", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsReservation);
            }

            public DocumentFilterRow NewDocumentFilterRow()
            {
                return (DocumentFilterRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DocumentFilterRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DocumentFilterRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.DocumentFilterRowChanged != null)
                {
                    this.DocumentFilterRowChanged(this, new DocumentFilterRowChangeEvent((DocumentFilterRow)e.Row, e.Action));
                }
            }

            public void RemoveDocumentFilterRow(DocumentFilterRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the DocumentFilter table.</summary>
        public partial class DocumentFilterRow : DataRow
        {
            private DocumentFilterDataTable tableDocumentFilter;

            internal DocumentFilterRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableDocumentFilter = (DocumentFilterDataTable)this.Table;
            }

            public string DocumentType
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentFilter.DocumentTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DocumentType' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.DocumentTypeColumn] = value; }
            }

            public int SenderID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableDocumentFilter.SenderIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SenderID' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.SenderIDColumn] = value; }
            }

            public int ReceiverID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableDocumentFilter.ReceiverIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReceiverID' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.ReceiverIDColumn] = value; }
            }

            public string DateFrom
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentFilter.DateFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DateFrom' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.DateFromColumn] = value; }
            }

            public string DateTo
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentFilter.DateToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DateTo' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.DateToColumn] = value; }
            }

            public int PaymentTermID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableDocumentFilter.PaymentTermIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentTermID' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.PaymentTermIDColumn] = value; }
            }

            public int CreatedBy
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableDocumentFilter.CreatedByColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedBy' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.CreatedByColumn] = value; }
            }

            public decimal TotalAmountFrom
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableDocumentFilter.TotalAmountFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TotalAmountFrom' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.TotalAmountFromColumn] = value; }
            }

            public decimal TotalAmountTo
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableDocumentFilter.TotalAmountToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TotalAmountTo' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.TotalAmountToColumn] = value; }
            }

            public string Status
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentFilter.StatusColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Status' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.StatusColumn] = value; }
            }

            public string DocNumber
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentFilter.DocNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DocNumber' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.DocNumberColumn] = value; }
            }

            public string Keyword
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentFilter.KeywordColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Keyword' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.KeywordColumn] = value; }
            }

            public bool IsFromChooser
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableDocumentFilter.IsFromChooserColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsFromChooser' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.IsFromChooserColumn] = value; }
            }

            public int CreatedDocType
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableDocumentFilter.CreatedDocTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedDocType' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.CreatedDocTypeColumn] = value; }
            }

            public string ActionSignatureOnSender
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentFilter.ActionSignatureOnSenderColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ActionSignatureOnSender' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.ActionSignatureOnSenderColumn] = value; }
            }

            public string ActionSignatureOnReceiver
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentFilter.ActionSignatureOnReceiverColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ActionSignatureOnReceiver' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.ActionSignatureOnReceiverColumn] = value; }
            }

            public int LastVersionUserID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableDocumentFilter.LastVersionUserIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LastVersionUserID' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.LastVersionUserIDColumn] = value; }
            }

            public int EStatus
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableDocumentFilter.EStatusColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EStatus' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.EStatusColumn] = value; }
            }

            public bool IsReservation
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableDocumentFilter.IsReservationColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsReservation' in table 'DocumentFilter' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentFilter.IsReservationColumn] = value; }
            }

            public bool IsDocumentTypeNull()
            {
                return this.IsNull(this.tableDocumentFilter.DocumentTypeColumn);
            }

            public void SetDocumentTypeNull()
            {
                this[this.tableDocumentFilter.DocumentTypeColumn] = Convert.DBNull;
            }

            public bool IsSenderIDNull()
            {
                return this.IsNull(this.tableDocumentFilter.SenderIDColumn);
            }

            public void SetSenderIDNull()
            {
                this[this.tableDocumentFilter.SenderIDColumn] = Convert.DBNull;
            }

            public bool IsReceiverIDNull()
            {
                return this.IsNull(this.tableDocumentFilter.ReceiverIDColumn);
            }

            public void SetReceiverIDNull()
            {
                this[this.tableDocumentFilter.ReceiverIDColumn] = Convert.DBNull;
            }

            public bool IsDateFromNull()
            {
                return this.IsNull(this.tableDocumentFilter.DateFromColumn);
            }

            public void SetDateFromNull()
            {
                this[this.tableDocumentFilter.DateFromColumn] = Convert.DBNull;
            }

            public bool IsDateToNull()
            {
                return this.IsNull(this.tableDocumentFilter.DateToColumn);
            }

            public void SetDateToNull()
            {
                this[this.tableDocumentFilter.DateToColumn] = Convert.DBNull;
            }

            public bool IsPaymentTermIDNull()
            {
                return this.IsNull(this.tableDocumentFilter.PaymentTermIDColumn);
            }

            public void SetPaymentTermIDNull()
            {
                this[this.tableDocumentFilter.PaymentTermIDColumn] = Convert.DBNull;
            }

            public bool IsCreatedByNull()
            {
                return this.IsNull(this.tableDocumentFilter.CreatedByColumn);
            }

            public void SetCreatedByNull()
            {
                this[this.tableDocumentFilter.CreatedByColumn] = Convert.DBNull;
            }

            public bool IsTotalAmountFromNull()
            {
                return this.IsNull(this.tableDocumentFilter.TotalAmountFromColumn);
            }

            public void SetTotalAmountFromNull()
            {
                this[this.tableDocumentFilter.TotalAmountFromColumn] = Convert.DBNull;
            }

            public bool IsTotalAmountToNull()
            {
                return this.IsNull(this.tableDocumentFilter.TotalAmountToColumn);
            }

            public void SetTotalAmountToNull()
            {
                this[this.tableDocumentFilter.TotalAmountToColumn] = Convert.DBNull;
            }

            public bool IsStatusNull()
            {
                return this.IsNull(this.tableDocumentFilter.StatusColumn);
            }

            public void SetStatusNull()
            {
                this[this.tableDocumentFilter.StatusColumn] = Convert.DBNull;
            }

            public bool IsDocNumberNull()
            {
                return this.IsNull(this.tableDocumentFilter.DocNumberColumn);
            }

            public void SetDocNumberNull()
            {
                this[this.tableDocumentFilter.DocNumberColumn] = Convert.DBNull;
            }

            public bool IsKeywordNull()
            {
                return this.IsNull(this.tableDocumentFilter.KeywordColumn);
            }

            public void SetKeywordNull()
            {
                this[this.tableDocumentFilter.KeywordColumn] = Convert.DBNull;
            }

            public bool IsIsFromChooserNull()
            {
                return this.IsNull(this.tableDocumentFilter.IsFromChooserColumn);
            }

            public void SetIsFromChooserNull()
            {
                this[this.tableDocumentFilter.IsFromChooserColumn] = Convert.DBNull;
            }

            public bool IsCreatedDocTypeNull()
            {
                return this.IsNull(this.tableDocumentFilter.CreatedDocTypeColumn);
            }

            public void SetCreatedDocTypeNull()
            {
                this[this.tableDocumentFilter.CreatedDocTypeColumn] = Convert.DBNull;
            }

            public bool IsActionSignatureOnSenderNull()
            {
                return this.IsNull(this.tableDocumentFilter.ActionSignatureOnSenderColumn);
            }

            public void SetActionSignatureOnSenderNull()
            {
                this[this.tableDocumentFilter.ActionSignatureOnSenderColumn] = Convert.DBNull;
            }

            public bool IsActionSignatureOnReceiverNull()
            {
                return this.IsNull(this.tableDocumentFilter.ActionSignatureOnReceiverColumn);
            }

            public void SetActionSignatureOnReceiverNull()
            {
                this[this.tableDocumentFilter.ActionSignatureOnReceiverColumn] = Convert.DBNull;
            }

            public bool IsLastVersionUserIDNull()
            {
                return this.IsNull(this.tableDocumentFilter.LastVersionUserIDColumn);
            }

            public void SetLastVersionUserIDNull()
            {
                this[this.tableDocumentFilter.LastVersionUserIDColumn] = Convert.DBNull;
            }

            public bool IsEStatusNull()
            {
                return this.IsNull(this.tableDocumentFilter.EStatusColumn);
            }

            public void SetEStatusNull()
            {
                this[this.tableDocumentFilter.EStatusColumn] = Convert.DBNull;
            }

            public bool IsIsReservationNull()
            {
                return this.IsNull(this.tableDocumentFilter.IsReservationColumn);
            }

            public void SetIsReservationNull()
            {
                this[this.tableDocumentFilter.IsReservationColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a DocumentFilterRow.</summary>
        public class DocumentFilterRowChangeEvent : EventArgs
        {
            private DocumentFilterRow eventRow;
            private DataRowAction eventAction;

            public DocumentFilterRowChangeEvent(DocumentFilterRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DocumentFilterRow Row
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
