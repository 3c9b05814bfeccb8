using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_SalesPersonRecords" table.</summary>
        public partial class vw_SalesPersonRecordsDataTable : TypedTableBase<vw_SalesPersonRecordsRow>
        {

            public vw_SalesPersonRecordsDataTable()
            {
                TableName = "vw_SalesPersonRecords";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_SalesPersonRecordsRow this[int index]
            {
                get { return (vw_SalesPersonRecordsRow)Rows[index]; }
            }

            public vw_SalesPersonRecordsRow Newvw_SalesPersonRecordsRow()
            {
                return (vw_SalesPersonRecordsRow)NewRow();
            }

            public void Addvw_SalesPersonRecordsRow(vw_SalesPersonRecordsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_SalesPersonRecordsDataTable clone = (vw_SalesPersonRecordsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_SalesPersonRecordsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_SalesPersonRecordsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_SalesPersonRecordsRow);
            }
        }

        /// <summary>A row of the "vw_SalesPersonRecords" table.</summary>
        public partial class vw_SalesPersonRecordsRow : DataRow
        {
            private readonly vw_SalesPersonRecordsDataTable tablevw_SalesPersonRecords;

            internal vw_SalesPersonRecordsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_SalesPersonRecords = (vw_SalesPersonRecordsDataTable)Table;
            }
        }
    }
}
