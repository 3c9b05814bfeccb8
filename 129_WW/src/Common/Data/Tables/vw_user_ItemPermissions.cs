using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_user_ItemPermissions" table.</summary>
        public partial class vw_user_ItemPermissionsDataTable : TypedTableBase<vw_user_ItemPermissionsRow>
        {

            public vw_user_ItemPermissionsDataTable()
            {
                TableName = "vw_user_ItemPermissions";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_user_ItemPermissionsRow this[int index]
            {
                get { return (vw_user_ItemPermissionsRow)Rows[index]; }
            }

            public vw_user_ItemPermissionsRow Newvw_user_ItemPermissionsRow()
            {
                return (vw_user_ItemPermissionsRow)NewRow();
            }

            public void Addvw_user_ItemPermissionsRow(vw_user_ItemPermissionsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_user_ItemPermissionsDataTable clone = (vw_user_ItemPermissionsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_user_ItemPermissionsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_user_ItemPermissionsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_user_ItemPermissionsRow);
            }
        }

        /// <summary>A row of the "vw_user_ItemPermissions" table.</summary>
        public partial class vw_user_ItemPermissionsRow : DataRow
        {
            private readonly vw_user_ItemPermissionsDataTable tablevw_user_ItemPermissions;

            internal vw_user_ItemPermissionsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_user_ItemPermissions = (vw_user_ItemPermissionsDataTable)Table;
            }
        }
    }
}
