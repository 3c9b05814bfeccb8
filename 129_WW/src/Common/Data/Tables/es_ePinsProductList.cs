using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "es_ePinsProductList" table.</summary>
        public partial class es_ePinsProductListDataTable : TypedTableBase<es_ePinsProductListRow>
        {
            private DataColumn columnSKU;
            private DataColumn columnProduct;
            private DataColumn columnSystemCategory;

            public es_ePinsProductListDataTable()
            {
                TableName = "es_ePinsProductList";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn SKUColumn
            {
                get { return columnSKU; }
            }

            public DataColumn ProductColumn
            {
                get { return columnProduct; }
            }

            public DataColumn SystemCategoryColumn
            {
                get { return columnSystemCategory; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public es_ePinsProductListRow this[int index]
            {
                get { return (es_ePinsProductListRow)Rows[index]; }
            }

            public es_ePinsProductListRow Newes_ePinsProductListRow()
            {
                return (es_ePinsProductListRow)NewRow();
            }

            public void Addes_ePinsProductListRow(es_ePinsProductListRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                es_ePinsProductListDataTable clone = (es_ePinsProductListDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new es_ePinsProductListDataTable();
            }

            internal void InitVars()
            {
                columnSKU = Columns["SKU"];
                columnProduct = Columns["Product"];
                columnSystemCategory = Columns["SystemCategory"];
            }

            private void InitClass()
            {
                columnSKU = new DataColumn("SKU", typeof(string), null, MappingType.Element);
                Columns.Add(columnSKU);
                columnProduct = new DataColumn("Product", typeof(string), null, MappingType.Element);
                Columns.Add(columnProduct);
                columnSystemCategory = new DataColumn("SystemCategory", typeof(int), null, MappingType.Element);
                Columns.Add(columnSystemCategory);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new es_ePinsProductListRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(es_ePinsProductListRow);
            }
        }

        /// <summary>A row of the "es_ePinsProductList" table.</summary>
        public partial class es_ePinsProductListRow : DataRow
        {
            private readonly es_ePinsProductListDataTable tablees_ePinsProductList;

            internal es_ePinsProductListRow(DataRowBuilder builder)
                : base(builder)
            {
                tablees_ePinsProductList = (es_ePinsProductListDataTable)Table;
            }

            public string SKU
            {
                get
                {
                    try
                    {
                        return (string)this[tablees_ePinsProductList.SKUColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SKU' in table 'es_ePinsProductList' is DBNull.", e);
                    }
                }
                set { this[tablees_ePinsProductList.SKUColumn] = value; }
            }

            public string Product
            {
                get
                {
                    try
                    {
                        return (string)this[tablees_ePinsProductList.ProductColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Product' in table 'es_ePinsProductList' is DBNull.", e);
                    }
                }
                set { this[tablees_ePinsProductList.ProductColumn] = value; }
            }

            public int SystemCategory
            {
                get
                {
                    try
                    {
                        return (int)this[tablees_ePinsProductList.SystemCategoryColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SystemCategory' in table 'es_ePinsProductList' is DBNull.", e);
                    }
                }
                set { this[tablees_ePinsProductList.SystemCategoryColumn] = value; }
            }

            public bool IsSKUNull()
            {
                return IsNull(tablees_ePinsProductList.SKUColumn);
            }

            public bool IsSystemCategoryNull()
            {
                return IsNull(tablees_ePinsProductList.SystemCategoryColumn);
            }
        }
    }
}
