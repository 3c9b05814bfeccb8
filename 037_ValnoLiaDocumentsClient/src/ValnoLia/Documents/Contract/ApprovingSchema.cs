using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, PurchaseOrderApproving.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ApprovingSchema")]
    public partial class ApprovingSchema : DataSet
    {
        private ApprovingDataTable tableApproving;

        public ApprovingSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ApprovingSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["Approving"] != null)
                {
                    base.Tables.Add(new ApprovingDataTable(ds.Tables["Approving"]));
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
        public ApprovingDataTable Approving
        {
            get { return this.tableApproving; }
        }

        public override DataSet Clone()
        {
            ApprovingSchema cln = (ApprovingSchema)base.Clone();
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
            this.tableApproving = (ApprovingDataTable)base.Tables["Approving"];
            if (initTable && this.tableApproving != null)
            {
                this.tableApproving.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ApprovingSchema";
            this.Namespace = "http://tempuri.org/ApprovingSchema.xsd";
            this.EnforceConstraints = true;
            this.tableApproving = new ApprovingDataTable();
            base.Tables.Add(this.tableApproving);
        }

        public delegate void ApprovingRowChangeEventHandler(object sender, ApprovingRowChangeEvent e);

        /// <summary>The Approving table.</summary>
        [Serializable]
        public partial class ApprovingDataTable : TypedTableBase<ApprovingRow>
        {

            public ApprovingDataTable()
            {
                this.TableName = "Approving";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ApprovingDataTable(DataTable table)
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

            protected ApprovingDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ApprovingRow this[int index]
            {
                get { return (ApprovingRow)this.Rows[index]; }
            }

            public event ApprovingRowChangeEventHandler ApprovingRowChanged;

            public void AddApprovingRow(ApprovingRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ApprovingDataTable cln = (ApprovingDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ApprovingDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public ApprovingRow NewApprovingRow()
            {
                return (ApprovingRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ApprovingRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ApprovingRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ApprovingRowChanged != null)
                {
                    this.ApprovingRowChanged(this, new ApprovingRowChangeEvent((ApprovingRow)e.Row, e.Action));
                }
            }

            public void RemoveApprovingRow(ApprovingRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the Approving table.</summary>
        public partial class ApprovingRow : DataRow
        {
            private ApprovingDataTable tableApproving;

            internal ApprovingRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableApproving = (ApprovingDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a ApprovingRow.</summary>
        public class ApprovingRowChangeEvent : EventArgs
        {
            private ApprovingRow eventRow;
            private DataRowAction eventAction;

            public ApprovingRowChangeEvent(ApprovingRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ApprovingRow Row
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
