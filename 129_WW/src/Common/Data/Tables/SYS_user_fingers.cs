using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "SYS_user_fingers" table.</summary>
        public partial class SYS_user_fingersDataTable : TypedTableBase<SYS_user_fingersRow>
        {

            public SYS_user_fingersDataTable()
            {
                TableName = "SYS_user_fingers";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public SYS_user_fingersRow this[int index]
            {
                get { return (SYS_user_fingersRow)Rows[index]; }
            }

            public SYS_user_fingersRow NewSYS_user_fingersRow()
            {
                return (SYS_user_fingersRow)NewRow();
            }

            public void AddSYS_user_fingersRow(SYS_user_fingersRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                SYS_user_fingersDataTable clone = (SYS_user_fingersDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new SYS_user_fingersDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SYS_user_fingersRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(SYS_user_fingersRow);
            }
        }

        /// <summary>A row of the "SYS_user_fingers" table.</summary>
        public partial class SYS_user_fingersRow : DataRow
        {
            private readonly SYS_user_fingersDataTable tableSYS_user_fingers;

            internal SYS_user_fingersRow(DataRowBuilder builder)
                : base(builder)
            {
                tableSYS_user_fingers = (SYS_user_fingersDataTable)Table;
            }
        }
    }
}
