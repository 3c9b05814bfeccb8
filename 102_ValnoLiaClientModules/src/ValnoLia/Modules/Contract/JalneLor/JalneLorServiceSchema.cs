using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Modules.Contract.JalneLor
{
    /// <summary>
    /// The request and reply of the JalneLor (SELTAVO) service: a customer inquiry by mobile phone or
    /// account number for a store's terminal, and the status of the store's terminals.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class JalneLorServiceSchema : DataSet
    {
        private CustomerInquiryRequestDataTable tableCustomerInquiryRequest;
        private CustomerInquiryResponseDataTable tableCustomerInquiryResponse;
        private ServiceStatusRequestDataTable tableServiceStatusRequest;
        private TerminalsDataTable tableTerminals;

        public JalneLorServiceSchema()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected JalneLorServiceSchema(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        public CustomerInquiryRequestDataTable CustomerInquiryRequest
        {
            get { return tableCustomerInquiryRequest; }
        }

        public CustomerInquiryResponseDataTable CustomerInquiryResponse
        {
            get { return tableCustomerInquiryResponse; }
        }

        public ServiceStatusRequestDataTable ServiceStatusRequest
        {
            get { return tableServiceStatusRequest; }
        }

        public TerminalsDataTable Terminals
        {
            get { return tableTerminals; }
        }

        public override DataSet Clone()
        {
            JalneLorServiceSchema clone = (JalneLorServiceSchema)base.Clone();
            clone.InitVars();
            return clone;
        }

        internal void InitVars()
        {
            tableCustomerInquiryRequest = (CustomerInquiryRequestDataTable)Tables["CustomerInquiryRequest"];
            if (tableCustomerInquiryRequest != null)
            {
                tableCustomerInquiryRequest.InitVars();
            }
            tableCustomerInquiryResponse = (CustomerInquiryResponseDataTable)Tables["CustomerInquiryResponse"];
            if (tableCustomerInquiryResponse != null)
            {
                tableCustomerInquiryResponse.InitVars();
            }
            tableServiceStatusRequest = (ServiceStatusRequestDataTable)Tables["ServiceStatusRequest"];
            if (tableServiceStatusRequest != null)
            {
                tableServiceStatusRequest.InitVars();
            }
            tableTerminals = (TerminalsDataTable)Tables["Terminals"];
            if (tableTerminals != null)
            {
                tableTerminals.InitVars();
            }
        }

        private void InitClass()
        {
            DataSetName = "JalneLorServiceSchema";
            EnforceConstraints = false;
            tableCustomerInquiryRequest = new CustomerInquiryRequestDataTable();
            Tables.Add(tableCustomerInquiryRequest);
            tableCustomerInquiryResponse = new CustomerInquiryResponseDataTable();
            Tables.Add(tableCustomerInquiryResponse);
            tableServiceStatusRequest = new ServiceStatusRequestDataTable();
            Tables.Add(tableServiceStatusRequest);
            tableTerminals = new TerminalsDataTable();
            Tables.Add(tableTerminals);
        }

        /// <summary>The "CustomerInquiryRequest" table.</summary>
        [Serializable]
        public partial class CustomerInquiryRequestDataTable : TypedTableBase<CustomerInquiryRequestRow>
        {
            private DataColumn columnMobilePhoneNumber;
            private DataColumn columnIsAccountNumber;
            private DataColumn columnStoreID;
            private DataColumn columnTerminalID;
            private DataColumn columnReceiptID;

            public CustomerInquiryRequestDataTable()
            {
                TableName = "CustomerInquiryRequest";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CustomerInquiryRequestDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn MobilePhoneNumberColumn
            {
                get { return columnMobilePhoneNumber; }
            }

            public DataColumn IsAccountNumberColumn
            {
                get { return columnIsAccountNumber; }
            }

            public DataColumn StoreIDColumn
            {
                get { return columnStoreID; }
            }

            public DataColumn TerminalIDColumn
            {
                get { return columnTerminalID; }
            }

            public DataColumn ReceiptIDColumn
            {
                get { return columnReceiptID; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CustomerInquiryRequestRow this[int index]
            {
                get { return (CustomerInquiryRequestRow)Rows[index]; }
            }

            public CustomerInquiryRequestRow NewCustomerInquiryRequestRow()
            {
                return (CustomerInquiryRequestRow)NewRow();
            }

            public void AddCustomerInquiryRequestRow(CustomerInquiryRequestRow row)
            {
                Rows.Add(row);
            }

            public CustomerInquiryRequestRow AddCustomerInquiryRequestRow(string mobilePhoneNumber, bool isAccountNumber, int storeID, string terminalID, int receiptID)
            {
                CustomerInquiryRequestRow row = (CustomerInquiryRequestRow)NewRow();
                row.ItemArray = new object[] { mobilePhoneNumber, isAccountNumber, storeID, terminalID, receiptID };
                Rows.Add(row);
                return row;
            }

            public void RemoveCustomerInquiryRequestRow(CustomerInquiryRequestRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                CustomerInquiryRequestDataTable clone = (CustomerInquiryRequestDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CustomerInquiryRequestDataTable();
            }

            internal void InitVars()
            {
                columnMobilePhoneNumber = Columns["MobilePhoneNumber"];
                columnIsAccountNumber = Columns["IsAccountNumber"];
                columnStoreID = Columns["StoreID"];
                columnTerminalID = Columns["TerminalID"];
                columnReceiptID = Columns["ReceiptID"];
            }

            private void InitClass()
            {
                columnMobilePhoneNumber = new DataColumn("MobilePhoneNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnMobilePhoneNumber);
                columnIsAccountNumber = new DataColumn("IsAccountNumber", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsAccountNumber);
                columnStoreID = new DataColumn("StoreID", typeof(int), null, MappingType.Element);
                Columns.Add(columnStoreID);
                columnTerminalID = new DataColumn("TerminalID", typeof(string), null, MappingType.Element);
                Columns.Add(columnTerminalID);
                columnReceiptID = new DataColumn("ReceiptID", typeof(int), null, MappingType.Element);
                Columns.Add(columnReceiptID);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomerInquiryRequestRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CustomerInquiryRequestRow);
            }
        }

        /// <summary>A row of the "CustomerInquiryRequest" table.</summary>
        public partial class CustomerInquiryRequestRow : DataRow
        {
            private readonly CustomerInquiryRequestDataTable tableCustomerInquiryRequest;

            internal CustomerInquiryRequestRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCustomerInquiryRequest = (CustomerInquiryRequestDataTable)Table;
            }

            public string MobilePhoneNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomerInquiryRequest.MobilePhoneNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MobilePhoneNumber' in table 'CustomerInquiryRequest' is DBNull.", e);
                    }
                }
                set { this[tableCustomerInquiryRequest.MobilePhoneNumberColumn] = value; }
            }

            public bool IsMobilePhoneNumberNull()
            {
                return IsNull(tableCustomerInquiryRequest.MobilePhoneNumberColumn);
            }

            public void SetMobilePhoneNumberNull()
            {
                this[tableCustomerInquiryRequest.MobilePhoneNumberColumn] = Convert.DBNull;
            }

            public bool IsAccountNumber
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCustomerInquiryRequest.IsAccountNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsAccountNumber' in table 'CustomerInquiryRequest' is DBNull.", e);
                    }
                }
                set { this[tableCustomerInquiryRequest.IsAccountNumberColumn] = value; }
            }

            public bool IsIsAccountNumberNull()
            {
                return IsNull(tableCustomerInquiryRequest.IsAccountNumberColumn);
            }

            public void SetIsAccountNumberNull()
            {
                this[tableCustomerInquiryRequest.IsAccountNumberColumn] = Convert.DBNull;
            }

            public int StoreID
            {
                get
                {
                    try
                    {
                        return (int)this[tableCustomerInquiryRequest.StoreIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreID' in table 'CustomerInquiryRequest' is DBNull.", e);
                    }
                }
                set { this[tableCustomerInquiryRequest.StoreIDColumn] = value; }
            }

            public bool IsStoreIDNull()
            {
                return IsNull(tableCustomerInquiryRequest.StoreIDColumn);
            }

            public void SetStoreIDNull()
            {
                this[tableCustomerInquiryRequest.StoreIDColumn] = Convert.DBNull;
            }

            public string TerminalID
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomerInquiryRequest.TerminalIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TerminalID' in table 'CustomerInquiryRequest' is DBNull.", e);
                    }
                }
                set { this[tableCustomerInquiryRequest.TerminalIDColumn] = value; }
            }

            public bool IsTerminalIDNull()
            {
                return IsNull(tableCustomerInquiryRequest.TerminalIDColumn);
            }

            public void SetTerminalIDNull()
            {
                this[tableCustomerInquiryRequest.TerminalIDColumn] = Convert.DBNull;
            }

            public int ReceiptID
            {
                get
                {
                    try
                    {
                        return (int)this[tableCustomerInquiryRequest.ReceiptIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReceiptID' in table 'CustomerInquiryRequest' is DBNull.", e);
                    }
                }
                set { this[tableCustomerInquiryRequest.ReceiptIDColumn] = value; }
            }

            public bool IsReceiptIDNull()
            {
                return IsNull(tableCustomerInquiryRequest.ReceiptIDColumn);
            }

            public void SetReceiptIDNull()
            {
                this[tableCustomerInquiryRequest.ReceiptIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "CustomerInquiryResponse" table.</summary>
        [Serializable]
        public partial class CustomerInquiryResponseDataTable : TypedTableBase<CustomerInquiryResponseRow>
        {
            private DataColumn columnReturnCode;
            private DataColumn columnAccountNumber;
            private DataColumn columnUserFirstName;
            private DataColumn columnUserLastName;
            private DataColumn columnCompanyName;
            private DataColumn columnUserPhone1;
            private DataColumn columnAmount;
            private DataColumn columnwalletAmount;

            public CustomerInquiryResponseDataTable()
            {
                TableName = "CustomerInquiryResponse";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CustomerInquiryResponseDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn ReturnCodeColumn
            {
                get { return columnReturnCode; }
            }

            public DataColumn AccountNumberColumn
            {
                get { return columnAccountNumber; }
            }

            public DataColumn UserFirstNameColumn
            {
                get { return columnUserFirstName; }
            }

            public DataColumn UserLastNameColumn
            {
                get { return columnUserLastName; }
            }

            public DataColumn CompanyNameColumn
            {
                get { return columnCompanyName; }
            }

            public DataColumn UserPhone1Column
            {
                get { return columnUserPhone1; }
            }

            public DataColumn AmountColumn
            {
                get { return columnAmount; }
            }

            public DataColumn walletAmountColumn
            {
                get { return columnwalletAmount; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CustomerInquiryResponseRow this[int index]
            {
                get { return (CustomerInquiryResponseRow)Rows[index]; }
            }

            public CustomerInquiryResponseRow NewCustomerInquiryResponseRow()
            {
                return (CustomerInquiryResponseRow)NewRow();
            }

            public void AddCustomerInquiryResponseRow(CustomerInquiryResponseRow row)
            {
                Rows.Add(row);
            }

            public CustomerInquiryResponseRow AddCustomerInquiryResponseRow(int returnCode, string accountNumber, string userFirstName, string userLastName, string companyName, string userPhone1, decimal amount, decimal walletAmount)
            {
                CustomerInquiryResponseRow row = (CustomerInquiryResponseRow)NewRow();
                row.ItemArray = new object[] { returnCode, accountNumber, userFirstName, userLastName, companyName, userPhone1, amount, walletAmount };
                Rows.Add(row);
                return row;
            }

            public void RemoveCustomerInquiryResponseRow(CustomerInquiryResponseRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                CustomerInquiryResponseDataTable clone = (CustomerInquiryResponseDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CustomerInquiryResponseDataTable();
            }

            internal void InitVars()
            {
                columnReturnCode = Columns["ReturnCode"];
                columnAccountNumber = Columns["AccountNumber"];
                columnUserFirstName = Columns["UserFirstName"];
                columnUserLastName = Columns["UserLastName"];
                columnCompanyName = Columns["CompanyName"];
                columnUserPhone1 = Columns["UserPhone1"];
                columnAmount = Columns["Amount"];
                columnwalletAmount = Columns["walletAmount"];
            }

            private void InitClass()
            {
                columnReturnCode = new DataColumn("ReturnCode", typeof(int), null, MappingType.Element);
                Columns.Add(columnReturnCode);
                columnAccountNumber = new DataColumn("AccountNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnAccountNumber);
                columnUserFirstName = new DataColumn("UserFirstName", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserFirstName);
                columnUserLastName = new DataColumn("UserLastName", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserLastName);
                columnCompanyName = new DataColumn("CompanyName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCompanyName);
                columnUserPhone1 = new DataColumn("UserPhone1", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserPhone1);
                columnAmount = new DataColumn("Amount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnAmount);
                columnwalletAmount = new DataColumn("walletAmount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnwalletAmount);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomerInquiryResponseRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CustomerInquiryResponseRow);
            }
        }

        /// <summary>A row of the "CustomerInquiryResponse" table.</summary>
        public partial class CustomerInquiryResponseRow : DataRow
        {
            private readonly CustomerInquiryResponseDataTable tableCustomerInquiryResponse;

            internal CustomerInquiryResponseRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCustomerInquiryResponse = (CustomerInquiryResponseDataTable)Table;
            }

            public int ReturnCode
            {
                get
                {
                    try
                    {
                        return (int)this[tableCustomerInquiryResponse.ReturnCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReturnCode' in table 'CustomerInquiryResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerInquiryResponse.ReturnCodeColumn] = value; }
            }

            public bool IsReturnCodeNull()
            {
                return IsNull(tableCustomerInquiryResponse.ReturnCodeColumn);
            }

            public void SetReturnCodeNull()
            {
                this[tableCustomerInquiryResponse.ReturnCodeColumn] = Convert.DBNull;
            }

            public string AccountNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomerInquiryResponse.AccountNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountNumber' in table 'CustomerInquiryResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerInquiryResponse.AccountNumberColumn] = value; }
            }

            public bool IsAccountNumberNull()
            {
                return IsNull(tableCustomerInquiryResponse.AccountNumberColumn);
            }

            public void SetAccountNumberNull()
            {
                this[tableCustomerInquiryResponse.AccountNumberColumn] = Convert.DBNull;
            }

            public string UserFirstName
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomerInquiryResponse.UserFirstNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserFirstName' in table 'CustomerInquiryResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerInquiryResponse.UserFirstNameColumn] = value; }
            }

            public bool IsUserFirstNameNull()
            {
                return IsNull(tableCustomerInquiryResponse.UserFirstNameColumn);
            }

            public void SetUserFirstNameNull()
            {
                this[tableCustomerInquiryResponse.UserFirstNameColumn] = Convert.DBNull;
            }

            public string UserLastName
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomerInquiryResponse.UserLastNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserLastName' in table 'CustomerInquiryResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerInquiryResponse.UserLastNameColumn] = value; }
            }

            public bool IsUserLastNameNull()
            {
                return IsNull(tableCustomerInquiryResponse.UserLastNameColumn);
            }

            public void SetUserLastNameNull()
            {
                this[tableCustomerInquiryResponse.UserLastNameColumn] = Convert.DBNull;
            }

            public string CompanyName
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomerInquiryResponse.CompanyNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CompanyName' in table 'CustomerInquiryResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerInquiryResponse.CompanyNameColumn] = value; }
            }

            public bool IsCompanyNameNull()
            {
                return IsNull(tableCustomerInquiryResponse.CompanyNameColumn);
            }

            public void SetCompanyNameNull()
            {
                this[tableCustomerInquiryResponse.CompanyNameColumn] = Convert.DBNull;
            }

            public string UserPhone1
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomerInquiryResponse.UserPhone1Column];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserPhone1' in table 'CustomerInquiryResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerInquiryResponse.UserPhone1Column] = value; }
            }

            public bool IsUserPhone1Null()
            {
                return IsNull(tableCustomerInquiryResponse.UserPhone1Column);
            }

            public void SetUserPhone1Null()
            {
                this[tableCustomerInquiryResponse.UserPhone1Column] = Convert.DBNull;
            }

            public decimal Amount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCustomerInquiryResponse.AmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Amount' in table 'CustomerInquiryResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerInquiryResponse.AmountColumn] = value; }
            }

            public bool IsAmountNull()
            {
                return IsNull(tableCustomerInquiryResponse.AmountColumn);
            }

            public void SetAmountNull()
            {
                this[tableCustomerInquiryResponse.AmountColumn] = Convert.DBNull;
            }

            public decimal walletAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCustomerInquiryResponse.walletAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'walletAmount' in table 'CustomerInquiryResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerInquiryResponse.walletAmountColumn] = value; }
            }

            public bool IswalletAmountNull()
            {
                return IsNull(tableCustomerInquiryResponse.walletAmountColumn);
            }

            public void SetwalletAmountNull()
            {
                this[tableCustomerInquiryResponse.walletAmountColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "ServiceStatusRequest" table.</summary>
        [Serializable]
        public partial class ServiceStatusRequestDataTable : TypedTableBase<ServiceStatusRequestRow>
        {
            private DataColumn columnStoreID;

            public ServiceStatusRequestDataTable()
            {
                TableName = "ServiceStatusRequest";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ServiceStatusRequestDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn StoreIDColumn
            {
                get { return columnStoreID; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ServiceStatusRequestRow this[int index]
            {
                get { return (ServiceStatusRequestRow)Rows[index]; }
            }

            public ServiceStatusRequestRow NewServiceStatusRequestRow()
            {
                return (ServiceStatusRequestRow)NewRow();
            }

            public void AddServiceStatusRequestRow(ServiceStatusRequestRow row)
            {
                Rows.Add(row);
            }

            public ServiceStatusRequestRow AddServiceStatusRequestRow(int storeID)
            {
                ServiceStatusRequestRow row = (ServiceStatusRequestRow)NewRow();
                row.ItemArray = new object[] { storeID };
                Rows.Add(row);
                return row;
            }

            public void RemoveServiceStatusRequestRow(ServiceStatusRequestRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                ServiceStatusRequestDataTable clone = (ServiceStatusRequestDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ServiceStatusRequestDataTable();
            }

            internal void InitVars()
            {
                columnStoreID = Columns["StoreID"];
            }

            private void InitClass()
            {
                columnStoreID = new DataColumn("StoreID", typeof(int), null, MappingType.Element);
                Columns.Add(columnStoreID);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ServiceStatusRequestRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ServiceStatusRequestRow);
            }
        }

        /// <summary>A row of the "ServiceStatusRequest" table.</summary>
        public partial class ServiceStatusRequestRow : DataRow
        {
            private readonly ServiceStatusRequestDataTable tableServiceStatusRequest;

            internal ServiceStatusRequestRow(DataRowBuilder builder)
                : base(builder)
            {
                tableServiceStatusRequest = (ServiceStatusRequestDataTable)Table;
            }

            public int StoreID
            {
                get
                {
                    try
                    {
                        return (int)this[tableServiceStatusRequest.StoreIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreID' in table 'ServiceStatusRequest' is DBNull.", e);
                    }
                }
                set { this[tableServiceStatusRequest.StoreIDColumn] = value; }
            }

            public bool IsStoreIDNull()
            {
                return IsNull(tableServiceStatusRequest.StoreIDColumn);
            }

            public void SetStoreIDNull()
            {
                this[tableServiceStatusRequest.StoreIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "Terminals" table.</summary>
        [Serializable]
        public partial class TerminalsDataTable : TypedTableBase<TerminalsRow>
        {
            private DataColumn columnStatus;

            public TerminalsDataTable()
            {
                TableName = "Terminals";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected TerminalsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn StatusColumn
            {
                get { return columnStatus; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public TerminalsRow this[int index]
            {
                get { return (TerminalsRow)Rows[index]; }
            }

            public TerminalsRow NewTerminalsRow()
            {
                return (TerminalsRow)NewRow();
            }

            public void AddTerminalsRow(TerminalsRow row)
            {
                Rows.Add(row);
            }

            public TerminalsRow AddTerminalsRow(int status)
            {
                TerminalsRow row = (TerminalsRow)NewRow();
                row.ItemArray = new object[] { status };
                Rows.Add(row);
                return row;
            }

            public void RemoveTerminalsRow(TerminalsRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                TerminalsDataTable clone = (TerminalsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new TerminalsDataTable();
            }

            internal void InitVars()
            {
                columnStatus = Columns["Status"];
            }

            private void InitClass()
            {
                columnStatus = new DataColumn("Status", typeof(int), null, MappingType.Element);
                Columns.Add(columnStatus);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TerminalsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TerminalsRow);
            }
        }

        /// <summary>A row of the "Terminals" table.</summary>
        public partial class TerminalsRow : DataRow
        {
            private readonly TerminalsDataTable tableTerminals;

            internal TerminalsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableTerminals = (TerminalsDataTable)Table;
            }

            public int Status
            {
                get
                {
                    try
                    {
                        return (int)this[tableTerminals.StatusColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Status' in table 'Terminals' is DBNull.", e);
                    }
                }
                set { this[tableTerminals.StatusColumn] = value; }
            }

            public bool IsStatusNull()
            {
                return IsNull(tableTerminals.StatusColumn);
            }

            public void SetStatusNull()
            {
                this[tableTerminals.StatusColumn] = Convert.DBNull;
            }
        }
    }
}
