using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "PaymentType" table.</summary>
        [Serializable]
        public partial class PaymentTypeDataTable : TypedTableBase<PaymentTypeRow>
        {

            public PaymentTypeDataTable()
            {
                TableName = "PaymentType";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public PaymentTypeRow this[int index]
            {
                get { return (PaymentTypeRow)Rows[index]; }
            }

            public PaymentTypeRow NewPaymentTypeRow()
            {
                return (PaymentTypeRow)NewRow();
            }

            public void AddPaymentTypeRow(PaymentTypeRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                PaymentTypeDataTable clone = (PaymentTypeDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new PaymentTypeDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PaymentTypeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PaymentTypeRow);
            }
        }

        /// <summary>A row of the "PaymentType" table.</summary>
        public partial class PaymentTypeRow : DataRow
        {
            private readonly PaymentTypeDataTable tablePaymentType;

            internal PaymentTypeRow(DataRowBuilder builder)
                : base(builder)
            {
                tablePaymentType = (PaymentTypeDataTable)Table;
            }
        }
    }
}
