using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegisterZReport_ClosingPays" table.</summary>
        [Serializable]
        public partial class spOLRCashRegisterZReport_ClosingPaysDataTable : TypedTableBase<spOLRCashRegisterZReport_ClosingPaysRow>
        {

            public spOLRCashRegisterZReport_ClosingPaysDataTable()
            {
                TableName = "spOLRCashRegisterZReport_ClosingPays";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRCashRegisterZReport_ClosingPaysRow this[int index]
            {
                get { return (spOLRCashRegisterZReport_ClosingPaysRow)Rows[index]; }
            }

            public spOLRCashRegisterZReport_ClosingPaysRow NewspOLRCashRegisterZReport_ClosingPaysRow()
            {
                return (spOLRCashRegisterZReport_ClosingPaysRow)NewRow();
            }

            public void AddspOLRCashRegisterZReport_ClosingPaysRow(spOLRCashRegisterZReport_ClosingPaysRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRCashRegisterZReport_ClosingPaysDataTable clone = (spOLRCashRegisterZReport_ClosingPaysDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRCashRegisterZReport_ClosingPaysDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRCashRegisterZReport_ClosingPaysRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRCashRegisterZReport_ClosingPaysRow);
            }
        }

        /// <summary>A row of the "spOLRCashRegisterZReport_ClosingPays" table.</summary>
        public partial class spOLRCashRegisterZReport_ClosingPaysRow : DataRow
        {
            private readonly spOLRCashRegisterZReport_ClosingPaysDataTable tablespOLRCashRegisterZReport_ClosingPays;

            internal spOLRCashRegisterZReport_ClosingPaysRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRCashRegisterZReport_ClosingPays = (spOLRCashRegisterZReport_ClosingPaysDataTable)Table;
            }
        }
    }
}
