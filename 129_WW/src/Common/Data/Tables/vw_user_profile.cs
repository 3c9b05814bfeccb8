using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_user_profile" table.</summary>
        [Serializable]
        public partial class vw_user_profileDataTable : TypedTableBase<vw_user_profileRow>
        {

            public vw_user_profileDataTable()
            {
                TableName = "vw_user_profile";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_user_profileRow this[int index]
            {
                get { return (vw_user_profileRow)Rows[index]; }
            }

            public vw_user_profileRow Newvw_user_profileRow()
            {
                return (vw_user_profileRow)NewRow();
            }

            public void Addvw_user_profileRow(vw_user_profileRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_user_profileDataTable clone = (vw_user_profileDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_user_profileDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_user_profileRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_user_profileRow);
            }
        }

        /// <summary>A row of the "vw_user_profile" table.</summary>
        public partial class vw_user_profileRow : DataRow
        {
            private readonly vw_user_profileDataTable tablevw_user_profile;

            internal vw_user_profileRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_user_profile = (vw_user_profileDataTable)Table;
            }
        }
    }
}
