using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegisterXReport_Sales" table.</summary>
        public partial class spOLRCashRegisterXReport_SalesDataTable : TypedTableBase<spOLRCashRegisterXReport_SalesRow>
        {

            public spOLRCashRegisterXReport_SalesDataTable()
            {
                TableName = "spOLRCashRegisterXReport_Sales";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRCashRegisterXReport_SalesRow this[int index]
            {
                get { return (spOLRCashRegisterXReport_SalesRow)Rows[index]; }
            }

            public spOLRCashRegisterXReport_SalesRow NewspOLRCashRegisterXReport_SalesRow()
            {
                return (spOLRCashRegisterXReport_SalesRow)NewRow();
            }

            public void AddspOLRCashRegisterXReport_SalesRow(spOLRCashRegisterXReport_SalesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRCashRegisterXReport_SalesDataTable clone = (spOLRCashRegisterXReport_SalesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRCashRegisterXReport_SalesDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRCashRegisterXReport_SalesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRCashRegisterXReport_SalesRow);
            }
        }

        /// <summary>A row of the "spOLRCashRegisterXReport_Sales" table.</summary>
        public partial class spOLRCashRegisterXReport_SalesRow : DataRow
        {
            private readonly spOLRCashRegisterXReport_SalesDataTable tablespOLRCashRegisterXReport_Sales;

            internal spOLRCashRegisterXReport_SalesRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRCashRegisterXReport_Sales = (spOLRCashRegisterXReport_SalesDataTable)Table;
            }
        }
    }
}
