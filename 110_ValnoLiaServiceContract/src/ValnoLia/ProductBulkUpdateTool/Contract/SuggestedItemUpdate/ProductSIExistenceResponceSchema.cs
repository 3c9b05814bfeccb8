using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.ProductBulkUpdateTool.Contract.SuggestedItemUpdate
{
    /// <summary>
    /// Payload of the product bulk update service (ProductBulkUpdateManager), a known type of ValnoLia.Service.Contract.IServiceFacade.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ProductSIExistenceResponceSchema")]
    public partial class ProductSIExistenceResponceSchema : DataSet
    {
        private ProductSIExistenceResponceDataTable tableProductSIExistenceResponce;

        public ProductSIExistenceResponceSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProductSIExistenceResponceSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ProductSIExistenceResponce"] != null)
                {
                    base.Tables.Add(new ProductSIExistenceResponceDataTable(ds.Tables["ProductSIExistenceResponce"]));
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
        public ProductSIExistenceResponceDataTable ProductSIExistenceResponce
        {
            get { return this.tableProductSIExistenceResponce; }
        }

        public override DataSet Clone()
        {
            ProductSIExistenceResponceSchema cln = (ProductSIExistenceResponceSchema)base.Clone();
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
            this.tableProductSIExistenceResponce = (ProductSIExistenceResponceDataTable)base.Tables["ProductSIExistenceResponce"];
            if (initTable && this.tableProductSIExistenceResponce != null)
            {
                this.tableProductSIExistenceResponce.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProductSIExistenceResponceSchema";
            this.Namespace = "http://tempuri.org/ProductSIExistenceResponceSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProductSIExistenceResponce = new ProductSIExistenceResponceDataTable();
            base.Tables.Add(this.tableProductSIExistenceResponce);
            // The product manager reads the suggested items the products have as the second table.
            base.Tables.Add(new DataTable("SuggestedItems") { Columns = { { "SuggestItemID", typeof(int) }, { "ShortDescription", typeof(string) } } });
        }

        public delegate void ProductSIExistenceResponceRowChangeEventHandler(object sender, ProductSIExistenceResponceRowChangeEvent e);

        /// <summary>The ProductSIExistenceResponce table.</summary>
        [Serializable]
        public partial class ProductSIExistenceResponceDataTable : TypedTableBase<ProductSIExistenceResponceRow>
        {

            public ProductSIExistenceResponceDataTable()
            {
                this.TableName = "ProductSIExistenceResponce";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProductSIExistenceResponceDataTable(DataTable table)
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

            protected ProductSIExistenceResponceDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ProductSIExistenceResponceRow this[int index]
            {
                get { return (ProductSIExistenceResponceRow)this.Rows[index]; }
            }

            public event ProductSIExistenceResponceRowChangeEventHandler ProductSIExistenceResponceRowChanged;

            public void AddProductSIExistenceResponceRow(ProductSIExistenceResponceRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ProductSIExistenceResponceDataTable cln = (ProductSIExistenceResponceDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductSIExistenceResponceDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
                // Whether the products have suggested items, as the product manager reads it.
                this.Columns.Add("SuggItemExists", typeof(bool));
            }

            public ProductSIExistenceResponceRow NewProductSIExistenceResponceRow()
            {
                return (ProductSIExistenceResponceRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductSIExistenceResponceRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductSIExistenceResponceRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ProductSIExistenceResponceRowChanged != null)
                {
                    this.ProductSIExistenceResponceRowChanged(this, new ProductSIExistenceResponceRowChangeEvent((ProductSIExistenceResponceRow)e.Row, e.Action));
                }
            }

            public void RemoveProductSIExistenceResponceRow(ProductSIExistenceResponceRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ProductSIExistenceResponce table.</summary>
        public partial class ProductSIExistenceResponceRow : DataRow
        {
            private ProductSIExistenceResponceDataTable tableProductSIExistenceResponce;

            internal ProductSIExistenceResponceRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProductSIExistenceResponce = (ProductSIExistenceResponceDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a ProductSIExistenceResponceRow.</summary>
        public class ProductSIExistenceResponceRowChangeEvent : EventArgs
        {
            private ProductSIExistenceResponceRow eventRow;
            private DataRowAction eventAction;

            public ProductSIExistenceResponceRowChangeEvent(ProductSIExistenceResponceRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ProductSIExistenceResponceRow Row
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
