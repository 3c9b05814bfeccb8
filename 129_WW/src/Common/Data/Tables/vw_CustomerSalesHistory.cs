using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_CustomerSalesHistory" table.</summary>
        public partial class vw_CustomerSalesHistoryDataTable : TypedTableBase<vw_CustomerSalesHistoryRow>
        {

            public vw_CustomerSalesHistoryDataTable()
            {
                TableName = "vw_CustomerSalesHistory";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_CustomerSalesHistoryRow this[int index]
            {
                get { return (vw_CustomerSalesHistoryRow)Rows[index]; }
            }

            public vw_CustomerSalesHistoryRow Newvw_CustomerSalesHistoryRow()
            {
                return (vw_CustomerSalesHistoryRow)NewRow();
            }

            public void Addvw_CustomerSalesHistoryRow(vw_CustomerSalesHistoryRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_CustomerSalesHistoryDataTable clone = (vw_CustomerSalesHistoryDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_CustomerSalesHistoryDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
                // The columns the account manager's sales grid reads by name.
                foreach (var name in new[] { "TransactionType", "ExternalPOSReceiptID", "CustomerName", "StoreName" })
                    Columns.Add(name, typeof(string));
                foreach (var name in new[] { "CreatedTS", "CreatedTSUTC" })
                    Columns.Add(name, typeof(global::System.DateTime));
                foreach (var name in new[] { "StoreID", "SalesReceiptID", "CustomerID" })
                    Columns.Add(name, typeof(int));
                foreach (var name in new[] { "TotalSale", "Balance", "TotalPayment", "CustomerBalance" })
                    Columns.Add(name, typeof(decimal));
                foreach (var name in new[] { "IsVoidAllowed", "isTIOExists", "isCardTransaction", "Voided" })
                    Columns.Add(name, typeof(bool));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_CustomerSalesHistoryRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_CustomerSalesHistoryRow);
            }
        }

        /// <summary>A row of the "vw_CustomerSalesHistory" table.</summary>
        public partial class vw_CustomerSalesHistoryRow : DataRow
        {
            private readonly vw_CustomerSalesHistoryDataTable tablevw_CustomerSalesHistory;

            internal vw_CustomerSalesHistoryRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_CustomerSalesHistory = (vw_CustomerSalesHistoryDataTable)Table;
            }
        }
    }
}
