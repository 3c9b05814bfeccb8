using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_BoostProductDescription" table.</summary>
        public partial class vw_BoostProductDescriptionDataTable : TypedTableBase<vw_BoostProductDescriptionRow>
        {
            private DataColumn columnTransactionID;
            private DataColumn columnCreatedTSUTC;
            private DataColumn columnMerchantName;
            private DataColumn columnServiceProvider;
            private DataColumn columnAccountNumber;
            private DataColumn columnPaymentValue;
            private DataColumn columnCustomerFee;
            private DataColumn columnAmmountPaid;
            private DataColumn columnSmallReceiptText;

            public vw_BoostProductDescriptionDataTable()
            {
                TableName = "vw_BoostProductDescription";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn TransactionIDColumn
            {
                get { return columnTransactionID; }
            }

            public DataColumn CreatedTSUTCColumn
            {
                get { return columnCreatedTSUTC; }
            }

            public DataColumn MerchantNameColumn
            {
                get { return columnMerchantName; }
            }

            public DataColumn ServiceProviderColumn
            {
                get { return columnServiceProvider; }
            }

            public DataColumn AccountNumberColumn
            {
                get { return columnAccountNumber; }
            }

            public DataColumn PaymentValueColumn
            {
                get { return columnPaymentValue; }
            }

            public DataColumn CustomerFeeColumn
            {
                get { return columnCustomerFee; }
            }

            public DataColumn AmmountPaidColumn
            {
                get { return columnAmmountPaid; }
            }

            public DataColumn SmallReceiptTextColumn
            {
                get { return columnSmallReceiptText; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_BoostProductDescriptionRow this[int index]
            {
                get { return (vw_BoostProductDescriptionRow)Rows[index]; }
            }

            public vw_BoostProductDescriptionRow Newvw_BoostProductDescriptionRow()
            {
                return (vw_BoostProductDescriptionRow)NewRow();
            }

            public void Addvw_BoostProductDescriptionRow(vw_BoostProductDescriptionRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_BoostProductDescriptionDataTable clone = (vw_BoostProductDescriptionDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_BoostProductDescriptionDataTable();
            }

            internal void InitVars()
            {
                columnTransactionID = Columns["TransactionID"];
                columnCreatedTSUTC = Columns["CreatedTSUTC"];
                columnMerchantName = Columns["MerchantName"];
                columnServiceProvider = Columns["ServiceProvider"];
                columnAccountNumber = Columns["AccountNumber"];
                columnPaymentValue = Columns["PaymentValue"];
                columnCustomerFee = Columns["CustomerFee"];
                columnAmmountPaid = Columns["AmmountPaid"];
                columnSmallReceiptText = Columns["SmallReceiptText"];
            }

            private void InitClass()
            {
                columnTransactionID = new DataColumn("TransactionID", typeof(string), null, MappingType.Element);
                Columns.Add(columnTransactionID);
                columnCreatedTSUTC = new DataColumn("CreatedTSUTC", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreatedTSUTC);
                columnMerchantName = new DataColumn("MerchantName", typeof(string), null, MappingType.Element);
                Columns.Add(columnMerchantName);
                columnServiceProvider = new DataColumn("ServiceProvider", typeof(string), null, MappingType.Element);
                Columns.Add(columnServiceProvider);
                columnAccountNumber = new DataColumn("AccountNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnAccountNumber);
                columnPaymentValue = new DataColumn("PaymentValue", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnPaymentValue);
                columnCustomerFee = new DataColumn("CustomerFee", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnCustomerFee);
                columnAmmountPaid = new DataColumn("AmmountPaid", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnAmmountPaid);
                columnSmallReceiptText = new DataColumn("SmallReceiptText", typeof(string), null, MappingType.Element);
                Columns.Add(columnSmallReceiptText);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_BoostProductDescriptionRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_BoostProductDescriptionRow);
            }
        }

        /// <summary>A row of the "vw_BoostProductDescription" table.</summary>
        public partial class vw_BoostProductDescriptionRow : DataRow
        {
            private readonly vw_BoostProductDescriptionDataTable tablevw_BoostProductDescription;

            internal vw_BoostProductDescriptionRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_BoostProductDescription = (vw_BoostProductDescriptionDataTable)Table;
            }

            public string TransactionID
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_BoostProductDescription.TransactionIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TransactionID' in table 'vw_BoostProductDescription' is DBNull.", e);
                    }
                }
                set { this[tablevw_BoostProductDescription.TransactionIDColumn] = value; }
            }

            public string CreatedTSUTC
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_BoostProductDescription.CreatedTSUTCColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedTSUTC' in table 'vw_BoostProductDescription' is DBNull.", e);
                    }
                }
                set { this[tablevw_BoostProductDescription.CreatedTSUTCColumn] = value; }
            }

            public string MerchantName
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_BoostProductDescription.MerchantNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MerchantName' in table 'vw_BoostProductDescription' is DBNull.", e);
                    }
                }
                set { this[tablevw_BoostProductDescription.MerchantNameColumn] = value; }
            }

            public string ServiceProvider
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_BoostProductDescription.ServiceProviderColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServiceProvider' in table 'vw_BoostProductDescription' is DBNull.", e);
                    }
                }
                set { this[tablevw_BoostProductDescription.ServiceProviderColumn] = value; }
            }

            public string AccountNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_BoostProductDescription.AccountNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountNumber' in table 'vw_BoostProductDescription' is DBNull.", e);
                    }
                }
                set { this[tablevw_BoostProductDescription.AccountNumberColumn] = value; }
            }

            public decimal PaymentValue
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablevw_BoostProductDescription.PaymentValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentValue' in table 'vw_BoostProductDescription' is DBNull.", e);
                    }
                }
                set { this[tablevw_BoostProductDescription.PaymentValueColumn] = value; }
            }

            public decimal CustomerFee
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablevw_BoostProductDescription.CustomerFeeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerFee' in table 'vw_BoostProductDescription' is DBNull.", e);
                    }
                }
                set { this[tablevw_BoostProductDescription.CustomerFeeColumn] = value; }
            }

            public decimal AmmountPaid
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablevw_BoostProductDescription.AmmountPaidColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AmmountPaid' in table 'vw_BoostProductDescription' is DBNull.", e);
                    }
                }
                set { this[tablevw_BoostProductDescription.AmmountPaidColumn] = value; }
            }

            public string SmallReceiptText
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_BoostProductDescription.SmallReceiptTextColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SmallReceiptText' in table 'vw_BoostProductDescription' is DBNull.", e);
                    }
                }
                set { this[tablevw_BoostProductDescription.SmallReceiptTextColumn] = value; }
            }

            public bool IsServiceProviderNull()
            {
                return IsNull(tablevw_BoostProductDescription.ServiceProviderColumn);
            }
        }
    }
}
