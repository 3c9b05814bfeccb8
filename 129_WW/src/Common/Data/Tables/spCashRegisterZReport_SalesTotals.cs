using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spCashRegisterZReport_SalesTotals" table.</summary>
        public partial class spCashRegisterZReport_SalesTotalsDataTable : TypedTableBase<spCashRegisterZReport_SalesTotalsRow>
        {

            public spCashRegisterZReport_SalesTotalsDataTable()
            {
                TableName = "spCashRegisterZReport_SalesTotals";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spCashRegisterZReport_SalesTotalsRow this[int index]
            {
                get { return (spCashRegisterZReport_SalesTotalsRow)Rows[index]; }
            }

            public spCashRegisterZReport_SalesTotalsRow NewspCashRegisterZReport_SalesTotalsRow()
            {
                return (spCashRegisterZReport_SalesTotalsRow)NewRow();
            }

            public void AddspCashRegisterZReport_SalesTotalsRow(spCashRegisterZReport_SalesTotalsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spCashRegisterZReport_SalesTotalsDataTable clone = (spCashRegisterZReport_SalesTotalsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spCashRegisterZReport_SalesTotalsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spCashRegisterZReport_SalesTotalsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spCashRegisterZReport_SalesTotalsRow);
            }
        }

        /// <summary>A row of the "spCashRegisterZReport_SalesTotals" table.</summary>
        public partial class spCashRegisterZReport_SalesTotalsRow : DataRow
        {
            private readonly spCashRegisterZReport_SalesTotalsDataTable tablespCashRegisterZReport_SalesTotals;

            internal spCashRegisterZReport_SalesTotalsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespCashRegisterZReport_SalesTotals = (spCashRegisterZReport_SalesTotalsDataTable)Table;
            }
        }
    }
}
