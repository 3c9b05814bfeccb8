using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_DepartmentsCategoriesProducts" table.</summary>
        public partial class vw_DepartmentsCategoriesProductsDataTable : TypedTableBase<vw_DepartmentsCategoriesProductsRow>
        {

            public vw_DepartmentsCategoriesProductsDataTable()
            {
                TableName = "vw_DepartmentsCategoriesProducts";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_DepartmentsCategoriesProductsRow this[int index]
            {
                get { return (vw_DepartmentsCategoriesProductsRow)Rows[index]; }
            }

            public vw_DepartmentsCategoriesProductsRow Newvw_DepartmentsCategoriesProductsRow()
            {
                return (vw_DepartmentsCategoriesProductsRow)NewRow();
            }

            public void Addvw_DepartmentsCategoriesProductsRow(vw_DepartmentsCategoriesProductsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_DepartmentsCategoriesProductsDataTable clone = (vw_DepartmentsCategoriesProductsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_DepartmentsCategoriesProductsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_DepartmentsCategoriesProductsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_DepartmentsCategoriesProductsRow);
            }
        }

        /// <summary>A row of the "vw_DepartmentsCategoriesProducts" table.</summary>
        public partial class vw_DepartmentsCategoriesProductsRow : DataRow
        {
            private readonly vw_DepartmentsCategoriesProductsDataTable tablevw_DepartmentsCategoriesProducts;

            internal vw_DepartmentsCategoriesProductsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_DepartmentsCategoriesProducts = (vw_DepartmentsCategoriesProductsDataTable)Table;
            }
        }
    }
}
