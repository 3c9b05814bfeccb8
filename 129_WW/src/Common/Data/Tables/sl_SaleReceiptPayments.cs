using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "sl_SaleReceiptPayments" table.</summary>
        [Serializable]
        public partial class sl_SaleReceiptPaymentsDataTable : TypedTableBase<sl_SaleReceiptPaymentsRow>
        {

            public sl_SaleReceiptPaymentsDataTable()
            {
                TableName = "sl_SaleReceiptPayments";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public sl_SaleReceiptPaymentsRow this[int index]
            {
                get { return (sl_SaleReceiptPaymentsRow)Rows[index]; }
            }

            public sl_SaleReceiptPaymentsRow Newsl_SaleReceiptPaymentsRow()
            {
                return (sl_SaleReceiptPaymentsRow)NewRow();
            }

            public void Addsl_SaleReceiptPaymentsRow(sl_SaleReceiptPaymentsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                sl_SaleReceiptPaymentsDataTable clone = (sl_SaleReceiptPaymentsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new sl_SaleReceiptPaymentsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new sl_SaleReceiptPaymentsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(sl_SaleReceiptPaymentsRow);
            }
        }

        /// <summary>A row of the "sl_SaleReceiptPayments" table.</summary>
        public partial class sl_SaleReceiptPaymentsRow : DataRow
        {
            private readonly sl_SaleReceiptPaymentsDataTable tablesl_SaleReceiptPayments;

            internal sl_SaleReceiptPaymentsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablesl_SaleReceiptPayments = (sl_SaleReceiptPaymentsDataTable)Table;
            }
        }
    }
}
