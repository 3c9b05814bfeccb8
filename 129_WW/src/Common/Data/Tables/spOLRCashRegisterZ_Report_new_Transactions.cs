using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegisterZ_Report_new_Transactions" table.</summary>
        [Serializable]
        public partial class spOLRCashRegisterZ_Report_new_TransactionsDataTable : TypedTableBase<spOLRCashRegisterZ_Report_new_TransactionsRow>
        {

            public spOLRCashRegisterZ_Report_new_TransactionsDataTable()
            {
                TableName = "spOLRCashRegisterZ_Report_new_Transactions";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRCashRegisterZ_Report_new_TransactionsRow this[int index]
            {
                get { return (spOLRCashRegisterZ_Report_new_TransactionsRow)Rows[index]; }
            }

            public spOLRCashRegisterZ_Report_new_TransactionsRow NewspOLRCashRegisterZ_Report_new_TransactionsRow()
            {
                return (spOLRCashRegisterZ_Report_new_TransactionsRow)NewRow();
            }

            public void AddspOLRCashRegisterZ_Report_new_TransactionsRow(spOLRCashRegisterZ_Report_new_TransactionsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRCashRegisterZ_Report_new_TransactionsDataTable clone = (spOLRCashRegisterZ_Report_new_TransactionsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRCashRegisterZ_Report_new_TransactionsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRCashRegisterZ_Report_new_TransactionsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRCashRegisterZ_Report_new_TransactionsRow);
            }
        }

        /// <summary>A row of the "spOLRCashRegisterZ_Report_new_Transactions" table.</summary>
        public partial class spOLRCashRegisterZ_Report_new_TransactionsRow : DataRow
        {
            private readonly spOLRCashRegisterZ_Report_new_TransactionsDataTable tablespOLRCashRegisterZ_Report_new_Transactions;

            internal spOLRCashRegisterZ_Report_new_TransactionsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRCashRegisterZ_Report_new_Transactions = (spOLRCashRegisterZ_Report_new_TransactionsDataTable)Table;
            }
        }
    }
}
