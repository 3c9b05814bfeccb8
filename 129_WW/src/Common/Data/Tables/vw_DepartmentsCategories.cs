using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_DepartmentsCategories" table.</summary>
        public partial class vw_DepartmentsCategoriesDataTable : TypedTableBase<vw_DepartmentsCategoriesRow>
        {

            public vw_DepartmentsCategoriesDataTable()
            {
                TableName = "vw_DepartmentsCategories";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_DepartmentsCategoriesRow this[int index]
            {
                get { return (vw_DepartmentsCategoriesRow)Rows[index]; }
            }

            public vw_DepartmentsCategoriesRow Newvw_DepartmentsCategoriesRow()
            {
                return (vw_DepartmentsCategoriesRow)NewRow();
            }

            public void Addvw_DepartmentsCategoriesRow(vw_DepartmentsCategoriesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_DepartmentsCategoriesDataTable clone = (vw_DepartmentsCategoriesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_DepartmentsCategoriesDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_DepartmentsCategoriesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_DepartmentsCategoriesRow);
            }
        }

        /// <summary>A row of the "vw_DepartmentsCategories" table.</summary>
        public partial class vw_DepartmentsCategoriesRow : DataRow
        {
            private readonly vw_DepartmentsCategoriesDataTable tablevw_DepartmentsCategories;

            internal vw_DepartmentsCategoriesRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_DepartmentsCategories = (vw_DepartmentsCategoriesDataTable)Table;
            }
        }
    }
}
