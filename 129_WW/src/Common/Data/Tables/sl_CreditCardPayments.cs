using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "sl_CreditCardPayments" table.</summary>
        public partial class sl_CreditCardPaymentsDataTable : TypedTableBase<sl_CreditCardPaymentsRow>
        {
            private DataColumn columnExternalPOSReceiptID;

            public sl_CreditCardPaymentsDataTable()
            {
                TableName = "sl_CreditCardPayments";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn ExternalPOSReceiptIDColumn
            {
                get { return columnExternalPOSReceiptID; }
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
                columnExternalPOSReceiptID = Columns["ExternalPOSReceiptID"];
            }

            private void InitClass()
            {
                columnExternalPOSReceiptID = new DataColumn("ExternalPOSReceiptID", typeof(int), null, MappingType.Element);
                Columns.Add(columnExternalPOSReceiptID);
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

            /// <summary>The receipt number the external POS gave the card payment.</summary>
            public int ExternalPOSReceiptID
            {
                get
                {
                    try
                    {
                        return (int)this[tablesl_CreditCardPayments.ExternalPOSReceiptIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ExternalPOSReceiptID' in table 'sl_CreditCardPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_CreditCardPayments.ExternalPOSReceiptIDColumn] = value; }
            }

            public bool IsExternalPOSReceiptIDNull()
            {
                return IsNull(tablesl_CreditCardPayments.ExternalPOSReceiptIDColumn);
            }
        }
    }
}
