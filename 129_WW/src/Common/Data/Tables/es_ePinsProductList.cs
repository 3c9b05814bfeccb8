using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "es_ePinsProductList" table.</summary>
        [Serializable]
        public partial class es_ePinsProductListDataTable : TypedTableBase<es_ePinsProductListRow>
        {

            public es_ePinsProductListDataTable()
            {
                TableName = "es_ePinsProductList";
                BeginInit();
                InitClass();
                EndInit();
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
            }

            private void InitClass()
            {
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
        }
    }
}
