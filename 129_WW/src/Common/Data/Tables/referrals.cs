using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "referrals" table.</summary>
        public partial class referralsDataTable : TypedTableBase<referralsRow>
        {

            public referralsDataTable()
            {
                TableName = "referrals";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public referralsRow this[int index]
            {
                get { return (referralsRow)Rows[index]; }
            }

            public referralsRow NewreferralsRow()
            {
                return (referralsRow)NewRow();
            }

            public void AddreferralsRow(referralsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                referralsDataTable clone = (referralsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new referralsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new referralsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(referralsRow);
            }
        }

        /// <summary>A row of the "referrals" table.</summary>
        public partial class referralsRow : DataRow
        {
            private readonly referralsDataTable tablereferrals;

            internal referralsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablereferrals = (referralsDataTable)Table;
            }
        }
    }
}
