using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spCashRegisterZReport_ActivationsByCarrier" table.</summary>
        public partial class spCashRegisterZReport_ActivationsByCarrierDataTable : TypedTableBase<spCashRegisterZReport_ActivationsByCarrierRow>
        {

            public spCashRegisterZReport_ActivationsByCarrierDataTable()
            {
                TableName = "spCashRegisterZReport_ActivationsByCarrier";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spCashRegisterZReport_ActivationsByCarrierRow this[int index]
            {
                get { return (spCashRegisterZReport_ActivationsByCarrierRow)Rows[index]; }
            }

            public spCashRegisterZReport_ActivationsByCarrierRow NewspCashRegisterZReport_ActivationsByCarrierRow()
            {
                return (spCashRegisterZReport_ActivationsByCarrierRow)NewRow();
            }

            public void AddspCashRegisterZReport_ActivationsByCarrierRow(spCashRegisterZReport_ActivationsByCarrierRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spCashRegisterZReport_ActivationsByCarrierDataTable clone = (spCashRegisterZReport_ActivationsByCarrierDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spCashRegisterZReport_ActivationsByCarrierDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spCashRegisterZReport_ActivationsByCarrierRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spCashRegisterZReport_ActivationsByCarrierRow);
            }
        }

        /// <summary>A row of the "spCashRegisterZReport_ActivationsByCarrier" table.</summary>
        public partial class spCashRegisterZReport_ActivationsByCarrierRow : DataRow
        {
            private readonly spCashRegisterZReport_ActivationsByCarrierDataTable tablespCashRegisterZReport_ActivationsByCarrier;

            internal spCashRegisterZReport_ActivationsByCarrierRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespCashRegisterZReport_ActivationsByCarrier = (spCashRegisterZReport_ActivationsByCarrierDataTable)Table;
            }
        }
    }
}
