using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "simCardHistory" table.</summary>
        public partial class simCardHistoryDataTable : TypedTableBase<simCardHistoryRow>
        {

            public simCardHistoryDataTable()
            {
                TableName = "simCardHistory";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public simCardHistoryRow this[int index]
            {
                get { return (simCardHistoryRow)Rows[index]; }
            }

            public simCardHistoryRow NewsimCardHistoryRow()
            {
                return (simCardHistoryRow)NewRow();
            }

            public void AddsimCardHistoryRow(simCardHistoryRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                simCardHistoryDataTable clone = (simCardHistoryDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new simCardHistoryDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
                // The columns the SIM change screen's grid lays out and its rows fill.
                foreach (var name in new[] { "ID", "lineNumber", "ProductID", "storeID", "TaxMethod" })
                    Columns.Add(name, typeof(int));
                foreach (var name in new[] { "changeDate", "CreatedTS", "ModifiedTS" })
                    Columns.Add(name, typeof(DateTime));
                foreach (var name in new[] { "UnitPrice", "Discount", "Tax", "TaxValue", "ProductCost", "ExtendedPrice" })
                    Columns.Add(name, typeof(decimal));
                foreach (var name in new[] { "sim", "notes", "CustomerSIM", "IsSalesTaxOption", "CreatedUser", "ModifiedUser" })
                    Columns.Add(name, typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new simCardHistoryRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(simCardHistoryRow);
            }
        }

        /// <summary>A row of the "simCardHistory" table.</summary>
        public partial class simCardHistoryRow : DataRow
        {
            private readonly simCardHistoryDataTable tablesimCardHistory;

            internal simCardHistoryRow(DataRowBuilder builder)
                : base(builder)
            {
                tablesimCardHistory = (simCardHistoryDataTable)Table;
            }
        }
    }
}
