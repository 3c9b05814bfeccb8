using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ps_DepartmentsByStore" table.</summary>
        [Serializable]
        public partial class ps_DepartmentsByStoreDataTable : TypedTableBase<ps_DepartmentsByStoreRow>
        {

            public ps_DepartmentsByStoreDataTable()
            {
                TableName = "ps_DepartmentsByStore";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ps_DepartmentsByStoreRow this[int index]
            {
                get { return (ps_DepartmentsByStoreRow)Rows[index]; }
            }

            public ps_DepartmentsByStoreRow Newps_DepartmentsByStoreRow()
            {
                return (ps_DepartmentsByStoreRow)NewRow();
            }

            public void Addps_DepartmentsByStoreRow(ps_DepartmentsByStoreRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ps_DepartmentsByStoreDataTable clone = (ps_DepartmentsByStoreDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ps_DepartmentsByStoreDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ps_DepartmentsByStoreRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ps_DepartmentsByStoreRow);
            }
        }

        /// <summary>A row of the "ps_DepartmentsByStore" table.</summary>
        public partial class ps_DepartmentsByStoreRow : DataRow
        {
            private readonly ps_DepartmentsByStoreDataTable tableps_DepartmentsByStore;

            internal ps_DepartmentsByStoreRow(DataRowBuilder builder)
                : base(builder)
            {
                tableps_DepartmentsByStore = (ps_DepartmentsByStoreDataTable)Table;
            }
        }
    }
}
