using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "SYS_users" table.</summary>
        [Serializable]
        public partial class SYS_usersDataTable : TypedTableBase<SYS_usersRow>
        {

            public SYS_usersDataTable()
            {
                TableName = "SYS_users";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public SYS_usersRow this[int index]
            {
                get { return (SYS_usersRow)Rows[index]; }
            }

            public SYS_usersRow NewSYS_usersRow()
            {
                return (SYS_usersRow)NewRow();
            }

            public void AddSYS_usersRow(SYS_usersRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                SYS_usersDataTable clone = (SYS_usersDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new SYS_usersDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SYS_usersRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(SYS_usersRow);
            }
        }

        /// <summary>A row of the "SYS_users" table.</summary>
        public partial class SYS_usersRow : DataRow
        {
            private readonly SYS_usersDataTable tableSYS_users;

            internal SYS_usersRow(DataRowBuilder builder)
                : base(builder)
            {
                tableSYS_users = (SYS_usersDataTable)Table;
            }
        }
    }
}
