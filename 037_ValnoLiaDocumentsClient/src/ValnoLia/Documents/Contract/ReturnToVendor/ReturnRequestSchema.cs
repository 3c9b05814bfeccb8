using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.ReturnToVendor
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, ReturnRequest.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ReturnRequestSchema")]
    public partial class ReturnRequestSchema : DataSet
    {
        private ReturnRequestDataTable tableReturnRequest;

        public ReturnRequestSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ReturnRequestSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ReturnRequest"] != null)
                {
                    base.Tables.Add(new ReturnRequestDataTable(ds.Tables["ReturnRequest"]));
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
        public ReturnRequestDataTable ReturnRequest
        {
            get { return this.tableReturnRequest; }
        }

        public override DataSet Clone()
        {
            ReturnRequestSchema cln = (ReturnRequestSchema)base.Clone();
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
            this.tableReturnRequest = (ReturnRequestDataTable)base.Tables["ReturnRequest"];
            if (initTable && this.tableReturnRequest != null)
            {
                this.tableReturnRequest.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ReturnRequestSchema";
            this.Namespace = "http://tempuri.org/ReturnRequestSchema.xsd";
            this.EnforceConstraints = true;
            this.tableReturnRequest = new ReturnRequestDataTable();
            base.Tables.Add(this.tableReturnRequest);
        }

        public delegate void ReturnRequestRowChangeEventHandler(object sender, ReturnRequestRowChangeEvent e);

        /// <summary>The ReturnRequest table.</summary>
        [Serializable]
        public partial class ReturnRequestDataTable : TypedTableBase<ReturnRequestRow>
        {

            public ReturnRequestDataTable()
            {
                this.TableName = "ReturnRequest";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ReturnRequestDataTable(DataTable table)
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

            protected ReturnRequestDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ReturnRequestRow this[int index]
            {
                get { return (ReturnRequestRow)this.Rows[index]; }
            }

            public event ReturnRequestRowChangeEventHandler ReturnRequestRowChanged;

            public void AddReturnRequestRow(ReturnRequestRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ReturnRequestDataTable cln = (ReturnRequestDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ReturnRequestDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public ReturnRequestRow NewReturnRequestRow()
            {
                return (ReturnRequestRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReturnRequestRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReturnRequestRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ReturnRequestRowChanged != null)
                {
                    this.ReturnRequestRowChanged(this, new ReturnRequestRowChangeEvent((ReturnRequestRow)e.Row, e.Action));
                }
            }

            public void RemoveReturnRequestRow(ReturnRequestRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ReturnRequest table.</summary>
        public partial class ReturnRequestRow : DataRow
        {
            private ReturnRequestDataTable tableReturnRequest;

            internal ReturnRequestRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableReturnRequest = (ReturnRequestDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a ReturnRequestRow.</summary>
        public class ReturnRequestRowChangeEvent : EventArgs
        {
            private ReturnRequestRow eventRow;
            private DataRowAction eventAction;

            public ReturnRequestRowChangeEvent(ReturnRequestRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ReturnRequestRow Row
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
