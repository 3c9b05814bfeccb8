using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "tblActivationCommissionHistory" table.</summary>
        public partial class tblActivationCommissionHistoryDataTable : TypedTableBase<tblActivationCommissionHistoryRow>
        {

            public tblActivationCommissionHistoryDataTable()
            {
                TableName = "tblActivationCommissionHistory";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public tblActivationCommissionHistoryRow this[int index]
            {
                get { return (tblActivationCommissionHistoryRow)Rows[index]; }
            }

            public tblActivationCommissionHistoryRow NewtblActivationCommissionHistoryRow()
            {
                return (tblActivationCommissionHistoryRow)NewRow();
            }

            public void AddtblActivationCommissionHistoryRow(tblActivationCommissionHistoryRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                tblActivationCommissionHistoryDataTable clone = (tblActivationCommissionHistoryDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new tblActivationCommissionHistoryDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblActivationCommissionHistoryRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(tblActivationCommissionHistoryRow);
            }
        }

        /// <summary>A row of the "tblActivationCommissionHistory" table.</summary>
        public partial class tblActivationCommissionHistoryRow : DataRow
        {
            private readonly tblActivationCommissionHistoryDataTable tabletblActivationCommissionHistory;

            internal tblActivationCommissionHistoryRow(DataRowBuilder builder)
                : base(builder)
            {
                tabletblActivationCommissionHistory = (tblActivationCommissionHistoryDataTable)Table;
            }
        }
    }
}
