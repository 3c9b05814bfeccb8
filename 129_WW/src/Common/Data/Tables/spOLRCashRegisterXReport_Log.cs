using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegisterXReport_Log" table.</summary>
        public partial class spOLRCashRegisterXReport_LogDataTable : TypedTableBase<spOLRCashRegisterXReport_LogRow>
        {

            public spOLRCashRegisterXReport_LogDataTable()
            {
                TableName = "spOLRCashRegisterXReport_Log";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRCashRegisterXReport_LogRow this[int index]
            {
                get { return (spOLRCashRegisterXReport_LogRow)Rows[index]; }
            }

            public spOLRCashRegisterXReport_LogRow NewspOLRCashRegisterXReport_LogRow()
            {
                return (spOLRCashRegisterXReport_LogRow)NewRow();
            }

            public void AddspOLRCashRegisterXReport_LogRow(spOLRCashRegisterXReport_LogRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRCashRegisterXReport_LogDataTable clone = (spOLRCashRegisterXReport_LogDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRCashRegisterXReport_LogDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRCashRegisterXReport_LogRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRCashRegisterXReport_LogRow);
            }
        }

        /// <summary>A row of the "spOLRCashRegisterXReport_Log" table.</summary>
        public partial class spOLRCashRegisterXReport_LogRow : DataRow
        {
            private readonly spOLRCashRegisterXReport_LogDataTable tablespOLRCashRegisterXReport_Log;

            internal spOLRCashRegisterXReport_LogRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRCashRegisterXReport_Log = (spOLRCashRegisterXReport_LogDataTable)Table;
            }
        }
    }
}
