using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.OpenDocument
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as LinkedDocumentsFacade.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("OpenDocumentSchema")]
    public partial class OpenDocumentSchema : DataSet
    {
        private OpenDocumentDataTable tableOpenDocument;

        public OpenDocumentSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected OpenDocumentSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["OpenDocument"] != null)
                {
                    base.Tables.Add(new OpenDocumentDataTable(ds.Tables["OpenDocument"]));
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
        public OpenDocumentDataTable OpenDocument
        {
            get { return this.tableOpenDocument; }
        }

        public override DataSet Clone()
        {
            OpenDocumentSchema cln = (OpenDocumentSchema)base.Clone();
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
            this.tableOpenDocument = (OpenDocumentDataTable)base.Tables["OpenDocument"];
            if (initTable && this.tableOpenDocument != null)
            {
                this.tableOpenDocument.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "OpenDocumentSchema";
            this.Namespace = "http://tempuri.org/OpenDocumentSchema.xsd";
            this.EnforceConstraints = true;
            this.tableOpenDocument = new OpenDocumentDataTable();
            base.Tables.Add(this.tableOpenDocument);
        }

        public delegate void OpenDocumentRowChangeEventHandler(object sender, OpenDocumentRowChangeEvent e);

        /// <summary>The OpenDocument table.</summary>
        [Serializable]
        public partial class OpenDocumentDataTable : TypedTableBase<OpenDocumentRow>
        {

            public OpenDocumentDataTable()
            {
                this.TableName = "OpenDocument";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal OpenDocumentDataTable(DataTable table)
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

            protected OpenDocumentDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public OpenDocumentRow this[int index]
            {
                get { return (OpenDocumentRow)this.Rows[index]; }
            }

            public event OpenDocumentRowChangeEventHandler OpenDocumentRowChanged;

            public void AddOpenDocumentRow(OpenDocumentRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                OpenDocumentDataTable cln = (OpenDocumentDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new OpenDocumentDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public OpenDocumentRow NewOpenDocumentRow()
            {
                return (OpenDocumentRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OpenDocumentRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(OpenDocumentRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.OpenDocumentRowChanged != null)
                {
                    this.OpenDocumentRowChanged(this, new OpenDocumentRowChangeEvent((OpenDocumentRow)e.Row, e.Action));
                }
            }

            public void RemoveOpenDocumentRow(OpenDocumentRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the OpenDocument table.</summary>
        public partial class OpenDocumentRow : DataRow
        {
            private OpenDocumentDataTable tableOpenDocument;

            internal OpenDocumentRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableOpenDocument = (OpenDocumentDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a OpenDocumentRow.</summary>
        public class OpenDocumentRowChangeEvent : EventArgs
        {
            private OpenDocumentRow eventRow;
            private DataRowAction eventAction;

            public OpenDocumentRowChangeEvent(OpenDocumentRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public OpenDocumentRow Row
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
