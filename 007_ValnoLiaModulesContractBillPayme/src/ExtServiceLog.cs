using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Modules.Contract.BillPayment
{
    /// <summary>
    /// One entry of the external-service transaction log (TrData), sent as the
    /// "BillPaymentCreateLogCommand".
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class ExtServiceLog : DataSet
    {
        private TrDataDataTable tableTrData;

        public ExtServiceLog()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected ExtServiceLog(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        public TrDataDataTable TrData
        {
            get { return tableTrData; }
        }

        public override DataSet Clone()
        {
            ExtServiceLog clone = (ExtServiceLog)base.Clone();
            clone.InitVars();
            return clone;
        }

        internal void InitVars()
        {
            tableTrData = (TrDataDataTable)Tables["TrData"];
            if (tableTrData != null)
            {
                tableTrData.InitVars();
            }
        }

        private void InitClass()
        {
            DataSetName = "ExtServiceLog";
            EnforceConstraints = false;
            tableTrData = new TrDataDataTable();
            Tables.Add(tableTrData);
        }

        /// <summary>The "TrData" table.</summary>
        [Serializable]
        public partial class TrDataDataTable : TypedTableBase<TrDataRow>
        {
            private DataColumn columnServiceCode;
            private DataColumn columnSource;
            private DataColumn columnLocationID;
            private DataColumn columnCRRN;
            private DataColumn columnReceiptID;
            private DataColumn columnOperationID;
            private DataColumn columnResultType;
            private DataColumn columnTransID;
            private DataColumn columnXmlContent;

            public TrDataDataTable()
            {
                TableName = "TrData";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected TrDataDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn ServiceCodeColumn
            {
                get { return columnServiceCode; }
            }

            public DataColumn SourceColumn
            {
                get { return columnSource; }
            }

            public DataColumn LocationIDColumn
            {
                get { return columnLocationID; }
            }

            public DataColumn CRRNColumn
            {
                get { return columnCRRN; }
            }

            public DataColumn ReceiptIDColumn
            {
                get { return columnReceiptID; }
            }

            public DataColumn OperationIDColumn
            {
                get { return columnOperationID; }
            }

            public DataColumn ResultTypeColumn
            {
                get { return columnResultType; }
            }

            public DataColumn TransIDColumn
            {
                get { return columnTransID; }
            }

            public DataColumn XmlContentColumn
            {
                get { return columnXmlContent; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public TrDataRow this[int index]
            {
                get { return (TrDataRow)Rows[index]; }
            }

            public TrDataRow NewTrDataRow()
            {
                return (TrDataRow)NewRow();
            }

            public void AddTrDataRow(TrDataRow row)
            {
                Rows.Add(row);
            }

            public TrDataRow AddTrDataRow(string serviceCode, string source, int locationID, string cRRN, int receiptID, int operationID, int resultType, string transID, string xmlContent)
            {
                TrDataRow row = (TrDataRow)NewRow();
                row.ItemArray = new object[] { serviceCode, source, locationID, cRRN, receiptID, operationID, resultType, transID, xmlContent };
                Rows.Add(row);
                return row;
            }

            public void RemoveTrDataRow(TrDataRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                TrDataDataTable clone = (TrDataDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new TrDataDataTable();
            }

            internal void InitVars()
            {
                columnServiceCode = Columns["ServiceCode"];
                columnSource = Columns["Source"];
                columnLocationID = Columns["LocationID"];
                columnCRRN = Columns["CRRN"];
                columnReceiptID = Columns["ReceiptID"];
                columnOperationID = Columns["OperationID"];
                columnResultType = Columns["ResultType"];
                columnTransID = Columns["TransID"];
                columnXmlContent = Columns["XmlContent"];
            }

            private void InitClass()
            {
                columnServiceCode = new DataColumn("ServiceCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnServiceCode);
                columnSource = new DataColumn("Source", typeof(string), null, MappingType.Element);
                Columns.Add(columnSource);
                columnLocationID = new DataColumn("LocationID", typeof(int), null, MappingType.Element);
                Columns.Add(columnLocationID);
                columnCRRN = new DataColumn("CRRN", typeof(string), null, MappingType.Element);
                Columns.Add(columnCRRN);
                columnReceiptID = new DataColumn("ReceiptID", typeof(int), null, MappingType.Element);
                Columns.Add(columnReceiptID);
                columnOperationID = new DataColumn("OperationID", typeof(int), null, MappingType.Element);
                Columns.Add(columnOperationID);
                columnResultType = new DataColumn("ResultType", typeof(int), null, MappingType.Element);
                Columns.Add(columnResultType);
                columnTransID = new DataColumn("TransID", typeof(string), null, MappingType.Element);
                Columns.Add(columnTransID);
                columnXmlContent = new DataColumn("XmlContent", typeof(string), null, MappingType.Element);
                Columns.Add(columnXmlContent);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TrDataRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TrDataRow);
            }
        }

        /// <summary>A row of the "TrData" table.</summary>
        public partial class TrDataRow : DataRow
        {
            private readonly TrDataDataTable tableTrData;

            internal TrDataRow(DataRowBuilder builder)
                : base(builder)
            {
                tableTrData = (TrDataDataTable)Table;
            }

            public string ServiceCode
            {
                get
                {
                    try
                    {
                        return (string)this[tableTrData.ServiceCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServiceCode' in table 'TrData' is DBNull.", e);
                    }
                }
                set { this[tableTrData.ServiceCodeColumn] = value; }
            }

            public bool IsServiceCodeNull()
            {
                return IsNull(tableTrData.ServiceCodeColumn);
            }

            public void SetServiceCodeNull()
            {
                this[tableTrData.ServiceCodeColumn] = Convert.DBNull;
            }

            public string Source
            {
                get
                {
                    try
                    {
                        return (string)this[tableTrData.SourceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Source' in table 'TrData' is DBNull.", e);
                    }
                }
                set { this[tableTrData.SourceColumn] = value; }
            }

            public bool IsSourceNull()
            {
                return IsNull(tableTrData.SourceColumn);
            }

            public void SetSourceNull()
            {
                this[tableTrData.SourceColumn] = Convert.DBNull;
            }

            public int LocationID
            {
                get
                {
                    try
                    {
                        return (int)this[tableTrData.LocationIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationID' in table 'TrData' is DBNull.", e);
                    }
                }
                set { this[tableTrData.LocationIDColumn] = value; }
            }

            public bool IsLocationIDNull()
            {
                return IsNull(tableTrData.LocationIDColumn);
            }

            public void SetLocationIDNull()
            {
                this[tableTrData.LocationIDColumn] = Convert.DBNull;
            }

            public string CRRN
            {
                get
                {
                    try
                    {
                        return (string)this[tableTrData.CRRNColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CRRN' in table 'TrData' is DBNull.", e);
                    }
                }
                set { this[tableTrData.CRRNColumn] = value; }
            }

            public bool IsCRRNNull()
            {
                return IsNull(tableTrData.CRRNColumn);
            }

            public void SetCRRNNull()
            {
                this[tableTrData.CRRNColumn] = Convert.DBNull;
            }

            public int ReceiptID
            {
                get
                {
                    try
                    {
                        return (int)this[tableTrData.ReceiptIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReceiptID' in table 'TrData' is DBNull.", e);
                    }
                }
                set { this[tableTrData.ReceiptIDColumn] = value; }
            }

            public bool IsReceiptIDNull()
            {
                return IsNull(tableTrData.ReceiptIDColumn);
            }

            public void SetReceiptIDNull()
            {
                this[tableTrData.ReceiptIDColumn] = Convert.DBNull;
            }

            public int OperationID
            {
                get
                {
                    try
                    {
                        return (int)this[tableTrData.OperationIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'OperationID' in table 'TrData' is DBNull.", e);
                    }
                }
                set { this[tableTrData.OperationIDColumn] = value; }
            }

            public bool IsOperationIDNull()
            {
                return IsNull(tableTrData.OperationIDColumn);
            }

            public void SetOperationIDNull()
            {
                this[tableTrData.OperationIDColumn] = Convert.DBNull;
            }

            public int ResultType
            {
                get
                {
                    try
                    {
                        return (int)this[tableTrData.ResultTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ResultType' in table 'TrData' is DBNull.", e);
                    }
                }
                set { this[tableTrData.ResultTypeColumn] = value; }
            }

            public bool IsResultTypeNull()
            {
                return IsNull(tableTrData.ResultTypeColumn);
            }

            public void SetResultTypeNull()
            {
                this[tableTrData.ResultTypeColumn] = Convert.DBNull;
            }

            public string TransID
            {
                get
                {
                    try
                    {
                        return (string)this[tableTrData.TransIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TransID' in table 'TrData' is DBNull.", e);
                    }
                }
                set { this[tableTrData.TransIDColumn] = value; }
            }

            public bool IsTransIDNull()
            {
                return IsNull(tableTrData.TransIDColumn);
            }

            public void SetTransIDNull()
            {
                this[tableTrData.TransIDColumn] = Convert.DBNull;
            }

            public string XmlContent
            {
                get
                {
                    try
                    {
                        return (string)this[tableTrData.XmlContentColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'XmlContent' in table 'TrData' is DBNull.", e);
                    }
                }
                set { this[tableTrData.XmlContentColumn] = value; }
            }

            public bool IsXmlContentNull()
            {
                return IsNull(tableTrData.XmlContentColumn);
            }

            public void SetXmlContentNull()
            {
                this[tableTrData.XmlContentColumn] = Convert.DBNull;
            }
        }
    }
}
