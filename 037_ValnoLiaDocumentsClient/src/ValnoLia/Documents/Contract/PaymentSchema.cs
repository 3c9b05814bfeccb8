using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as the service contract only read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("PaymentSchema")]
    public partial class PaymentSchema : DataSet
    {
        private PaymentDataTable tablePayment;

        public PaymentSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected PaymentSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["Payment"] != null)
                {
                    base.Tables.Add(new PaymentDataTable(ds.Tables["Payment"]));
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
        public PaymentDataTable Payment
        {
            get { return this.tablePayment; }
        }

        public override DataSet Clone()
        {
            PaymentSchema cln = (PaymentSchema)base.Clone();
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
            this.tablePayment = (PaymentDataTable)base.Tables["Payment"];
            if (initTable && this.tablePayment != null)
            {
                this.tablePayment.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "PaymentSchema";
            this.Namespace = "http://tempuri.org/PaymentSchema.xsd";
            this.EnforceConstraints = true;
            this.tablePayment = new PaymentDataTable();
            base.Tables.Add(this.tablePayment);
        }

        public delegate void PaymentRowChangeEventHandler(object sender, PaymentRowChangeEvent e);

        /// <summary>The Payment table.</summary>
        [Serializable]
        public partial class PaymentDataTable : TypedTableBase<PaymentRow>
        {

            public PaymentDataTable()
            {
                this.TableName = "Payment";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal PaymentDataTable(DataTable table)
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

            protected PaymentDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public PaymentRow this[int index]
            {
                get { return (PaymentRow)this.Rows[index]; }
            }

            public event PaymentRowChangeEventHandler PaymentRowChanged;

            public void AddPaymentRow(PaymentRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                PaymentDataTable cln = (PaymentDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new PaymentDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public PaymentRow NewPaymentRow()
            {
                return (PaymentRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PaymentRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PaymentRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.PaymentRowChanged != null)
                {
                    this.PaymentRowChanged(this, new PaymentRowChangeEvent((PaymentRow)e.Row, e.Action));
                }
            }

            public void RemovePaymentRow(PaymentRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the Payment table.</summary>
        public partial class PaymentRow : DataRow
        {
            private PaymentDataTable tablePayment;

            internal PaymentRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tablePayment = (PaymentDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a PaymentRow.</summary>
        public class PaymentRowChangeEvent : EventArgs
        {
            private PaymentRow eventRow;
            private DataRowAction eventAction;

            public PaymentRowChangeEvent(PaymentRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PaymentRow Row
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
