using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.Store_Transfer
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, STRequest.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("STRequestSchema")]
    public partial class STRequestSchema : DataSet
    {
        private STRequestDataTable tableSTRequest;

        public STRequestSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected STRequestSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["STRequest"] != null)
                {
                    base.Tables.Add(new STRequestDataTable(ds.Tables["STRequest"]));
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
        public STRequestDataTable STRequest
        {
            get { return this.tableSTRequest; }
        }

        public override DataSet Clone()
        {
            STRequestSchema cln = (STRequestSchema)base.Clone();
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
            this.tableSTRequest = (STRequestDataTable)base.Tables["STRequest"];
            if (initTable && this.tableSTRequest != null)
            {
                this.tableSTRequest.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "STRequestSchema";
            this.Namespace = "http://tempuri.org/STRequestSchema.xsd";
            this.EnforceConstraints = true;
            this.tableSTRequest = new STRequestDataTable();
            base.Tables.Add(this.tableSTRequest);
        }

        public delegate void STRequestRowChangeEventHandler(object sender, STRequestRowChangeEvent e);

        /// <summary>The STRequest table.</summary>
        [Serializable]
        public partial class STRequestDataTable : TypedTableBase<STRequestRow>
        {

            public STRequestDataTable()
            {
                this.TableName = "STRequest";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal STRequestDataTable(DataTable table)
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

            protected STRequestDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public STRequestRow this[int index]
            {
                get { return (STRequestRow)this.Rows[index]; }
            }

            public event STRequestRowChangeEventHandler STRequestRowChanged;

            public void AddSTRequestRow(STRequestRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                STRequestDataTable cln = (STRequestDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new STRequestDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public STRequestRow NewSTRequestRow()
            {
                return (STRequestRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new STRequestRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(STRequestRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.STRequestRowChanged != null)
                {
                    this.STRequestRowChanged(this, new STRequestRowChangeEvent((STRequestRow)e.Row, e.Action));
                }
            }

            public void RemoveSTRequestRow(STRequestRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the STRequest table.</summary>
        public partial class STRequestRow : DataRow
        {
            private STRequestDataTable tableSTRequest;

            internal STRequestRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableSTRequest = (STRequestDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a STRequestRow.</summary>
        public class STRequestRowChangeEvent : EventArgs
        {
            private STRequestRow eventRow;
            private DataRowAction eventAction;

            public STRequestRowChangeEvent(STRequestRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public STRequestRow Row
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
