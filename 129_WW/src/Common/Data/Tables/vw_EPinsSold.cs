using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_EPinsSold" table.</summary>
        public partial class vw_EPinsSoldDataTable : TypedTableBase<vw_EPinsSoldRow>
        {

            public vw_EPinsSoldDataTable()
            {
                TableName = "vw_EPinsSold";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_EPinsSoldRow this[int index]
            {
                get { return (vw_EPinsSoldRow)Rows[index]; }
            }

            public vw_EPinsSoldRow Newvw_EPinsSoldRow()
            {
                return (vw_EPinsSoldRow)NewRow();
            }

            public void Addvw_EPinsSoldRow(vw_EPinsSoldRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_EPinsSoldDataTable clone = (vw_EPinsSoldDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_EPinsSoldDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_EPinsSoldRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_EPinsSoldRow);
            }
        }

        /// <summary>A row of the "vw_EPinsSold" table.</summary>
        public partial class vw_EPinsSoldRow : DataRow
        {
            private readonly vw_EPinsSoldDataTable tablevw_EPinsSold;

            internal vw_EPinsSoldRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_EPinsSold = (vw_EPinsSoldDataTable)Table;
            }
        }
    }
}
