using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "sl_CreditCardPayments" table.</summary>
        public partial class sl_CreditCardPaymentsDataTable : TypedTableBase<sl_CreditCardPaymentsRow>
        {

            public sl_CreditCardPaymentsDataTable()
            {
                TableName = "sl_CreditCardPayments";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public sl_CreditCardPaymentsRow this[int index]
            {
                get { return (sl_CreditCardPaymentsRow)Rows[index]; }
            }

            public sl_CreditCardPaymentsRow Newsl_CreditCardPaymentsRow()
            {
                return (sl_CreditCardPaymentsRow)NewRow();
            }

            public void Addsl_CreditCardPaymentsRow(sl_CreditCardPaymentsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                sl_CreditCardPaymentsDataTable clone = (sl_CreditCardPaymentsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new sl_CreditCardPaymentsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new sl_CreditCardPaymentsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(sl_CreditCardPaymentsRow);
            }
        }

        /// <summary>A row of the "sl_CreditCardPayments" table.</summary>
        public partial class sl_CreditCardPaymentsRow : DataRow
        {
            private readonly sl_CreditCardPaymentsDataTable tablesl_CreditCardPayments;

            internal sl_CreditCardPaymentsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablesl_CreditCardPayments = (sl_CreditCardPaymentsDataTable)Table;
            }
        }
    }
}
