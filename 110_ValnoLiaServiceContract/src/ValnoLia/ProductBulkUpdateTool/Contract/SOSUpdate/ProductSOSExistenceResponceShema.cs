using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.ProductBulkUpdateTool.Contract.SOSUpdate
{
    /// <summary>
    /// Payload of the product bulk update service (ProductBulkUpdateManager), a known type of ValnoLia.Service.Contract.IServiceFacade.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ProductSOSExistenceResponceShema")]
    public partial class ProductSOSExistenceResponceShema : DataSet
    {
        private ProductSOSExistenceResponceDataTable tableProductSOSExistenceResponce;

        public ProductSOSExistenceResponceShema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProductSOSExistenceResponceShema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ProductSOSExistenceResponce"] != null)
                {
                    base.Tables.Add(new ProductSOSExistenceResponceDataTable(ds.Tables["ProductSOSExistenceResponce"]));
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
        public ProductSOSExistenceResponceDataTable ProductSOSExistenceResponce
        {
            get { return this.tableProductSOSExistenceResponce; }
        }

        public override DataSet Clone()
        {
            ProductSOSExistenceResponceShema cln = (ProductSOSExistenceResponceShema)base.Clone();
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
            this.tableProductSOSExistenceResponce = (ProductSOSExistenceResponceDataTable)base.Tables["ProductSOSExistenceResponce"];
            if (initTable && this.tableProductSOSExistenceResponce != null)
            {
                this.tableProductSOSExistenceResponce.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProductSOSExistenceResponceShema";
            this.Namespace = "http://tempuri.org/ProductSOSExistenceResponceShema.xsd";
            this.EnforceConstraints = true;
            this.tableProductSOSExistenceResponce = new ProductSOSExistenceResponceDataTable();
            base.Tables.Add(this.tableProductSOSExistenceResponce);
        }

        public delegate void ProductSOSExistenceResponceRowChangeEventHandler(object sender, ProductSOSExistenceResponceRowChangeEvent e);

        /// <summary>The ProductSOSExistenceResponce table.</summary>
        [Serializable]
        public partial class ProductSOSExistenceResponceDataTable : TypedTableBase<ProductSOSExistenceResponceRow>
        {
            private DataColumn columnSOSExistence;

            public ProductSOSExistenceResponceDataTable()
            {
                this.TableName = "ProductSOSExistenceResponce";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProductSOSExistenceResponceDataTable(DataTable table)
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

            protected ProductSOSExistenceResponceDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn SOSExistenceColumn
            {
                get { return this.columnSOSExistence; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ProductSOSExistenceResponceRow this[int index]
            {
                get { return (ProductSOSExistenceResponceRow)this.Rows[index]; }
            }

            public event ProductSOSExistenceResponceRowChangeEventHandler ProductSOSExistenceResponceRowChanged;

            public void AddProductSOSExistenceResponceRow(ProductSOSExistenceResponceRow row)
            {
                this.Rows.Add(row);
            }

            public ProductSOSExistenceResponceRow AddProductSOSExistenceResponceRow(bool SOSExistence)
            {
                ProductSOSExistenceResponceRow rowProductSOSExistenceResponceRow = (ProductSOSExistenceResponceRow)this.NewRow();
                object[] columnValuesArray = new object[] { SOSExistence };
                rowProductSOSExistenceResponceRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProductSOSExistenceResponceRow);
                return rowProductSOSExistenceResponceRow;
            }

            public override DataTable Clone()
            {
                ProductSOSExistenceResponceDataTable cln = (ProductSOSExistenceResponceDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductSOSExistenceResponceDataTable();
            }

            internal void InitVars()
            {
                this.columnSOSExistence = base.Columns["SOSExistence"];
            }

            private void InitClass()
            {
                this.columnSOSExistence = new DataColumn("SOSExistence", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSOSExistence);
            }

            public ProductSOSExistenceResponceRow NewProductSOSExistenceResponceRow()
            {
                return (ProductSOSExistenceResponceRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductSOSExistenceResponceRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductSOSExistenceResponceRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ProductSOSExistenceResponceRowChanged != null)
                {
                    this.ProductSOSExistenceResponceRowChanged(this, new ProductSOSExistenceResponceRowChangeEvent((ProductSOSExistenceResponceRow)e.Row, e.Action));
                }
            }

            public void RemoveProductSOSExistenceResponceRow(ProductSOSExistenceResponceRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ProductSOSExistenceResponce table.</summary>
        public partial class ProductSOSExistenceResponceRow : DataRow
        {
            private ProductSOSExistenceResponceDataTable tableProductSOSExistenceResponce;

            internal ProductSOSExistenceResponceRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProductSOSExistenceResponce = (ProductSOSExistenceResponceDataTable)this.Table;
            }

            public bool SOSExistence
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProductSOSExistenceResponce.SOSExistenceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SOSExistence' in table 'ProductSOSExistenceResponce' is DBNull.", e);
                    }
                }
                set { this[this.tableProductSOSExistenceResponce.SOSExistenceColumn] = value; }
            }

            public bool IsSOSExistenceNull()
            {
                return this.IsNull(this.tableProductSOSExistenceResponce.SOSExistenceColumn);
            }

            public void SetSOSExistenceNull()
            {
                this[this.tableProductSOSExistenceResponce.SOSExistenceColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ProductSOSExistenceResponceRow.</summary>
        public class ProductSOSExistenceResponceRowChangeEvent : EventArgs
        {
            private ProductSOSExistenceResponceRow eventRow;
            private DataRowAction eventAction;

            public ProductSOSExistenceResponceRowChangeEvent(ProductSOSExistenceResponceRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ProductSOSExistenceResponceRow Row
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
