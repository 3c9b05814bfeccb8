using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, PurchaseOrderBilling.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("BillSchema")]
    public partial class BillSchema : DataSet
    {
        private BillDataTable tableBill;

        public BillSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected BillSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["Bill"] != null)
                {
                    base.Tables.Add(new BillDataTable(ds.Tables["Bill"]));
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
        public BillDataTable Bill
        {
            get { return this.tableBill; }
        }

        public override DataSet Clone()
        {
            BillSchema cln = (BillSchema)base.Clone();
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
            this.tableBill = (BillDataTable)base.Tables["Bill"];
            if (initTable && this.tableBill != null)
            {
                this.tableBill.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "BillSchema";
            this.Namespace = "http://tempuri.org/BillSchema.xsd";
            this.EnforceConstraints = true;
            this.tableBill = new BillDataTable();
            base.Tables.Add(this.tableBill);
        }

        public delegate void BillRowChangeEventHandler(object sender, BillRowChangeEvent e);

        /// <summary>The Bill table.</summary>
        [Serializable]
        public partial class BillDataTable : TypedTableBase<BillRow>
        {

            public BillDataTable()
            {
                this.TableName = "Bill";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal BillDataTable(DataTable table)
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

            protected BillDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public BillRow this[int index]
            {
                get { return (BillRow)this.Rows[index]; }
            }

            public event BillRowChangeEventHandler BillRowChanged;

            public void AddBillRow(BillRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                BillDataTable cln = (BillDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new BillDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public BillRow NewBillRow()
            {
                return (BillRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BillRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BillRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.BillRowChanged != null)
                {
                    this.BillRowChanged(this, new BillRowChangeEvent((BillRow)e.Row, e.Action));
                }
            }

            public void RemoveBillRow(BillRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the Bill table.</summary>
        public partial class BillRow : DataRow
        {
            private BillDataTable tableBill;

            internal BillRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableBill = (BillDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a BillRow.</summary>
        public class BillRowChangeEvent : EventArgs
        {
            private BillRow eventRow;
            private DataRowAction eventAction;

            public BillRowChangeEvent(BillRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public BillRow Row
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
