using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ps_TaxCodes" table.</summary>
        public partial class ps_TaxCodesDataTable : TypedTableBase<ps_TaxCodesRow>
        {

            public ps_TaxCodesDataTable()
            {
                TableName = "ps_TaxCodes";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ps_TaxCodesRow this[int index]
            {
                get { return (ps_TaxCodesRow)Rows[index]; }
            }

            public ps_TaxCodesRow Newps_TaxCodesRow()
            {
                return (ps_TaxCodesRow)NewRow();
            }

            public void Addps_TaxCodesRow(ps_TaxCodesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ps_TaxCodesDataTable clone = (ps_TaxCodesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ps_TaxCodesDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ps_TaxCodesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ps_TaxCodesRow);
            }
        }

        /// <summary>A row of the "ps_TaxCodes" table.</summary>
        public partial class ps_TaxCodesRow : DataRow
        {
            private readonly ps_TaxCodesDataTable tableps_TaxCodes;

            internal ps_TaxCodesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableps_TaxCodes = (ps_TaxCodesDataTable)Table;
            }
        }
    }
}
