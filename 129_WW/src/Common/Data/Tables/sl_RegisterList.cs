using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "sl_RegisterList" table.</summary>
        public partial class sl_RegisterListDataTable : TypedTableBase<sl_RegisterListRow>
        {

            public sl_RegisterListDataTable()
            {
                TableName = "sl_RegisterList";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public sl_RegisterListRow this[int index]
            {
                get { return (sl_RegisterListRow)Rows[index]; }
            }

            public sl_RegisterListRow Newsl_RegisterListRow()
            {
                return (sl_RegisterListRow)NewRow();
            }

            public void Addsl_RegisterListRow(sl_RegisterListRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                sl_RegisterListDataTable clone = (sl_RegisterListDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new sl_RegisterListDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new sl_RegisterListRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(sl_RegisterListRow);
            }
        }

        /// <summary>A row of the "sl_RegisterList" table.</summary>
        public partial class sl_RegisterListRow : DataRow
        {
            private readonly sl_RegisterListDataTable tablesl_RegisterList;

            internal sl_RegisterListRow(DataRowBuilder builder)
                : base(builder)
            {
                tablesl_RegisterList = (sl_RegisterListDataTable)Table;
            }
        }
    }
}
