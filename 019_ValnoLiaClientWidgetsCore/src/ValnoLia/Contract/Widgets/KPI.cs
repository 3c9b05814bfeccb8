using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.Widgets
{
    /// <summary>
    /// The KPI list and one KPI's values, as the widgets service returns them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("KPI")]
    public partial class KPI : DataSet
    {
        private ListDataTable tableList;
        private ResponseDataTable tableResponse;

        public KPI()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected KPI(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["List"] != null)
                {
                    base.Tables.Add(new ListDataTable(ds.Tables["List"]));
                }
                if (ds.Tables["Response"] != null)
                {
                    base.Tables.Add(new ResponseDataTable(ds.Tables["Response"]));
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
        public ListDataTable List
        {
            get { return this.tableList; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ResponseDataTable Response
        {
            get { return this.tableResponse; }
        }

        public override DataSet Clone()
        {
            KPI cln = (KPI)base.Clone();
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
            this.tableList = (ListDataTable)base.Tables["List"];
            if (initTable && this.tableList != null)
            {
                this.tableList.InitVars();
            }
            this.tableResponse = (ResponseDataTable)base.Tables["Response"];
            if (initTable && this.tableResponse != null)
            {
                this.tableResponse.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "KPI";
            this.Namespace = "http://tempuri.org/KPI.xsd";
            this.EnforceConstraints = true;
            this.tableList = new ListDataTable();
            base.Tables.Add(this.tableList);
            this.tableResponse = new ResponseDataTable();
            base.Tables.Add(this.tableResponse);
        }

        public delegate void ListRowChangeEventHandler(object sender, ListRowChangeEvent e);

        public delegate void ResponseRowChangeEventHandler(object sender, ResponseRowChangeEvent e);

        /// <summary>The List table.</summary>
        [Serializable]
        public partial class ListDataTable : TypedTableBase<ListRow>
        {
            private DataColumn columnKpiID;
            private DataColumn columnKpiName;

            public ListDataTable()
            {
                this.TableName = "List";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ListDataTable(DataTable table)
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

            protected ListDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn KpiIDColumn
            {
                get { return this.columnKpiID; }
            }

            public DataColumn KpiNameColumn
            {
                get { return this.columnKpiName; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ListRow this[int index]
            {
                get { return (ListRow)this.Rows[index]; }
            }

            public event ListRowChangeEventHandler ListRowChanged;

            public void AddListRow(ListRow row)
            {
                this.Rows.Add(row);
            }

            public ListRow AddListRow(int KpiID, string KpiName)
            {
                ListRow rowListRow = (ListRow)this.NewRow();
                object[] columnValuesArray = new object[] { KpiID, KpiName };
                rowListRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowListRow);
                return rowListRow;
            }

            public override DataTable Clone()
            {
                ListDataTable cln = (ListDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ListDataTable();
            }

            internal void InitVars()
            {
                this.columnKpiID = base.Columns["KpiID"];
                this.columnKpiName = base.Columns["KpiName"];
            }

            private void InitClass()
            {
                this.columnKpiID = new DataColumn("KpiID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnKpiID);
                this.columnKpiName = new DataColumn("KpiName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnKpiName);
            }

            public ListRow NewListRow()
            {
                return (ListRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ListRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ListRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ListRowChanged != null)
                {
                    this.ListRowChanged(this, new ListRowChangeEvent((ListRow)e.Row, e.Action));
                }
            }

            public void RemoveListRow(ListRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The Response table.</summary>
        [Serializable]
        public partial class ResponseDataTable : TypedTableBase<ResponseRow>
        {
            private DataColumn columnIsOnTarget;
            private DataColumn columnMTDFact;
            private DataColumn columnPaceValue;
            private DataColumn columnTargetPercent;
            private DataColumn columnTargetValue;
            private DataColumn columnYesterdayFact;

            public ResponseDataTable()
            {
                this.TableName = "Response";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ResponseDataTable(DataTable table)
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

            protected ResponseDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IsOnTargetColumn
            {
                get { return this.columnIsOnTarget; }
            }

            public DataColumn MTDFactColumn
            {
                get { return this.columnMTDFact; }
            }

            public DataColumn PaceValueColumn
            {
                get { return this.columnPaceValue; }
            }

            public DataColumn TargetPercentColumn
            {
                get { return this.columnTargetPercent; }
            }

            public DataColumn TargetValueColumn
            {
                get { return this.columnTargetValue; }
            }

            public DataColumn YesterdayFactColumn
            {
                get { return this.columnYesterdayFact; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ResponseRow this[int index]
            {
                get { return (ResponseRow)this.Rows[index]; }
            }

            public event ResponseRowChangeEventHandler ResponseRowChanged;

            public void AddResponseRow(ResponseRow row)
            {
                this.Rows.Add(row);
            }

            public ResponseRow AddResponseRow(bool IsOnTarget, decimal MTDFact, decimal PaceValue, decimal TargetPercent, decimal TargetValue, decimal YesterdayFact)
            {
                ResponseRow rowResponseRow = (ResponseRow)this.NewRow();
                object[] columnValuesArray = new object[] { IsOnTarget, MTDFact, PaceValue, TargetPercent, TargetValue, YesterdayFact };
                rowResponseRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowResponseRow);
                return rowResponseRow;
            }

            public override DataTable Clone()
            {
                ResponseDataTable cln = (ResponseDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ResponseDataTable();
            }

            internal void InitVars()
            {
                this.columnIsOnTarget = base.Columns["IsOnTarget"];
                this.columnMTDFact = base.Columns["MTDFact"];
                this.columnPaceValue = base.Columns["PaceValue"];
                this.columnTargetPercent = base.Columns["TargetPercent"];
                this.columnTargetValue = base.Columns["TargetValue"];
                this.columnYesterdayFact = base.Columns["YesterdayFact"];
            }

            private void InitClass()
            {
                this.columnIsOnTarget = new DataColumn("IsOnTarget", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsOnTarget);
                this.columnMTDFact = new DataColumn("MTDFact", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMTDFact);
                this.columnPaceValue = new DataColumn("PaceValue", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnPaceValue);
                this.columnTargetPercent = new DataColumn("TargetPercent", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnTargetPercent);
                this.columnTargetValue = new DataColumn("TargetValue", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnTargetValue);
                this.columnYesterdayFact = new DataColumn("YesterdayFact", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnYesterdayFact);
            }

            public ResponseRow NewResponseRow()
            {
                return (ResponseRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ResponseRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ResponseRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ResponseRowChanged != null)
                {
                    this.ResponseRowChanged(this, new ResponseRowChangeEvent((ResponseRow)e.Row, e.Action));
                }
            }

            public void RemoveResponseRow(ResponseRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the List table.</summary>
        public partial class ListRow : DataRow
        {
            private ListDataTable tableList;

            internal ListRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableList = (ListDataTable)this.Table;
            }

            public int KpiID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableList.KpiIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'KpiID' in table 'List' is DBNull.", e);
                    }
                }
                set { this[this.tableList.KpiIDColumn] = value; }
            }

            public string KpiName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableList.KpiNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'KpiName' in table 'List' is DBNull.", e);
                    }
                }
                set { this[this.tableList.KpiNameColumn] = value; }
            }

            public bool IsKpiIDNull()
            {
                return this.IsNull(this.tableList.KpiIDColumn);
            }

            public void SetKpiIDNull()
            {
                this[this.tableList.KpiIDColumn] = Convert.DBNull;
            }

            public bool IsKpiNameNull()
            {
                return this.IsNull(this.tableList.KpiNameColumn);
            }

            public void SetKpiNameNull()
            {
                this[this.tableList.KpiNameColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the Response table.</summary>
        public partial class ResponseRow : DataRow
        {
            private ResponseDataTable tableResponse;

            internal ResponseRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableResponse = (ResponseDataTable)this.Table;
            }

            public bool IsOnTarget
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableResponse.IsOnTargetColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsOnTarget' in table 'Response' is DBNull.", e);
                    }
                }
                set { this[this.tableResponse.IsOnTargetColumn] = value; }
            }

            public decimal MTDFact
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableResponse.MTDFactColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MTDFact' in table 'Response' is DBNull.", e);
                    }
                }
                set { this[this.tableResponse.MTDFactColumn] = value; }
            }

            public decimal PaceValue
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableResponse.PaceValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaceValue' in table 'Response' is DBNull.", e);
                    }
                }
                set { this[this.tableResponse.PaceValueColumn] = value; }
            }

            public decimal TargetPercent
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableResponse.TargetPercentColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TargetPercent' in table 'Response' is DBNull.", e);
                    }
                }
                set { this[this.tableResponse.TargetPercentColumn] = value; }
            }

            public decimal TargetValue
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableResponse.TargetValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TargetValue' in table 'Response' is DBNull.", e);
                    }
                }
                set { this[this.tableResponse.TargetValueColumn] = value; }
            }

            public decimal YesterdayFact
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableResponse.YesterdayFactColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'YesterdayFact' in table 'Response' is DBNull.", e);
                    }
                }
                set { this[this.tableResponse.YesterdayFactColumn] = value; }
            }

            public bool IsIsOnTargetNull()
            {
                return this.IsNull(this.tableResponse.IsOnTargetColumn);
            }

            public void SetIsOnTargetNull()
            {
                this[this.tableResponse.IsOnTargetColumn] = Convert.DBNull;
            }

            public bool IsMTDFactNull()
            {
                return this.IsNull(this.tableResponse.MTDFactColumn);
            }

            public void SetMTDFactNull()
            {
                this[this.tableResponse.MTDFactColumn] = Convert.DBNull;
            }

            public bool IsPaceValueNull()
            {
                return this.IsNull(this.tableResponse.PaceValueColumn);
            }

            public void SetPaceValueNull()
            {
                this[this.tableResponse.PaceValueColumn] = Convert.DBNull;
            }

            public bool IsTargetPercentNull()
            {
                return this.IsNull(this.tableResponse.TargetPercentColumn);
            }

            public void SetTargetPercentNull()
            {
                this[this.tableResponse.TargetPercentColumn] = Convert.DBNull;
            }

            public bool IsTargetValueNull()
            {
                return this.IsNull(this.tableResponse.TargetValueColumn);
            }

            public void SetTargetValueNull()
            {
                this[this.tableResponse.TargetValueColumn] = Convert.DBNull;
            }

            public bool IsYesterdayFactNull()
            {
                return this.IsNull(this.tableResponse.YesterdayFactColumn);
            }

            public void SetYesterdayFactNull()
            {
                this[this.tableResponse.YesterdayFactColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ListRow.</summary>
        public class ListRowChangeEvent : EventArgs
        {
            private ListRow eventRow;
            private DataRowAction eventAction;

            public ListRowChangeEvent(ListRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ListRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a ResponseRow.</summary>
        public class ResponseRowChangeEvent : EventArgs
        {
            private ResponseRow eventRow;
            private DataRowAction eventAction;

            public ResponseRowChangeEvent(ResponseRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ResponseRow Row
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
