using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegisterXReport_Discounts" table.</summary>
        public partial class spOLRCashRegisterXReport_DiscountsDataTable : TypedTableBase<spOLRCashRegisterXReport_DiscountsRow>
        {

            public spOLRCashRegisterXReport_DiscountsDataTable()
            {
                TableName = "spOLRCashRegisterXReport_Discounts";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRCashRegisterXReport_DiscountsRow this[int index]
            {
                get { return (spOLRCashRegisterXReport_DiscountsRow)Rows[index]; }
            }

            public spOLRCashRegisterXReport_DiscountsRow NewspOLRCashRegisterXReport_DiscountsRow()
            {
                return (spOLRCashRegisterXReport_DiscountsRow)NewRow();
            }

            public void AddspOLRCashRegisterXReport_DiscountsRow(spOLRCashRegisterXReport_DiscountsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRCashRegisterXReport_DiscountsDataTable clone = (spOLRCashRegisterXReport_DiscountsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRCashRegisterXReport_DiscountsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRCashRegisterXReport_DiscountsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRCashRegisterXReport_DiscountsRow);
            }
        }

        /// <summary>A row of the "spOLRCashRegisterXReport_Discounts" table.</summary>
        public partial class spOLRCashRegisterXReport_DiscountsRow : DataRow
        {
            private readonly spOLRCashRegisterXReport_DiscountsDataTable tablespOLRCashRegisterXReport_Discounts;

            internal spOLRCashRegisterXReport_DiscountsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRCashRegisterXReport_Discounts = (spOLRCashRegisterXReport_DiscountsDataTable)Table;
            }
        }
    }
}
