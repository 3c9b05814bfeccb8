using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Modules.Contract.ProductFeatures
{
    /// <summary>
    /// The product features and their categories, read ("ReadFeatures") and saved ("SaveFeatures")
    /// through the ProductFeatures service; ProductFinderOrder places a category in the phone finder.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class ProductFeaturesSchema : DataSet
    {
        private ProductFeatureCategoriesDataTable tableProductFeatureCategories;
        private ProductFeaturesDataTable tableProductFeatures;

        public ProductFeaturesSchema()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected ProductFeaturesSchema(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        public ProductFeatureCategoriesDataTable ProductFeatureCategories
        {
            get { return tableProductFeatureCategories; }
        }

        public ProductFeaturesDataTable ProductFeatures
        {
            get { return tableProductFeatures; }
        }

        public override DataSet Clone()
        {
            ProductFeaturesSchema clone = (ProductFeaturesSchema)base.Clone();
            clone.InitVars();
            return clone;
        }

        internal void InitVars()
        {
            tableProductFeatureCategories = (ProductFeatureCategoriesDataTable)Tables["ProductFeatureCategories"];
            if (tableProductFeatureCategories != null)
            {
                tableProductFeatureCategories.InitVars();
            }
            tableProductFeatures = (ProductFeaturesDataTable)Tables["ProductFeatures"];
            if (tableProductFeatures != null)
            {
                tableProductFeatures.InitVars();
            }
            InitPlanFeaturesVars();
        }

        private void InitClass()
        {
            DataSetName = "ProductFeaturesSchema";
            EnforceConstraints = false;
            tableProductFeatureCategories = new ProductFeatureCategoriesDataTable();
            Tables.Add(tableProductFeatureCategories);
            tableProductFeatures = new ProductFeaturesDataTable();
            Tables.Add(tableProductFeatures);
            InitPlanFeatures();
        }

        /// <summary>The "ProductFeatureCategories" table.</summary>
        [Serializable]
        public partial class ProductFeatureCategoriesDataTable : TypedTableBase<ProductFeatureCategoriesRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnProductFinderOrder;
            private DataColumn columnIsActive;

            public ProductFeatureCategoriesDataTable()
            {
                TableName = "ProductFeatureCategories";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ProductFeatureCategoriesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn NameColumn
            {
                get { return columnName; }
            }

            public DataColumn ProductFinderOrderColumn
            {
                get { return columnProductFinderOrder; }
            }

            public DataColumn IsActiveColumn
            {
                get { return columnIsActive; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ProductFeatureCategoriesRow this[int index]
            {
                get { return (ProductFeatureCategoriesRow)Rows[index]; }
            }

            public ProductFeatureCategoriesRow NewProductFeatureCategoriesRow()
            {
                return (ProductFeatureCategoriesRow)NewRow();
            }

            public void AddProductFeatureCategoriesRow(ProductFeatureCategoriesRow row)
            {
                Rows.Add(row);
            }

            public ProductFeatureCategoriesRow AddProductFeatureCategoriesRow(int iD, string name, int productFinderOrder, bool isActive)
            {
                ProductFeatureCategoriesRow row = (ProductFeatureCategoriesRow)NewRow();
                row.ItemArray = new object[] { iD, name, productFinderOrder, isActive };
                Rows.Add(row);
                return row;
            }

            public void RemoveProductFeatureCategoriesRow(ProductFeatureCategoriesRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                ProductFeatureCategoriesDataTable clone = (ProductFeatureCategoriesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductFeatureCategoriesDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnProductFinderOrder = Columns["ProductFinderOrder"];
                columnIsActive = Columns["IsActive"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnProductFinderOrder = new DataColumn("ProductFinderOrder", typeof(int), null, MappingType.Element);
                Columns.Add(columnProductFinderOrder);
                columnIsActive = new DataColumn("IsActive", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsActive);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductFeatureCategoriesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductFeatureCategoriesRow);
            }
        }

        /// <summary>A row of the "ProductFeatureCategories" table.</summary>
        public partial class ProductFeatureCategoriesRow : DataRow
        {
            private readonly ProductFeatureCategoriesDataTable tableProductFeatureCategories;

            internal ProductFeatureCategoriesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableProductFeatureCategories = (ProductFeatureCategoriesDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableProductFeatureCategories.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'ProductFeatureCategories' is DBNull.", e);
                    }
                }
                set { this[tableProductFeatureCategories.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tableProductFeatureCategories.IDColumn);
            }

            public void SetIDNull()
            {
                this[tableProductFeatureCategories.IDColumn] = Convert.DBNull;
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableProductFeatureCategories.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'ProductFeatureCategories' is DBNull.", e);
                    }
                }
                set { this[tableProductFeatureCategories.NameColumn] = value; }
            }

            public bool IsNameNull()
            {
                return IsNull(tableProductFeatureCategories.NameColumn);
            }

            public void SetNameNull()
            {
                this[tableProductFeatureCategories.NameColumn] = Convert.DBNull;
            }

            public int ProductFinderOrder
            {
                get
                {
                    try
                    {
                        return (int)this[tableProductFeatureCategories.ProductFinderOrderColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductFinderOrder' in table 'ProductFeatureCategories' is DBNull.", e);
                    }
                }
                set { this[tableProductFeatureCategories.ProductFinderOrderColumn] = value; }
            }

            public bool IsProductFinderOrderNull()
            {
                return IsNull(tableProductFeatureCategories.ProductFinderOrderColumn);
            }

            public void SetProductFinderOrderNull()
            {
                this[tableProductFeatureCategories.ProductFinderOrderColumn] = Convert.DBNull;
            }

            public bool IsActive
            {
                get
                {
                    try
                    {
                        return (bool)this[tableProductFeatureCategories.IsActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsActive' in table 'ProductFeatureCategories' is DBNull.", e);
                    }
                }
                set { this[tableProductFeatureCategories.IsActiveColumn] = value; }
            }

            public bool IsIsActiveNull()
            {
                return IsNull(tableProductFeatureCategories.IsActiveColumn);
            }

            public void SetIsActiveNull()
            {
                this[tableProductFeatureCategories.IsActiveColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "ProductFeatures" table.</summary>
        [Serializable]
        public partial class ProductFeaturesDataTable : TypedTableBase<ProductFeaturesRow>
        {
            private DataColumn columnID;
            private DataColumn columnCategoryID;
            private DataColumn columnName;
            private DataColumn columnIsActive;

            public ProductFeaturesDataTable()
            {
                TableName = "ProductFeatures";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ProductFeaturesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn CategoryIDColumn
            {
                get { return columnCategoryID; }
            }

            public DataColumn NameColumn
            {
                get { return columnName; }
            }

            public DataColumn IsActiveColumn
            {
                get { return columnIsActive; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ProductFeaturesRow this[int index]
            {
                get { return (ProductFeaturesRow)Rows[index]; }
            }

            public ProductFeaturesRow NewProductFeaturesRow()
            {
                return (ProductFeaturesRow)NewRow();
            }

            public void AddProductFeaturesRow(ProductFeaturesRow row)
            {
                Rows.Add(row);
            }

            public ProductFeaturesRow AddProductFeaturesRow(int iD, int categoryID, string name, bool isActive)
            {
                ProductFeaturesRow row = (ProductFeaturesRow)NewRow();
                row.ItemArray = new object[] { iD, categoryID, name, isActive };
                Rows.Add(row);
                return row;
            }

            public void RemoveProductFeaturesRow(ProductFeaturesRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                ProductFeaturesDataTable clone = (ProductFeaturesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductFeaturesDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnCategoryID = Columns["CategoryID"];
                columnName = Columns["Name"];
                columnIsActive = Columns["IsActive"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnCategoryID = new DataColumn("CategoryID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCategoryID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnIsActive = new DataColumn("IsActive", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsActive);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductFeaturesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductFeaturesRow);
            }
        }

        /// <summary>A row of the "ProductFeatures" table.</summary>
        public partial class ProductFeaturesRow : DataRow
        {
            private readonly ProductFeaturesDataTable tableProductFeatures;

            internal ProductFeaturesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableProductFeatures = (ProductFeaturesDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableProductFeatures.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'ProductFeatures' is DBNull.", e);
                    }
                }
                set { this[tableProductFeatures.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tableProductFeatures.IDColumn);
            }

            public void SetIDNull()
            {
                this[tableProductFeatures.IDColumn] = Convert.DBNull;
            }

            public int CategoryID
            {
                get
                {
                    try
                    {
                        return (int)this[tableProductFeatures.CategoryIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CategoryID' in table 'ProductFeatures' is DBNull.", e);
                    }
                }
                set { this[tableProductFeatures.CategoryIDColumn] = value; }
            }

            public bool IsCategoryIDNull()
            {
                return IsNull(tableProductFeatures.CategoryIDColumn);
            }

            public void SetCategoryIDNull()
            {
                this[tableProductFeatures.CategoryIDColumn] = Convert.DBNull;
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableProductFeatures.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'ProductFeatures' is DBNull.", e);
                    }
                }
                set { this[tableProductFeatures.NameColumn] = value; }
            }

            public bool IsNameNull()
            {
                return IsNull(tableProductFeatures.NameColumn);
            }

            public void SetNameNull()
            {
                this[tableProductFeatures.NameColumn] = Convert.DBNull;
            }

            public bool IsActive
            {
                get
                {
                    try
                    {
                        return (bool)this[tableProductFeatures.IsActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsActive' in table 'ProductFeatures' is DBNull.", e);
                    }
                }
                set { this[tableProductFeatures.IsActiveColumn] = value; }
            }

            public bool IsIsActiveNull()
            {
                return IsNull(tableProductFeatures.IsActiveColumn);
            }

            public void SetIsActiveNull()
            {
                this[tableProductFeatures.IsActiveColumn] = Convert.DBNull;
            }
        }
    }
}
