using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_user_StorePermissions" table.</summary>
        public partial class vw_user_StorePermissionsDataTable : TypedTableBase<vw_user_StorePermissionsRow>
        {
            private DataColumn columnusername;
            private DataColumn columnStoreID;
            private DataColumn columnStoreName;

            public vw_user_StorePermissionsDataTable()
            {
                TableName = "vw_user_StorePermissions";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn usernameColumn
            {
                get { return columnusername; }
            }

            public DataColumn StoreIDColumn
            {
                get { return columnStoreID; }
            }

            public DataColumn StoreNameColumn
            {
                get { return columnStoreName; }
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
                columnusername = Columns["username"];
                columnStoreID = Columns["StoreID"];
                columnStoreName = Columns["StoreName"];
            }

            private void InitClass()
            {
                columnusername = new DataColumn("username", typeof(string), null, MappingType.Element);
                Columns.Add(columnusername);
                columnStoreID = new DataColumn("StoreID", typeof(int), null, MappingType.Element);
                Columns.Add(columnStoreID);
                columnStoreName = new DataColumn("StoreName", typeof(string), null, MappingType.Element);
                Columns.Add(columnStoreName);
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

            public string username
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_user_StorePermissions.usernameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'username' in table 'vw_user_StorePermissions' is DBNull.", e);
                    }
                }
                set { this[tablevw_user_StorePermissions.usernameColumn] = value; }
            }

            public int StoreID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_user_StorePermissions.StoreIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreID' in table 'vw_user_StorePermissions' is DBNull.", e);
                    }
                }
                set { this[tablevw_user_StorePermissions.StoreIDColumn] = value; }
            }

            public string StoreName
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_user_StorePermissions.StoreNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreName' in table 'vw_user_StorePermissions' is DBNull.", e);
                    }
                }
                set { this[tablevw_user_StorePermissions.StoreNameColumn] = value; }
            }
        }
    }
}
