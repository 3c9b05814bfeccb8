using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.EmployeeScheduling.Contract
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as ESServerManager.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ConflictFilterSchema")]
    public partial class ConflictFilterSchema : DataSet
    {
        private ConflictFilterDataTable tableConflictFilter;

        public ConflictFilterSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ConflictFilterSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ConflictFilter"] != null)
                {
                    base.Tables.Add(new ConflictFilterDataTable(ds.Tables["ConflictFilter"]));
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
        public ConflictFilterDataTable ConflictFilter
        {
            get { return this.tableConflictFilter; }
        }

        public override DataSet Clone()
        {
            ConflictFilterSchema cln = (ConflictFilterSchema)base.Clone();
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
            this.tableConflictFilter = (ConflictFilterDataTable)base.Tables["ConflictFilter"];
            if (initTable && this.tableConflictFilter != null)
            {
                this.tableConflictFilter.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ConflictFilterSchema";
            this.Namespace = "http://tempuri.org/ConflictFilterSchema.xsd";
            this.EnforceConstraints = true;
            this.tableConflictFilter = new ConflictFilterDataTable();
            base.Tables.Add(this.tableConflictFilter);
        }

        public delegate void ConflictFilterRowChangeEventHandler(object sender, ConflictFilterRowChangeEvent e);

        /// <summary>The ConflictFilter table.</summary>
        [Serializable]
        public partial class ConflictFilterDataTable : TypedTableBase<ConflictFilterRow>
        {

            public ConflictFilterDataTable()
            {
                this.TableName = "ConflictFilter";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ConflictFilterDataTable(DataTable table)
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

            protected ConflictFilterDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ConflictFilterRow this[int index]
            {
                get { return (ConflictFilterRow)this.Rows[index]; }
            }

            public event ConflictFilterRowChangeEventHandler ConflictFilterRowChanged;

            public void AddConflictFilterRow(ConflictFilterRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ConflictFilterDataTable cln = (ConflictFilterDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ConflictFilterDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public ConflictFilterRow NewConflictFilterRow()
            {
                return (ConflictFilterRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ConflictFilterRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ConflictFilterRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ConflictFilterRowChanged != null)
                {
                    this.ConflictFilterRowChanged(this, new ConflictFilterRowChangeEvent((ConflictFilterRow)e.Row, e.Action));
                }
            }

            public void RemoveConflictFilterRow(ConflictFilterRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ConflictFilter table.</summary>
        public partial class ConflictFilterRow : DataRow
        {
            private ConflictFilterDataTable tableConflictFilter;

            internal ConflictFilterRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableConflictFilter = (ConflictFilterDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a ConflictFilterRow.</summary>
        public class ConflictFilterRowChangeEvent : EventArgs
        {
            private ConflictFilterRow eventRow;
            private DataRowAction eventAction;

            public ConflictFilterRowChangeEvent(ConflictFilterRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ConflictFilterRow Row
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
