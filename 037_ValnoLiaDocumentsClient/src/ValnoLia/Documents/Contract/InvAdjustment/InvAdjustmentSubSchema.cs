using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.InvAdjustment
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, InvAdjustmentSub.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("InvAdjustmentSubSchema")]
    public partial class InvAdjustmentSubSchema : DataSet
    {
        private InvAdjustmentSubDataTable tableInvAdjustmentSub;

        public InvAdjustmentSubSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected InvAdjustmentSubSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["InvAdjustmentSub"] != null)
                {
                    base.Tables.Add(new InvAdjustmentSubDataTable(ds.Tables["InvAdjustmentSub"]));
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
        public InvAdjustmentSubDataTable InvAdjustmentSub
        {
            get { return this.tableInvAdjustmentSub; }
        }

        public override DataSet Clone()
        {
            InvAdjustmentSubSchema cln = (InvAdjustmentSubSchema)base.Clone();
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
            this.tableInvAdjustmentSub = (InvAdjustmentSubDataTable)base.Tables["InvAdjustmentSub"];
            if (initTable && this.tableInvAdjustmentSub != null)
            {
                this.tableInvAdjustmentSub.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "InvAdjustmentSubSchema";
            this.Namespace = "http://tempuri.org/InvAdjustmentSubSchema.xsd";
            this.EnforceConstraints = true;
            this.tableInvAdjustmentSub = new InvAdjustmentSubDataTable();
            base.Tables.Add(this.tableInvAdjustmentSub);
        }

        public delegate void InvAdjustmentSubRowChangeEventHandler(object sender, InvAdjustmentSubRowChangeEvent e);

        /// <summary>The InvAdjustmentSub table.</summary>
        [Serializable]
        public partial class InvAdjustmentSubDataTable : TypedTableBase<InvAdjustmentSubRow>
        {

            public InvAdjustmentSubDataTable()
            {
                this.TableName = "InvAdjustmentSub";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal InvAdjustmentSubDataTable(DataTable table)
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

            protected InvAdjustmentSubDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public InvAdjustmentSubRow this[int index]
            {
                get { return (InvAdjustmentSubRow)this.Rows[index]; }
            }

            public event InvAdjustmentSubRowChangeEventHandler InvAdjustmentSubRowChanged;

            public void AddInvAdjustmentSubRow(InvAdjustmentSubRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                InvAdjustmentSubDataTable cln = (InvAdjustmentSubDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new InvAdjustmentSubDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public InvAdjustmentSubRow NewInvAdjustmentSubRow()
            {
                return (InvAdjustmentSubRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InvAdjustmentSubRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(InvAdjustmentSubRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.InvAdjustmentSubRowChanged != null)
                {
                    this.InvAdjustmentSubRowChanged(this, new InvAdjustmentSubRowChangeEvent((InvAdjustmentSubRow)e.Row, e.Action));
                }
            }

            public void RemoveInvAdjustmentSubRow(InvAdjustmentSubRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the InvAdjustmentSub table.</summary>
        public partial class InvAdjustmentSubRow : DataRow
        {
            private InvAdjustmentSubDataTable tableInvAdjustmentSub;

            internal InvAdjustmentSubRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableInvAdjustmentSub = (InvAdjustmentSubDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a InvAdjustmentSubRow.</summary>
        public class InvAdjustmentSubRowChangeEvent : EventArgs
        {
            private InvAdjustmentSubRow eventRow;
            private DataRowAction eventAction;

            public InvAdjustmentSubRowChangeEvent(InvAdjustmentSubRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public InvAdjustmentSubRow Row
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
