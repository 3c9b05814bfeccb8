using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRBinList" table.</summary>
        public partial class spOLRBinListDataTable : TypedTableBase<spOLRBinListRow>
        {

            public spOLRBinListDataTable()
            {
                TableName = "spOLRBinList";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRBinListRow this[int index]
            {
                get { return (spOLRBinListRow)Rows[index]; }
            }

            public spOLRBinListRow NewspOLRBinListRow()
            {
                return (spOLRBinListRow)NewRow();
            }

            public void AddspOLRBinListRow(spOLRBinListRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRBinListDataTable clone = (spOLRBinListDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRBinListDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRBinListRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRBinListRow);
            }
        }

        /// <summary>A row of the "spOLRBinList" table.</summary>
        public partial class spOLRBinListRow : DataRow
        {
            private readonly spOLRBinListDataTable tablespOLRBinList;

            internal spOLRBinListRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRBinList = (spOLRBinListDataTable)Table;
            }
        }
    }
}
