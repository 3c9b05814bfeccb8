using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.DiscountManager
{
    /// <summary>
    /// The products of a profile with their cost, retail price and the profile's margin, discount and minimum price values: one ProductData row a product.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ProfileProductsSchema")]
    public partial class ProfileProductsSchema : DataSet
    {
        private ProductDataDataTable tableProductData;

        public ProfileProductsSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProfileProductsSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ProductData"] != null)
                {
                    base.Tables.Add(new ProductDataDataTable(ds.Tables["ProductData"]));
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
        public ProductDataDataTable ProductData
        {
            get { return this.tableProductData; }
        }

        public override DataSet Clone()
        {
            ProfileProductsSchema cln = (ProfileProductsSchema)base.Clone();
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
            this.tableProductData = (ProductDataDataTable)base.Tables["ProductData"];
            if (initTable && this.tableProductData != null)
            {
                this.tableProductData.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProfileProductsSchema";
            this.Namespace = "http://tempuri.org/ProfileProductsSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProductData = new ProductDataDataTable();
            base.Tables.Add(this.tableProductData);
        }

        /// <summary>The ProductData table.</summary>
        [Serializable]
        public partial class ProductDataDataTable : TypedTableBase<ProductDataRow>
        {
            private DataColumn columnProfileID;
            private DataColumn columnProductID;
            private DataColumn columnUPC;
            private DataColumn columnDescription;
            private DataColumn columnCost;
            private DataColumn columnMarginPercent;
            private DataColumn columnMarginAmount;
            private DataColumn columnRetailPrice;
            private DataColumn columnDiscountPercent;
            private DataColumn columnDiscountAmount;
            private DataColumn columnMinPrice;
            private DataColumn columnBottomPrice;
            private DataColumn columnRestored;
            private DataColumn columnSelect;

            public ProductDataDataTable()
            {
                this.TableName = "ProductData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProductDataDataTable(DataTable table)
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

            protected ProductDataDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DataColumn ProfileIDColumn
            {
                get { return this.columnProfileID; }
            }

            public DataColumn ProductIDColumn
            {
                get { return this.columnProductID; }
            }

            public DataColumn UPCColumn
            {
                get { return this.columnUPC; }
            }

            public DataColumn DescriptionColumn
            {
                get { return this.columnDescription; }
            }

            public DataColumn CostColumn
            {
                get { return this.columnCost; }
            }

            public DataColumn MarginPercentColumn
            {
                get { return this.columnMarginPercent; }
            }

            public DataColumn MarginAmountColumn
            {
                get { return this.columnMarginAmount; }
            }

            public DataColumn RetailPriceColumn
            {
                get { return this.columnRetailPrice; }
            }

            public DataColumn DiscountPercentColumn
            {
                get { return this.columnDiscountPercent; }
            }

            public DataColumn DiscountAmountColumn
            {
                get { return this.columnDiscountAmount; }
            }

            public DataColumn MinPriceColumn
            {
                get { return this.columnMinPrice; }
            }

            public DataColumn BottomPriceColumn
            {
                get { return this.columnBottomPrice; }
            }

            public DataColumn RestoredColumn
            {
                get { return this.columnRestored; }
            }

            public DataColumn SelectColumn
            {
                get { return this.columnSelect; }
            }

            public ProductDataRow this[int index]
            {
                get { return (ProductDataRow)this.Rows[index]; }
            }

            public void AddProductDataRow(ProductDataRow row)
            {
                this.Rows.Add(row);
            }

            public ProductDataRow AddProductDataRow(int ProfileID, int ProductID, string UPC, string Description, decimal Cost, decimal MarginPercent, decimal MarginAmount, decimal RetailPrice, decimal DiscountPercent, decimal DiscountAmount, decimal MinPrice, decimal BottomPrice, bool Restored, bool Select)
            {
                ProductDataRow row = (ProductDataRow)this.NewRow();
                row.ItemArray = new object[] { ProfileID, ProductID, UPC, Description, Cost, MarginPercent, MarginAmount, RetailPrice, DiscountPercent, DiscountAmount, MinPrice, BottomPrice, Restored, Select };
                this.Rows.Add(row);
                return row;
            }

            public void RemoveProductDataRow(ProductDataRow row)
            {
                this.Rows.Remove(row);
            }

            public ProductDataRow NewProductDataRow()
            {
                return (ProductDataRow)this.NewRow();
            }

            public override DataTable Clone()
            {
                ProductDataDataTable cln = (ProductDataDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductDataDataTable();
            }

            internal void InitVars()
            {
                this.columnProfileID = base.Columns["ProfileID"];
                this.columnProductID = base.Columns["ProductID"];
                this.columnUPC = base.Columns["UPC"];
                this.columnDescription = base.Columns["Description"];
                this.columnCost = base.Columns["Cost"];
                this.columnMarginPercent = base.Columns["MarginPercent"];
                this.columnMarginAmount = base.Columns["MarginAmount"];
                this.columnRetailPrice = base.Columns["RetailPrice"];
                this.columnDiscountPercent = base.Columns["DiscountPercent"];
                this.columnDiscountAmount = base.Columns["DiscountAmount"];
                this.columnMinPrice = base.Columns["MinPrice"];
                this.columnBottomPrice = base.Columns["BottomPrice"];
                this.columnRestored = base.Columns["Restored"];
                this.columnSelect = base.Columns["Select"];
            }

            private void InitClass()
            {
                this.columnProfileID = new DataColumn("ProfileID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProfileID);
                this.columnProductID = new DataColumn("ProductID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductID);
                this.columnUPC = new DataColumn("UPC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUPC);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnCost = new DataColumn("Cost", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnCost);
                this.columnMarginPercent = new DataColumn("MarginPercent", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMarginPercent);
                this.columnMarginAmount = new DataColumn("MarginAmount", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMarginAmount);
                this.columnRetailPrice = new DataColumn("RetailPrice", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnRetailPrice);
                this.columnDiscountPercent = new DataColumn("DiscountPercent", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnDiscountPercent);
                this.columnDiscountAmount = new DataColumn("DiscountAmount", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnDiscountAmount);
                this.columnMinPrice = new DataColumn("MinPrice", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMinPrice);
                this.columnBottomPrice = new DataColumn("BottomPrice", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnBottomPrice);
                this.columnRestored = new DataColumn("Restored", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnRestored);
                this.columnSelect = new DataColumn("Select", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSelect);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductDataRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductDataRow);
            }
        }

        /// <summary>A row of the ProductData table.</summary>
        public partial class ProductDataRow : DataRow
        {
            private readonly ProductDataDataTable tableProductData;

            internal ProductDataRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProductData = (ProductDataDataTable)this.Table;
            }

            public int ProfileID
            {
                get
                {
                    if (this.IsNull(this.tableProductData.ProfileIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'ProfileID' in table 'ProductData' is DBNull.", null);
                    }
                    return (int)this[this.tableProductData.ProfileIDColumn];
                }
                set { this[this.tableProductData.ProfileIDColumn] = value; }
            }

            public int ProductID
            {
                get
                {
                    if (this.IsNull(this.tableProductData.ProductIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'ProductID' in table 'ProductData' is DBNull.", null);
                    }
                    return (int)this[this.tableProductData.ProductIDColumn];
                }
                set { this[this.tableProductData.ProductIDColumn] = value; }
            }

            public string UPC
            {
                get
                {
                    if (this.IsNull(this.tableProductData.UPCColumn))
                    {
                        throw new StrongTypingException("The value for column 'UPC' in table 'ProductData' is DBNull.", null);
                    }
                    return (string)this[this.tableProductData.UPCColumn];
                }
                set { this[this.tableProductData.UPCColumn] = value; }
            }

            public string Description
            {
                get
                {
                    if (this.IsNull(this.tableProductData.DescriptionColumn))
                    {
                        throw new StrongTypingException("The value for column 'Description' in table 'ProductData' is DBNull.", null);
                    }
                    return (string)this[this.tableProductData.DescriptionColumn];
                }
                set { this[this.tableProductData.DescriptionColumn] = value; }
            }

            public decimal Cost
            {
                get
                {
                    if (this.IsNull(this.tableProductData.CostColumn))
                    {
                        throw new StrongTypingException("The value for column 'Cost' in table 'ProductData' is DBNull.", null);
                    }
                    return (decimal)this[this.tableProductData.CostColumn];
                }
                set { this[this.tableProductData.CostColumn] = value; }
            }

            public decimal MarginPercent
            {
                get
                {
                    if (this.IsNull(this.tableProductData.MarginPercentColumn))
                    {
                        throw new StrongTypingException("The value for column 'MarginPercent' in table 'ProductData' is DBNull.", null);
                    }
                    return (decimal)this[this.tableProductData.MarginPercentColumn];
                }
                set { this[this.tableProductData.MarginPercentColumn] = value; }
            }

            public decimal MarginAmount
            {
                get
                {
                    if (this.IsNull(this.tableProductData.MarginAmountColumn))
                    {
                        throw new StrongTypingException("The value for column 'MarginAmount' in table 'ProductData' is DBNull.", null);
                    }
                    return (decimal)this[this.tableProductData.MarginAmountColumn];
                }
                set { this[this.tableProductData.MarginAmountColumn] = value; }
            }

            public decimal RetailPrice
            {
                get
                {
                    if (this.IsNull(this.tableProductData.RetailPriceColumn))
                    {
                        throw new StrongTypingException("The value for column 'RetailPrice' in table 'ProductData' is DBNull.", null);
                    }
                    return (decimal)this[this.tableProductData.RetailPriceColumn];
                }
                set { this[this.tableProductData.RetailPriceColumn] = value; }
            }

            public decimal DiscountPercent
            {
                get
                {
                    if (this.IsNull(this.tableProductData.DiscountPercentColumn))
                    {
                        throw new StrongTypingException("The value for column 'DiscountPercent' in table 'ProductData' is DBNull.", null);
                    }
                    return (decimal)this[this.tableProductData.DiscountPercentColumn];
                }
                set { this[this.tableProductData.DiscountPercentColumn] = value; }
            }

            public decimal DiscountAmount
            {
                get
                {
                    if (this.IsNull(this.tableProductData.DiscountAmountColumn))
                    {
                        throw new StrongTypingException("The value for column 'DiscountAmount' in table 'ProductData' is DBNull.", null);
                    }
                    return (decimal)this[this.tableProductData.DiscountAmountColumn];
                }
                set { this[this.tableProductData.DiscountAmountColumn] = value; }
            }

            public decimal MinPrice
            {
                get
                {
                    if (this.IsNull(this.tableProductData.MinPriceColumn))
                    {
                        throw new StrongTypingException("The value for column 'MinPrice' in table 'ProductData' is DBNull.", null);
                    }
                    return (decimal)this[this.tableProductData.MinPriceColumn];
                }
                set { this[this.tableProductData.MinPriceColumn] = value; }
            }

            public decimal BottomPrice
            {
                get
                {
                    if (this.IsNull(this.tableProductData.BottomPriceColumn))
                    {
                        throw new StrongTypingException("The value for column 'BottomPrice' in table 'ProductData' is DBNull.", null);
                    }
                    return (decimal)this[this.tableProductData.BottomPriceColumn];
                }
                set { this[this.tableProductData.BottomPriceColumn] = value; }
            }

            public bool Restored
            {
                get
                {
                    if (this.IsNull(this.tableProductData.RestoredColumn))
                    {
                        throw new StrongTypingException("The value for column 'Restored' in table 'ProductData' is DBNull.", null);
                    }
                    return (bool)this[this.tableProductData.RestoredColumn];
                }
                set { this[this.tableProductData.RestoredColumn] = value; }
            }

            public bool Select
            {
                get
                {
                    if (this.IsNull(this.tableProductData.SelectColumn))
                    {
                        throw new StrongTypingException("The value for column 'Select' in table 'ProductData' is DBNull.", null);
                    }
                    return (bool)this[this.tableProductData.SelectColumn];
                }
                set { this[this.tableProductData.SelectColumn] = value; }
            }

            public bool IsProfileIDNull()
            {
                return this.IsNull(this.tableProductData.ProfileIDColumn);
            }

            public void SetProfileIDNull()
            {
                this[this.tableProductData.ProfileIDColumn] = Convert.DBNull;
            }

            public bool IsProductIDNull()
            {
                return this.IsNull(this.tableProductData.ProductIDColumn);
            }

            public void SetProductIDNull()
            {
                this[this.tableProductData.ProductIDColumn] = Convert.DBNull;
            }

            public bool IsUPCNull()
            {
                return this.IsNull(this.tableProductData.UPCColumn);
            }

            public void SetUPCNull()
            {
                this[this.tableProductData.UPCColumn] = Convert.DBNull;
            }

            public bool IsDescriptionNull()
            {
                return this.IsNull(this.tableProductData.DescriptionColumn);
            }

            public void SetDescriptionNull()
            {
                this[this.tableProductData.DescriptionColumn] = Convert.DBNull;
            }

            public bool IsCostNull()
            {
                return this.IsNull(this.tableProductData.CostColumn);
            }

            public void SetCostNull()
            {
                this[this.tableProductData.CostColumn] = Convert.DBNull;
            }

            public bool IsMarginPercentNull()
            {
                return this.IsNull(this.tableProductData.MarginPercentColumn);
            }

            public void SetMarginPercentNull()
            {
                this[this.tableProductData.MarginPercentColumn] = Convert.DBNull;
            }

            public bool IsMarginAmountNull()
            {
                return this.IsNull(this.tableProductData.MarginAmountColumn);
            }

            public void SetMarginAmountNull()
            {
                this[this.tableProductData.MarginAmountColumn] = Convert.DBNull;
            }

            public bool IsRetailPriceNull()
            {
                return this.IsNull(this.tableProductData.RetailPriceColumn);
            }

            public void SetRetailPriceNull()
            {
                this[this.tableProductData.RetailPriceColumn] = Convert.DBNull;
            }

            public bool IsDiscountPercentNull()
            {
                return this.IsNull(this.tableProductData.DiscountPercentColumn);
            }

            public void SetDiscountPercentNull()
            {
                this[this.tableProductData.DiscountPercentColumn] = Convert.DBNull;
            }

            public bool IsDiscountAmountNull()
            {
                return this.IsNull(this.tableProductData.DiscountAmountColumn);
            }

            public void SetDiscountAmountNull()
            {
                this[this.tableProductData.DiscountAmountColumn] = Convert.DBNull;
            }

            public bool IsMinPriceNull()
            {
                return this.IsNull(this.tableProductData.MinPriceColumn);
            }

            public void SetMinPriceNull()
            {
                this[this.tableProductData.MinPriceColumn] = Convert.DBNull;
            }

            public bool IsBottomPriceNull()
            {
                return this.IsNull(this.tableProductData.BottomPriceColumn);
            }

            public void SetBottomPriceNull()
            {
                this[this.tableProductData.BottomPriceColumn] = Convert.DBNull;
            }

            public bool IsRestoredNull()
            {
                return this.IsNull(this.tableProductData.RestoredColumn);
            }

            public void SetRestoredNull()
            {
                this[this.tableProductData.RestoredColumn] = Convert.DBNull;
            }

            public bool IsSelectNull()
            {
                return this.IsNull(this.tableProductData.SelectColumn);
            }

            public void SetSelectNull()
            {
                this[this.tableProductData.SelectColumn] = Convert.DBNull;
            }
        }
    }
}
