using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, PurchaseOrderReceiving.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ReceivingSchema")]
    public partial class ReceivingSchema : DataSet
    {
        private ReceivingDataTable tableReceiving;

        public ReceivingSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ReceivingSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["Receiving"] != null)
                {
                    base.Tables.Add(new ReceivingDataTable(ds.Tables["Receiving"]));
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
        public ReceivingDataTable Receiving
        {
            get { return this.tableReceiving; }
        }

        public override DataSet Clone()
        {
            ReceivingSchema cln = (ReceivingSchema)base.Clone();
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
            this.tableReceiving = (ReceivingDataTable)base.Tables["Receiving"];
            if (initTable && this.tableReceiving != null)
            {
                this.tableReceiving.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ReceivingSchema";
            this.Namespace = "http://tempuri.org/ReceivingSchema.xsd";
            this.EnforceConstraints = true;
            this.tableReceiving = new ReceivingDataTable();
            base.Tables.Add(this.tableReceiving);
        }

        public delegate void ReceivingRowChangeEventHandler(object sender, ReceivingRowChangeEvent e);

        /// <summary>The Receiving table.</summary>
        [Serializable]
        public partial class ReceivingDataTable : TypedTableBase<ReceivingRow>
        {

            public ReceivingDataTable()
            {
                this.TableName = "Receiving";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ReceivingDataTable(DataTable table)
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

            protected ReceivingDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ReceivingRow this[int index]
            {
                get { return (ReceivingRow)this.Rows[index]; }
            }

            public event ReceivingRowChangeEventHandler ReceivingRowChanged;

            public void AddReceivingRow(ReceivingRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ReceivingDataTable cln = (ReceivingDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ReceivingDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public ReceivingRow NewReceivingRow()
            {
                return (ReceivingRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReceivingRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReceivingRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ReceivingRowChanged != null)
                {
                    this.ReceivingRowChanged(this, new ReceivingRowChangeEvent((ReceivingRow)e.Row, e.Action));
                }
            }

            public void RemoveReceivingRow(ReceivingRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the Receiving table.</summary>
        public partial class ReceivingRow : DataRow
        {
            private ReceivingDataTable tableReceiving;

            internal ReceivingRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableReceiving = (ReceivingDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a ReceivingRow.</summary>
        public class ReceivingRowChangeEvent : EventArgs
        {
            private ReceivingRow eventRow;
            private DataRowAction eventAction;

            public ReceivingRowChangeEvent(ReceivingRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ReceivingRow Row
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
