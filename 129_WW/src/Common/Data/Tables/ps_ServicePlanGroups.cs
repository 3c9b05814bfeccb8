using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ps_ServicePlanGroups" table.</summary>
        public partial class ps_ServicePlanGroupsDataTable : TypedTableBase<ps_ServicePlanGroupsRow>
        {

            public ps_ServicePlanGroupsDataTable()
            {
                TableName = "ps_ServicePlanGroups";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ps_ServicePlanGroupsRow this[int index]
            {
                get { return (ps_ServicePlanGroupsRow)Rows[index]; }
            }

            public ps_ServicePlanGroupsRow Newps_ServicePlanGroupsRow()
            {
                return (ps_ServicePlanGroupsRow)NewRow();
            }

            public void Addps_ServicePlanGroupsRow(ps_ServicePlanGroupsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ps_ServicePlanGroupsDataTable clone = (ps_ServicePlanGroupsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ps_ServicePlanGroupsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
                // The columns the service plan manager filters and sorts its views by before the first load.
                Columns.Add(new DataColumn("ID", typeof(int)));
                Columns.Add(new DataColumn("CarrierID", typeof(int)));
                Columns.Add(new DataColumn("GroupName", typeof(string)));
                Columns.Add(new DataColumn("Active", typeof(string)));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ps_ServicePlanGroupsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ps_ServicePlanGroupsRow);
            }
        }

        /// <summary>A row of the "ps_ServicePlanGroups" table.</summary>
        public partial class ps_ServicePlanGroupsRow : DataRow
        {
            private readonly ps_ServicePlanGroupsDataTable tableps_ServicePlanGroups;

            internal ps_ServicePlanGroupsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableps_ServicePlanGroups = (ps_ServicePlanGroupsDataTable)Table;
            }
        }
    }
}
