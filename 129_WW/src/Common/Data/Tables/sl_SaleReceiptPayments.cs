using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "sl_SaleReceiptPayments" table.</summary>
        public partial class sl_SaleReceiptPaymentsDataTable : TypedTableBase<sl_SaleReceiptPaymentsRow>
        {
            private DataColumn columnID;
            private DataColumn columnTransactionID;
            private DataColumn columnPaymentType;
            private DataColumn columnCreditCardTypeID;
            private DataColumn columnCreatedTS;
            private DataColumn columnCreatedUser;
            private DataColumn columnAmount;
            private DataColumn columnPaymentTypeMedia;
            private DataColumn columnNotes;
            private DataColumn columnResponseCodeName;
            private DataColumn columnEmv_AppName;
            private DataColumn columnEmv_AppLabel;
            private DataColumn columnEmv_CVM;
            private DataColumn columnEmv_AID;
            private DataColumn columnEntryMethod;
            private DataColumn columnEmv_Mode;
            private DataColumn columnEmv_TVR;
            private DataColumn columnEmv_IAD;
            private DataColumn columnEmv_TSI;
            private DataColumn columnEmv_ARC;
            private DataColumn columnCreditCardTypeName;
            private DataColumn columnEmvData;
            private DataColumn columnAmountLimit;
            private DataColumn columnAuthorizationCode;

            public sl_SaleReceiptPaymentsDataTable()
            {
                TableName = "sl_SaleReceiptPayments";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn TransactionIDColumn
            {
                get { return columnTransactionID; }
            }

            public DataColumn PaymentTypeColumn
            {
                get { return columnPaymentType; }
            }

            public DataColumn CreditCardTypeIDColumn
            {
                get { return columnCreditCardTypeID; }
            }

            public DataColumn CreatedTSColumn
            {
                get { return columnCreatedTS; }
            }

            public DataColumn CreatedUserColumn
            {
                get { return columnCreatedUser; }
            }

            public DataColumn AmountColumn
            {
                get { return columnAmount; }
            }

            public DataColumn PaymentTypeMediaColumn
            {
                get { return columnPaymentTypeMedia; }
            }

            public DataColumn NotesColumn
            {
                get { return columnNotes; }
            }

            public DataColumn ResponseCodeNameColumn
            {
                get { return columnResponseCodeName; }
            }

            public DataColumn Emv_AppNameColumn
            {
                get { return columnEmv_AppName; }
            }

            public DataColumn Emv_AppLabelColumn
            {
                get { return columnEmv_AppLabel; }
            }

            public DataColumn Emv_CVMColumn
            {
                get { return columnEmv_CVM; }
            }

            public DataColumn Emv_AIDColumn
            {
                get { return columnEmv_AID; }
            }

            public DataColumn EntryMethodColumn
            {
                get { return columnEntryMethod; }
            }

            public DataColumn Emv_ModeColumn
            {
                get { return columnEmv_Mode; }
            }

            public DataColumn Emv_TVRColumn
            {
                get { return columnEmv_TVR; }
            }

            public DataColumn Emv_IADColumn
            {
                get { return columnEmv_IAD; }
            }

            public DataColumn Emv_TSIColumn
            {
                get { return columnEmv_TSI; }
            }

            public DataColumn Emv_ARCColumn
            {
                get { return columnEmv_ARC; }
            }

            public DataColumn CreditCardTypeNameColumn
            {
                get { return columnCreditCardTypeName; }
            }

            public DataColumn EmvDataColumn
            {
                get { return columnEmvData; }
            }

            public DataColumn AmountLimitColumn
            {
                get { return columnAmountLimit; }
            }

            public DataColumn AuthorizationCodeColumn
            {
                get { return columnAuthorizationCode; }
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
                columnID = Columns["ID"];
                columnTransactionID = Columns["TransactionID"];
                columnPaymentType = Columns["PaymentType"];
                columnCreditCardTypeID = Columns["CreditCardTypeID"];
                columnCreatedTS = Columns["CreatedTS"];
                columnCreatedUser = Columns["CreatedUser"];
                columnAmount = Columns["Amount"];
                columnPaymentTypeMedia = Columns["PaymentTypeMedia"];
                columnNotes = Columns["Notes"];
                columnResponseCodeName = Columns["ResponseCodeName"];
                columnEmv_AppName = Columns["Emv_AppName"];
                columnEmv_AppLabel = Columns["Emv_AppLabel"];
                columnEmv_CVM = Columns["Emv_CVM"];
                columnEmv_AID = Columns["Emv_AID"];
                columnEntryMethod = Columns["EntryMethod"];
                columnEmv_Mode = Columns["Emv_Mode"];
                columnEmv_TVR = Columns["Emv_TVR"];
                columnEmv_IAD = Columns["Emv_IAD"];
                columnEmv_TSI = Columns["Emv_TSI"];
                columnEmv_ARC = Columns["Emv_ARC"];
                columnCreditCardTypeName = Columns["CreditCardTypeName"];
                columnEmvData = Columns["EmvData"];
                columnAmountLimit = Columns["AmountLimit"];
                columnAuthorizationCode = Columns["AuthorizationCode"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnTransactionID = new DataColumn("TransactionID", typeof(int), null, MappingType.Element);
                Columns.Add(columnTransactionID);
                columnPaymentType = new DataColumn("PaymentType", typeof(int), null, MappingType.Element);
                Columns.Add(columnPaymentType);
                columnCreditCardTypeID = new DataColumn("CreditCardTypeID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCreditCardTypeID);
                columnCreatedTS = new DataColumn("CreatedTS", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnCreatedTS);
                columnCreatedUser = new DataColumn("CreatedUser", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreatedUser);
                columnAmount = new DataColumn("Amount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnAmount);
                columnPaymentTypeMedia = new DataColumn("PaymentTypeMedia", typeof(string), null, MappingType.Element);
                Columns.Add(columnPaymentTypeMedia);
                columnNotes = new DataColumn("Notes", typeof(string), null, MappingType.Element);
                Columns.Add(columnNotes);
                columnResponseCodeName = new DataColumn("ResponseCodeName", typeof(string), null, MappingType.Element);
                Columns.Add(columnResponseCodeName);
                columnEmv_AppName = new DataColumn("Emv_AppName", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmv_AppName);
                columnEmv_AppLabel = new DataColumn("Emv_AppLabel", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmv_AppLabel);
                columnEmv_CVM = new DataColumn("Emv_CVM", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmv_CVM);
                columnEmv_AID = new DataColumn("Emv_AID", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmv_AID);
                columnEntryMethod = new DataColumn("EntryMethod", typeof(string), null, MappingType.Element);
                Columns.Add(columnEntryMethod);
                columnEmv_Mode = new DataColumn("Emv_Mode", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmv_Mode);
                columnEmv_TVR = new DataColumn("Emv_TVR", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmv_TVR);
                columnEmv_IAD = new DataColumn("Emv_IAD", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmv_IAD);
                columnEmv_TSI = new DataColumn("Emv_TSI", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmv_TSI);
                columnEmv_ARC = new DataColumn("Emv_ARC", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmv_ARC);
                columnCreditCardTypeName = new DataColumn("CreditCardTypeName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreditCardTypeName);
                columnEmvData = new DataColumn("EmvData", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmvData);
                columnAmountLimit = new DataColumn("AmountLimit", typeof(string), null, MappingType.Element);
                Columns.Add(columnAmountLimit);
                columnAuthorizationCode = new DataColumn("AuthorizationCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnAuthorizationCode);
                foreach (string name in new[] { "CardNumber", "CardType", "CustomerSignature", "ExternalInfo", "ModifiedUser", "OwnerCard", "PaymentTypeDescription",
                    "PaymentTypeName", "ResponseCode", "Status" })
                    Columns.Add(name, typeof(string));
                Columns.Add("IsCreditCard", typeof(bool));
                Columns.Add("IsExternalTransaction", typeof(bool));
                Columns.Add("ModifiedTS", typeof(DateTime));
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

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tablesl_SaleReceiptPayments.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.IDColumn] = value; }
            }

            public int TransactionID
            {
                get
                {
                    try
                    {
                        return (int)this[tablesl_SaleReceiptPayments.TransactionIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TransactionID' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.TransactionIDColumn] = value; }
            }

            public int PaymentType
            {
                get
                {
                    try
                    {
                        return (int)this[tablesl_SaleReceiptPayments.PaymentTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentType' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.PaymentTypeColumn] = value; }
            }

            public int CreditCardTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[tablesl_SaleReceiptPayments.CreditCardTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreditCardTypeID' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.CreditCardTypeIDColumn] = value; }
            }

            public global::System.DateTime CreatedTS
            {
                get
                {
                    try
                    {
                        return (global::System.DateTime)this[tablesl_SaleReceiptPayments.CreatedTSColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedTS' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.CreatedTSColumn] = value; }
            }

            public string CreatedUser
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.CreatedUserColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedUser' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.CreatedUserColumn] = value; }
            }

            public decimal Amount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablesl_SaleReceiptPayments.AmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Amount' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.AmountColumn] = value; }
            }

            public string PaymentTypeMedia
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.PaymentTypeMediaColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentTypeMedia' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.PaymentTypeMediaColumn] = value; }
            }

            public string Notes
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.NotesColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Notes' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.NotesColumn] = value; }
            }

            public string ResponseCodeName
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.ResponseCodeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ResponseCodeName' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.ResponseCodeNameColumn] = value; }
            }

            public string Emv_AppName
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.Emv_AppNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Emv_AppName' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.Emv_AppNameColumn] = value; }
            }

            public string Emv_AppLabel
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.Emv_AppLabelColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Emv_AppLabel' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.Emv_AppLabelColumn] = value; }
            }

            public string Emv_CVM
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.Emv_CVMColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Emv_CVM' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.Emv_CVMColumn] = value; }
            }

            public string Emv_AID
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.Emv_AIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Emv_AID' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.Emv_AIDColumn] = value; }
            }

            public string EntryMethod
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.EntryMethodColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EntryMethod' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.EntryMethodColumn] = value; }
            }

            public string Emv_Mode
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.Emv_ModeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Emv_Mode' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.Emv_ModeColumn] = value; }
            }

            public string Emv_TVR
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.Emv_TVRColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Emv_TVR' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.Emv_TVRColumn] = value; }
            }

            public string Emv_IAD
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.Emv_IADColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Emv_IAD' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.Emv_IADColumn] = value; }
            }

            public string Emv_TSI
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.Emv_TSIColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Emv_TSI' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.Emv_TSIColumn] = value; }
            }

            public string Emv_ARC
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.Emv_ARCColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Emv_ARC' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.Emv_ARCColumn] = value; }
            }

            public string CreditCardTypeName
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.CreditCardTypeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreditCardTypeName' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.CreditCardTypeNameColumn] = value; }
            }

            public string EmvData
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.EmvDataColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EmvData' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.EmvDataColumn] = value; }
            }

            public string AmountLimit
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.AmountLimitColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AmountLimit' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.AmountLimitColumn] = value; }
            }

            public string AuthorizationCode
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptPayments.AuthorizationCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AuthorizationCode' in table 'sl_SaleReceiptPayments' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptPayments.AuthorizationCodeColumn] = value; }
            }

            public bool IsNotesNull()
            {
                return IsNull(tablesl_SaleReceiptPayments.NotesColumn);
            }

            public bool IsResponseCodeNameNull()
            {
                return IsNull(tablesl_SaleReceiptPayments.ResponseCodeNameColumn);
            }

            public bool IsEmv_CVMNull()
            {
                return IsNull(tablesl_SaleReceiptPayments.Emv_CVMColumn);
            }
        }
    }
}
