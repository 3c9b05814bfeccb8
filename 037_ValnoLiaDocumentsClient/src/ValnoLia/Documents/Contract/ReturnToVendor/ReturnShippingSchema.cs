using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.ReturnToVendor
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, ReturnShipping.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ReturnShippingSchema")]
    public partial class ReturnShippingSchema : DataSet
    {
        private ReturnShippingDataTable tableReturnShipping;

        public ReturnShippingSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ReturnShippingSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ReturnShipping"] != null)
                {
                    base.Tables.Add(new ReturnShippingDataTable(ds.Tables["ReturnShipping"]));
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
        public ReturnShippingDataTable ReturnShipping
        {
            get { return this.tableReturnShipping; }
        }

        public override DataSet Clone()
        {
            ReturnShippingSchema cln = (ReturnShippingSchema)base.Clone();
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
            this.tableReturnShipping = (ReturnShippingDataTable)base.Tables["ReturnShipping"];
            if (initTable && this.tableReturnShipping != null)
            {
                this.tableReturnShipping.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ReturnShippingSchema";
            this.Namespace = "http://tempuri.org/ReturnShippingSchema.xsd";
            this.EnforceConstraints = true;
            this.tableReturnShipping = new ReturnShippingDataTable();
            base.Tables.Add(this.tableReturnShipping);
        }

        public delegate void ReturnShippingRowChangeEventHandler(object sender, ReturnShippingRowChangeEvent e);

        /// <summary>The ReturnShipping table.</summary>
        [Serializable]
        public partial class ReturnShippingDataTable : TypedTableBase<ReturnShippingRow>
        {

            public ReturnShippingDataTable()
            {
                this.TableName = "ReturnShipping";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ReturnShippingDataTable(DataTable table)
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

            protected ReturnShippingDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ReturnShippingRow this[int index]
            {
                get { return (ReturnShippingRow)this.Rows[index]; }
            }

            public event ReturnShippingRowChangeEventHandler ReturnShippingRowChanged;

            public void AddReturnShippingRow(ReturnShippingRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ReturnShippingDataTable cln = (ReturnShippingDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ReturnShippingDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public ReturnShippingRow NewReturnShippingRow()
            {
                return (ReturnShippingRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReturnShippingRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReturnShippingRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ReturnShippingRowChanged != null)
                {
                    this.ReturnShippingRowChanged(this, new ReturnShippingRowChangeEvent((ReturnShippingRow)e.Row, e.Action));
                }
            }

            public void RemoveReturnShippingRow(ReturnShippingRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ReturnShipping table.</summary>
        public partial class ReturnShippingRow : DataRow
        {
            private ReturnShippingDataTable tableReturnShipping;

            internal ReturnShippingRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableReturnShipping = (ReturnShippingDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a ReturnShippingRow.</summary>
        public class ReturnShippingRowChangeEvent : EventArgs
        {
            private ReturnShippingRow eventRow;
            private DataRowAction eventAction;

            public ReturnShippingRowChangeEvent(ReturnShippingRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ReturnShippingRow Row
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
