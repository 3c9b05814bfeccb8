using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_account_activations" table.</summary>
        [Serializable]
        public partial class vw_account_activationsDataTable : TypedTableBase<vw_account_activationsRow>
        {

            public vw_account_activationsDataTable()
            {
                TableName = "vw_account_activations";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_account_activationsRow this[int index]
            {
                get { return (vw_account_activationsRow)Rows[index]; }
            }

            public vw_account_activationsRow Newvw_account_activationsRow()
            {
                return (vw_account_activationsRow)NewRow();
            }

            public void Addvw_account_activationsRow(vw_account_activationsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_account_activationsDataTable clone = (vw_account_activationsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_account_activationsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_account_activationsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_account_activationsRow);
            }
        }

        /// <summary>A row of the "vw_account_activations" table.</summary>
        public partial class vw_account_activationsRow : DataRow
        {
            private readonly vw_account_activationsDataTable tablevw_account_activations;

            internal vw_account_activationsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_account_activations = (vw_account_activationsDataTable)Table;
            }
        }
    }
}
