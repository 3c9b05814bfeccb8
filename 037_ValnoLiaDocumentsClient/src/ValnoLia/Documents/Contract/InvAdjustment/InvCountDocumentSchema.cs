using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.InvAdjustment
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, InvCount.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("InvCountDocumentSchema")]
    public partial class InvCountDocumentSchema : DataSet
    {
        private InvCountDocumentDataTable tableInvCountDocument;

        public InvCountDocumentSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected InvCountDocumentSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["InvCountDocument"] != null)
                {
                    base.Tables.Add(new InvCountDocumentDataTable(ds.Tables["InvCountDocument"]));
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
        public InvCountDocumentDataTable InvCountDocument
        {
            get { return this.tableInvCountDocument; }
        }

        public override DataSet Clone()
        {
            InvCountDocumentSchema cln = (InvCountDocumentSchema)base.Clone();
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
            this.tableInvCountDocument = (InvCountDocumentDataTable)base.Tables["InvCountDocument"];
            if (initTable && this.tableInvCountDocument != null)
            {
                this.tableInvCountDocument.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "InvCountDocumentSchema";
            this.Namespace = "http://tempuri.org/InvCountDocumentSchema.xsd";
            this.EnforceConstraints = true;
            this.tableInvCountDocument = new InvCountDocumentDataTable();
            base.Tables.Add(this.tableInvCountDocument);
        }

        public delegate void InvCountDocumentRowChangeEventHandler(object sender, InvCountDocumentRowChangeEvent e);

        /// <summary>The InvCountDocument table.</summary>
        [Serializable]
        public partial class InvCountDocumentDataTable : TypedTableBase<InvCountDocumentRow>
        {

            public InvCountDocumentDataTable()
            {
                this.TableName = "InvCountDocument";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal InvCountDocumentDataTable(DataTable table)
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

            protected InvCountDocumentDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public InvCountDocumentRow this[int index]
            {
                get { return (InvCountDocumentRow)this.Rows[index]; }
            }

            public event InvCountDocumentRowChangeEventHandler InvCountDocumentRowChanged;

            public void AddInvCountDocumentRow(InvCountDocumentRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                InvCountDocumentDataTable cln = (InvCountDocumentDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new InvCountDocumentDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public InvCountDocumentRow NewInvCountDocumentRow()
            {
                return (InvCountDocumentRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InvCountDocumentRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(InvCountDocumentRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.InvCountDocumentRowChanged != null)
                {
                    this.InvCountDocumentRowChanged(this, new InvCountDocumentRowChangeEvent((InvCountDocumentRow)e.Row, e.Action));
                }
            }

            public void RemoveInvCountDocumentRow(InvCountDocumentRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the InvCountDocument table.</summary>
        public partial class InvCountDocumentRow : DataRow
        {
            private InvCountDocumentDataTable tableInvCountDocument;

            internal InvCountDocumentRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableInvCountDocument = (InvCountDocumentDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a InvCountDocumentRow.</summary>
        public class InvCountDocumentRowChangeEvent : EventArgs
        {
            private InvCountDocumentRow eventRow;
            private DataRowAction eventAction;

            public InvCountDocumentRowChangeEvent(InvCountDocumentRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public InvCountDocumentRow Row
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
