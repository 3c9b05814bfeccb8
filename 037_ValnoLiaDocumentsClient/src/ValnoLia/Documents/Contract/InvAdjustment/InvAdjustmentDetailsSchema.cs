using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.InvAdjustment
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as the service contract only read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("InvAdjustmentDetailsSchema")]
    public partial class InvAdjustmentDetailsSchema : DataSet
    {
        private InvAdjustmentDetailsDataTable tableInvAdjustmentDetails;

        public InvAdjustmentDetailsSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected InvAdjustmentDetailsSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["InvAdjustmentDetails"] != null)
                {
                    base.Tables.Add(new InvAdjustmentDetailsDataTable(ds.Tables["InvAdjustmentDetails"]));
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
        public InvAdjustmentDetailsDataTable InvAdjustmentDetails
        {
            get { return this.tableInvAdjustmentDetails; }
        }

        public override DataSet Clone()
        {
            InvAdjustmentDetailsSchema cln = (InvAdjustmentDetailsSchema)base.Clone();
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
            this.tableInvAdjustmentDetails = (InvAdjustmentDetailsDataTable)base.Tables["InvAdjustmentDetails"];
            if (initTable && this.tableInvAdjustmentDetails != null)
            {
                this.tableInvAdjustmentDetails.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "InvAdjustmentDetailsSchema";
            this.Namespace = "http://tempuri.org/InvAdjustmentDetailsSchema.xsd";
            this.EnforceConstraints = true;
            this.tableInvAdjustmentDetails = new InvAdjustmentDetailsDataTable();
            base.Tables.Add(this.tableInvAdjustmentDetails);
        }

        public delegate void InvAdjustmentDetailsRowChangeEventHandler(object sender, InvAdjustmentDetailsRowChangeEvent e);

        /// <summary>The InvAdjustmentDetails table.</summary>
        [Serializable]
        public partial class InvAdjustmentDetailsDataTable : TypedTableBase<InvAdjustmentDetailsRow>
        {

            public InvAdjustmentDetailsDataTable()
            {
                this.TableName = "InvAdjustmentDetails";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal InvAdjustmentDetailsDataTable(DataTable table)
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

            protected InvAdjustmentDetailsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public InvAdjustmentDetailsRow this[int index]
            {
                get { return (InvAdjustmentDetailsRow)this.Rows[index]; }
            }

            public event InvAdjustmentDetailsRowChangeEventHandler InvAdjustmentDetailsRowChanged;

            public void AddInvAdjustmentDetailsRow(InvAdjustmentDetailsRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                InvAdjustmentDetailsDataTable cln = (InvAdjustmentDetailsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new InvAdjustmentDetailsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public InvAdjustmentDetailsRow NewInvAdjustmentDetailsRow()
            {
                return (InvAdjustmentDetailsRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InvAdjustmentDetailsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(InvAdjustmentDetailsRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.InvAdjustmentDetailsRowChanged != null)
                {
                    this.InvAdjustmentDetailsRowChanged(this, new InvAdjustmentDetailsRowChangeEvent((InvAdjustmentDetailsRow)e.Row, e.Action));
                }
            }

            public void RemoveInvAdjustmentDetailsRow(InvAdjustmentDetailsRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the InvAdjustmentDetails table.</summary>
        public partial class InvAdjustmentDetailsRow : DataRow
        {
            private InvAdjustmentDetailsDataTable tableInvAdjustmentDetails;

            internal InvAdjustmentDetailsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableInvAdjustmentDetails = (InvAdjustmentDetailsDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a InvAdjustmentDetailsRow.</summary>
        public class InvAdjustmentDetailsRowChangeEvent : EventArgs
        {
            private InvAdjustmentDetailsRow eventRow;
            private DataRowAction eventAction;

            public InvAdjustmentDetailsRowChangeEvent(InvAdjustmentDetailsRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public InvAdjustmentDetailsRow Row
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
