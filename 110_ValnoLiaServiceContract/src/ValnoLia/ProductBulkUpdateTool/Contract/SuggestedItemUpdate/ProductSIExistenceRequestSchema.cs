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
    [System.Xml.Serialization.XmlRoot("ProductSIExistenceRequestSchema")]
    public partial class ProductSIExistenceRequestSchema : DataSet
    {
        private ProductSIExistenceRequestDataTable tableProductSIExistenceRequest;

        public ProductSIExistenceRequestSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProductSIExistenceRequestSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ProductSIExistenceRequest"] != null)
                {
                    base.Tables.Add(new ProductSIExistenceRequestDataTable(ds.Tables["ProductSIExistenceRequest"]));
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
        public ProductSIExistenceRequestDataTable ProductSIExistenceRequest
        {
            get { return this.tableProductSIExistenceRequest; }
        }

        public override DataSet Clone()
        {
            ProductSIExistenceRequestSchema cln = (ProductSIExistenceRequestSchema)base.Clone();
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
            this.tableProductSIExistenceRequest = (ProductSIExistenceRequestDataTable)base.Tables["ProductSIExistenceRequest"];
            if (initTable && this.tableProductSIExistenceRequest != null)
            {
                this.tableProductSIExistenceRequest.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProductSIExistenceRequestSchema";
            this.Namespace = "http://tempuri.org/ProductSIExistenceRequestSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProductSIExistenceRequest = new ProductSIExistenceRequestDataTable();
            base.Tables.Add(this.tableProductSIExistenceRequest);
        }

        public delegate void ProductSIExistenceRequestRowChangeEventHandler(object sender, ProductSIExistenceRequestRowChangeEvent e);

        /// <summary>The ProductSIExistenceRequest table.</summary>
        [Serializable]
        public partial class ProductSIExistenceRequestDataTable : TypedTableBase<ProductSIExistenceRequestRow>
        {
            private DataColumn columnProductList;
            private DataColumn columnSuggestedItemList;

            public ProductSIExistenceRequestDataTable()
            {
                this.TableName = "ProductSIExistenceRequest";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProductSIExistenceRequestDataTable(DataTable table)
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

            protected ProductSIExistenceRequestDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ProductListColumn
            {
                get { return this.columnProductList; }
            }

            public DataColumn SuggestedItemListColumn
            {
                get { return this.columnSuggestedItemList; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ProductSIExistenceRequestRow this[int index]
            {
                get { return (ProductSIExistenceRequestRow)this.Rows[index]; }
            }

            public event ProductSIExistenceRequestRowChangeEventHandler ProductSIExistenceRequestRowChanged;

            public void AddProductSIExistenceRequestRow(ProductSIExistenceRequestRow row)
            {
                this.Rows.Add(row);
            }

            public ProductSIExistenceRequestRow AddProductSIExistenceRequestRow(string ProductList, string SuggestedItemList)
            {
                ProductSIExistenceRequestRow rowProductSIExistenceRequestRow = (ProductSIExistenceRequestRow)this.NewRow();
                object[] columnValuesArray = new object[] { ProductList, SuggestedItemList };
                rowProductSIExistenceRequestRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProductSIExistenceRequestRow);
                return rowProductSIExistenceRequestRow;
            }

            public override DataTable Clone()
            {
                ProductSIExistenceRequestDataTable cln = (ProductSIExistenceRequestDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductSIExistenceRequestDataTable();
            }

            internal void InitVars()
            {
                this.columnProductList = base.Columns["ProductList"];
                this.columnSuggestedItemList = base.Columns["SuggestedItemList"];
            }

            private void InitClass()
            {
                this.columnProductList = new DataColumn("ProductList", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnProductList);
                this.columnSuggestedItemList = new DataColumn("SuggestedItemList", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSuggestedItemList);
            }

            public ProductSIExistenceRequestRow NewProductSIExistenceRequestRow()
            {
                return (ProductSIExistenceRequestRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductSIExistenceRequestRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductSIExistenceRequestRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ProductSIExistenceRequestRowChanged != null)
                {
                    this.ProductSIExistenceRequestRowChanged(this, new ProductSIExistenceRequestRowChangeEvent((ProductSIExistenceRequestRow)e.Row, e.Action));
                }
            }

            public void RemoveProductSIExistenceRequestRow(ProductSIExistenceRequestRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ProductSIExistenceRequest table.</summary>
        public partial class ProductSIExistenceRequestRow : DataRow
        {
            private ProductSIExistenceRequestDataTable tableProductSIExistenceRequest;

            internal ProductSIExistenceRequestRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProductSIExistenceRequest = (ProductSIExistenceRequestDataTable)this.Table;
            }

            public string ProductList
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProductSIExistenceRequest.ProductListColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductList' in table 'ProductSIExistenceRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableProductSIExistenceRequest.ProductListColumn] = value; }
            }

            public string SuggestedItemList
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProductSIExistenceRequest.SuggestedItemListColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SuggestedItemList' in table 'ProductSIExistenceRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableProductSIExistenceRequest.SuggestedItemListColumn] = value; }
            }

            public bool IsProductListNull()
            {
                return this.IsNull(this.tableProductSIExistenceRequest.ProductListColumn);
            }

            public void SetProductListNull()
            {
                this[this.tableProductSIExistenceRequest.ProductListColumn] = Convert.DBNull;
            }

            public bool IsSuggestedItemListNull()
            {
                return this.IsNull(this.tableProductSIExistenceRequest.SuggestedItemListColumn);
            }

            public void SetSuggestedItemListNull()
            {
                this[this.tableProductSIExistenceRequest.SuggestedItemListColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ProductSIExistenceRequestRow.</summary>
        public class ProductSIExistenceRequestRowChangeEvent : EventArgs
        {
            private ProductSIExistenceRequestRow eventRow;
            private DataRowAction eventAction;

            public ProductSIExistenceRequestRowChangeEvent(ProductSIExistenceRequestRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ProductSIExistenceRequestRow Row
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
