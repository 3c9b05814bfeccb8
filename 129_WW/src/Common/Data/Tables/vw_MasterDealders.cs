using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_MasterDealders" table.</summary>
        public partial class vw_MasterDealdersDataTable : TypedTableBase<vw_MasterDealdersRow>
        {

            public vw_MasterDealdersDataTable()
            {
                TableName = "vw_MasterDealders";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_MasterDealdersRow this[int index]
            {
                get { return (vw_MasterDealdersRow)Rows[index]; }
            }

            public vw_MasterDealdersRow Newvw_MasterDealdersRow()
            {
                return (vw_MasterDealdersRow)NewRow();
            }

            public void Addvw_MasterDealdersRow(vw_MasterDealdersRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_MasterDealdersDataTable clone = (vw_MasterDealdersDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_MasterDealdersDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_MasterDealdersRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_MasterDealdersRow);
            }
        }

        /// <summary>A row of the "vw_MasterDealders" table.</summary>
        public partial class vw_MasterDealdersRow : DataRow
        {
            private readonly vw_MasterDealdersDataTable tablevw_MasterDealders;

            internal vw_MasterDealdersRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_MasterDealders = (vw_MasterDealdersDataTable)Table;
            }
        }
    }
}
