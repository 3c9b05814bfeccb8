using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "CashRegisterZReport_DepositsbyCarrier" table.</summary>
        public partial class CashRegisterZReport_DepositsbyCarrierDataTable : TypedTableBase<CashRegisterZReport_DepositsbyCarrierRow>
        {

            public CashRegisterZReport_DepositsbyCarrierDataTable()
            {
                TableName = "CashRegisterZReport_DepositsbyCarrier";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CashRegisterZReport_DepositsbyCarrierRow this[int index]
            {
                get { return (CashRegisterZReport_DepositsbyCarrierRow)Rows[index]; }
            }

            public CashRegisterZReport_DepositsbyCarrierRow NewCashRegisterZReport_DepositsbyCarrierRow()
            {
                return (CashRegisterZReport_DepositsbyCarrierRow)NewRow();
            }

            public void AddCashRegisterZReport_DepositsbyCarrierRow(CashRegisterZReport_DepositsbyCarrierRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                CashRegisterZReport_DepositsbyCarrierDataTable clone = (CashRegisterZReport_DepositsbyCarrierDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CashRegisterZReport_DepositsbyCarrierDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CashRegisterZReport_DepositsbyCarrierRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CashRegisterZReport_DepositsbyCarrierRow);
            }
        }

        /// <summary>A row of the "CashRegisterZReport_DepositsbyCarrier" table.</summary>
        public partial class CashRegisterZReport_DepositsbyCarrierRow : DataRow
        {
            private readonly CashRegisterZReport_DepositsbyCarrierDataTable tableCashRegisterZReport_DepositsbyCarrier;

            internal CashRegisterZReport_DepositsbyCarrierRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCashRegisterZReport_DepositsbyCarrier = (CashRegisterZReport_DepositsbyCarrierDataTable)Table;
            }
        }
    }
}
