using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.SelectDocuments
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as DocumentFinderManager.cs, DocumentFinderFacade.cs, ExportQuestionForm.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("CommonDocumentSchema")]
    public partial class CommonDocumentSchema : DataSet
    {
        private CommonDocumentDataTable tableCommonDocument;

        public CommonDocumentSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected CommonDocumentSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["CommonDocument"] != null)
                {
                    base.Tables.Add(new CommonDocumentDataTable(ds.Tables["CommonDocument"]));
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
        public CommonDocumentDataTable CommonDocument
        {
            get { return this.tableCommonDocument; }
        }

        public override DataSet Clone()
        {
            CommonDocumentSchema cln = (CommonDocumentSchema)base.Clone();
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
            this.tableCommonDocument = (CommonDocumentDataTable)base.Tables["CommonDocument"];
            if (initTable && this.tableCommonDocument != null)
            {
                this.tableCommonDocument.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "CommonDocumentSchema";
            this.Namespace = "http://tempuri.org/CommonDocumentSchema.xsd";
            this.EnforceConstraints = true;
            this.tableCommonDocument = new CommonDocumentDataTable();
            base.Tables.Add(this.tableCommonDocument);
        }

        public delegate void CommonDocumentRowChangeEventHandler(object sender, CommonDocumentRowChangeEvent e);

        /// <summary>The CommonDocument table.</summary>
        [Serializable]
        public partial class CommonDocumentDataTable : TypedTableBase<CommonDocumentRow>
        {
            private DataColumn columnDocumentTypeId;
            private DataColumn columnDocumentNumber;
            private DataColumn columnID;

            public CommonDocumentDataTable()
            {
                this.TableName = "CommonDocument";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal CommonDocumentDataTable(DataTable table)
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

            protected CommonDocumentDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn DocumentTypeIdColumn
            {
                get { return this.columnDocumentTypeId; }
            }

            public DataColumn DocumentNumberColumn
            {
                get { return this.columnDocumentNumber; }
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public CommonDocumentRow this[int index]
            {
                get { return (CommonDocumentRow)this.Rows[index]; }
            }

            public event CommonDocumentRowChangeEventHandler CommonDocumentRowChanged;

            public void AddCommonDocumentRow(CommonDocumentRow row)
            {
                this.Rows.Add(row);
            }

            public CommonDocumentRow AddCommonDocumentRow(int DocumentTypeId, string DocumentNumber, string ID)
            {
                CommonDocumentRow rowCommonDocumentRow = (CommonDocumentRow)this.NewRow();
                object[] columnValuesArray = new object[] { DocumentTypeId, DocumentNumber, ID };
                rowCommonDocumentRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCommonDocumentRow);
                return rowCommonDocumentRow;
            }

            public override DataTable Clone()
            {
                CommonDocumentDataTable cln = (CommonDocumentDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new CommonDocumentDataTable();
            }

            internal void InitVars()
            {
                this.columnDocumentTypeId = base.Columns["DocumentTypeId"];
                this.columnDocumentNumber = base.Columns["DocumentNumber"];
                this.columnID = base.Columns["ID"];
            }

            private void InitClass()
            {
                this.columnDocumentTypeId = new DataColumn("DocumentTypeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDocumentTypeId);
                this.columnDocumentNumber = new DataColumn("DocumentNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDocumentNumber);
                this.columnID = new DataColumn("ID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnID);
            }

            public CommonDocumentRow NewCommonDocumentRow()
            {
                return (CommonDocumentRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CommonDocumentRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CommonDocumentRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.CommonDocumentRowChanged != null)
                {
                    this.CommonDocumentRowChanged(this, new CommonDocumentRowChangeEvent((CommonDocumentRow)e.Row, e.Action));
                }
            }

            public void RemoveCommonDocumentRow(CommonDocumentRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the CommonDocument table.</summary>
        public partial class CommonDocumentRow : DataRow
        {
            private CommonDocumentDataTable tableCommonDocument;

            internal CommonDocumentRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableCommonDocument = (CommonDocumentDataTable)this.Table;
            }

            public int DocumentTypeId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableCommonDocument.DocumentTypeIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DocumentTypeId' in table 'CommonDocument' is DBNull.", e);
                    }
                }
                set { this[this.tableCommonDocument.DocumentTypeIdColumn] = value; }
            }

            public string DocumentNumber
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableCommonDocument.DocumentNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DocumentNumber' in table 'CommonDocument' is DBNull.", e);
                    }
                }
                set { this[this.tableCommonDocument.DocumentNumberColumn] = value; }
            }

            public string ID
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableCommonDocument.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'CommonDocument' is DBNull.", e);
                    }
                }
                set { this[this.tableCommonDocument.IDColumn] = value; }
            }

            public bool IsDocumentTypeIdNull()
            {
                return this.IsNull(this.tableCommonDocument.DocumentTypeIdColumn);
            }

            public void SetDocumentTypeIdNull()
            {
                this[this.tableCommonDocument.DocumentTypeIdColumn] = Convert.DBNull;
            }

            public bool IsDocumentNumberNull()
            {
                return this.IsNull(this.tableCommonDocument.DocumentNumberColumn);
            }

            public void SetDocumentNumberNull()
            {
                this[this.tableCommonDocument.DocumentNumberColumn] = Convert.DBNull;
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableCommonDocument.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableCommonDocument.IDColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a CommonDocumentRow.</summary>
        public class CommonDocumentRowChangeEvent : EventArgs
        {
            private CommonDocumentRow eventRow;
            private DataRowAction eventAction;

            public CommonDocumentRowChangeEvent(CommonDocumentRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CommonDocumentRow Row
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
