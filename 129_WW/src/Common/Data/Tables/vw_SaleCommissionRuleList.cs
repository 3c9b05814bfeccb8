using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_SaleCommissionRuleList" table.</summary>
        public partial class vw_SaleCommissionRuleListDataTable : TypedTableBase<vw_SaleCommissionRuleListRow>
        {

            public vw_SaleCommissionRuleListDataTable()
            {
                TableName = "vw_SaleCommissionRuleList";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_SaleCommissionRuleListRow this[int index]
            {
                get { return (vw_SaleCommissionRuleListRow)Rows[index]; }
            }

            public vw_SaleCommissionRuleListRow Newvw_SaleCommissionRuleListRow()
            {
                return (vw_SaleCommissionRuleListRow)NewRow();
            }

            public void Addvw_SaleCommissionRuleListRow(vw_SaleCommissionRuleListRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_SaleCommissionRuleListDataTable clone = (vw_SaleCommissionRuleListDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_SaleCommissionRuleListDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_SaleCommissionRuleListRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_SaleCommissionRuleListRow);
            }
        }

        /// <summary>A row of the "vw_SaleCommissionRuleList" table.</summary>
        public partial class vw_SaleCommissionRuleListRow : DataRow
        {
            private readonly vw_SaleCommissionRuleListDataTable tablevw_SaleCommissionRuleList;

            internal vw_SaleCommissionRuleListRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_SaleCommissionRuleList = (vw_SaleCommissionRuleListDataTable)Table;
            }
        }
    }
}
