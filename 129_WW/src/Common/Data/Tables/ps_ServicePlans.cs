using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ps_ServicePlans" table.</summary>
        [Serializable]
        public partial class ps_ServicePlansDataTable : TypedTableBase<ps_ServicePlansRow>
        {

            public ps_ServicePlansDataTable()
            {
                TableName = "ps_ServicePlans";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ps_ServicePlansRow this[int index]
            {
                get { return (ps_ServicePlansRow)Rows[index]; }
            }

            public ps_ServicePlansRow Newps_ServicePlansRow()
            {
                return (ps_ServicePlansRow)NewRow();
            }

            public void Addps_ServicePlansRow(ps_ServicePlansRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ps_ServicePlansDataTable clone = (ps_ServicePlansDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ps_ServicePlansDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ps_ServicePlansRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ps_ServicePlansRow);
            }
        }

        /// <summary>A row of the "ps_ServicePlans" table.</summary>
        public partial class ps_ServicePlansRow : DataRow
        {
            private readonly ps_ServicePlansDataTable tableps_ServicePlans;

            internal ps_ServicePlansRow(DataRowBuilder builder)
                : base(builder)
            {
                tableps_ServicePlans = (ps_ServicePlansDataTable)Table;
            }
        }
    }
}
