using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.Store_Transfer
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, STApproval.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("STApprovalSchema")]
    public partial class STApprovalSchema : DataSet
    {
        private STApprovalDataTable tableSTApproval;

        public STApprovalSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected STApprovalSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["STApproval"] != null)
                {
                    base.Tables.Add(new STApprovalDataTable(ds.Tables["STApproval"]));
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
        public STApprovalDataTable STApproval
        {
            get { return this.tableSTApproval; }
        }

        public override DataSet Clone()
        {
            STApprovalSchema cln = (STApprovalSchema)base.Clone();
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
            this.tableSTApproval = (STApprovalDataTable)base.Tables["STApproval"];
            if (initTable && this.tableSTApproval != null)
            {
                this.tableSTApproval.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "STApprovalSchema";
            this.Namespace = "http://tempuri.org/STApprovalSchema.xsd";
            this.EnforceConstraints = true;
            this.tableSTApproval = new STApprovalDataTable();
            base.Tables.Add(this.tableSTApproval);
        }

        public delegate void STApprovalRowChangeEventHandler(object sender, STApprovalRowChangeEvent e);

        /// <summary>The STApproval table.</summary>
        [Serializable]
        public partial class STApprovalDataTable : TypedTableBase<STApprovalRow>
        {

            public STApprovalDataTable()
            {
                this.TableName = "STApproval";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal STApprovalDataTable(DataTable table)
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

            protected STApprovalDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public STApprovalRow this[int index]
            {
                get { return (STApprovalRow)this.Rows[index]; }
            }

            public event STApprovalRowChangeEventHandler STApprovalRowChanged;

            public void AddSTApprovalRow(STApprovalRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                STApprovalDataTable cln = (STApprovalDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new STApprovalDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public STApprovalRow NewSTApprovalRow()
            {
                return (STApprovalRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new STApprovalRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(STApprovalRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.STApprovalRowChanged != null)
                {
                    this.STApprovalRowChanged(this, new STApprovalRowChangeEvent((STApprovalRow)e.Row, e.Action));
                }
            }

            public void RemoveSTApprovalRow(STApprovalRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the STApproval table.</summary>
        public partial class STApprovalRow : DataRow
        {
            private STApprovalDataTable tableSTApproval;

            internal STApprovalRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableSTApproval = (STApprovalDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a STApprovalRow.</summary>
        public class STApprovalRowChangeEvent : EventArgs
        {
            private STApprovalRow eventRow;
            private DataRowAction eventAction;

            public STApprovalRowChangeEvent(STApprovalRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public STApprovalRow Row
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
