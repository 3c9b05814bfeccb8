using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.ReturnToVendor
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("RMAPaymentSchema")]
    public partial class RMAPaymentSchema : DataSet
    {
        private RMAPaymentDataTable tableRMAPayment;

        public RMAPaymentSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected RMAPaymentSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["RMAPayment"] != null)
                {
                    base.Tables.Add(new RMAPaymentDataTable(ds.Tables["RMAPayment"]));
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
        public RMAPaymentDataTable RMAPayment
        {
            get { return this.tableRMAPayment; }
        }

        public override DataSet Clone()
        {
            RMAPaymentSchema cln = (RMAPaymentSchema)base.Clone();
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
            this.tableRMAPayment = (RMAPaymentDataTable)base.Tables["RMAPayment"];
            if (initTable && this.tableRMAPayment != null)
            {
                this.tableRMAPayment.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "RMAPaymentSchema";
            this.Namespace = "http://tempuri.org/RMAPaymentSchema.xsd";
            this.EnforceConstraints = true;
            this.tableRMAPayment = new RMAPaymentDataTable();
            base.Tables.Add(this.tableRMAPayment);
        }

        public delegate void RMAPaymentRowChangeEventHandler(object sender, RMAPaymentRowChangeEvent e);

        /// <summary>The RMAPayment table.</summary>
        [Serializable]
        public partial class RMAPaymentDataTable : TypedTableBase<RMAPaymentRow>
        {

            public RMAPaymentDataTable()
            {
                this.TableName = "RMAPayment";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal RMAPaymentDataTable(DataTable table)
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

            protected RMAPaymentDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public RMAPaymentRow this[int index]
            {
                get { return (RMAPaymentRow)this.Rows[index]; }
            }

            public event RMAPaymentRowChangeEventHandler RMAPaymentRowChanged;

            public void AddRMAPaymentRow(RMAPaymentRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                RMAPaymentDataTable cln = (RMAPaymentDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new RMAPaymentDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public RMAPaymentRow NewRMAPaymentRow()
            {
                return (RMAPaymentRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RMAPaymentRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(RMAPaymentRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.RMAPaymentRowChanged != null)
                {
                    this.RMAPaymentRowChanged(this, new RMAPaymentRowChangeEvent((RMAPaymentRow)e.Row, e.Action));
                }
            }

            public void RemoveRMAPaymentRow(RMAPaymentRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the RMAPayment table.</summary>
        public partial class RMAPaymentRow : DataRow
        {
            private RMAPaymentDataTable tableRMAPayment;

            internal RMAPaymentRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableRMAPayment = (RMAPaymentDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a RMAPaymentRow.</summary>
        public class RMAPaymentRowChangeEvent : EventArgs
        {
            private RMAPaymentRow eventRow;
            private DataRowAction eventAction;

            public RMAPaymentRowChangeEvent(RMAPaymentRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RMAPaymentRow Row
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
