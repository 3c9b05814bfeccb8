using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_SalesReceiptsHeader" table.</summary>
        public partial class vw_SalesReceiptsHeaderDataTable : TypedTableBase<vw_SalesReceiptsHeaderRow>
        {
            private DataColumn columnModifiedTSUTC;
            private DataColumn columnModifiedTS;
            private DataColumn columnID;
            private DataColumn columnStoreID;
            private DataColumn columnReceiptType;
            private DataColumn columnReferenceNumber;
            private DataColumn columnCreditCardNumber;
            private DataColumn columnCreditCardName;
            private DataColumn columnResponseCodeName;
            private DataColumn columnCreditCardType;
            private DataColumn columnAuthorizationCode;
            private DataColumn columnAppLabel;
            private DataColumn columnAid;
            private DataColumn columnTvrARQC;
            private DataColumn columnCvmIndicator;
            private DataColumn columnARQC;
            private DataColumn columnTvrTcAcc;
            private DataColumn columnTcAcc;
            private DataColumn columnAppName;
            private DataColumn columnCardPlan;
            private DataColumn columnIsCardTransaction;
            private DataColumn columnCustomerID;
            private DataColumn columnCreatedTS;
            private DataColumn columnCreatedTSUTC;
            private DataColumn columnCreatedUser;
            private DataColumn columnSalesperson;
            private DataColumn columnCashierName;
            private DataColumn columnModifiedUser;
            private DataColumn columnTerminalID;
            private DataColumn columnReceiptTypeID;
            private DataColumn columnTotalPayment;
            private DataColumn columnResponseCode;
            private DataColumn columnReferenceNum;
            private DataColumn columnIsoCode;
            private DataColumn columnEnterType;
            private DataColumn columnIsCompletedTransaction;
            private DataColumn columnVoided;
            private DataColumn columnEmvDisclaimer;
            private DataColumn columnCreditCardProcessor;

            public vw_SalesReceiptsHeaderDataTable()
            {
                TableName = "vw_SalesReceiptsHeader";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn ModifiedTSUTCColumn
            {
                get { return columnModifiedTSUTC; }
            }

            public DataColumn ModifiedTSColumn
            {
                get { return columnModifiedTS; }
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn StoreIDColumn
            {
                get { return columnStoreID; }
            }

            public DataColumn ReceiptTypeColumn
            {
                get { return columnReceiptType; }
            }

            public DataColumn ReferenceNumberColumn
            {
                get { return columnReferenceNumber; }
            }

            public DataColumn CreditCardNumberColumn
            {
                get { return columnCreditCardNumber; }
            }

            public DataColumn CreditCardNameColumn
            {
                get { return columnCreditCardName; }
            }

            public DataColumn ResponseCodeNameColumn
            {
                get { return columnResponseCodeName; }
            }

            public DataColumn CreditCardTypeColumn
            {
                get { return columnCreditCardType; }
            }

            public DataColumn AuthorizationCodeColumn
            {
                get { return columnAuthorizationCode; }
            }

            public DataColumn AppLabelColumn
            {
                get { return columnAppLabel; }
            }

            public DataColumn AidColumn
            {
                get { return columnAid; }
            }

            public DataColumn TvrARQCColumn
            {
                get { return columnTvrARQC; }
            }

            public DataColumn CvmIndicatorColumn
            {
                get { return columnCvmIndicator; }
            }

            public DataColumn ARQCColumn
            {
                get { return columnARQC; }
            }

            public DataColumn TvrTcAccColumn
            {
                get { return columnTvrTcAcc; }
            }

            public DataColumn TcAccColumn
            {
                get { return columnTcAcc; }
            }

            public DataColumn AppNameColumn
            {
                get { return columnAppName; }
            }

            public DataColumn CardPlanColumn
            {
                get { return columnCardPlan; }
            }

            public DataColumn IsCardTransactionColumn
            {
                get { return columnIsCardTransaction; }
            }

            public DataColumn CustomerIDColumn
            {
                get { return columnCustomerID; }
            }

            public DataColumn CreatedTSColumn
            {
                get { return columnCreatedTS; }
            }

            public DataColumn CreatedTSUTCColumn
            {
                get { return columnCreatedTSUTC; }
            }

            public DataColumn CreatedUserColumn
            {
                get { return columnCreatedUser; }
            }

            public DataColumn SalespersonColumn
            {
                get { return columnSalesperson; }
            }

            public DataColumn CashierNameColumn
            {
                get { return columnCashierName; }
            }

            public DataColumn ModifiedUserColumn
            {
                get { return columnModifiedUser; }
            }

            public DataColumn TerminalIDColumn
            {
                get { return columnTerminalID; }
            }

            public DataColumn ReceiptTypeIDColumn
            {
                get { return columnReceiptTypeID; }
            }

            public DataColumn TotalPaymentColumn
            {
                get { return columnTotalPayment; }
            }

            public DataColumn ResponseCodeColumn
            {
                get { return columnResponseCode; }
            }

            public DataColumn ReferenceNumColumn
            {
                get { return columnReferenceNum; }
            }

            public DataColumn IsoCodeColumn
            {
                get { return columnIsoCode; }
            }

            public DataColumn EnterTypeColumn
            {
                get { return columnEnterType; }
            }

            public DataColumn IsCompletedTransactionColumn
            {
                get { return columnIsCompletedTransaction; }
            }

            public DataColumn VoidedColumn
            {
                get { return columnVoided; }
            }

            public DataColumn EmvDisclaimerColumn
            {
                get { return columnEmvDisclaimer; }
            }

            public DataColumn CreditCardProcessorColumn
            {
                get { return columnCreditCardProcessor; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_SalesReceiptsHeaderRow this[int index]
            {
                get { return (vw_SalesReceiptsHeaderRow)Rows[index]; }
            }

            public vw_SalesReceiptsHeaderRow Newvw_SalesReceiptsHeaderRow()
            {
                return (vw_SalesReceiptsHeaderRow)NewRow();
            }

            public void Addvw_SalesReceiptsHeaderRow(vw_SalesReceiptsHeaderRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_SalesReceiptsHeaderDataTable clone = (vw_SalesReceiptsHeaderDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_SalesReceiptsHeaderDataTable();
            }

            internal void InitVars()
            {
                columnModifiedTSUTC = Columns["ModifiedTSUTC"];
                columnModifiedTS = Columns["ModifiedTS"];
                columnID = Columns["ID"];
                columnStoreID = Columns["StoreID"];
                columnReceiptType = Columns["ReceiptType"];
                columnReferenceNumber = Columns["ReferenceNumber"];
                columnCreditCardNumber = Columns["CreditCardNumber"];
                columnCreditCardName = Columns["CreditCardName"];
                columnResponseCodeName = Columns["ResponseCodeName"];
                columnCreditCardType = Columns["CreditCardType"];
                columnAuthorizationCode = Columns["AuthorizationCode"];
                columnAppLabel = Columns["AppLabel"];
                columnAid = Columns["Aid"];
                columnTvrARQC = Columns["TvrARQC"];
                columnCvmIndicator = Columns["CvmIndicator"];
                columnARQC = Columns["ARQC"];
                columnTvrTcAcc = Columns["TvrTcAcc"];
                columnTcAcc = Columns["TcAcc"];
                columnAppName = Columns["AppName"];
                columnCardPlan = Columns["CardPlan"];
                columnIsCardTransaction = Columns["IsCardTransaction"];
                columnCustomerID = Columns["CustomerID"];
                columnCreatedTS = Columns["CreatedTS"];
                columnCreatedTSUTC = Columns["CreatedTSUTC"];
                columnCreatedUser = Columns["CreatedUser"];
                columnSalesperson = Columns["Salesperson"];
                columnCashierName = Columns["CashierName"];
                columnModifiedUser = Columns["ModifiedUser"];
                columnTerminalID = Columns["TerminalID"];
                columnReceiptTypeID = Columns["ReceiptTypeID"];
                columnTotalPayment = Columns["TotalPayment"];
                columnResponseCode = Columns["ResponseCode"];
                columnReferenceNum = Columns["ReferenceNum"];
                columnIsoCode = Columns["IsoCode"];
                columnEnterType = Columns["EnterType"];
                columnIsCompletedTransaction = Columns["IsCompletedTransaction"];
                columnVoided = Columns["Voided"];
                columnEmvDisclaimer = Columns["EmvDisclaimer"];
                columnCreditCardProcessor = Columns["CreditCardProcessor"];
            }

            private void InitClass()
            {
                columnModifiedTSUTC = new DataColumn("ModifiedTSUTC", typeof(string), null, MappingType.Element);
                Columns.Add(columnModifiedTSUTC);
                columnModifiedTS = new DataColumn("ModifiedTS", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnModifiedTS);
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnStoreID = new DataColumn("StoreID", typeof(int), null, MappingType.Element);
                Columns.Add(columnStoreID);
                columnReceiptType = new DataColumn("ReceiptType", typeof(string), null, MappingType.Element);
                Columns.Add(columnReceiptType);
                columnReferenceNumber = new DataColumn("ReferenceNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnReferenceNumber);
                columnCreditCardNumber = new DataColumn("CreditCardNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreditCardNumber);
                columnCreditCardName = new DataColumn("CreditCardName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreditCardName);
                columnResponseCodeName = new DataColumn("ResponseCodeName", typeof(string), null, MappingType.Element);
                Columns.Add(columnResponseCodeName);
                columnCreditCardType = new DataColumn("CreditCardType", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreditCardType);
                columnAuthorizationCode = new DataColumn("AuthorizationCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnAuthorizationCode);
                columnAppLabel = new DataColumn("AppLabel", typeof(string), null, MappingType.Element);
                Columns.Add(columnAppLabel);
                columnAid = new DataColumn("Aid", typeof(string), null, MappingType.Element);
                Columns.Add(columnAid);
                columnTvrARQC = new DataColumn("TvrARQC", typeof(string), null, MappingType.Element);
                Columns.Add(columnTvrARQC);
                columnCvmIndicator = new DataColumn("CvmIndicator", typeof(string), null, MappingType.Element);
                Columns.Add(columnCvmIndicator);
                columnARQC = new DataColumn("ARQC", typeof(string), null, MappingType.Element);
                Columns.Add(columnARQC);
                columnTvrTcAcc = new DataColumn("TvrTcAcc", typeof(string), null, MappingType.Element);
                Columns.Add(columnTvrTcAcc);
                columnTcAcc = new DataColumn("TcAcc", typeof(string), null, MappingType.Element);
                Columns.Add(columnTcAcc);
                columnAppName = new DataColumn("AppName", typeof(string), null, MappingType.Element);
                Columns.Add(columnAppName);
                columnCardPlan = new DataColumn("CardPlan", typeof(string), null, MappingType.Element);
                Columns.Add(columnCardPlan);
                columnIsCardTransaction = new DataColumn("IsCardTransaction", typeof(string), null, MappingType.Element);
                Columns.Add(columnIsCardTransaction);
                columnCustomerID = new DataColumn("CustomerID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCustomerID);
                columnCreatedTS = new DataColumn("CreatedTS", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnCreatedTS);
                columnCreatedTSUTC = new DataColumn("CreatedTSUTC", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreatedTSUTC);
                columnCreatedUser = new DataColumn("CreatedUser", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreatedUser);
                columnSalesperson = new DataColumn("Salesperson", typeof(string), null, MappingType.Element);
                Columns.Add(columnSalesperson);
                columnCashierName = new DataColumn("CashierName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCashierName);
                columnModifiedUser = new DataColumn("ModifiedUser", typeof(string), null, MappingType.Element);
                Columns.Add(columnModifiedUser);
                columnTerminalID = new DataColumn("TerminalID", typeof(string), null, MappingType.Element);
                Columns.Add(columnTerminalID);
                columnReceiptTypeID = new DataColumn("ReceiptTypeID", typeof(int), null, MappingType.Element);
                Columns.Add(columnReceiptTypeID);
                columnTotalPayment = new DataColumn("TotalPayment", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnTotalPayment);
                columnResponseCode = new DataColumn("ResponseCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnResponseCode);
                columnReferenceNum = new DataColumn("ReferenceNum", typeof(string), null, MappingType.Element);
                Columns.Add(columnReferenceNum);
                columnIsoCode = new DataColumn("IsoCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnIsoCode);
                columnEnterType = new DataColumn("EnterType", typeof(string), null, MappingType.Element);
                Columns.Add(columnEnterType);
                columnIsCompletedTransaction = new DataColumn("IsCompletedTransaction", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsCompletedTransaction);
                columnVoided = new DataColumn("Voided", typeof(string), null, MappingType.Element);
                Columns.Add(columnVoided);
                columnEmvDisclaimer = new DataColumn("EmvDisclaimer", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmvDisclaimer);
                columnCreditCardProcessor = new DataColumn("CreditCardProcessor", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreditCardProcessor);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_SalesReceiptsHeaderRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_SalesReceiptsHeaderRow);
            }
        }

        /// <summary>A row of the "vw_SalesReceiptsHeader" table.</summary>
        public partial class vw_SalesReceiptsHeaderRow : DataRow
        {
            private readonly vw_SalesReceiptsHeaderDataTable tablevw_SalesReceiptsHeader;

            internal vw_SalesReceiptsHeaderRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_SalesReceiptsHeader = (vw_SalesReceiptsHeaderDataTable)Table;
            }

            public string ModifiedTSUTC
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.ModifiedTSUTCColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ModifiedTSUTC' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.ModifiedTSUTCColumn] = value; }
            }

            public global::System.DateTime ModifiedTS
            {
                get
                {
                    try
                    {
                        return (global::System.DateTime)this[tablevw_SalesReceiptsHeader.ModifiedTSColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ModifiedTS' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.ModifiedTSColumn] = value; }
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_SalesReceiptsHeader.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.IDColumn] = value; }
            }

            public int StoreID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_SalesReceiptsHeader.StoreIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreID' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.StoreIDColumn] = value; }
            }

            public string ReceiptType
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.ReceiptTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReceiptType' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.ReceiptTypeColumn] = value; }
            }

            public string ReferenceNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.ReferenceNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReferenceNumber' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.ReferenceNumberColumn] = value; }
            }

            public string CreditCardNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.CreditCardNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreditCardNumber' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.CreditCardNumberColumn] = value; }
            }

            public string CreditCardName
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.CreditCardNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreditCardName' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.CreditCardNameColumn] = value; }
            }

            public string ResponseCodeName
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.ResponseCodeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ResponseCodeName' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.ResponseCodeNameColumn] = value; }
            }

            public string CreditCardType
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.CreditCardTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreditCardType' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.CreditCardTypeColumn] = value; }
            }

            public string AuthorizationCode
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.AuthorizationCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AuthorizationCode' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.AuthorizationCodeColumn] = value; }
            }

            public string AppLabel
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.AppLabelColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AppLabel' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.AppLabelColumn] = value; }
            }

            public string Aid
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.AidColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Aid' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.AidColumn] = value; }
            }

            public string TvrARQC
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.TvrARQCColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TvrARQC' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.TvrARQCColumn] = value; }
            }

            public string CvmIndicator
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.CvmIndicatorColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CvmIndicator' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.CvmIndicatorColumn] = value; }
            }

            public string ARQC
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.ARQCColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ARQC' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.ARQCColumn] = value; }
            }

            public string TvrTcAcc
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.TvrTcAccColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TvrTcAcc' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.TvrTcAccColumn] = value; }
            }

            public string TcAcc
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.TcAccColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TcAcc' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.TcAccColumn] = value; }
            }

            public string AppName
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.AppNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AppName' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.AppNameColumn] = value; }
            }

            public string CardPlan
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.CardPlanColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CardPlan' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.CardPlanColumn] = value; }
            }

            public string IsCardTransaction
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.IsCardTransactionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsCardTransaction' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.IsCardTransactionColumn] = value; }
            }

            public int CustomerID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_SalesReceiptsHeader.CustomerIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerID' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.CustomerIDColumn] = value; }
            }

            public global::System.DateTime CreatedTS
            {
                get
                {
                    try
                    {
                        return (global::System.DateTime)this[tablevw_SalesReceiptsHeader.CreatedTSColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedTS' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.CreatedTSColumn] = value; }
            }

            public string CreatedTSUTC
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.CreatedTSUTCColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedTSUTC' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.CreatedTSUTCColumn] = value; }
            }

            public string CreatedUser
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.CreatedUserColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedUser' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.CreatedUserColumn] = value; }
            }

            public string Salesperson
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.SalespersonColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Salesperson' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.SalespersonColumn] = value; }
            }

            public string CashierName
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.CashierNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CashierName' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.CashierNameColumn] = value; }
            }

            public string ModifiedUser
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.ModifiedUserColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ModifiedUser' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.ModifiedUserColumn] = value; }
            }

            public string TerminalID
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.TerminalIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TerminalID' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.TerminalIDColumn] = value; }
            }

            public int ReceiptTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_SalesReceiptsHeader.ReceiptTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReceiptTypeID' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.ReceiptTypeIDColumn] = value; }
            }

            public decimal TotalPayment
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablevw_SalesReceiptsHeader.TotalPaymentColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TotalPayment' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.TotalPaymentColumn] = value; }
            }

            public string ResponseCode
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.ResponseCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ResponseCode' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.ResponseCodeColumn] = value; }
            }

            public string ReferenceNum
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.ReferenceNumColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReferenceNum' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.ReferenceNumColumn] = value; }
            }

            public string IsoCode
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.IsoCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsoCode' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.IsoCodeColumn] = value; }
            }

            public string EnterType
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.EnterTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EnterType' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.EnterTypeColumn] = value; }
            }

            public bool IsCompletedTransaction
            {
                get
                {
                    try
                    {
                        return (bool)this[tablevw_SalesReceiptsHeader.IsCompletedTransactionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsCompletedTransaction' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.IsCompletedTransactionColumn] = value; }
            }

            public string Voided
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.VoidedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Voided' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.VoidedColumn] = value; }
            }

            public string EmvDisclaimer
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.EmvDisclaimerColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EmvDisclaimer' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.EmvDisclaimerColumn] = value; }
            }

            public string CreditCardProcessor
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsHeader.CreditCardProcessorColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreditCardProcessor' in table 'vw_SalesReceiptsHeader' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsHeader.CreditCardProcessorColumn] = value; }
            }

            public bool IsModifiedTSNull()
            {
                return IsNull(tablevw_SalesReceiptsHeader.ModifiedTSColumn);
            }

            public bool IsReferenceNumberNull()
            {
                return IsNull(tablevw_SalesReceiptsHeader.ReferenceNumberColumn);
            }

            public bool IsResponseCodeNameNull()
            {
                return IsNull(tablevw_SalesReceiptsHeader.ResponseCodeNameColumn);
            }

            public bool IsCashierNameNull()
            {
                return IsNull(tablevw_SalesReceiptsHeader.CashierNameColumn);
            }

            public bool IsModifiedUserNull()
            {
                return IsNull(tablevw_SalesReceiptsHeader.ModifiedUserColumn);
            }
        }
    }
}
