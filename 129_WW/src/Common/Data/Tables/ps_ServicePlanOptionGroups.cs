using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ps_ServicePlanOptionGroups" table.</summary>
        public partial class ps_ServicePlanOptionGroupsDataTable : TypedTableBase<ps_ServicePlanOptionGroupsRow>
        {

            public ps_ServicePlanOptionGroupsDataTable()
            {
                TableName = "ps_ServicePlanOptionGroups";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ps_ServicePlanOptionGroupsRow this[int index]
            {
                get { return (ps_ServicePlanOptionGroupsRow)Rows[index]; }
            }

            public ps_ServicePlanOptionGroupsRow Newps_ServicePlanOptionGroupsRow()
            {
                return (ps_ServicePlanOptionGroupsRow)NewRow();
            }

            public void Addps_ServicePlanOptionGroupsRow(ps_ServicePlanOptionGroupsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ps_ServicePlanOptionGroupsDataTable clone = (ps_ServicePlanOptionGroupsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ps_ServicePlanOptionGroupsDataTable();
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
                return new ps_ServicePlanOptionGroupsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ps_ServicePlanOptionGroupsRow);
            }
        }

        /// <summary>A row of the "ps_ServicePlanOptionGroups" table.</summary>
        public partial class ps_ServicePlanOptionGroupsRow : DataRow
        {
            private readonly ps_ServicePlanOptionGroupsDataTable tableps_ServicePlanOptionGroups;

            internal ps_ServicePlanOptionGroupsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableps_ServicePlanOptionGroups = (ps_ServicePlanOptionGroupsDataTable)Table;
            }
        }
    }
}
