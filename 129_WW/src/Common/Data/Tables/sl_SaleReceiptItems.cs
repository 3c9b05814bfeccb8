using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "sl_SaleReceiptItems" table.</summary>
        public partial class sl_SaleReceiptItemsDataTable : TypedTableBase<sl_SaleReceiptItemsRow>
        {

            public sl_SaleReceiptItemsDataTable()
            {
                TableName = "sl_SaleReceiptItems";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public sl_SaleReceiptItemsRow this[int index]
            {
                get { return (sl_SaleReceiptItemsRow)Rows[index]; }
            }

            public sl_SaleReceiptItemsRow Newsl_SaleReceiptItemsRow()
            {
                return (sl_SaleReceiptItemsRow)NewRow();
            }

            public void Addsl_SaleReceiptItemsRow(sl_SaleReceiptItemsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                sl_SaleReceiptItemsDataTable clone = (sl_SaleReceiptItemsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new sl_SaleReceiptItemsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
                // The columns of the activation screen's lines for the register (activation, phone, SIM, deposit).
                foreach (var name in new[] { "ProductID", "BundleID" })
                    Columns.Add(name, typeof(int));
                foreach (var name in new[] { "UnitPrice", "ProductCost", "Tax" })
                    Columns.Add(name, typeof(decimal));
                foreach (var name in new[] { "ProductType", "Description", "Serial", "Serial2", "ActivationInfo", "QUAVONIXId" })
                    Columns.Add(name, typeof(string));
                Columns.Add("IsFinanced", typeof(bool));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new sl_SaleReceiptItemsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(sl_SaleReceiptItemsRow);
            }
        }

        /// <summary>A row of the "sl_SaleReceiptItems" table.</summary>
        public partial class sl_SaleReceiptItemsRow : DataRow
        {
            private readonly sl_SaleReceiptItemsDataTable tablesl_SaleReceiptItems;

            internal sl_SaleReceiptItemsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablesl_SaleReceiptItems = (sl_SaleReceiptItemsDataTable)Table;
            }
        }
    }
}
