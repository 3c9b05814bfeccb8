using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegisterTransactionByPaymentType" table.</summary>
        public partial class spOLRCashRegisterTransactionByPaymentTypeDataTable : TypedTableBase<spOLRCashRegisterTransactionByPaymentTypeRow>
        {
            private DataColumn columnCheckNumber;
            private DataColumn columnAmount;

            public spOLRCashRegisterTransactionByPaymentTypeDataTable()
            {
                TableName = "spOLRCashRegisterTransactionByPaymentType";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn CheckNumberColumn
            {
                get { return columnCheckNumber; }
            }

            public DataColumn AmountColumn
            {
                get { return columnAmount; }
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
                columnCheckNumber = Columns["CheckNumber"];
                columnAmount = Columns["Amount"];
            }

            private void InitClass()
            {
                columnCheckNumber = new DataColumn("CheckNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnCheckNumber);
                columnAmount = new DataColumn("Amount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnAmount);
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

            public string CheckNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tablespOLRCashRegisterTransactionByPaymentType.CheckNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CheckNumber' in table 'spOLRCashRegisterTransactionByPaymentType' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterTransactionByPaymentType.CheckNumberColumn] = value; }
            }

            public decimal Amount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablespOLRCashRegisterTransactionByPaymentType.AmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Amount' in table 'spOLRCashRegisterTransactionByPaymentType' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterTransactionByPaymentType.AmountColumn] = value; }
            }
        }
    }
}
