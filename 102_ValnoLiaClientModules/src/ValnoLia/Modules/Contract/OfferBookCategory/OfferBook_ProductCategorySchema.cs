using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Modules.Contract.OfferBookCategory
{
    /// <summary>
    /// The offer-book product categories, as read, saved and deleted through IOfferBookCategory.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class OfferBook_ProductCategorySchema : DataSet
    {
        private ProductCategoryDataTable tableProductCategory;

        public OfferBook_ProductCategorySchema()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected OfferBook_ProductCategorySchema(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        public ProductCategoryDataTable ProductCategory
        {
            get { return tableProductCategory; }
        }

        public override DataSet Clone()
        {
            OfferBook_ProductCategorySchema clone = (OfferBook_ProductCategorySchema)base.Clone();
            clone.InitVars();
            return clone;
        }

        internal void InitVars()
        {
            tableProductCategory = (ProductCategoryDataTable)Tables["ProductCategory"];
            if (tableProductCategory != null)
            {
                tableProductCategory.InitVars();
            }
        }

        private void InitClass()
        {
            DataSetName = "OfferBook_ProductCategorySchema";
            EnforceConstraints = false;
            tableProductCategory = new ProductCategoryDataTable();
            Tables.Add(tableProductCategory);
        }

        /// <summary>The "ProductCategory" table.</summary>
        [Serializable]
        public partial class ProductCategoryDataTable : TypedTableBase<ProductCategoryRow>
        {
            private DataColumn columnID;
            private DataColumn columnCategoryCode;
            private DataColumn columnCategoryName;

            public ProductCategoryDataTable()
            {
                TableName = "ProductCategory";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ProductCategoryDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn CategoryCodeColumn
            {
                get { return columnCategoryCode; }
            }

            public DataColumn CategoryNameColumn
            {
                get { return columnCategoryName; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ProductCategoryRow this[int index]
            {
                get { return (ProductCategoryRow)Rows[index]; }
            }

            public ProductCategoryRow NewProductCategoryRow()
            {
                return (ProductCategoryRow)NewRow();
            }

            public void AddProductCategoryRow(ProductCategoryRow row)
            {
                Rows.Add(row);
            }

            public ProductCategoryRow AddProductCategoryRow(int iD, string categoryCode, string categoryName)
            {
                ProductCategoryRow row = (ProductCategoryRow)NewRow();
                row.ItemArray = new object[] { iD, categoryCode, categoryName };
                Rows.Add(row);
                return row;
            }

            public void RemoveProductCategoryRow(ProductCategoryRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                ProductCategoryDataTable clone = (ProductCategoryDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductCategoryDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnCategoryCode = Columns["CategoryCode"];
                columnCategoryName = Columns["CategoryName"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnCategoryCode = new DataColumn("CategoryCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnCategoryCode);
                columnCategoryName = new DataColumn("CategoryName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCategoryName);
                // The viewer's grid lays it out (hidden).
                Columns.Add(new DataColumn("CategoryDescription", typeof(string), null, MappingType.Element));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductCategoryRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductCategoryRow);
            }
        }

        /// <summary>A row of the "ProductCategory" table.</summary>
        public partial class ProductCategoryRow : DataRow
        {
            private readonly ProductCategoryDataTable tableProductCategory;

            internal ProductCategoryRow(DataRowBuilder builder)
                : base(builder)
            {
                tableProductCategory = (ProductCategoryDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableProductCategory.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'ProductCategory' is DBNull.", e);
                    }
                }
                set { this[tableProductCategory.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tableProductCategory.IDColumn);
            }

            public void SetIDNull()
            {
                this[tableProductCategory.IDColumn] = Convert.DBNull;
            }

            public string CategoryCode
            {
                get
                {
                    try
                    {
                        return (string)this[tableProductCategory.CategoryCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CategoryCode' in table 'ProductCategory' is DBNull.", e);
                    }
                }
                set { this[tableProductCategory.CategoryCodeColumn] = value; }
            }

            public bool IsCategoryCodeNull()
            {
                return IsNull(tableProductCategory.CategoryCodeColumn);
            }

            public void SetCategoryCodeNull()
            {
                this[tableProductCategory.CategoryCodeColumn] = Convert.DBNull;
            }

            public string CategoryName
            {
                get
                {
                    try
                    {
                        return (string)this[tableProductCategory.CategoryNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CategoryName' in table 'ProductCategory' is DBNull.", e);
                    }
                }
                set { this[tableProductCategory.CategoryNameColumn] = value; }
            }

            public bool IsCategoryNameNull()
            {
                return IsNull(tableProductCategory.CategoryNameColumn);
            }

            public void SetCategoryNameNull()
            {
                this[tableProductCategory.CategoryNameColumn] = Convert.DBNull;
            }
        }
    }
}
