using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_CarriersGroupsPlans" table.</summary>
        public partial class vw_CarriersGroupsPlansDataTable : TypedTableBase<vw_CarriersGroupsPlansRow>
        {

            public vw_CarriersGroupsPlansDataTable()
            {
                TableName = "vw_CarriersGroupsPlans";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_CarriersGroupsPlansRow this[int index]
            {
                get { return (vw_CarriersGroupsPlansRow)Rows[index]; }
            }

            public vw_CarriersGroupsPlansRow Newvw_CarriersGroupsPlansRow()
            {
                return (vw_CarriersGroupsPlansRow)NewRow();
            }

            public void Addvw_CarriersGroupsPlansRow(vw_CarriersGroupsPlansRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_CarriersGroupsPlansDataTable clone = (vw_CarriersGroupsPlansDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_CarriersGroupsPlansDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_CarriersGroupsPlansRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_CarriersGroupsPlansRow);
            }
        }

        /// <summary>A row of the "vw_CarriersGroupsPlans" table.</summary>
        public partial class vw_CarriersGroupsPlansRow : DataRow
        {
            private readonly vw_CarriersGroupsPlansDataTable tablevw_CarriersGroupsPlans;

            internal vw_CarriersGroupsPlansRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_CarriersGroupsPlans = (vw_CarriersGroupsPlansDataTable)Table;
            }
        }
    }
}
