using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.Store_Transfer
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, STShipping.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("STShippingSchema")]
    public partial class STShippingSchema : DataSet
    {
        private STShippingDataTable tableSTShipping;

        public STShippingSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected STShippingSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["STShipping"] != null)
                {
                    base.Tables.Add(new STShippingDataTable(ds.Tables["STShipping"]));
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
        public STShippingDataTable STShipping
        {
            get { return this.tableSTShipping; }
        }

        public override DataSet Clone()
        {
            STShippingSchema cln = (STShippingSchema)base.Clone();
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
            this.tableSTShipping = (STShippingDataTable)base.Tables["STShipping"];
            if (initTable && this.tableSTShipping != null)
            {
                this.tableSTShipping.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "STShippingSchema";
            this.Namespace = "http://tempuri.org/STShippingSchema.xsd";
            this.EnforceConstraints = true;
            this.tableSTShipping = new STShippingDataTable();
            base.Tables.Add(this.tableSTShipping);
        }

        public delegate void STShippingRowChangeEventHandler(object sender, STShippingRowChangeEvent e);

        /// <summary>The STShipping table.</summary>
        [Serializable]
        public partial class STShippingDataTable : TypedTableBase<STShippingRow>
        {

            public STShippingDataTable()
            {
                this.TableName = "STShipping";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal STShippingDataTable(DataTable table)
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

            protected STShippingDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public STShippingRow this[int index]
            {
                get { return (STShippingRow)this.Rows[index]; }
            }

            public event STShippingRowChangeEventHandler STShippingRowChanged;

            public void AddSTShippingRow(STShippingRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                STShippingDataTable cln = (STShippingDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new STShippingDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public STShippingRow NewSTShippingRow()
            {
                return (STShippingRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new STShippingRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(STShippingRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.STShippingRowChanged != null)
                {
                    this.STShippingRowChanged(this, new STShippingRowChangeEvent((STShippingRow)e.Row, e.Action));
                }
            }

            public void RemoveSTShippingRow(STShippingRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the STShipping table.</summary>
        public partial class STShippingRow : DataRow
        {
            private STShippingDataTable tableSTShipping;

            internal STShippingRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableSTShipping = (STShippingDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a STShippingRow.</summary>
        public class STShippingRowChangeEvent : EventArgs
        {
            private STShippingRow eventRow;
            private DataRowAction eventAction;

            public STShippingRowChangeEvent(STShippingRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public STShippingRow Row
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
