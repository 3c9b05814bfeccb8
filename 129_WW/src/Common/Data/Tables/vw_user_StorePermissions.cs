using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_user_StorePermissions" table.</summary>
        public partial class vw_user_StorePermissionsDataTable : TypedTableBase<vw_user_StorePermissionsRow>
        {

            public vw_user_StorePermissionsDataTable()
            {
                TableName = "vw_user_StorePermissions";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_user_StorePermissionsRow this[int index]
            {
                get { return (vw_user_StorePermissionsRow)Rows[index]; }
            }

            public vw_user_StorePermissionsRow Newvw_user_StorePermissionsRow()
            {
                return (vw_user_StorePermissionsRow)NewRow();
            }

            public void Addvw_user_StorePermissionsRow(vw_user_StorePermissionsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_user_StorePermissionsDataTable clone = (vw_user_StorePermissionsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_user_StorePermissionsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_user_StorePermissionsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_user_StorePermissionsRow);
            }
        }

        /// <summary>A row of the "vw_user_StorePermissions" table.</summary>
        public partial class vw_user_StorePermissionsRow : DataRow
        {
            private readonly vw_user_StorePermissionsDataTable tablevw_user_StorePermissions;

            internal vw_user_StorePermissionsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_user_StorePermissions = (vw_user_StorePermissionsDataTable)Table;
            }
        }
    }
}
