using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ReceiptCoupons" table.</summary>
        [Serializable]
        public partial class ReceiptCouponsDataTable : TypedTableBase<ReceiptCouponsRow>
        {

            public ReceiptCouponsDataTable()
            {
                TableName = "ReceiptCoupons";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ReceiptCouponsRow this[int index]
            {
                get { return (ReceiptCouponsRow)Rows[index]; }
            }

            public ReceiptCouponsRow NewReceiptCouponsRow()
            {
                return (ReceiptCouponsRow)NewRow();
            }

            public void AddReceiptCouponsRow(ReceiptCouponsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ReceiptCouponsDataTable clone = (ReceiptCouponsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ReceiptCouponsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReceiptCouponsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReceiptCouponsRow);
            }
        }

        /// <summary>A row of the "ReceiptCoupons" table.</summary>
        public partial class ReceiptCouponsRow : DataRow
        {
            private readonly ReceiptCouponsDataTable tableReceiptCoupons;

            internal ReceiptCouponsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableReceiptCoupons = (ReceiptCouponsDataTable)Table;
            }
        }
    }
}
