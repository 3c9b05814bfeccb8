using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "CardEmvData" table.</summary>
        public partial class CardEmvDataDataTable : TypedTableBase<CardEmvDataRow>
        {
            private DataColumn columnSaleReceiptPaymentID;
            private DataColumn columnEmvDataSetPropertyName;
            private DataColumn columnEmvDataSetPropertyValue;

            public CardEmvDataDataTable()
            {
                TableName = "CardEmvData";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn SaleReceiptPaymentIDColumn
            {
                get { return columnSaleReceiptPaymentID; }
            }

            public DataColumn EmvDataSetPropertyNameColumn
            {
                get { return columnEmvDataSetPropertyName; }
            }

            public DataColumn EmvDataSetPropertyValueColumn
            {
                get { return columnEmvDataSetPropertyValue; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CardEmvDataRow this[int index]
            {
                get { return (CardEmvDataRow)Rows[index]; }
            }

            public CardEmvDataRow NewCardEmvDataRow()
            {
                return (CardEmvDataRow)NewRow();
            }

            public void AddCardEmvDataRow(CardEmvDataRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                CardEmvDataDataTable clone = (CardEmvDataDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CardEmvDataDataTable();
            }

            internal void InitVars()
            {
                columnSaleReceiptPaymentID = Columns["SaleReceiptPaymentID"];
                columnEmvDataSetPropertyName = Columns["EmvDataSetPropertyName"];
                columnEmvDataSetPropertyValue = Columns["EmvDataSetPropertyValue"];
            }

            private void InitClass()
            {
                columnSaleReceiptPaymentID = new DataColumn("SaleReceiptPaymentID", typeof(string), null, MappingType.Element);
                Columns.Add(columnSaleReceiptPaymentID);
                columnEmvDataSetPropertyName = new DataColumn("EmvDataSetPropertyName", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmvDataSetPropertyName);
                columnEmvDataSetPropertyValue = new DataColumn("EmvDataSetPropertyValue", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmvDataSetPropertyValue);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CardEmvDataRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CardEmvDataRow);
            }
        }

        /// <summary>A row of the "CardEmvData" table.</summary>
        public partial class CardEmvDataRow : DataRow
        {
            private readonly CardEmvDataDataTable tableCardEmvData;

            internal CardEmvDataRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCardEmvData = (CardEmvDataDataTable)Table;
            }

            public string SaleReceiptPaymentID
            {
                get
                {
                    try
                    {
                        return (string)this[tableCardEmvData.SaleReceiptPaymentIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SaleReceiptPaymentID' in table 'CardEmvData' is DBNull.", e);
                    }
                }
                set { this[tableCardEmvData.SaleReceiptPaymentIDColumn] = value; }
            }

            public string EmvDataSetPropertyName
            {
                get
                {
                    try
                    {
                        return (string)this[tableCardEmvData.EmvDataSetPropertyNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EmvDataSetPropertyName' in table 'CardEmvData' is DBNull.", e);
                    }
                }
                set { this[tableCardEmvData.EmvDataSetPropertyNameColumn] = value; }
            }

            public string EmvDataSetPropertyValue
            {
                get
                {
                    try
                    {
                        return (string)this[tableCardEmvData.EmvDataSetPropertyValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EmvDataSetPropertyValue' in table 'CardEmvData' is DBNull.", e);
                    }
                }
                set { this[tableCardEmvData.EmvDataSetPropertyValueColumn] = value; }
            }
        }
    }
}
