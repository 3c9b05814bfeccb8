using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "sl_SalesCommissionRuleTiers" table.</summary>
        public partial class sl_SalesCommissionRuleTiersDataTable : TypedTableBase<sl_SalesCommissionRuleTiersRow>
        {

            public sl_SalesCommissionRuleTiersDataTable()
            {
                TableName = "sl_SalesCommissionRuleTiers";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public sl_SalesCommissionRuleTiersRow this[int index]
            {
                get { return (sl_SalesCommissionRuleTiersRow)Rows[index]; }
            }

            public sl_SalesCommissionRuleTiersRow Newsl_SalesCommissionRuleTiersRow()
            {
                return (sl_SalesCommissionRuleTiersRow)NewRow();
            }

            public void Addsl_SalesCommissionRuleTiersRow(sl_SalesCommissionRuleTiersRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                sl_SalesCommissionRuleTiersDataTable clone = (sl_SalesCommissionRuleTiersDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new sl_SalesCommissionRuleTiersDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
                // The tiers' grid lays these out before the server's first answer.
                Columns.Add("ID", typeof(int));
                Columns.Add("RuleID", typeof(int));
                Columns.Add("StartingCriteria", typeof(decimal));
                Columns.Add("EndingCriteria", typeof(decimal));
                Columns.Add("CommissionValue", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new sl_SalesCommissionRuleTiersRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(sl_SalesCommissionRuleTiersRow);
            }
        }

        /// <summary>A row of the "sl_SalesCommissionRuleTiers" table.</summary>
        public partial class sl_SalesCommissionRuleTiersRow : DataRow
        {
            private readonly sl_SalesCommissionRuleTiersDataTable tablesl_SalesCommissionRuleTiers;

            internal sl_SalesCommissionRuleTiersRow(DataRowBuilder builder)
                : base(builder)
            {
                tablesl_SalesCommissionRuleTiers = (sl_SalesCommissionRuleTiersDataTable)Table;
            }
        }
    }
}
