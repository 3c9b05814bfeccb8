using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.ImportSlip
{
    /// <summary>
    /// Request of ITemplateManager.ProductLookup: the receiving store and sender vendor (Common) and one row per imported serial with the vendor SKU, ESN and SIM (SKUs), as ParserEngine fills it.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ProductLookupRequest")]
    public partial class ProductLookupRequest : DataSet
    {
        private CommonDataTable tableCommon;
        private SKUsDataTable tableSKUs;

        public ProductLookupRequest()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProductLookupRequest(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["Common"] != null)
                {
                    base.Tables.Add(new CommonDataTable(ds.Tables["Common"]));
                }
                if (ds.Tables["SKUs"] != null)
                {
                    base.Tables.Add(new SKUsDataTable(ds.Tables["SKUs"]));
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
        public CommonDataTable Common
        {
            get { return this.tableCommon; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SKUsDataTable SKUs
        {
            get { return this.tableSKUs; }
        }

        public override DataSet Clone()
        {
            ProductLookupRequest cln = (ProductLookupRequest)base.Clone();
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
            this.tableCommon = (CommonDataTable)base.Tables["Common"];
            if (initTable && this.tableCommon != null)
            {
                this.tableCommon.InitVars();
            }
            this.tableSKUs = (SKUsDataTable)base.Tables["SKUs"];
            if (initTable && this.tableSKUs != null)
            {
                this.tableSKUs.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProductLookupRequest";
            this.Namespace = "http://tempuri.org/ProductLookupRequest.xsd";
            this.EnforceConstraints = true;
            this.tableCommon = new CommonDataTable();
            base.Tables.Add(this.tableCommon);
            this.tableSKUs = new SKUsDataTable();
            base.Tables.Add(this.tableSKUs);
        }

        public delegate void CommonRowChangeEventHandler(object sender, CommonRowChangeEvent e);

        /// <summary>The Common table.</summary>
        [Serializable]
        public partial class CommonDataTable : TypedTableBase<CommonRow>
        {
            private DataColumn columnReceiverCode;
            private DataColumn columnSenderCode;

            public CommonDataTable()
            {
                this.TableName = "Common";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal CommonDataTable(DataTable table)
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

            protected CommonDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public CommonRow this[int index]
            {
                get { return (CommonRow)this.Rows[index]; }
            }

            public event CommonRowChangeEventHandler CommonRowChanged;

            public void AddCommonRow(CommonRow row)
            {
                this.Rows.Add(row);
            }

            public CommonRow AddCommonRow(int ReceiverCode, string SenderCode)
            {
                CommonRow row = (CommonRow)this.NewRow();
                row.ItemArray = new object[] { ReceiverCode, SenderCode };
                this.Rows.Add(row);
                return row;
            }

            public override DataTable Clone()
            {
                CommonDataTable cln = (CommonDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new CommonDataTable();
            }

            internal void InitVars()
            {
                this.columnReceiverCode = base.Columns["ReceiverCode"];
                this.columnSenderCode = base.Columns["SenderCode"];
            }

            private void InitClass()
            {
                this.columnReceiverCode = new DataColumn("ReceiverCode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnReceiverCode);
                this.columnSenderCode = new DataColumn("SenderCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSenderCode);
            }

            public CommonRow NewCommonRow()
            {
                return (CommonRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CommonRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CommonRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.CommonRowChanged != null)
                {
                    this.CommonRowChanged(this, new CommonRowChangeEvent((CommonRow)e.Row, e.Action));
                }
            }

            public void RemoveCommonRow(CommonRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the Common table.</summary>
        public partial class CommonRow : DataRow
        {
            private CommonDataTable tableCommon;

            internal CommonRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableCommon = (CommonDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a CommonRow.</summary>
        public class CommonRowChangeEvent : EventArgs
        {
            private CommonRow eventRow;
            private DataRowAction eventAction;

            public CommonRowChangeEvent(CommonRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CommonRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        public delegate void SKUsRowChangeEventHandler(object sender, SKUsRowChangeEvent e);

        /// <summary>The SKUs table.</summary>
        [Serializable]
        public partial class SKUsDataTable : TypedTableBase<SKUsRow>
        {
            private DataColumn columnSKU;
            private DataColumn columnESN;
            private DataColumn columnSIM;

            public SKUsDataTable()
            {
                this.TableName = "SKUs";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal SKUsDataTable(DataTable table)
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

            protected SKUsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public SKUsRow this[int index]
            {
                get { return (SKUsRow)this.Rows[index]; }
            }

            public event SKUsRowChangeEventHandler SKUsRowChanged;

            public void AddSKUsRow(SKUsRow row)
            {
                this.Rows.Add(row);
            }

            public SKUsRow AddSKUsRow(string SKU, string ESN, string SIM)
            {
                SKUsRow row = (SKUsRow)this.NewRow();
                row.ItemArray = new object[] { SKU, ESN, SIM };
                this.Rows.Add(row);
                return row;
            }

            public override DataTable Clone()
            {
                SKUsDataTable cln = (SKUsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new SKUsDataTable();
            }

            internal void InitVars()
            {
                this.columnSKU = base.Columns["SKU"];
                this.columnESN = base.Columns["ESN"];
                this.columnSIM = base.Columns["SIM"];
            }

            private void InitClass()
            {
                this.columnSKU = new DataColumn("SKU", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSKU);
                this.columnESN = new DataColumn("ESN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnESN);
                this.columnSIM = new DataColumn("SIM", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSIM);
            }

            public SKUsRow NewSKUsRow()
            {
                return (SKUsRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SKUsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(SKUsRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.SKUsRowChanged != null)
                {
                    this.SKUsRowChanged(this, new SKUsRowChangeEvent((SKUsRow)e.Row, e.Action));
                }
            }

            public void RemoveSKUsRow(SKUsRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the SKUs table.</summary>
        public partial class SKUsRow : DataRow
        {
            private SKUsDataTable tableSKUs;

            internal SKUsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableSKUs = (SKUsDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a SKUsRow.</summary>
        public class SKUsRowChangeEvent : EventArgs
        {
            private SKUsRow eventRow;
            private DataRowAction eventAction;

            public SKUsRowChangeEvent(SKUsRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public SKUsRow Row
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
