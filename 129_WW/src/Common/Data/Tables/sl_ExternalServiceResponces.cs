using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "sl_ExternalServiceResponces" table.</summary>
        [Serializable]
        public partial class sl_ExternalServiceResponcesDataTable : TypedTableBase<sl_ExternalServiceResponcesRow>
        {

            public sl_ExternalServiceResponcesDataTable()
            {
                TableName = "sl_ExternalServiceResponces";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public sl_ExternalServiceResponcesRow this[int index]
            {
                get { return (sl_ExternalServiceResponcesRow)Rows[index]; }
            }

            public sl_ExternalServiceResponcesRow Newsl_ExternalServiceResponcesRow()
            {
                return (sl_ExternalServiceResponcesRow)NewRow();
            }

            public void Addsl_ExternalServiceResponcesRow(sl_ExternalServiceResponcesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                sl_ExternalServiceResponcesDataTable clone = (sl_ExternalServiceResponcesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new sl_ExternalServiceResponcesDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new sl_ExternalServiceResponcesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(sl_ExternalServiceResponcesRow);
            }
        }

        /// <summary>A row of the "sl_ExternalServiceResponces" table.</summary>
        public partial class sl_ExternalServiceResponcesRow : DataRow
        {
            private readonly sl_ExternalServiceResponcesDataTable tablesl_ExternalServiceResponces;

            internal sl_ExternalServiceResponcesRow(DataRowBuilder builder)
                : base(builder)
            {
                tablesl_ExternalServiceResponces = (sl_ExternalServiceResponcesDataTable)Table;
            }
        }
    }
}
