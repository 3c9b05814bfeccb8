using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.StockMaintenance
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as OpenDocumentFacade.cs, StockMaintenanceDocument.cs, DataSetFactory.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("StockMaintenanceSchema")]
    public partial class StockMaintenanceSchema : DataSet
    {
        private StockMaintenanceDataTable tableStockMaintenance;

        public StockMaintenanceSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected StockMaintenanceSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["StockMaintenance"] != null)
                {
                    base.Tables.Add(new StockMaintenanceDataTable(ds.Tables["StockMaintenance"]));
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
        public StockMaintenanceDataTable StockMaintenance
        {
            get { return this.tableStockMaintenance; }
        }

        public override DataSet Clone()
        {
            StockMaintenanceSchema cln = (StockMaintenanceSchema)base.Clone();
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
            this.tableStockMaintenance = (StockMaintenanceDataTable)base.Tables["StockMaintenance"];
            if (initTable && this.tableStockMaintenance != null)
            {
                this.tableStockMaintenance.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "StockMaintenanceSchema";
            this.Namespace = "http://tempuri.org/StockMaintenanceSchema.xsd";
            this.EnforceConstraints = true;
            this.tableStockMaintenance = new StockMaintenanceDataTable();
            base.Tables.Add(this.tableStockMaintenance);
        }

        public delegate void StockMaintenanceRowChangeEventHandler(object sender, StockMaintenanceRowChangeEvent e);

        /// <summary>The StockMaintenance table.</summary>
        [Serializable]
        public partial class StockMaintenanceDataTable : TypedTableBase<StockMaintenanceRow>
        {

            public StockMaintenanceDataTable()
            {
                this.TableName = "StockMaintenance";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal StockMaintenanceDataTable(DataTable table)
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

            protected StockMaintenanceDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public StockMaintenanceRow this[int index]
            {
                get { return (StockMaintenanceRow)this.Rows[index]; }
            }

            public event StockMaintenanceRowChangeEventHandler StockMaintenanceRowChanged;

            public void AddStockMaintenanceRow(StockMaintenanceRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                StockMaintenanceDataTable cln = (StockMaintenanceDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new StockMaintenanceDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public StockMaintenanceRow NewStockMaintenanceRow()
            {
                return (StockMaintenanceRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new StockMaintenanceRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(StockMaintenanceRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.StockMaintenanceRowChanged != null)
                {
                    this.StockMaintenanceRowChanged(this, new StockMaintenanceRowChangeEvent((StockMaintenanceRow)e.Row, e.Action));
                }
            }

            public void RemoveStockMaintenanceRow(StockMaintenanceRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the StockMaintenance table.</summary>
        public partial class StockMaintenanceRow : DataRow
        {
            private StockMaintenanceDataTable tableStockMaintenance;

            internal StockMaintenanceRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableStockMaintenance = (StockMaintenanceDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a StockMaintenanceRow.</summary>
        public class StockMaintenanceRowChangeEvent : EventArgs
        {
            private StockMaintenanceRow eventRow;
            private DataRowAction eventAction;

            public StockMaintenanceRowChangeEvent(StockMaintenanceRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public StockMaintenanceRow Row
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
