using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.Widgets
{
    /// <summary>
    /// The commission of a user for a period, as the widgets service returns it.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("Commission")]
    public partial class Commission : DataSet
    {
        private ResponseDataTable tableResponse;

        public Commission()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected Commission(SerializationInfo info, StreamingContext context)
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
        public ResponseDataTable Response
        {
            get { return this.tableResponse; }
        }

        public override DataSet Clone()
        {
            Commission cln = (Commission)base.Clone();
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
            this.tableResponse = (ResponseDataTable)base.Tables["Response"];
            if (initTable && this.tableResponse != null)
            {
                this.tableResponse.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "Commission";
            this.Namespace = "http://tempuri.org/Commission.xsd";
            this.EnforceConstraints = true;
            this.tableResponse = new ResponseDataTable();
            base.Tables.Add(this.tableResponse);
        }

        public delegate void ResponseRowChangeEventHandler(object sender, ResponseRowChangeEvent e);

        /// <summary>The Response table.</summary>
        [Serializable]
        public partial class ResponseDataTable : TypedTableBase<ResponseRow>
        {
            private DataColumn columnCommissionAmount;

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

            public DataColumn CommissionAmountColumn
            {
                get { return this.columnCommissionAmount; }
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

            public ResponseRow AddResponseRow(decimal CommissionAmount)
            {
                ResponseRow rowResponseRow = (ResponseRow)this.NewRow();
                object[] columnValuesArray = new object[] { CommissionAmount };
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
                this.columnCommissionAmount = base.Columns["CommissionAmount"];
            }

            private void InitClass()
            {
                this.columnCommissionAmount = new DataColumn("CommissionAmount", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnCommissionAmount);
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

        /// <summary>One row of the Response table.</summary>
        public partial class ResponseRow : DataRow
        {
            private ResponseDataTable tableResponse;

            internal ResponseRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableResponse = (ResponseDataTable)this.Table;
            }

            public decimal CommissionAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableResponse.CommissionAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CommissionAmount' in table 'Response' is DBNull.", e);
                    }
                }
                set { this[this.tableResponse.CommissionAmountColumn] = value; }
            }

            public bool IsCommissionAmountNull()
            {
                return this.IsNull(this.tableResponse.CommissionAmountColumn);
            }

            public void SetCommissionAmountNull()
            {
                this[this.tableResponse.CommissionAmountColumn] = Convert.DBNull;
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
