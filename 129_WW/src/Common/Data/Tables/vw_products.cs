using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_products" table.</summary>
        public partial class vw_productsDataTable : TypedTableBase<vw_productsRow>
        {
            private DataColumn columnID;
            private DataColumn columnUPC;
            private DataColumn columnShortDescription;
            private DataColumn columnDepartmentName;
            private DataColumn columnCategoryName;
            private DataColumn columnInventoryType;
            private DataColumn columnSystemCategory;
            private DataColumn columnManufacturer;
            private DataColumn columnCost;
            private DataColumn columnSalePrice;
            private DataColumn columnTaxShortName;
            private DataColumn columnFullDescription;
            private DataColumn columnQuantity;
            private DataColumn columnCompanyQty;
            private DataColumn columnIsEOL;
            private DataColumn columnActive;
            private DataColumn columnCategoryCode;
            private DataColumn columnManufacturerCode;
            private DataColumn columnTaxCode;
            private DataColumn columnSystemProduct;
            private DataColumn columnMinSalePrice;
            private DataColumn columnDiscountable;

            public vw_productsDataTable()
            {
                TableName = "vw_products";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn UPCColumn
            {
                get { return columnUPC; }
            }

            public DataColumn ShortDescriptionColumn
            {
                get { return columnShortDescription; }
            }

            public DataColumn DepartmentNameColumn
            {
                get { return columnDepartmentName; }
            }

            public DataColumn CategoryNameColumn
            {
                get { return columnCategoryName; }
            }

            public DataColumn InventoryTypeColumn
            {
                get { return columnInventoryType; }
            }

            public DataColumn SystemCategoryColumn
            {
                get { return columnSystemCategory; }
            }

            public DataColumn ManufacturerColumn
            {
                get { return columnManufacturer; }
            }

            public DataColumn CostColumn
            {
                get { return columnCost; }
            }

            public DataColumn SalePriceColumn
            {
                get { return columnSalePrice; }
            }

            public DataColumn TaxShortNameColumn
            {
                get { return columnTaxShortName; }
            }

            public DataColumn FullDescriptionColumn
            {
                get { return columnFullDescription; }
            }

            public DataColumn QuantityColumn
            {
                get { return columnQuantity; }
            }

            public DataColumn CompanyQtyColumn
            {
                get { return columnCompanyQty; }
            }

            public DataColumn IsEOLColumn
            {
                get { return columnIsEOL; }
            }

            public DataColumn ActiveColumn
            {
                get { return columnActive; }
            }

            public DataColumn CategoryCodeColumn
            {
                get { return columnCategoryCode; }
            }

            public DataColumn ManufacturerCodeColumn
            {
                get { return columnManufacturerCode; }
            }

            public DataColumn TaxCodeColumn
            {
                get { return columnTaxCode; }
            }

            public DataColumn SystemProductColumn
            {
                get { return columnSystemProduct; }
            }

            public DataColumn MinSalePriceColumn
            {
                get { return columnMinSalePrice; }
            }

            public DataColumn DiscountableColumn
            {
                get { return columnDiscountable; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_productsRow this[int index]
            {
                get { return (vw_productsRow)Rows[index]; }
            }

            public vw_productsRow Newvw_productsRow()
            {
                return (vw_productsRow)NewRow();
            }

            public void Addvw_productsRow(vw_productsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_productsDataTable clone = (vw_productsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_productsDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnUPC = Columns["UPC"];
                columnShortDescription = Columns["ShortDescription"];
                columnDepartmentName = Columns["DepartmentName"];
                columnCategoryName = Columns["CategoryName"];
                columnInventoryType = Columns["InventoryType"];
                columnSystemCategory = Columns["SystemCategory"];
                columnManufacturer = Columns["Manufacturer"];
                columnCost = Columns["Cost"];
                columnSalePrice = Columns["SalePrice"];
                columnTaxShortName = Columns["TaxShortName"];
                columnFullDescription = Columns["FullDescription"];
                columnQuantity = Columns["Quantity"];
                columnCompanyQty = Columns["CompanyQty"];
                columnIsEOL = Columns["IsEOL"];
                columnActive = Columns["Active"];
                columnCategoryCode = Columns["CategoryCode"];
                columnManufacturerCode = Columns["ManufacturerCode"];
                columnTaxCode = Columns["TaxCode"];
                columnSystemProduct = Columns["SystemProduct"];
                columnMinSalePrice = Columns["MinSalePrice"];
                columnDiscountable = Columns["Discountable"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnUPC = new DataColumn("UPC", typeof(string), null, MappingType.Element);
                Columns.Add(columnUPC);
                columnShortDescription = new DataColumn("ShortDescription", typeof(string), null, MappingType.Element);
                Columns.Add(columnShortDescription);
                columnDepartmentName = new DataColumn("DepartmentName", typeof(string), null, MappingType.Element);
                Columns.Add(columnDepartmentName);
                columnCategoryName = new DataColumn("CategoryName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCategoryName);
                columnInventoryType = new DataColumn("InventoryType", typeof(int), null, MappingType.Element);
                Columns.Add(columnInventoryType);
                columnSystemCategory = new DataColumn("SystemCategory", typeof(int), null, MappingType.Element);
                Columns.Add(columnSystemCategory);
                columnManufacturer = new DataColumn("Manufacturer", typeof(string), null, MappingType.Element);
                Columns.Add(columnManufacturer);
                columnCost = new DataColumn("Cost", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnCost);
                columnSalePrice = new DataColumn("SalePrice", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnSalePrice);
                columnTaxShortName = new DataColumn("TaxShortName", typeof(string), null, MappingType.Element);
                Columns.Add(columnTaxShortName);
                columnFullDescription = new DataColumn("FullDescription", typeof(string), null, MappingType.Element);
                Columns.Add(columnFullDescription);
                columnQuantity = new DataColumn("Quantity", typeof(int), null, MappingType.Element);
                Columns.Add(columnQuantity);
                columnCompanyQty = new DataColumn("CompanyQty", typeof(int), null, MappingType.Element);
                Columns.Add(columnCompanyQty);
                columnIsEOL = new DataColumn("IsEOL", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsEOL);
                columnActive = new DataColumn("Active", typeof(string), null, MappingType.Element);
                Columns.Add(columnActive);
                columnCategoryCode = new DataColumn("CategoryCode", typeof(int), null, MappingType.Element);
                Columns.Add(columnCategoryCode);
                columnManufacturerCode = new DataColumn("ManufacturerCode", typeof(int), null, MappingType.Element);
                Columns.Add(columnManufacturerCode);
                columnTaxCode = new DataColumn("TaxCode", typeof(int), null, MappingType.Element);
                Columns.Add(columnTaxCode);
                columnSystemProduct = new DataColumn("SystemProduct", typeof(string), null, MappingType.Element);
                Columns.Add(columnSystemProduct);
                columnMinSalePrice = new DataColumn("MinSalePrice", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnMinSalePrice);
                columnDiscountable = new DataColumn("Discountable", typeof(string), null, MappingType.Element);
                Columns.Add(columnDiscountable);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_productsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_productsRow);
            }
        }

        /// <summary>A row of the "vw_products" table.</summary>
        public partial class vw_productsRow : DataRow
        {
            private readonly vw_productsDataTable tablevw_products;

            internal vw_productsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_products = (vw_productsDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_products.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.IDColumn] = value; }
            }

            public string UPC
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_products.UPCColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UPC' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.UPCColumn] = value; }
            }

            public string ShortDescription
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_products.ShortDescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ShortDescription' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.ShortDescriptionColumn] = value; }
            }

            public string DepartmentName
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_products.DepartmentNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DepartmentName' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.DepartmentNameColumn] = value; }
            }

            public string CategoryName
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_products.CategoryNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CategoryName' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.CategoryNameColumn] = value; }
            }

            public int InventoryType
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_products.InventoryTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'InventoryType' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.InventoryTypeColumn] = value; }
            }

            public int SystemCategory
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_products.SystemCategoryColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SystemCategory' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.SystemCategoryColumn] = value; }
            }

            public string Manufacturer
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_products.ManufacturerColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Manufacturer' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.ManufacturerColumn] = value; }
            }

            public decimal Cost
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablevw_products.CostColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Cost' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.CostColumn] = value; }
            }

            public decimal SalePrice
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablevw_products.SalePriceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SalePrice' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.SalePriceColumn] = value; }
            }

            public string TaxShortName
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_products.TaxShortNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TaxShortName' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.TaxShortNameColumn] = value; }
            }

            public string FullDescription
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_products.FullDescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FullDescription' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.FullDescriptionColumn] = value; }
            }

            public int Quantity
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_products.QuantityColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Quantity' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.QuantityColumn] = value; }
            }

            public int CompanyQty
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_products.CompanyQtyColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CompanyQty' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.CompanyQtyColumn] = value; }
            }

            public bool IsEOL
            {
                get
                {
                    try
                    {
                        return (bool)this[tablevw_products.IsEOLColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsEOL' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.IsEOLColumn] = value; }
            }

            public string Active
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_products.ActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Active' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.ActiveColumn] = value; }
            }

            public int CategoryCode
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_products.CategoryCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CategoryCode' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.CategoryCodeColumn] = value; }
            }

            public int ManufacturerCode
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_products.ManufacturerCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ManufacturerCode' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.ManufacturerCodeColumn] = value; }
            }

            public int TaxCode
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_products.TaxCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TaxCode' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.TaxCodeColumn] = value; }
            }

            public string SystemProduct
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_products.SystemProductColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SystemProduct' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.SystemProductColumn] = value; }
            }

            public decimal MinSalePrice
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablevw_products.MinSalePriceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MinSalePrice' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.MinSalePriceColumn] = value; }
            }

            public string Discountable
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_products.DiscountableColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Discountable' in table 'vw_products' is DBNull.", e);
                    }
                }
                set { this[tablevw_products.DiscountableColumn] = value; }
            }

            public bool IsUPCNull()
            {
                return IsNull(tablevw_products.UPCColumn);
            }

            public bool IsInventoryTypeNull()
            {
                return IsNull(tablevw_products.InventoryTypeColumn);
            }

            public bool IsSystemCategoryNull()
            {
                return IsNull(tablevw_products.SystemCategoryColumn);
            }

            public bool IsSalePriceNull()
            {
                return IsNull(tablevw_products.SalePriceColumn);
            }

            public bool IsFullDescriptionNull()
            {
                return IsNull(tablevw_products.FullDescriptionColumn);
            }

            public bool IsActiveNull()
            {
                return IsNull(tablevw_products.ActiveColumn);
            }
        }
    }
}
