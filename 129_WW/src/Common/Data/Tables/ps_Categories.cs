using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ps_Categories" table.</summary>
        [Serializable]
        public partial class ps_CategoriesDataTable : TypedTableBase<ps_CategoriesRow>
        {

            public ps_CategoriesDataTable()
            {
                TableName = "ps_Categories";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ps_CategoriesRow this[int index]
            {
                get { return (ps_CategoriesRow)Rows[index]; }
            }

            public ps_CategoriesRow Newps_CategoriesRow()
            {
                return (ps_CategoriesRow)NewRow();
            }

            public void Addps_CategoriesRow(ps_CategoriesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ps_CategoriesDataTable clone = (ps_CategoriesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ps_CategoriesDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ps_CategoriesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ps_CategoriesRow);
            }
        }

        /// <summary>A row of the "ps_Categories" table.</summary>
        public partial class ps_CategoriesRow : DataRow
        {
            private readonly ps_CategoriesDataTable tableps_Categories;

            internal ps_CategoriesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableps_Categories = (ps_CategoriesDataTable)Table;
            }
        }
    }
}
