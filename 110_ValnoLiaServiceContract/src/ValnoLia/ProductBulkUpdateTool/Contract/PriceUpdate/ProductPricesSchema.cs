using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.ProductBulkUpdateTool.Contract.PriceUpdate
{
    /// <summary>
    /// Payload of the product bulk update service (ProductBulkUpdateManager), a known type of ValnoLia.Service.Contract.IServiceFacade.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ProductPricesSchema")]
    public partial class ProductPricesSchema : DataSet
    {
        private ProductPricesDataTable tableProductPrices;

        public ProductPricesSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProductPricesSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ProductPrices"] != null)
                {
                    base.Tables.Add(new ProductPricesDataTable(ds.Tables["ProductPrices"]));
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
        public ProductPricesDataTable ProductPrices
        {
            get { return this.tableProductPrices; }
        }

        public override DataSet Clone()
        {
            ProductPricesSchema cln = (ProductPricesSchema)base.Clone();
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
            this.tableProductPrices = (ProductPricesDataTable)base.Tables["ProductPrices"];
            if (initTable && this.tableProductPrices != null)
            {
                this.tableProductPrices.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProductPricesSchema";
            this.Namespace = "http://tempuri.org/ProductPricesSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProductPrices = new ProductPricesDataTable();
            base.Tables.Add(this.tableProductPrices);
        }

        public delegate void ProductPricesRowChangeEventHandler(object sender, ProductPricesRowChangeEvent e);

        /// <summary>The ProductPrices table.</summary>
        [Serializable]
        public partial class ProductPricesDataTable : TypedTableBase<ProductPricesRow>
        {
            private DataColumn columnProductID;
            private DataColumn columnStoreID;
            private DataColumn columnCost;
            private DataColumn columnRetailSalePrice;
            private DataColumn columnMinSalePrice;

            public ProductPricesDataTable()
            {
                this.TableName = "ProductPrices";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProductPricesDataTable(DataTable table)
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

            protected ProductPricesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ProductIDColumn
            {
                get { return this.columnProductID; }
            }

            public DataColumn StoreIDColumn
            {
                get { return this.columnStoreID; }
            }

            public DataColumn CostColumn
            {
                get { return this.columnCost; }
            }

            public DataColumn RetailSalePriceColumn
            {
                get { return this.columnRetailSalePrice; }
            }

            public DataColumn MinSalePriceColumn
            {
                get { return this.columnMinSalePrice; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ProductPricesRow this[int index]
            {
                get { return (ProductPricesRow)this.Rows[index]; }
            }

            public event ProductPricesRowChangeEventHandler ProductPricesRowChanged;

            public void AddProductPricesRow(ProductPricesRow row)
            {
                this.Rows.Add(row);
            }

            public ProductPricesRow AddProductPricesRow(int ProductID, int StoreID, decimal Cost, decimal RetailSalePrice, decimal MinSalePrice)
            {
                ProductPricesRow rowProductPricesRow = (ProductPricesRow)this.NewRow();
                object[] columnValuesArray = new object[] { ProductID, StoreID, Cost, RetailSalePrice, MinSalePrice };
                rowProductPricesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProductPricesRow);
                return rowProductPricesRow;
            }

            public override DataTable Clone()
            {
                ProductPricesDataTable cln = (ProductPricesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductPricesDataTable();
            }

            internal void InitVars()
            {
                this.columnProductID = base.Columns["ProductID"];
                this.columnStoreID = base.Columns["StoreID"];
                this.columnCost = base.Columns["Cost"];
                this.columnRetailSalePrice = base.Columns["RetailSalePrice"];
                this.columnMinSalePrice = base.Columns["MinSalePrice"];
            }

            private void InitClass()
            {
                this.columnProductID = new DataColumn("ProductID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductID);
                this.columnStoreID = new DataColumn("StoreID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnStoreID);
                this.columnCost = new DataColumn("Cost", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnCost);
                this.columnRetailSalePrice = new DataColumn("RetailSalePrice", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnRetailSalePrice);
                this.columnMinSalePrice = new DataColumn("MinSalePrice", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMinSalePrice);
            }

            public ProductPricesRow NewProductPricesRow()
            {
                return (ProductPricesRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductPricesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductPricesRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ProductPricesRowChanged != null)
                {
                    this.ProductPricesRowChanged(this, new ProductPricesRowChangeEvent((ProductPricesRow)e.Row, e.Action));
                }
            }

            public void RemoveProductPricesRow(ProductPricesRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ProductPrices table.</summary>
        public partial class ProductPricesRow : DataRow
        {
            private ProductPricesDataTable tableProductPrices;

            internal ProductPricesRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProductPrices = (ProductPricesDataTable)this.Table;
            }

            public int ProductID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProductPrices.ProductIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductID' in table 'ProductPrices' is DBNull.", e);
                    }
                }
                set { this[this.tableProductPrices.ProductIDColumn] = value; }
            }

            public int StoreID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProductPrices.StoreIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreID' in table 'ProductPrices' is DBNull.", e);
                    }
                }
                set { this[this.tableProductPrices.StoreIDColumn] = value; }
            }

            public decimal Cost
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableProductPrices.CostColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Cost' in table 'ProductPrices' is DBNull.", e);
                    }
                }
                set { this[this.tableProductPrices.CostColumn] = value; }
            }

            public decimal RetailSalePrice
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableProductPrices.RetailSalePriceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'RetailSalePrice' in table 'ProductPrices' is DBNull.", e);
                    }
                }
                set { this[this.tableProductPrices.RetailSalePriceColumn] = value; }
            }

            public decimal MinSalePrice
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableProductPrices.MinSalePriceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MinSalePrice' in table 'ProductPrices' is DBNull.", e);
                    }
                }
                set { this[this.tableProductPrices.MinSalePriceColumn] = value; }
            }

            public bool IsProductIDNull()
            {
                return this.IsNull(this.tableProductPrices.ProductIDColumn);
            }

            public void SetProductIDNull()
            {
                this[this.tableProductPrices.ProductIDColumn] = Convert.DBNull;
            }

            public bool IsStoreIDNull()
            {
                return this.IsNull(this.tableProductPrices.StoreIDColumn);
            }

            public void SetStoreIDNull()
            {
                this[this.tableProductPrices.StoreIDColumn] = Convert.DBNull;
            }

            public bool IsCostNull()
            {
                return this.IsNull(this.tableProductPrices.CostColumn);
            }

            public void SetCostNull()
            {
                this[this.tableProductPrices.CostColumn] = Convert.DBNull;
            }

            public bool IsRetailSalePriceNull()
            {
                return this.IsNull(this.tableProductPrices.RetailSalePriceColumn);
            }

            public void SetRetailSalePriceNull()
            {
                this[this.tableProductPrices.RetailSalePriceColumn] = Convert.DBNull;
            }

            public bool IsMinSalePriceNull()
            {
                return this.IsNull(this.tableProductPrices.MinSalePriceColumn);
            }

            public void SetMinSalePriceNull()
            {
                this[this.tableProductPrices.MinSalePriceColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ProductPricesRow.</summary>
        public class ProductPricesRowChangeEvent : EventArgs
        {
            private ProductPricesRow eventRow;
            private DataRowAction eventAction;

            public ProductPricesRowChangeEvent(ProductPricesRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ProductPricesRow Row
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
