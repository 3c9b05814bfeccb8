using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "sl_SalesCommissionProfiles" table.</summary>
        public partial class sl_SalesCommissionProfilesDataTable : TypedTableBase<sl_SalesCommissionProfilesRow>
        {

            public sl_SalesCommissionProfilesDataTable()
            {
                TableName = "sl_SalesCommissionProfiles";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public sl_SalesCommissionProfilesRow this[int index]
            {
                get { return (sl_SalesCommissionProfilesRow)Rows[index]; }
            }

            /// <summary>The profile with this ID, or null; the table has no primary key to search by.</summary>
            public sl_SalesCommissionProfilesRow FindByID(int ID)
            {
                foreach (sl_SalesCommissionProfilesRow row in Rows)
                {
                    if (row.RowState != DataRowState.Deleted && !row.IsNull("ID") && Convert.ToInt32(row["ID"]) == ID)
                    {
                        return row;
                    }
                }
                return null;
            }

            public sl_SalesCommissionProfilesRow Newsl_SalesCommissionProfilesRow()
            {
                return (sl_SalesCommissionProfilesRow)NewRow();
            }

            public void Addsl_SalesCommissionProfilesRow(sl_SalesCommissionProfilesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                sl_SalesCommissionProfilesDataTable clone = (sl_SalesCommissionProfilesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new sl_SalesCommissionProfilesDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new sl_SalesCommissionProfilesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(sl_SalesCommissionProfilesRow);
            }
        }

        /// <summary>A row of the "sl_SalesCommissionProfiles" table.</summary>
        public partial class sl_SalesCommissionProfilesRow : DataRow
        {
            private readonly sl_SalesCommissionProfilesDataTable tablesl_SalesCommissionProfiles;

            internal sl_SalesCommissionProfilesRow(DataRowBuilder builder)
                : base(builder)
            {
                tablesl_SalesCommissionProfiles = (sl_SalesCommissionProfilesDataTable)Table;
            }
        }
    }
}
