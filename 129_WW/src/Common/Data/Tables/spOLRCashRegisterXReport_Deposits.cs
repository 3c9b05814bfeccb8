using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegisterXReport_Deposits" table.</summary>
        public partial class spOLRCashRegisterXReport_DepositsDataTable : TypedTableBase<spOLRCashRegisterXReport_DepositsRow>
        {

            public spOLRCashRegisterXReport_DepositsDataTable()
            {
                TableName = "spOLRCashRegisterXReport_Deposits";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRCashRegisterXReport_DepositsRow this[int index]
            {
                get { return (spOLRCashRegisterXReport_DepositsRow)Rows[index]; }
            }

            public spOLRCashRegisterXReport_DepositsRow NewspOLRCashRegisterXReport_DepositsRow()
            {
                return (spOLRCashRegisterXReport_DepositsRow)NewRow();
            }

            public void AddspOLRCashRegisterXReport_DepositsRow(spOLRCashRegisterXReport_DepositsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRCashRegisterXReport_DepositsDataTable clone = (spOLRCashRegisterXReport_DepositsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRCashRegisterXReport_DepositsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRCashRegisterXReport_DepositsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRCashRegisterXReport_DepositsRow);
            }
        }

        /// <summary>A row of the "spOLRCashRegisterXReport_Deposits" table.</summary>
        public partial class spOLRCashRegisterXReport_DepositsRow : DataRow
        {
            private readonly spOLRCashRegisterXReport_DepositsDataTable tablespOLRCashRegisterXReport_Deposits;

            internal spOLRCashRegisterXReport_DepositsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRCashRegisterXReport_Deposits = (spOLRCashRegisterXReport_DepositsDataTable)Table;
            }
        }
    }
}
