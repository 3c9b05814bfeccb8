using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ps_ServicePlanOptions" table.</summary>
        public partial class ps_ServicePlanOptionsDataTable : TypedTableBase<ps_ServicePlanOptionsRow>
        {

            public ps_ServicePlanOptionsDataTable()
            {
                TableName = "ps_ServicePlanOptions";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ps_ServicePlanOptionsRow this[int index]
            {
                get { return (ps_ServicePlanOptionsRow)Rows[index]; }
            }

            public ps_ServicePlanOptionsRow Newps_ServicePlanOptionsRow()
            {
                return (ps_ServicePlanOptionsRow)NewRow();
            }

            public void Addps_ServicePlanOptionsRow(ps_ServicePlanOptionsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ps_ServicePlanOptionsDataTable clone = (ps_ServicePlanOptionsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ps_ServicePlanOptionsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
                // The columns the service plan manager filters and sorts its views by before the first load.
                Columns.Add(new DataColumn("ID", typeof(int)));
                Columns.Add(new DataColumn("GroupID", typeof(int)));
                Columns.Add(new DataColumn("ShortName", typeof(string)));
                Columns.Add(new DataColumn("Active", typeof(string)));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ps_ServicePlanOptionsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ps_ServicePlanOptionsRow);
            }
        }

        /// <summary>A row of the "ps_ServicePlanOptions" table.</summary>
        public partial class ps_ServicePlanOptionsRow : DataRow
        {
            private readonly ps_ServicePlanOptionsDataTable tableps_ServicePlanOptions;

            internal ps_ServicePlanOptionsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableps_ServicePlanOptions = (ps_ServicePlanOptionsDataTable)Table;
            }
        }
    }
}
