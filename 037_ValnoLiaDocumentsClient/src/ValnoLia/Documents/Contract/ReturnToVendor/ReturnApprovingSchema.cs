using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.ReturnToVendor
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, ReturnApproving.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ReturnApprovingSchema")]
    public partial class ReturnApprovingSchema : DataSet
    {
        private ReturnApprovingDataTable tableReturnApproving;

        public ReturnApprovingSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ReturnApprovingSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ReturnApproving"] != null)
                {
                    base.Tables.Add(new ReturnApprovingDataTable(ds.Tables["ReturnApproving"]));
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
        public ReturnApprovingDataTable ReturnApproving
        {
            get { return this.tableReturnApproving; }
        }

        public override DataSet Clone()
        {
            ReturnApprovingSchema cln = (ReturnApprovingSchema)base.Clone();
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
            this.tableReturnApproving = (ReturnApprovingDataTable)base.Tables["ReturnApproving"];
            if (initTable && this.tableReturnApproving != null)
            {
                this.tableReturnApproving.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ReturnApprovingSchema";
            this.Namespace = "http://tempuri.org/ReturnApprovingSchema.xsd";
            this.EnforceConstraints = true;
            this.tableReturnApproving = new ReturnApprovingDataTable();
            base.Tables.Add(this.tableReturnApproving);
        }

        public delegate void ReturnApprovingRowChangeEventHandler(object sender, ReturnApprovingRowChangeEvent e);

        /// <summary>The ReturnApproving table.</summary>
        [Serializable]
        public partial class ReturnApprovingDataTable : TypedTableBase<ReturnApprovingRow>
        {

            public ReturnApprovingDataTable()
            {
                this.TableName = "ReturnApproving";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ReturnApprovingDataTable(DataTable table)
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

            protected ReturnApprovingDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ReturnApprovingRow this[int index]
            {
                get { return (ReturnApprovingRow)this.Rows[index]; }
            }

            public event ReturnApprovingRowChangeEventHandler ReturnApprovingRowChanged;

            public void AddReturnApprovingRow(ReturnApprovingRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ReturnApprovingDataTable cln = (ReturnApprovingDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ReturnApprovingDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public ReturnApprovingRow NewReturnApprovingRow()
            {
                return (ReturnApprovingRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReturnApprovingRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReturnApprovingRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ReturnApprovingRowChanged != null)
                {
                    this.ReturnApprovingRowChanged(this, new ReturnApprovingRowChangeEvent((ReturnApprovingRow)e.Row, e.Action));
                }
            }

            public void RemoveReturnApprovingRow(ReturnApprovingRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ReturnApproving table.</summary>
        public partial class ReturnApprovingRow : DataRow
        {
            private ReturnApprovingDataTable tableReturnApproving;

            internal ReturnApprovingRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableReturnApproving = (ReturnApprovingDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a ReturnApprovingRow.</summary>
        public class ReturnApprovingRowChangeEvent : EventArgs
        {
            private ReturnApprovingRow eventRow;
            private DataRowAction eventAction;

            public ReturnApprovingRowChangeEvent(ReturnApprovingRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ReturnApprovingRow Row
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
