using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, PurchaseOrderOrdering.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("OrderingSchema")]
    public partial class OrderingSchema : DataSet
    {
        private OrderingDataTable tableOrdering;

        public OrderingSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected OrderingSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["Ordering"] != null)
                {
                    base.Tables.Add(new OrderingDataTable(ds.Tables["Ordering"]));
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
        public OrderingDataTable Ordering
        {
            get { return this.tableOrdering; }
        }

        public override DataSet Clone()
        {
            OrderingSchema cln = (OrderingSchema)base.Clone();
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
            this.tableOrdering = (OrderingDataTable)base.Tables["Ordering"];
            if (initTable && this.tableOrdering != null)
            {
                this.tableOrdering.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "OrderingSchema";
            this.Namespace = "http://tempuri.org/OrderingSchema.xsd";
            this.EnforceConstraints = true;
            this.tableOrdering = new OrderingDataTable();
            base.Tables.Add(this.tableOrdering);
        }

        public delegate void OrderingRowChangeEventHandler(object sender, OrderingRowChangeEvent e);

        /// <summary>The Ordering table.</summary>
        [Serializable]
        public partial class OrderingDataTable : TypedTableBase<OrderingRow>
        {

            public OrderingDataTable()
            {
                this.TableName = "Ordering";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal OrderingDataTable(DataTable table)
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

            protected OrderingDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public OrderingRow this[int index]
            {
                get { return (OrderingRow)this.Rows[index]; }
            }

            public event OrderingRowChangeEventHandler OrderingRowChanged;

            public void AddOrderingRow(OrderingRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                OrderingDataTable cln = (OrderingDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new OrderingDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public OrderingRow NewOrderingRow()
            {
                return (OrderingRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OrderingRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(OrderingRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.OrderingRowChanged != null)
                {
                    this.OrderingRowChanged(this, new OrderingRowChangeEvent((OrderingRow)e.Row, e.Action));
                }
            }

            public void RemoveOrderingRow(OrderingRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the Ordering table.</summary>
        public partial class OrderingRow : DataRow
        {
            private OrderingDataTable tableOrdering;

            internal OrderingRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableOrdering = (OrderingDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a OrderingRow.</summary>
        public class OrderingRowChangeEvent : EventArgs
        {
            private OrderingRow eventRow;
            private DataRowAction eventAction;

            public OrderingRowChangeEvent(OrderingRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public OrderingRow Row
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
