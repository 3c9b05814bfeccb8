using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.Store_Transfer
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, STReceiving.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("STReceivingSchema")]
    public partial class STReceivingSchema : DataSet
    {
        private STReceivingDataTable tableSTReceiving;

        public STReceivingSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected STReceivingSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["STReceiving"] != null)
                {
                    base.Tables.Add(new STReceivingDataTable(ds.Tables["STReceiving"]));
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
        public STReceivingDataTable STReceiving
        {
            get { return this.tableSTReceiving; }
        }

        public override DataSet Clone()
        {
            STReceivingSchema cln = (STReceivingSchema)base.Clone();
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
            this.tableSTReceiving = (STReceivingDataTable)base.Tables["STReceiving"];
            if (initTable && this.tableSTReceiving != null)
            {
                this.tableSTReceiving.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "STReceivingSchema";
            this.Namespace = "http://tempuri.org/STReceivingSchema.xsd";
            this.EnforceConstraints = true;
            this.tableSTReceiving = new STReceivingDataTable();
            base.Tables.Add(this.tableSTReceiving);
        }

        public delegate void STReceivingRowChangeEventHandler(object sender, STReceivingRowChangeEvent e);

        /// <summary>The STReceiving table.</summary>
        [Serializable]
        public partial class STReceivingDataTable : TypedTableBase<STReceivingRow>
        {

            public STReceivingDataTable()
            {
                this.TableName = "STReceiving";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal STReceivingDataTable(DataTable table)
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

            protected STReceivingDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public STReceivingRow this[int index]
            {
                get { return (STReceivingRow)this.Rows[index]; }
            }

            public event STReceivingRowChangeEventHandler STReceivingRowChanged;

            public void AddSTReceivingRow(STReceivingRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                STReceivingDataTable cln = (STReceivingDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new STReceivingDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public STReceivingRow NewSTReceivingRow()
            {
                return (STReceivingRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new STReceivingRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(STReceivingRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.STReceivingRowChanged != null)
                {
                    this.STReceivingRowChanged(this, new STReceivingRowChangeEvent((STReceivingRow)e.Row, e.Action));
                }
            }

            public void RemoveSTReceivingRow(STReceivingRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the STReceiving table.</summary>
        public partial class STReceivingRow : DataRow
        {
            private STReceivingDataTable tableSTReceiving;

            internal STReceivingRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableSTReceiving = (STReceivingDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a STReceivingRow.</summary>
        public class STReceivingRowChangeEvent : EventArgs
        {
            private STReceivingRow eventRow;
            private DataRowAction eventAction;

            public STReceivingRowChangeEvent(STReceivingRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public STReceivingRow Row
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
