using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "sl_CashRegisterGateway" table.</summary>
        public partial class sl_CashRegisterGatewayDataTable : TypedTableBase<sl_CashRegisterGatewayRow>
        {

            public sl_CashRegisterGatewayDataTable()
            {
                TableName = "sl_CashRegisterGateway";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public sl_CashRegisterGatewayRow this[int index]
            {
                get { return (sl_CashRegisterGatewayRow)Rows[index]; }
            }

            public sl_CashRegisterGatewayRow Newsl_CashRegisterGatewayRow()
            {
                return (sl_CashRegisterGatewayRow)NewRow();
            }

            public void Addsl_CashRegisterGatewayRow(sl_CashRegisterGatewayRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                sl_CashRegisterGatewayDataTable clone = (sl_CashRegisterGatewayDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new sl_CashRegisterGatewayDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new sl_CashRegisterGatewayRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(sl_CashRegisterGatewayRow);
            }
        }

        /// <summary>A row of the "sl_CashRegisterGateway" table.</summary>
        public partial class sl_CashRegisterGatewayRow : DataRow
        {
            private readonly sl_CashRegisterGatewayDataTable tablesl_CashRegisterGateway;

            internal sl_CashRegisterGatewayRow(DataRowBuilder builder)
                : base(builder)
            {
                tablesl_CashRegisterGateway = (sl_CashRegisterGatewayDataTable)Table;
            }
        }
    }
}
