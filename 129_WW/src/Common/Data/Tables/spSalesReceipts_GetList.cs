using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spSalesReceipts_GetList" table.</summary>
        public partial class spSalesReceipts_GetListDataTable : TypedTableBase<spSalesReceipts_GetListRow>
        {

            public spSalesReceipts_GetListDataTable()
            {
                TableName = "spSalesReceipts_GetList";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spSalesReceipts_GetListRow this[int index]
            {
                get { return (spSalesReceipts_GetListRow)Rows[index]; }
            }

            public spSalesReceipts_GetListRow NewspSalesReceipts_GetListRow()
            {
                return (spSalesReceipts_GetListRow)NewRow();
            }

            public void AddspSalesReceipts_GetListRow(spSalesReceipts_GetListRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spSalesReceipts_GetListDataTable clone = (spSalesReceipts_GetListDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spSalesReceipts_GetListDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spSalesReceipts_GetListRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spSalesReceipts_GetListRow);
            }
        }

        /// <summary>A row of the "spSalesReceipts_GetList" table.</summary>
        public partial class spSalesReceipts_GetListRow : DataRow
        {
            private readonly spSalesReceipts_GetListDataTable tablespSalesReceipts_GetList;

            internal spSalesReceipts_GetListRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespSalesReceipts_GetList = (spSalesReceipts_GetListDataTable)Table;
            }
        }
    }
}
