using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_SalesReceiptsHeader" table.</summary>
        [Serializable]
        public partial class vw_SalesReceiptsHeaderDataTable : TypedTableBase<vw_SalesReceiptsHeaderRow>
        {

            public vw_SalesReceiptsHeaderDataTable()
            {
                TableName = "vw_SalesReceiptsHeader";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_SalesReceiptsHeaderRow this[int index]
            {
                get { return (vw_SalesReceiptsHeaderRow)Rows[index]; }
            }

            public vw_SalesReceiptsHeaderRow Newvw_SalesReceiptsHeaderRow()
            {
                return (vw_SalesReceiptsHeaderRow)NewRow();
            }

            public void Addvw_SalesReceiptsHeaderRow(vw_SalesReceiptsHeaderRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_SalesReceiptsHeaderDataTable clone = (vw_SalesReceiptsHeaderDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_SalesReceiptsHeaderDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_SalesReceiptsHeaderRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_SalesReceiptsHeaderRow);
            }
        }

        /// <summary>A row of the "vw_SalesReceiptsHeader" table.</summary>
        public partial class vw_SalesReceiptsHeaderRow : DataRow
        {
            private readonly vw_SalesReceiptsHeaderDataTable tablevw_SalesReceiptsHeader;

            internal vw_SalesReceiptsHeaderRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_SalesReceiptsHeader = (vw_SalesReceiptsHeaderDataTable)Table;
            }
        }
    }
}
