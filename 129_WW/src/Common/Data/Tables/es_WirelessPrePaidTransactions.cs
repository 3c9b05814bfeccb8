using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "es_WirelessPrePaidTransactions" table.</summary>
        public partial class es_WirelessPrePaidTransactionsDataTable : TypedTableBase<es_WirelessPrePaidTransactionsRow>
        {

            public es_WirelessPrePaidTransactionsDataTable()
            {
                TableName = "es_WirelessPrePaidTransactions";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public es_WirelessPrePaidTransactionsRow this[int index]
            {
                get { return (es_WirelessPrePaidTransactionsRow)Rows[index]; }
            }

            public es_WirelessPrePaidTransactionsRow Newes_WirelessPrePaidTransactionsRow()
            {
                return (es_WirelessPrePaidTransactionsRow)NewRow();
            }

            public void Addes_WirelessPrePaidTransactionsRow(es_WirelessPrePaidTransactionsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                es_WirelessPrePaidTransactionsDataTable clone = (es_WirelessPrePaidTransactionsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new es_WirelessPrePaidTransactionsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
                foreach (string name in new[] { "TransactionID", "ErrorDescription", "ProductDescription", "pin", "Carrier", "serial", "CreatedUser", "Notes" })
                    Columns.Add(name, typeof(string));
                foreach (string name in new[] { "ID", "ErrorCode", "CarrierID", "StoreID" })
                    Columns.Add(name, typeof(int));
                Columns.Add("ProductFaceValue", typeof(decimal));
                Columns.Add("CreatedTS", typeof(DateTime));
                Columns.Add("CreatedTSUTC", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new es_WirelessPrePaidTransactionsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(es_WirelessPrePaidTransactionsRow);
            }
        }

        /// <summary>A row of the "es_WirelessPrePaidTransactions" table.</summary>
        public partial class es_WirelessPrePaidTransactionsRow : DataRow
        {
            private readonly es_WirelessPrePaidTransactionsDataTable tablees_WirelessPrePaidTransactions;

            internal es_WirelessPrePaidTransactionsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablees_WirelessPrePaidTransactions = (es_WirelessPrePaidTransactionsDataTable)Table;
            }
        }
    }
}
