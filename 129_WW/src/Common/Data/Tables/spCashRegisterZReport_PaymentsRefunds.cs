using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spCashRegisterZReport_PaymentsRefunds" table.</summary>
        public partial class spCashRegisterZReport_PaymentsRefundsDataTable : TypedTableBase<spCashRegisterZReport_PaymentsRefundsRow>
        {

            public spCashRegisterZReport_PaymentsRefundsDataTable()
            {
                TableName = "spCashRegisterZReport_PaymentsRefunds";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spCashRegisterZReport_PaymentsRefundsRow this[int index]
            {
                get { return (spCashRegisterZReport_PaymentsRefundsRow)Rows[index]; }
            }

            public spCashRegisterZReport_PaymentsRefundsRow NewspCashRegisterZReport_PaymentsRefundsRow()
            {
                return (spCashRegisterZReport_PaymentsRefundsRow)NewRow();
            }

            public void AddspCashRegisterZReport_PaymentsRefundsRow(spCashRegisterZReport_PaymentsRefundsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spCashRegisterZReport_PaymentsRefundsDataTable clone = (spCashRegisterZReport_PaymentsRefundsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spCashRegisterZReport_PaymentsRefundsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spCashRegisterZReport_PaymentsRefundsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spCashRegisterZReport_PaymentsRefundsRow);
            }
        }

        /// <summary>A row of the "spCashRegisterZReport_PaymentsRefunds" table.</summary>
        public partial class spCashRegisterZReport_PaymentsRefundsRow : DataRow
        {
            private readonly spCashRegisterZReport_PaymentsRefundsDataTable tablespCashRegisterZReport_PaymentsRefunds;

            internal spCashRegisterZReport_PaymentsRefundsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespCashRegisterZReport_PaymentsRefunds = (spCashRegisterZReport_PaymentsRefundsDataTable)Table;
            }
        }
    }
}
