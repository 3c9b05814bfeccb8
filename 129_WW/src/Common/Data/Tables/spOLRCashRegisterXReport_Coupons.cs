using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegisterXReport_Coupons" table.</summary>
        public partial class spOLRCashRegisterXReport_CouponsDataTable : TypedTableBase<spOLRCashRegisterXReport_CouponsRow>
        {

            public spOLRCashRegisterXReport_CouponsDataTable()
            {
                TableName = "spOLRCashRegisterXReport_Coupons";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRCashRegisterXReport_CouponsRow this[int index]
            {
                get { return (spOLRCashRegisterXReport_CouponsRow)Rows[index]; }
            }

            public spOLRCashRegisterXReport_CouponsRow NewspOLRCashRegisterXReport_CouponsRow()
            {
                return (spOLRCashRegisterXReport_CouponsRow)NewRow();
            }

            public void AddspOLRCashRegisterXReport_CouponsRow(spOLRCashRegisterXReport_CouponsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRCashRegisterXReport_CouponsDataTable clone = (spOLRCashRegisterXReport_CouponsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRCashRegisterXReport_CouponsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRCashRegisterXReport_CouponsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRCashRegisterXReport_CouponsRow);
            }
        }

        /// <summary>A row of the "spOLRCashRegisterXReport_Coupons" table.</summary>
        public partial class spOLRCashRegisterXReport_CouponsRow : DataRow
        {
            private readonly spOLRCashRegisterXReport_CouponsDataTable tablespOLRCashRegisterXReport_Coupons;

            internal spOLRCashRegisterXReport_CouponsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRCashRegisterXReport_Coupons = (spOLRCashRegisterXReport_CouponsDataTable)Table;
            }
        }
    }
}
