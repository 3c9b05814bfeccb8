using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ps_Departments" table.</summary>
        [Serializable]
        public partial class ps_DepartmentsDataTable : TypedTableBase<ps_DepartmentsRow>
        {

            public ps_DepartmentsDataTable()
            {
                TableName = "ps_Departments";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ps_DepartmentsRow this[int index]
            {
                get { return (ps_DepartmentsRow)Rows[index]; }
            }

            public ps_DepartmentsRow Newps_DepartmentsRow()
            {
                return (ps_DepartmentsRow)NewRow();
            }

            public void Addps_DepartmentsRow(ps_DepartmentsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ps_DepartmentsDataTable clone = (ps_DepartmentsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ps_DepartmentsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ps_DepartmentsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ps_DepartmentsRow);
            }
        }

        /// <summary>A row of the "ps_Departments" table.</summary>
        public partial class ps_DepartmentsRow : DataRow
        {
            private readonly ps_DepartmentsDataTable tableps_Departments;

            internal ps_DepartmentsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableps_Departments = (ps_DepartmentsDataTable)Table;
            }
        }
    }
}
