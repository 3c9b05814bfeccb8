using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.InvAdjustment
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, InvAdjustmentAdd.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("InvAdjustmentAddSchema")]
    public partial class InvAdjustmentAddSchema : DataSet
    {
        private InvAdjustmentAddDataTable tableInvAdjustmentAdd;

        public InvAdjustmentAddSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected InvAdjustmentAddSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["InvAdjustmentAdd"] != null)
                {
                    base.Tables.Add(new InvAdjustmentAddDataTable(ds.Tables["InvAdjustmentAdd"]));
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
        public InvAdjustmentAddDataTable InvAdjustmentAdd
        {
            get { return this.tableInvAdjustmentAdd; }
        }

        public override DataSet Clone()
        {
            InvAdjustmentAddSchema cln = (InvAdjustmentAddSchema)base.Clone();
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
            this.tableInvAdjustmentAdd = (InvAdjustmentAddDataTable)base.Tables["InvAdjustmentAdd"];
            if (initTable && this.tableInvAdjustmentAdd != null)
            {
                this.tableInvAdjustmentAdd.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "InvAdjustmentAddSchema";
            this.Namespace = "http://tempuri.org/InvAdjustmentAddSchema.xsd";
            this.EnforceConstraints = true;
            this.tableInvAdjustmentAdd = new InvAdjustmentAddDataTable();
            base.Tables.Add(this.tableInvAdjustmentAdd);
        }

        public delegate void InvAdjustmentAddRowChangeEventHandler(object sender, InvAdjustmentAddRowChangeEvent e);

        /// <summary>The InvAdjustmentAdd table.</summary>
        [Serializable]
        public partial class InvAdjustmentAddDataTable : TypedTableBase<InvAdjustmentAddRow>
        {

            public InvAdjustmentAddDataTable()
            {
                this.TableName = "InvAdjustmentAdd";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal InvAdjustmentAddDataTable(DataTable table)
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

            protected InvAdjustmentAddDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public InvAdjustmentAddRow this[int index]
            {
                get { return (InvAdjustmentAddRow)this.Rows[index]; }
            }

            public event InvAdjustmentAddRowChangeEventHandler InvAdjustmentAddRowChanged;

            public void AddInvAdjustmentAddRow(InvAdjustmentAddRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                InvAdjustmentAddDataTable cln = (InvAdjustmentAddDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new InvAdjustmentAddDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public InvAdjustmentAddRow NewInvAdjustmentAddRow()
            {
                return (InvAdjustmentAddRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InvAdjustmentAddRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(InvAdjustmentAddRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.InvAdjustmentAddRowChanged != null)
                {
                    this.InvAdjustmentAddRowChanged(this, new InvAdjustmentAddRowChangeEvent((InvAdjustmentAddRow)e.Row, e.Action));
                }
            }

            public void RemoveInvAdjustmentAddRow(InvAdjustmentAddRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the InvAdjustmentAdd table.</summary>
        public partial class InvAdjustmentAddRow : DataRow
        {
            private InvAdjustmentAddDataTable tableInvAdjustmentAdd;

            internal InvAdjustmentAddRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableInvAdjustmentAdd = (InvAdjustmentAddDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a InvAdjustmentAddRow.</summary>
        public class InvAdjustmentAddRowChangeEvent : EventArgs
        {
            private InvAdjustmentAddRow eventRow;
            private DataRowAction eventAction;

            public InvAdjustmentAddRowChangeEvent(InvAdjustmentAddRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public InvAdjustmentAddRow Row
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
