using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegisterZReport_Tax" table.</summary>
        public partial class spOLRCashRegisterZReport_TaxDataTable : TypedTableBase<spOLRCashRegisterZReport_TaxRow>
        {

            public spOLRCashRegisterZReport_TaxDataTable()
            {
                TableName = "spOLRCashRegisterZReport_Tax";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRCashRegisterZReport_TaxRow this[int index]
            {
                get { return (spOLRCashRegisterZReport_TaxRow)Rows[index]; }
            }

            public spOLRCashRegisterZReport_TaxRow NewspOLRCashRegisterZReport_TaxRow()
            {
                return (spOLRCashRegisterZReport_TaxRow)NewRow();
            }

            public void AddspOLRCashRegisterZReport_TaxRow(spOLRCashRegisterZReport_TaxRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRCashRegisterZReport_TaxDataTable clone = (spOLRCashRegisterZReport_TaxDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRCashRegisterZReport_TaxDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRCashRegisterZReport_TaxRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRCashRegisterZReport_TaxRow);
            }
        }

        /// <summary>A row of the "spOLRCashRegisterZReport_Tax" table.</summary>
        public partial class spOLRCashRegisterZReport_TaxRow : DataRow
        {
            private readonly spOLRCashRegisterZReport_TaxDataTable tablespOLRCashRegisterZReport_Tax;

            internal spOLRCashRegisterZReport_TaxRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRCashRegisterZReport_Tax = (spOLRCashRegisterZReport_TaxDataTable)Table;
            }
        }
    }
}
