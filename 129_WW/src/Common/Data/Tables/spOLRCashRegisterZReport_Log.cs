using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegisterZReport_Log" table.</summary>
        [Serializable]
        public partial class spOLRCashRegisterZReport_LogDataTable : TypedTableBase<spOLRCashRegisterZReport_LogRow>
        {

            public spOLRCashRegisterZReport_LogDataTable()
            {
                TableName = "spOLRCashRegisterZReport_Log";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRCashRegisterZReport_LogRow this[int index]
            {
                get { return (spOLRCashRegisterZReport_LogRow)Rows[index]; }
            }

            public spOLRCashRegisterZReport_LogRow NewspOLRCashRegisterZReport_LogRow()
            {
                return (spOLRCashRegisterZReport_LogRow)NewRow();
            }

            public void AddspOLRCashRegisterZReport_LogRow(spOLRCashRegisterZReport_LogRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRCashRegisterZReport_LogDataTable clone = (spOLRCashRegisterZReport_LogDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRCashRegisterZReport_LogDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRCashRegisterZReport_LogRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRCashRegisterZReport_LogRow);
            }
        }

        /// <summary>A row of the "spOLRCashRegisterZReport_Log" table.</summary>
        public partial class spOLRCashRegisterZReport_LogRow : DataRow
        {
            private readonly spOLRCashRegisterZReport_LogDataTable tablespOLRCashRegisterZReport_Log;

            internal spOLRCashRegisterZReport_LogRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRCashRegisterZReport_Log = (spOLRCashRegisterZReport_LogDataTable)Table;
            }
        }
    }
}
