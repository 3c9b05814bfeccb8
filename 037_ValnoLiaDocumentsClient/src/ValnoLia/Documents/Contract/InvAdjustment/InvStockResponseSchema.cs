using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.InvAdjustment
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as StockListManager.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("InvStockResponseSchema")]
    public partial class InvStockResponseSchema : DataSet
    {
        private InvStockResponseDataTable tableInvStockResponse;

        public InvStockResponseSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected InvStockResponseSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["InvStockResponse"] != null)
                {
                    base.Tables.Add(new InvStockResponseDataTable(ds.Tables["InvStockResponse"]));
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
        public InvStockResponseDataTable InvStockResponse
        {
            get { return this.tableInvStockResponse; }
        }

        public override DataSet Clone()
        {
            InvStockResponseSchema cln = (InvStockResponseSchema)base.Clone();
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
            this.tableInvStockResponse = (InvStockResponseDataTable)base.Tables["InvStockResponse"];
            if (initTable && this.tableInvStockResponse != null)
            {
                this.tableInvStockResponse.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "InvStockResponseSchema";
            this.Namespace = "http://tempuri.org/InvStockResponseSchema.xsd";
            this.EnforceConstraints = true;
            this.tableInvStockResponse = new InvStockResponseDataTable();
            base.Tables.Add(this.tableInvStockResponse);
        }

        public delegate void InvStockResponseRowChangeEventHandler(object sender, InvStockResponseRowChangeEvent e);

        /// <summary>The InvStockResponse table.</summary>
        [Serializable]
        public partial class InvStockResponseDataTable : TypedTableBase<InvStockResponseRow>
        {

            public InvStockResponseDataTable()
            {
                this.TableName = "InvStockResponse";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal InvStockResponseDataTable(DataTable table)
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

            protected InvStockResponseDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public InvStockResponseRow this[int index]
            {
                get { return (InvStockResponseRow)this.Rows[index]; }
            }

            public event InvStockResponseRowChangeEventHandler InvStockResponseRowChanged;

            public void AddInvStockResponseRow(InvStockResponseRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                InvStockResponseDataTable cln = (InvStockResponseDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new InvStockResponseDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public InvStockResponseRow NewInvStockResponseRow()
            {
                return (InvStockResponseRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InvStockResponseRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(InvStockResponseRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.InvStockResponseRowChanged != null)
                {
                    this.InvStockResponseRowChanged(this, new InvStockResponseRowChangeEvent((InvStockResponseRow)e.Row, e.Action));
                }
            }

            public void RemoveInvStockResponseRow(InvStockResponseRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the InvStockResponse table.</summary>
        public partial class InvStockResponseRow : DataRow
        {
            private InvStockResponseDataTable tableInvStockResponse;

            internal InvStockResponseRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableInvStockResponse = (InvStockResponseDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a InvStockResponseRow.</summary>
        public class InvStockResponseRowChangeEvent : EventArgs
        {
            private InvStockResponseRow eventRow;
            private DataRowAction eventAction;

            public InvStockResponseRowChangeEvent(InvStockResponseRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public InvStockResponseRow Row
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
