using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.ImportSlip
{
    /// <summary>
    /// The import slip templates of ITemplateManager; the Template table as the parser and the template chooser read it (name and template XML).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("TemplateSchema")]
    public partial class TemplateSchema : DataSet
    {
        private TemplateDataTable tableTemplate;

        public TemplateSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected TemplateSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["Template"] != null)
                {
                    base.Tables.Add(new TemplateDataTable(ds.Tables["Template"]));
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
        public TemplateDataTable Template
        {
            get { return this.tableTemplate; }
        }

        public override DataSet Clone()
        {
            TemplateSchema cln = (TemplateSchema)base.Clone();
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
            this.tableTemplate = (TemplateDataTable)base.Tables["Template"];
            if (initTable && this.tableTemplate != null)
            {
                this.tableTemplate.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "TemplateSchema";
            this.Namespace = "http://tempuri.org/TemplateSchema.xsd";
            this.EnforceConstraints = true;
            this.tableTemplate = new TemplateDataTable();
            base.Tables.Add(this.tableTemplate);
        }

        public delegate void TemplateRowChangeEventHandler(object sender, TemplateRowChangeEvent e);

        /// <summary>The Template table.</summary>
        [Serializable]
        public partial class TemplateDataTable : TypedTableBase<TemplateRow>
        {
            private DataColumn columnTemplateID;
            private DataColumn columnTemplateName;
            private DataColumn columnXML;

            public TemplateDataTable()
            {
                this.TableName = "Template";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal TemplateDataTable(DataTable table)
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

            protected TemplateDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn TemplateNameColumn
            {
                get { return this.columnTemplateName; }
            }

            public DataColumn XMLColumn
            {
                get { return this.columnXML; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public TemplateRow this[int index]
            {
                get { return (TemplateRow)this.Rows[index]; }
            }

            public event TemplateRowChangeEventHandler TemplateRowChanged;

            public void AddTemplateRow(TemplateRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                TemplateDataTable cln = (TemplateDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new TemplateDataTable();
            }

            internal void InitVars()
            {
                this.columnTemplateID = base.Columns["TemplateID"];
                this.columnTemplateName = base.Columns["TemplateName"];
                this.columnXML = base.Columns["XML"];
            }

            private void InitClass()
            {
                this.columnTemplateID = new DataColumn("TemplateID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnTemplateID);
                this.columnTemplateName = new DataColumn("TemplateName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTemplateName);
                this.columnXML = new DataColumn("XML", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnXML);
            }

            public TemplateRow NewTemplateRow()
            {
                return (TemplateRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TemplateRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TemplateRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.TemplateRowChanged != null)
                {
                    this.TemplateRowChanged(this, new TemplateRowChangeEvent((TemplateRow)e.Row, e.Action));
                }
            }

            public void RemoveTemplateRow(TemplateRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the Template table.</summary>
        public partial class TemplateRow : DataRow
        {
            private TemplateDataTable tableTemplate;

            internal TemplateRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableTemplate = (TemplateDataTable)this.Table;
            }

            public string TemplateName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableTemplate.TemplateNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TemplateName' in table 'Template' is DBNull.", e);
                    }
                }
                set { this[this.tableTemplate.TemplateNameColumn] = value; }
            }

            public bool IsTemplateNameNull()
            {
                return this.IsNull(this.tableTemplate.TemplateNameColumn);
            }

            public void SetTemplateNameNull()
            {
                this[this.tableTemplate.TemplateNameColumn] = Convert.DBNull;
            }

            public string XML
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableTemplate.XMLColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'XML' in table 'Template' is DBNull.", e);
                    }
                }
                set { this[this.tableTemplate.XMLColumn] = value; }
            }

            public bool IsXMLNull()
            {
                return this.IsNull(this.tableTemplate.XMLColumn);
            }

            public void SetXMLNull()
            {
                this[this.tableTemplate.XMLColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a TemplateRow.</summary>
        public class TemplateRowChangeEvent : EventArgs
        {
            private TemplateRow eventRow;
            private DataRowAction eventAction;

            public TemplateRowChangeEvent(TemplateRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public TemplateRow Row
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
