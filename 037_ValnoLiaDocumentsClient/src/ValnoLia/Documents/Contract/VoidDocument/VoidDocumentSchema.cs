using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.VoidDocument
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as VoidDocumentFacade.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("VoidDocumentSchema")]
    public partial class VoidDocumentSchema : DataSet
    {
        private VoidDocumentDataTable tableVoidDocument;

        public VoidDocumentSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected VoidDocumentSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["VoidDocument"] != null)
                {
                    base.Tables.Add(new VoidDocumentDataTable(ds.Tables["VoidDocument"]));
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
        public VoidDocumentDataTable VoidDocument
        {
            get { return this.tableVoidDocument; }
        }

        public override DataSet Clone()
        {
            VoidDocumentSchema cln = (VoidDocumentSchema)base.Clone();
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
            this.tableVoidDocument = (VoidDocumentDataTable)base.Tables["VoidDocument"];
            if (initTable && this.tableVoidDocument != null)
            {
                this.tableVoidDocument.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "VoidDocumentSchema";
            this.Namespace = "http://tempuri.org/VoidDocumentSchema.xsd";
            this.EnforceConstraints = true;
            this.tableVoidDocument = new VoidDocumentDataTable();
            base.Tables.Add(this.tableVoidDocument);
        }

        public delegate void VoidDocumentRowChangeEventHandler(object sender, VoidDocumentRowChangeEvent e);

        /// <summary>The VoidDocument table.</summary>
        [Serializable]
        public partial class VoidDocumentDataTable : TypedTableBase<VoidDocumentRow>
        {

            public VoidDocumentDataTable()
            {
                this.TableName = "VoidDocument";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal VoidDocumentDataTable(DataTable table)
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

            protected VoidDocumentDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public VoidDocumentRow this[int index]
            {
                get { return (VoidDocumentRow)this.Rows[index]; }
            }

            public event VoidDocumentRowChangeEventHandler VoidDocumentRowChanged;

            public void AddVoidDocumentRow(VoidDocumentRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                VoidDocumentDataTable cln = (VoidDocumentDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new VoidDocumentDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public VoidDocumentRow NewVoidDocumentRow()
            {
                return (VoidDocumentRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new VoidDocumentRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(VoidDocumentRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.VoidDocumentRowChanged != null)
                {
                    this.VoidDocumentRowChanged(this, new VoidDocumentRowChangeEvent((VoidDocumentRow)e.Row, e.Action));
                }
            }

            public void RemoveVoidDocumentRow(VoidDocumentRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the VoidDocument table.</summary>
        public partial class VoidDocumentRow : DataRow
        {
            private VoidDocumentDataTable tableVoidDocument;

            internal VoidDocumentRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableVoidDocument = (VoidDocumentDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a VoidDocumentRow.</summary>
        public class VoidDocumentRowChangeEvent : EventArgs
        {
            private VoidDocumentRow eventRow;
            private DataRowAction eventAction;

            public VoidDocumentRowChangeEvent(VoidDocumentRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public VoidDocumentRow Row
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
