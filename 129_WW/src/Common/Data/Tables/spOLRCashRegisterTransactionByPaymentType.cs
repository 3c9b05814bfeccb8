using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegisterTransactionByPaymentType" table.</summary>
        [Serializable]
        public partial class spOLRCashRegisterTransactionByPaymentTypeDataTable : TypedTableBase<spOLRCashRegisterTransactionByPaymentTypeRow>
        {

            public spOLRCashRegisterTransactionByPaymentTypeDataTable()
            {
                TableName = "spOLRCashRegisterTransactionByPaymentType";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRCashRegisterTransactionByPaymentTypeRow this[int index]
            {
                get { return (spOLRCashRegisterTransactionByPaymentTypeRow)Rows[index]; }
            }

            public spOLRCashRegisterTransactionByPaymentTypeRow NewspOLRCashRegisterTransactionByPaymentTypeRow()
            {
                return (spOLRCashRegisterTransactionByPaymentTypeRow)NewRow();
            }

            public void AddspOLRCashRegisterTransactionByPaymentTypeRow(spOLRCashRegisterTransactionByPaymentTypeRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRCashRegisterTransactionByPaymentTypeDataTable clone = (spOLRCashRegisterTransactionByPaymentTypeDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRCashRegisterTransactionByPaymentTypeDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRCashRegisterTransactionByPaymentTypeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRCashRegisterTransactionByPaymentTypeRow);
            }
        }

        /// <summary>A row of the "spOLRCashRegisterTransactionByPaymentType" table.</summary>
        public partial class spOLRCashRegisterTransactionByPaymentTypeRow : DataRow
        {
            private readonly spOLRCashRegisterTransactionByPaymentTypeDataTable tablespOLRCashRegisterTransactionByPaymentType;

            internal spOLRCashRegisterTransactionByPaymentTypeRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRCashRegisterTransactionByPaymentType = (spOLRCashRegisterTransactionByPaymentTypeDataTable)Table;
            }
        }
    }
}
