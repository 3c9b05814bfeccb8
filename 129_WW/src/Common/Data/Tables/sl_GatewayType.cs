using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "sl_GatewayType" table.</summary>
        public partial class sl_GatewayTypeDataTable : TypedTableBase<sl_GatewayTypeRow>
        {

            public sl_GatewayTypeDataTable()
            {
                TableName = "sl_GatewayType";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public sl_GatewayTypeRow this[int index]
            {
                get { return (sl_GatewayTypeRow)Rows[index]; }
            }

            public sl_GatewayTypeRow Newsl_GatewayTypeRow()
            {
                return (sl_GatewayTypeRow)NewRow();
            }

            public void Addsl_GatewayTypeRow(sl_GatewayTypeRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                sl_GatewayTypeDataTable clone = (sl_GatewayTypeDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new sl_GatewayTypeDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
                Columns.Add(new DataColumn("id", typeof(int), null, MappingType.Element));
                Columns.Add(new DataColumn("GateWayTypeName", typeof(string), null, MappingType.Element));
                Columns.Add(new DataColumn("SupportsDebitCards", typeof(bool), null, MappingType.Element));
                Columns.Add(new DataColumn("SupportsEmv", typeof(bool), null, MappingType.Element));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new sl_GatewayTypeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(sl_GatewayTypeRow);
            }
        }

        /// <summary>A row of the "sl_GatewayType" table.</summary>
        public partial class sl_GatewayTypeRow : DataRow
        {
            private readonly sl_GatewayTypeDataTable tablesl_GatewayType;

            internal sl_GatewayTypeRow(DataRowBuilder builder)
                : base(builder)
            {
                tablesl_GatewayType = (sl_GatewayTypeDataTable)Table;
            }
        }
    }
}
