using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegisterDenomination" table.</summary>
        [Serializable]
        public partial class spOLRCashRegisterDenominationDataTable : TypedTableBase<spOLRCashRegisterDenominationRow>
        {

            public spOLRCashRegisterDenominationDataTable()
            {
                TableName = "spOLRCashRegisterDenomination";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRCashRegisterDenominationRow this[int index]
            {
                get { return (spOLRCashRegisterDenominationRow)Rows[index]; }
            }

            public spOLRCashRegisterDenominationRow NewspOLRCashRegisterDenominationRow()
            {
                return (spOLRCashRegisterDenominationRow)NewRow();
            }

            public void AddspOLRCashRegisterDenominationRow(spOLRCashRegisterDenominationRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRCashRegisterDenominationDataTable clone = (spOLRCashRegisterDenominationDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRCashRegisterDenominationDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRCashRegisterDenominationRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRCashRegisterDenominationRow);
            }
        }

        /// <summary>A row of the "spOLRCashRegisterDenomination" table.</summary>
        public partial class spOLRCashRegisterDenominationRow : DataRow
        {
            private readonly spOLRCashRegisterDenominationDataTable tablespOLRCashRegisterDenomination;

            internal spOLRCashRegisterDenominationRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRCashRegisterDenomination = (spOLRCashRegisterDenominationDataTable)Table;
            }
        }
    }
}
