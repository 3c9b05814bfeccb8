using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_products" table.</summary>
        [Serializable]
        public partial class vw_productsDataTable : TypedTableBase<vw_productsRow>
        {

            public vw_productsDataTable()
            {
                TableName = "vw_products";
                BeginInit();
                InitClass();
                EndInit();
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
            }

            private void InitClass()
            {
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
        }
    }
}
