using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.DocumentChecks
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as CheckProduct.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("CheckProductSchema")]
    public partial class CheckProductSchema : DataSet
    {
        private QuantityDataTable tableQuantity;
        private CheckProductDataTable tableCheckProduct;

        public CheckProductSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected CheckProductSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["Quantity"] != null)
                {
                    base.Tables.Add(new QuantityDataTable(ds.Tables["Quantity"]));
                }
                if (ds.Tables["CheckProduct"] != null)
                {
                    base.Tables.Add(new CheckProductDataTable(ds.Tables["CheckProduct"]));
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
        public QuantityDataTable Quantity
        {
            get { return this.tableQuantity; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CheckProductDataTable CheckProduct
        {
            get { return this.tableCheckProduct; }
        }

        public override DataSet Clone()
        {
            CheckProductSchema cln = (CheckProductSchema)base.Clone();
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
            this.tableQuantity = (QuantityDataTable)base.Tables["Quantity"];
            if (initTable && this.tableQuantity != null)
            {
                this.tableQuantity.InitVars();
            }
            this.tableCheckProduct = (CheckProductDataTable)base.Tables["CheckProduct"];
            if (initTable && this.tableCheckProduct != null)
            {
                this.tableCheckProduct.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "CheckProductSchema";
            this.Namespace = "http://tempuri.org/CheckProductSchema.xsd";
            this.EnforceConstraints = true;
            this.tableQuantity = new QuantityDataTable();
            base.Tables.Add(this.tableQuantity);
            this.tableCheckProduct = new CheckProductDataTable();
            base.Tables.Add(this.tableCheckProduct);
        }

        public delegate void QuantityRowChangeEventHandler(object sender, QuantityRowChangeEvent e);

        public delegate void CheckProductRowChangeEventHandler(object sender, CheckProductRowChangeEvent e);

        /// <summary>The Quantity table.</summary>
        [Serializable]
        public partial class QuantityDataTable : TypedTableBase<QuantityRow>
        {

            public QuantityDataTable()
            {
                this.TableName = "Quantity";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal QuantityDataTable(DataTable table)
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

            protected QuantityDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public QuantityRow this[int index]
            {
                get { return (QuantityRow)this.Rows[index]; }
            }

            public event QuantityRowChangeEventHandler QuantityRowChanged;

            public void AddQuantityRow(QuantityRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                QuantityDataTable cln = (QuantityDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new QuantityDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public QuantityRow NewQuantityRow()
            {
                return (QuantityRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new QuantityRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(QuantityRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.QuantityRowChanged != null)
                {
                    this.QuantityRowChanged(this, new QuantityRowChangeEvent((QuantityRow)e.Row, e.Action));
                }
            }

            public void RemoveQuantityRow(QuantityRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The CheckProduct table.</summary>
        [Serializable]
        public partial class CheckProductDataTable : TypedTableBase<CheckProductRow>
        {

            public CheckProductDataTable()
            {
                this.TableName = "CheckProduct";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal CheckProductDataTable(DataTable table)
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

            protected CheckProductDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public CheckProductRow this[int index]
            {
                get { return (CheckProductRow)this.Rows[index]; }
            }

            public event CheckProductRowChangeEventHandler CheckProductRowChanged;

            public void AddCheckProductRow(CheckProductRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                CheckProductDataTable cln = (CheckProductDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new CheckProductDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public CheckProductRow NewCheckProductRow()
            {
                return (CheckProductRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CheckProductRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CheckProductRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.CheckProductRowChanged != null)
                {
                    this.CheckProductRowChanged(this, new CheckProductRowChangeEvent((CheckProductRow)e.Row, e.Action));
                }
            }

            public void RemoveCheckProductRow(CheckProductRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the Quantity table.</summary>
        public partial class QuantityRow : DataRow
        {
            private QuantityDataTable tableQuantity;

            internal QuantityRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableQuantity = (QuantityDataTable)this.Table;
            }
        }

        /// <summary>One row of the CheckProduct table.</summary>
        public partial class CheckProductRow : DataRow
        {
            private CheckProductDataTable tableCheckProduct;

            internal CheckProductRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableCheckProduct = (CheckProductDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a QuantityRow.</summary>
        public class QuantityRowChangeEvent : EventArgs
        {
            private QuantityRow eventRow;
            private DataRowAction eventAction;

            public QuantityRowChangeEvent(QuantityRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public QuantityRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a CheckProductRow.</summary>
        public class CheckProductRowChangeEvent : EventArgs
        {
            private CheckProductRow eventRow;
            private DataRowAction eventAction;

            public CheckProductRowChangeEvent(CheckProductRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CheckProductRow Row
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
