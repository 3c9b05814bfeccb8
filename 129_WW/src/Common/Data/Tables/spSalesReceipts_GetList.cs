using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spSalesReceipts_GetList" table.</summary>
        public partial class spSalesReceipts_GetListDataTable : TypedTableBase<spSalesReceipts_GetListRow>
        {

            public spSalesReceipts_GetListDataTable()
            {
                TableName = "spSalesReceipts_GetList";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spSalesReceipts_GetListRow this[int index]
            {
                get { return (spSalesReceipts_GetListRow)Rows[index]; }
            }

            public spSalesReceipts_GetListRow NewspSalesReceipts_GetListRow()
            {
                return (spSalesReceipts_GetListRow)NewRow();
            }

            public void AddspSalesReceipts_GetListRow(spSalesReceipts_GetListRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spSalesReceipts_GetListDataTable clone = (spSalesReceipts_GetListDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spSalesReceipts_GetListDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
                foreach (string name in new[] { "CustomerName", "Voided", "ExternalPOSReceiptID", "ProductType", "ReferenceNumber", "StoreName", "BillingAddressStreetOne",
                    "BillingAddressStreetTwo", "BillingAddressCity", "BillingAddressState", "BillingAddressZip", "ShippingAddressStreetOne", "ShippingAddressStreetTwo",
                    "ShippingAddressCity", "ShippingAddressState", "ShippingAddressZip", "CreatedUser", "ModifiedUser", "ReceiptType", "CreditCardNumber", "CreditCardName",
                    "CreditCardExpDate", "CreditCardType", "CreditCardProcessor", "AuthorizationCode", "CheckNumber", "GiftCardNumber", "Notes", "Status", "TerminalID", "isTIOExists" })
                    Columns.Add(name, typeof(string));
                foreach (string name in new[] { "ID", "CustomerID", "StoreID", "EMVPaymentStatusID", "TransactionChannelID", "IsCardTransaction", "IsXChargeCard" })
                    Columns.Add(name, typeof(int));
                foreach (string name in new[] { "TotalSale", "TotalPayment", "Balance" })
                    Columns.Add(name, typeof(decimal));
                foreach (string name in new[] { "CreatedTS", "CreatedTSUTC", "ModifiedTS", "ModifiedTSUTC" })
                    Columns.Add(name, typeof(DateTime));
                foreach (string name in new[] { "IsVoidAllowed", "IsSplitPayment", "IsCarrierOriginalDataExists" })
                    Columns.Add(name, typeof(bool));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spSalesReceipts_GetListRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spSalesReceipts_GetListRow);
            }
        }

        /// <summary>A row of the "spSalesReceipts_GetList" table.</summary>
        public partial class spSalesReceipts_GetListRow : DataRow
        {
            private readonly spSalesReceipts_GetListDataTable tablespSalesReceipts_GetList;

            internal spSalesReceipts_GetListRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespSalesReceipts_GetList = (spSalesReceipts_GetListDataTable)Table;
            }
        }
    }
}
