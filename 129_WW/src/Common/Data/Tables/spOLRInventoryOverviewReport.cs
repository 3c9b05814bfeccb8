using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRInventoryOverviewReport" table.</summary>
        public partial class spOLRInventoryOverviewReportDataTable : TypedTableBase<spOLRInventoryOverviewReportRow>
        {

            public spOLRInventoryOverviewReportDataTable()
            {
                TableName = "spOLRInventoryOverviewReport";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRInventoryOverviewReportRow this[int index]
            {
                get { return (spOLRInventoryOverviewReportRow)Rows[index]; }
            }

            public spOLRInventoryOverviewReportRow NewspOLRInventoryOverviewReportRow()
            {
                return (spOLRInventoryOverviewReportRow)NewRow();
            }

            public void AddspOLRInventoryOverviewReportRow(spOLRInventoryOverviewReportRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRInventoryOverviewReportDataTable clone = (spOLRInventoryOverviewReportDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRInventoryOverviewReportDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRInventoryOverviewReportRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRInventoryOverviewReportRow);
            }
        }

        /// <summary>A row of the "spOLRInventoryOverviewReport" table.</summary>
        public partial class spOLRInventoryOverviewReportRow : DataRow
        {
            private readonly spOLRInventoryOverviewReportDataTable tablespOLRInventoryOverviewReport;

            internal spOLRInventoryOverviewReportRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRInventoryOverviewReport = (spOLRInventoryOverviewReportDataTable)Table;
            }
        }
    }
}
