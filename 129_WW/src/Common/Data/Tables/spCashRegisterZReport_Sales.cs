using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spCashRegisterZReport_Sales" table.</summary>
        public partial class spCashRegisterZReport_SalesDataTable : TypedTableBase<spCashRegisterZReport_SalesRow>
        {

            public spCashRegisterZReport_SalesDataTable()
            {
                TableName = "spCashRegisterZReport_Sales";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spCashRegisterZReport_SalesRow this[int index]
            {
                get { return (spCashRegisterZReport_SalesRow)Rows[index]; }
            }

            public spCashRegisterZReport_SalesRow NewspCashRegisterZReport_SalesRow()
            {
                return (spCashRegisterZReport_SalesRow)NewRow();
            }

            public void AddspCashRegisterZReport_SalesRow(spCashRegisterZReport_SalesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spCashRegisterZReport_SalesDataTable clone = (spCashRegisterZReport_SalesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spCashRegisterZReport_SalesDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spCashRegisterZReport_SalesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spCashRegisterZReport_SalesRow);
            }
        }

        /// <summary>A row of the "spCashRegisterZReport_Sales" table.</summary>
        public partial class spCashRegisterZReport_SalesRow : DataRow
        {
            private readonly spCashRegisterZReport_SalesDataTable tablespCashRegisterZReport_Sales;

            internal spCashRegisterZReport_SalesRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespCashRegisterZReport_Sales = (spCashRegisterZReport_SalesDataTable)Table;
            }
        }
    }
}
