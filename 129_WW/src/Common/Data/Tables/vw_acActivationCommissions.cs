using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_acActivationCommissions" table.</summary>
        public partial class vw_acActivationCommissionsDataTable : TypedTableBase<vw_acActivationCommissionsRow>
        {

            public vw_acActivationCommissionsDataTable()
            {
                TableName = "vw_acActivationCommissions";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_acActivationCommissionsRow this[int index]
            {
                get { return (vw_acActivationCommissionsRow)Rows[index]; }
            }

            public vw_acActivationCommissionsRow Newvw_acActivationCommissionsRow()
            {
                return (vw_acActivationCommissionsRow)NewRow();
            }

            public void Addvw_acActivationCommissionsRow(vw_acActivationCommissionsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_acActivationCommissionsDataTable clone = (vw_acActivationCommissionsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_acActivationCommissionsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_acActivationCommissionsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_acActivationCommissionsRow);
            }
        }

        /// <summary>A row of the "vw_acActivationCommissions" table.</summary>
        public partial class vw_acActivationCommissionsRow : DataRow
        {
            private readonly vw_acActivationCommissionsDataTable tablevw_acActivationCommissions;

            internal vw_acActivationCommissionsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_acActivationCommissions = (vw_acActivationCommissionsDataTable)Table;
            }
        }
    }
}
