using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.StockUnlinkLots
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as StockUnlinkLotsManager.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("StockUnlinkLotsSchema")]
    public partial class StockUnlinkLotsSchema : DataSet
    {
        private StockUnlinkLotsDataTable tableStockUnlinkLots;

        public StockUnlinkLotsSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected StockUnlinkLotsSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["StockUnlinkLots"] != null)
                {
                    base.Tables.Add(new StockUnlinkLotsDataTable(ds.Tables["StockUnlinkLots"]));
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
        public StockUnlinkLotsDataTable StockUnlinkLots
        {
            get { return this.tableStockUnlinkLots; }
        }

        public override DataSet Clone()
        {
            StockUnlinkLotsSchema cln = (StockUnlinkLotsSchema)base.Clone();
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
            this.tableStockUnlinkLots = (StockUnlinkLotsDataTable)base.Tables["StockUnlinkLots"];
            if (initTable && this.tableStockUnlinkLots != null)
            {
                this.tableStockUnlinkLots.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "StockUnlinkLotsSchema";
            this.Namespace = "http://tempuri.org/StockUnlinkLotsSchema.xsd";
            this.EnforceConstraints = true;
            this.tableStockUnlinkLots = new StockUnlinkLotsDataTable();
            base.Tables.Add(this.tableStockUnlinkLots);
        }

        public delegate void StockUnlinkLotsRowChangeEventHandler(object sender, StockUnlinkLotsRowChangeEvent e);

        /// <summary>The StockUnlinkLots table.</summary>
        [Serializable]
        public partial class StockUnlinkLotsDataTable : TypedTableBase<StockUnlinkLotsRow>
        {

            public StockUnlinkLotsDataTable()
            {
                this.TableName = "StockUnlinkLots";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal StockUnlinkLotsDataTable(DataTable table)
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

            protected StockUnlinkLotsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public StockUnlinkLotsRow this[int index]
            {
                get { return (StockUnlinkLotsRow)this.Rows[index]; }
            }

            public event StockUnlinkLotsRowChangeEventHandler StockUnlinkLotsRowChanged;

            public void AddStockUnlinkLotsRow(StockUnlinkLotsRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                StockUnlinkLotsDataTable cln = (StockUnlinkLotsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new StockUnlinkLotsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public StockUnlinkLotsRow NewStockUnlinkLotsRow()
            {
                return (StockUnlinkLotsRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new StockUnlinkLotsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(StockUnlinkLotsRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.StockUnlinkLotsRowChanged != null)
                {
                    this.StockUnlinkLotsRowChanged(this, new StockUnlinkLotsRowChangeEvent((StockUnlinkLotsRow)e.Row, e.Action));
                }
            }

            public void RemoveStockUnlinkLotsRow(StockUnlinkLotsRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the StockUnlinkLots table.</summary>
        public partial class StockUnlinkLotsRow : DataRow
        {
            private StockUnlinkLotsDataTable tableStockUnlinkLots;

            internal StockUnlinkLotsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableStockUnlinkLots = (StockUnlinkLotsDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a StockUnlinkLotsRow.</summary>
        public class StockUnlinkLotsRowChangeEvent : EventArgs
        {
            private StockUnlinkLotsRow eventRow;
            private DataRowAction eventAction;

            public StockUnlinkLotsRowChangeEvent(StockUnlinkLotsRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public StockUnlinkLotsRow Row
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
