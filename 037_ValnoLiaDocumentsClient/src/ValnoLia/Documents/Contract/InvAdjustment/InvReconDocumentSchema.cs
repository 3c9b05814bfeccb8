using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.InvAdjustment
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, InvReconciliation.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("InvReconDocumentSchema")]
    public partial class InvReconDocumentSchema : DataSet
    {
        private InvReconDocumentDataTable tableInvReconDocument;

        public InvReconDocumentSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected InvReconDocumentSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["InvReconDocument"] != null)
                {
                    base.Tables.Add(new InvReconDocumentDataTable(ds.Tables["InvReconDocument"]));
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
        public InvReconDocumentDataTable InvReconDocument
        {
            get { return this.tableInvReconDocument; }
        }

        public override DataSet Clone()
        {
            InvReconDocumentSchema cln = (InvReconDocumentSchema)base.Clone();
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
            this.tableInvReconDocument = (InvReconDocumentDataTable)base.Tables["InvReconDocument"];
            if (initTable && this.tableInvReconDocument != null)
            {
                this.tableInvReconDocument.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "InvReconDocumentSchema";
            this.Namespace = "http://tempuri.org/InvReconDocumentSchema.xsd";
            this.EnforceConstraints = true;
            this.tableInvReconDocument = new InvReconDocumentDataTable();
            base.Tables.Add(this.tableInvReconDocument);
        }

        public delegate void InvReconDocumentRowChangeEventHandler(object sender, InvReconDocumentRowChangeEvent e);

        /// <summary>The InvReconDocument table.</summary>
        [Serializable]
        public partial class InvReconDocumentDataTable : TypedTableBase<InvReconDocumentRow>
        {

            public InvReconDocumentDataTable()
            {
                this.TableName = "InvReconDocument";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal InvReconDocumentDataTable(DataTable table)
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

            protected InvReconDocumentDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public InvReconDocumentRow this[int index]
            {
                get { return (InvReconDocumentRow)this.Rows[index]; }
            }

            public event InvReconDocumentRowChangeEventHandler InvReconDocumentRowChanged;

            public void AddInvReconDocumentRow(InvReconDocumentRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                InvReconDocumentDataTable cln = (InvReconDocumentDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new InvReconDocumentDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public InvReconDocumentRow NewInvReconDocumentRow()
            {
                return (InvReconDocumentRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InvReconDocumentRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(InvReconDocumentRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.InvReconDocumentRowChanged != null)
                {
                    this.InvReconDocumentRowChanged(this, new InvReconDocumentRowChangeEvent((InvReconDocumentRow)e.Row, e.Action));
                }
            }

            public void RemoveInvReconDocumentRow(InvReconDocumentRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the InvReconDocument table.</summary>
        public partial class InvReconDocumentRow : DataRow
        {
            private InvReconDocumentDataTable tableInvReconDocument;

            internal InvReconDocumentRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableInvReconDocument = (InvReconDocumentDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a InvReconDocumentRow.</summary>
        public class InvReconDocumentRowChangeEvent : EventArgs
        {
            private InvReconDocumentRow eventRow;
            private DataRowAction eventAction;

            public InvReconDocumentRowChangeEvent(InvReconDocumentRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public InvReconDocumentRow Row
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
