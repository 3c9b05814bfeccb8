using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.SelectDocuments
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as LinkedDocumentsFacade.cs, POViewer.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("LinkedDocumentsSchema")]
    public partial class LinkedDocumentsSchema : DataSet
    {
        private LinkedDocumentsDataTable tableLinkedDocuments;

        public LinkedDocumentsSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected LinkedDocumentsSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["LinkedDocuments"] != null)
                {
                    base.Tables.Add(new LinkedDocumentsDataTable(ds.Tables["LinkedDocuments"]));
                }
                if (ds.Tables["ChildDocuments"] != null)
                {
                    base.Tables.Add(new ChildDocumentsDataTable(ds.Tables["ChildDocuments"]));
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
        public LinkedDocumentsDataTable LinkedDocuments
        {
            get { return this.tableLinkedDocuments; }
        }

        public override DataSet Clone()
        {
            LinkedDocumentsSchema cln = (LinkedDocumentsSchema)base.Clone();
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
            this.tableLinkedDocuments = (LinkedDocumentsDataTable)base.Tables["LinkedDocuments"];
            if (initTable && this.tableLinkedDocuments != null)
            {
                this.tableLinkedDocuments.InitVars();
            }
            this.tableChildDocuments = (ChildDocumentsDataTable)base.Tables["ChildDocuments"];
            if (initTable && this.tableChildDocuments != null)
            {
                this.tableChildDocuments.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "LinkedDocumentsSchema";
            this.Namespace = "http://tempuri.org/LinkedDocumentsSchema.xsd";
            this.EnforceConstraints = true;
            this.tableLinkedDocuments = new LinkedDocumentsDataTable();
            base.Tables.Add(this.tableLinkedDocuments);
            this.tableChildDocuments = new ChildDocumentsDataTable();
            base.Tables.Add(this.tableChildDocuments);
        }

        public delegate void LinkedDocumentsRowChangeEventHandler(object sender, LinkedDocumentsRowChangeEvent e);

        /// <summary>The LinkedDocuments table.</summary>
        [Serializable]
        public partial class LinkedDocumentsDataTable : TypedTableBase<LinkedDocumentsRow>
        {

            public LinkedDocumentsDataTable()
            {
                this.TableName = "LinkedDocuments";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal LinkedDocumentsDataTable(DataTable table)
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

            protected LinkedDocumentsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public LinkedDocumentsRow this[int index]
            {
                get { return (LinkedDocumentsRow)this.Rows[index]; }
            }

            public event LinkedDocumentsRowChangeEventHandler LinkedDocumentsRowChanged;

            public void AddLinkedDocumentsRow(LinkedDocumentsRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                LinkedDocumentsDataTable cln = (LinkedDocumentsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new LinkedDocumentsDataTable();
            }

            internal void InitVars()
            {
            }

            /// <summary>The columns the linked documents' list shows (034 LinkedDocumentsComponent), and the id it opens.</summary>
            private void InitClass()
            {
                foreach (string column in new[] { "DocHeaderId:Guid", "Link:String", "Document:String", "Number:String", "Status:String", "Date:DateTime", "Total:Decimal" })
                    base.Columns.Add(column.Split(':')[0], Type.GetType("System." + column.Split(':')[1]));
            }

            public LinkedDocumentsRow NewLinkedDocumentsRow()
            {
                return (LinkedDocumentsRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LinkedDocumentsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(LinkedDocumentsRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.LinkedDocumentsRowChanged != null)
                {
                    this.LinkedDocumentsRowChanged(this, new LinkedDocumentsRowChangeEvent((LinkedDocumentsRow)e.Row, e.Action));
                }
            }

            public void RemoveLinkedDocumentsRow(LinkedDocumentsRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the LinkedDocuments table.</summary>
        public partial class LinkedDocumentsRow : DataRow
        {
            private LinkedDocumentsDataTable tableLinkedDocuments;

            internal LinkedDocumentsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableLinkedDocuments = (LinkedDocumentsDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a LinkedDocumentsRow.</summary>
        public class LinkedDocumentsRowChangeEvent : EventArgs
        {
            private LinkedDocumentsRow eventRow;
            private DataRowAction eventAction;

            public LinkedDocumentsRowChangeEvent(LinkedDocumentsRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public LinkedDocumentsRow Row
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
