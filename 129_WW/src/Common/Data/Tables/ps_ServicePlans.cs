using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ps_ServicePlans" table.</summary>
        public partial class ps_ServicePlansDataTable : TypedTableBase<ps_ServicePlansRow>
        {
            private DataColumn columnID;

            public ps_ServicePlansDataTable()
            {
                TableName = "ps_ServicePlans";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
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
                columnID = Columns["ID"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                // The columns the service plan manager filters and sorts its views by before the first load.
                Columns.Add(new DataColumn("GroupID", typeof(int)));
                Columns.Add(new DataColumn("ServicePlanName", typeof(string)));
                Columns.Add(new DataColumn("Active", typeof(string)));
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

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableps_ServicePlans.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'ps_ServicePlans' is DBNull.", e);
                    }
                }
                set { this[tableps_ServicePlans.IDColumn] = value; }
            }
        }
    }
}
