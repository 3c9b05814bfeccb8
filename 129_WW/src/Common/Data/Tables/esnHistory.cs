using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "esnHistory" table.</summary>
        public partial class esnHistoryDataTable : TypedTableBase<esnHistoryRow>
        {

            public esnHistoryDataTable()
            {
                TableName = "esnHistory";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public esnHistoryRow this[int index]
            {
                get { return (esnHistoryRow)Rows[index]; }
            }

            public esnHistoryRow NewesnHistoryRow()
            {
                return (esnHistoryRow)NewRow();
            }

            public void AddesnHistoryRow(esnHistoryRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                esnHistoryDataTable clone = (esnHistoryDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new esnHistoryDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
                // The columns the phone change screen's grid lays out and its rows fill.
                foreach (var name in new[] { "ID", "lineNumber", "ProductID", "storeID", "TaxMethod" })
                    Columns.Add(name, typeof(int));
                foreach (var name in new[] { "changeDate", "ChangeDateAbsolute", "CreatedTS", "ModifiedTS" })
                    Columns.Add(name, typeof(DateTime));
                foreach (var name in new[] { "UnitPrice", "Discount", "Tax", "TaxValue", "ProductCost", "FinancedAmount" })
                    Columns.Add(name, typeof(decimal));
                foreach (var name in new[] { "IsSalesTaxOption", "IsNotTax", "IsCompensated", "IsProfitProduct", "eligibleforrebate", "rebateReceived" })
                    Columns.Add(name, typeof(bool));
                foreach (var name in new[] { "esn_imei", "phoneModel", "notes", "CustomerPhone", "CreatedUser", "ModifiedUser" })
                    Columns.Add(name, typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new esnHistoryRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(esnHistoryRow);
            }
        }

        /// <summary>A row of the "esnHistory" table.</summary>
        public partial class esnHistoryRow : DataRow
        {
            private readonly esnHistoryDataTable tableesnHistory;

            internal esnHistoryRow(DataRowBuilder builder)
                : base(builder)
            {
                tableesnHistory = (esnHistoryDataTable)Table;
            }
        }
    }
}
