using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.Invoicing
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, InvoicingCustomerRequest.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("InvoicingCustomerRequestSchema")]
    public partial class InvoicingCustomerRequestSchema : DataSet
    {
        private InvoicingCustomerRequestDataTable tableInvoicingCustomerRequest;

        public InvoicingCustomerRequestSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected InvoicingCustomerRequestSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["InvoicingCustomerRequest"] != null)
                {
                    base.Tables.Add(new InvoicingCustomerRequestDataTable(ds.Tables["InvoicingCustomerRequest"]));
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
        public InvoicingCustomerRequestDataTable InvoicingCustomerRequest
        {
            get { return this.tableInvoicingCustomerRequest; }
        }

        public override DataSet Clone()
        {
            InvoicingCustomerRequestSchema cln = (InvoicingCustomerRequestSchema)base.Clone();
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
            this.tableInvoicingCustomerRequest = (InvoicingCustomerRequestDataTable)base.Tables["InvoicingCustomerRequest"];
            if (initTable && this.tableInvoicingCustomerRequest != null)
            {
                this.tableInvoicingCustomerRequest.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "InvoicingCustomerRequestSchema";
            this.Namespace = "http://tempuri.org/InvoicingCustomerRequestSchema.xsd";
            this.EnforceConstraints = true;
            this.tableInvoicingCustomerRequest = new InvoicingCustomerRequestDataTable();
            base.Tables.Add(this.tableInvoicingCustomerRequest);
        }

        public delegate void InvoicingCustomerRequestRowChangeEventHandler(object sender, InvoicingCustomerRequestRowChangeEvent e);

        /// <summary>The InvoicingCustomerRequest table.</summary>
        [Serializable]
        public partial class InvoicingCustomerRequestDataTable : TypedTableBase<InvoicingCustomerRequestRow>
        {

            public InvoicingCustomerRequestDataTable()
            {
                this.TableName = "InvoicingCustomerRequest";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal InvoicingCustomerRequestDataTable(DataTable table)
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

            protected InvoicingCustomerRequestDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public InvoicingCustomerRequestRow this[int index]
            {
                get { return (InvoicingCustomerRequestRow)this.Rows[index]; }
            }

            public event InvoicingCustomerRequestRowChangeEventHandler InvoicingCustomerRequestRowChanged;

            public void AddInvoicingCustomerRequestRow(InvoicingCustomerRequestRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                InvoicingCustomerRequestDataTable cln = (InvoicingCustomerRequestDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new InvoicingCustomerRequestDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public InvoicingCustomerRequestRow NewInvoicingCustomerRequestRow()
            {
                return (InvoicingCustomerRequestRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InvoicingCustomerRequestRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(InvoicingCustomerRequestRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.InvoicingCustomerRequestRowChanged != null)
                {
                    this.InvoicingCustomerRequestRowChanged(this, new InvoicingCustomerRequestRowChangeEvent((InvoicingCustomerRequestRow)e.Row, e.Action));
                }
            }

            public void RemoveInvoicingCustomerRequestRow(InvoicingCustomerRequestRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the InvoicingCustomerRequest table.</summary>
        public partial class InvoicingCustomerRequestRow : DataRow
        {
            private InvoicingCustomerRequestDataTable tableInvoicingCustomerRequest;

            internal InvoicingCustomerRequestRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableInvoicingCustomerRequest = (InvoicingCustomerRequestDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a InvoicingCustomerRequestRow.</summary>
        public class InvoicingCustomerRequestRowChangeEvent : EventArgs
        {
            private InvoicingCustomerRequestRow eventRow;
            private DataRowAction eventAction;

            public InvoicingCustomerRequestRowChangeEvent(InvoicingCustomerRequestRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public InvoicingCustomerRequestRow Row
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
