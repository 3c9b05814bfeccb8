using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_SerialItemInventoryLookup" table.</summary>
        [Serializable]
        public partial class vw_SerialItemInventoryLookupDataTable : TypedTableBase<vw_SerialItemInventoryLookupRow>
        {

            public vw_SerialItemInventoryLookupDataTable()
            {
                TableName = "vw_SerialItemInventoryLookup";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_SerialItemInventoryLookupRow this[int index]
            {
                get { return (vw_SerialItemInventoryLookupRow)Rows[index]; }
            }

            public vw_SerialItemInventoryLookupRow Newvw_SerialItemInventoryLookupRow()
            {
                return (vw_SerialItemInventoryLookupRow)NewRow();
            }

            public void Addvw_SerialItemInventoryLookupRow(vw_SerialItemInventoryLookupRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_SerialItemInventoryLookupDataTable clone = (vw_SerialItemInventoryLookupDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_SerialItemInventoryLookupDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_SerialItemInventoryLookupRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_SerialItemInventoryLookupRow);
            }
        }

        /// <summary>A row of the "vw_SerialItemInventoryLookup" table.</summary>
        public partial class vw_SerialItemInventoryLookupRow : DataRow
        {
            private readonly vw_SerialItemInventoryLookupDataTable tablevw_SerialItemInventoryLookup;

            internal vw_SerialItemInventoryLookupRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_SerialItemInventoryLookup = (vw_SerialItemInventoryLookupDataTable)Table;
            }
        }
    }
}
