using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Modules.Contract.TIO
{
    /// <summary>
    /// The request and reply of the TIO bill-payment service: the DataSetName names the operation
    /// ("GetServiceList", "TIOGetServiceStatus", ...) and the tables carry the chosen service, the
    /// customer looked up, the payment published and the store's terminals.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class TIOServiceSchema : DataSet
    {
        private ServicesDataTable tableServices;
        private CustomerRequestDataTable tableCustomerRequest;
        private CustomerResponseDataTable tableCustomerResponse;
        private PublishRequestDataTable tablePublishRequest;
        private PublishContextDataTable tablePublishContext;
        private TerminalsDataTable tableTerminals;

        public TIOServiceSchema()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected TIOServiceSchema(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        public ServicesDataTable Services
        {
            get { return tableServices; }
        }

        public CustomerRequestDataTable CustomerRequest
        {
            get { return tableCustomerRequest; }
        }

        public CustomerResponseDataTable CustomerResponse
        {
            get { return tableCustomerResponse; }
        }

        public PublishRequestDataTable PublishRequest
        {
            get { return tablePublishRequest; }
        }

        public PublishContextDataTable PublishContext
        {
            get { return tablePublishContext; }
        }

        public TerminalsDataTable Terminals
        {
            get { return tableTerminals; }
        }

        public override DataSet Clone()
        {
            TIOServiceSchema clone = (TIOServiceSchema)base.Clone();
            clone.InitVars();
            return clone;
        }

        internal void InitVars()
        {
            tableServices = (ServicesDataTable)Tables["Services"];
            if (tableServices != null)
            {
                tableServices.InitVars();
            }
            tableCustomerRequest = (CustomerRequestDataTable)Tables["CustomerRequest"];
            if (tableCustomerRequest != null)
            {
                tableCustomerRequest.InitVars();
            }
            tableCustomerResponse = (CustomerResponseDataTable)Tables["CustomerResponse"];
            if (tableCustomerResponse != null)
            {
                tableCustomerResponse.InitVars();
            }
            tablePublishRequest = (PublishRequestDataTable)Tables["PublishRequest"];
            if (tablePublishRequest != null)
            {
                tablePublishRequest.InitVars();
            }
            tablePublishContext = (PublishContextDataTable)Tables["PublishContext"];
            if (tablePublishContext != null)
            {
                tablePublishContext.InitVars();
            }
            tableTerminals = (TerminalsDataTable)Tables["Terminals"];
            if (tableTerminals != null)
            {
                tableTerminals.InitVars();
            }
        }

        private void InitClass()
        {
            DataSetName = "TIOServiceSchema";
            EnforceConstraints = false;
            tableServices = new ServicesDataTable();
            Tables.Add(tableServices);
            tableCustomerRequest = new CustomerRequestDataTable();
            Tables.Add(tableCustomerRequest);
            tableCustomerResponse = new CustomerResponseDataTable();
            Tables.Add(tableCustomerResponse);
            tablePublishRequest = new PublishRequestDataTable();
            Tables.Add(tablePublishRequest);
            tablePublishContext = new PublishContextDataTable();
            Tables.Add(tablePublishContext);
            tableTerminals = new TerminalsDataTable();
            Tables.Add(tableTerminals);
        }

        /// <summary>The "Services" table.</summary>
        [Serializable]
        public partial class ServicesDataTable : TypedTableBase<ServicesRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnSystemProductID;
            private DataColumn columnInfoMask;

            public ServicesDataTable()
            {
                TableName = "Services";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ServicesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn NameColumn
            {
                get { return columnName; }
            }

            public DataColumn SystemProductIDColumn
            {
                get { return columnSystemProductID; }
            }

            public DataColumn InfoMaskColumn
            {
                get { return columnInfoMask; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ServicesRow this[int index]
            {
                get { return (ServicesRow)Rows[index]; }
            }

            public ServicesRow NewServicesRow()
            {
                return (ServicesRow)NewRow();
            }

            public void AddServicesRow(ServicesRow row)
            {
                Rows.Add(row);
            }

            public ServicesRow AddServicesRow(int iD, string name, int systemProductID, string infoMask)
            {
                ServicesRow row = (ServicesRow)NewRow();
                row.ItemArray = new object[] { iD, name, systemProductID, infoMask };
                Rows.Add(row);
                return row;
            }

            public void RemoveServicesRow(ServicesRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                ServicesDataTable clone = (ServicesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ServicesDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnSystemProductID = Columns["SystemProductID"];
                columnInfoMask = Columns["InfoMask"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnSystemProductID = new DataColumn("SystemProductID", typeof(int), null, MappingType.Element);
                Columns.Add(columnSystemProductID);
                columnInfoMask = new DataColumn("InfoMask", typeof(string), null, MappingType.Element);
                Columns.Add(columnInfoMask);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ServicesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ServicesRow);
            }
        }

        /// <summary>A row of the "Services" table.</summary>
        public partial class ServicesRow : DataRow
        {
            private readonly ServicesDataTable tableServices;

            internal ServicesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableServices = (ServicesDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableServices.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'Services' is DBNull.", e);
                    }
                }
                set { this[tableServices.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tableServices.IDColumn);
            }

            public void SetIDNull()
            {
                this[tableServices.IDColumn] = Convert.DBNull;
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableServices.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'Services' is DBNull.", e);
                    }
                }
                set { this[tableServices.NameColumn] = value; }
            }

            public bool IsNameNull()
            {
                return IsNull(tableServices.NameColumn);
            }

            public void SetNameNull()
            {
                this[tableServices.NameColumn] = Convert.DBNull;
            }

            public int SystemProductID
            {
                get
                {
                    try
                    {
                        return (int)this[tableServices.SystemProductIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SystemProductID' in table 'Services' is DBNull.", e);
                    }
                }
                set { this[tableServices.SystemProductIDColumn] = value; }
            }

            public bool IsSystemProductIDNull()
            {
                return IsNull(tableServices.SystemProductIDColumn);
            }

            public void SetSystemProductIDNull()
            {
                this[tableServices.SystemProductIDColumn] = Convert.DBNull;
            }

            public string InfoMask
            {
                get
                {
                    try
                    {
                        return (string)this[tableServices.InfoMaskColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'InfoMask' in table 'Services' is DBNull.", e);
                    }
                }
                set { this[tableServices.InfoMaskColumn] = value; }
            }

            public bool IsInfoMaskNull()
            {
                return IsNull(tableServices.InfoMaskColumn);
            }

            public void SetInfoMaskNull()
            {
                this[tableServices.InfoMaskColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "CustomerRequest" table.</summary>
        [Serializable]
        public partial class CustomerRequestDataTable : TypedTableBase<CustomerRequestRow>
        {
            private DataColumn columnMobilePhoneNumber;

            public CustomerRequestDataTable()
            {
                TableName = "CustomerRequest";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CustomerRequestDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn MobilePhoneNumberColumn
            {
                get { return columnMobilePhoneNumber; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CustomerRequestRow this[int index]
            {
                get { return (CustomerRequestRow)Rows[index]; }
            }

            public CustomerRequestRow NewCustomerRequestRow()
            {
                return (CustomerRequestRow)NewRow();
            }

            public void AddCustomerRequestRow(CustomerRequestRow row)
            {
                Rows.Add(row);
            }

            public CustomerRequestRow AddCustomerRequestRow(string mobilePhoneNumber)
            {
                CustomerRequestRow row = (CustomerRequestRow)NewRow();
                row.ItemArray = new object[] { mobilePhoneNumber };
                Rows.Add(row);
                return row;
            }

            public void RemoveCustomerRequestRow(CustomerRequestRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                CustomerRequestDataTable clone = (CustomerRequestDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CustomerRequestDataTable();
            }

            internal void InitVars()
            {
                columnMobilePhoneNumber = Columns["MobilePhoneNumber"];
            }

            private void InitClass()
            {
                columnMobilePhoneNumber = new DataColumn("MobilePhoneNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnMobilePhoneNumber);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomerRequestRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CustomerRequestRow);
            }
        }

        /// <summary>A row of the "CustomerRequest" table.</summary>
        public partial class CustomerRequestRow : DataRow
        {
            private readonly CustomerRequestDataTable tableCustomerRequest;

            internal CustomerRequestRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCustomerRequest = (CustomerRequestDataTable)Table;
            }

            public string MobilePhoneNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomerRequest.MobilePhoneNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MobilePhoneNumber' in table 'CustomerRequest' is DBNull.", e);
                    }
                }
                set { this[tableCustomerRequest.MobilePhoneNumberColumn] = value; }
            }

            public bool IsMobilePhoneNumberNull()
            {
                return IsNull(tableCustomerRequest.MobilePhoneNumberColumn);
            }

            public void SetMobilePhoneNumberNull()
            {
                this[tableCustomerRequest.MobilePhoneNumberColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "CustomerResponse" table.</summary>
        [Serializable]
        public partial class CustomerResponseDataTable : TypedTableBase<CustomerResponseRow>
        {
            private DataColumn columnResponseCode;
            private DataColumn columnResponseDescription;
            private DataColumn columnFirstName;
            private DataColumn columnLastName;
            private DataColumn columnAccountNumber;
            private DataColumn columnMobilePhoneNumber;
            private DataColumn columnBillDueDate;
            private DataColumn columnCurrentAmountDue;
            private DataColumn columnPastAmountDue;
            private DataColumn columnTotalAmountDue;
            private DataColumn columnTransactionFeeAmount;
            private DataColumn columnCustomerPromptAmount;
            private DataColumn columnMinTIOPayment;

            public CustomerResponseDataTable()
            {
                TableName = "CustomerResponse";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CustomerResponseDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn ResponseCodeColumn
            {
                get { return columnResponseCode; }
            }

            public DataColumn ResponseDescriptionColumn
            {
                get { return columnResponseDescription; }
            }

            public DataColumn FirstNameColumn
            {
                get { return columnFirstName; }
            }

            public DataColumn LastNameColumn
            {
                get { return columnLastName; }
            }

            public DataColumn AccountNumberColumn
            {
                get { return columnAccountNumber; }
            }

            public DataColumn MobilePhoneNumberColumn
            {
                get { return columnMobilePhoneNumber; }
            }

            public DataColumn BillDueDateColumn
            {
                get { return columnBillDueDate; }
            }

            public DataColumn CurrentAmountDueColumn
            {
                get { return columnCurrentAmountDue; }
            }

            public DataColumn PastAmountDueColumn
            {
                get { return columnPastAmountDue; }
            }

            public DataColumn TotalAmountDueColumn
            {
                get { return columnTotalAmountDue; }
            }

            public DataColumn TransactionFeeAmountColumn
            {
                get { return columnTransactionFeeAmount; }
            }

            public DataColumn CustomerPromptAmountColumn
            {
                get { return columnCustomerPromptAmount; }
            }

            public DataColumn MinTIOPaymentColumn
            {
                get { return columnMinTIOPayment; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CustomerResponseRow this[int index]
            {
                get { return (CustomerResponseRow)Rows[index]; }
            }

            public CustomerResponseRow NewCustomerResponseRow()
            {
                return (CustomerResponseRow)NewRow();
            }

            public void AddCustomerResponseRow(CustomerResponseRow row)
            {
                Rows.Add(row);
            }

            public CustomerResponseRow AddCustomerResponseRow(string responseCode, string responseDescription, string firstName, string lastName, string accountNumber, string mobilePhoneNumber, string billDueDate, decimal currentAmountDue, decimal pastAmountDue, decimal totalAmountDue, decimal transactionFeeAmount, decimal customerPromptAmount, decimal minTIOPayment)
            {
                CustomerResponseRow row = (CustomerResponseRow)NewRow();
                row.ItemArray = new object[] { responseCode, responseDescription, firstName, lastName, accountNumber, mobilePhoneNumber, billDueDate, currentAmountDue, pastAmountDue, totalAmountDue, transactionFeeAmount, customerPromptAmount, minTIOPayment };
                Rows.Add(row);
                return row;
            }

            public void RemoveCustomerResponseRow(CustomerResponseRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                CustomerResponseDataTable clone = (CustomerResponseDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CustomerResponseDataTable();
            }

            internal void InitVars()
            {
                columnResponseCode = Columns["ResponseCode"];
                columnResponseDescription = Columns["ResponseDescription"];
                columnFirstName = Columns["FirstName"];
                columnLastName = Columns["LastName"];
                columnAccountNumber = Columns["AccountNumber"];
                columnMobilePhoneNumber = Columns["MobilePhoneNumber"];
                columnBillDueDate = Columns["BillDueDate"];
                columnCurrentAmountDue = Columns["CurrentAmountDue"];
                columnPastAmountDue = Columns["PastAmountDue"];
                columnTotalAmountDue = Columns["TotalAmountDue"];
                columnTransactionFeeAmount = Columns["TransactionFeeAmount"];
                columnCustomerPromptAmount = Columns["CustomerPromptAmount"];
                columnMinTIOPayment = Columns["MinTIOPayment"];
            }

            private void InitClass()
            {
                columnResponseCode = new DataColumn("ResponseCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnResponseCode);
                columnResponseDescription = new DataColumn("ResponseDescription", typeof(string), null, MappingType.Element);
                Columns.Add(columnResponseDescription);
                columnFirstName = new DataColumn("FirstName", typeof(string), null, MappingType.Element);
                Columns.Add(columnFirstName);
                columnLastName = new DataColumn("LastName", typeof(string), null, MappingType.Element);
                Columns.Add(columnLastName);
                columnAccountNumber = new DataColumn("AccountNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnAccountNumber);
                columnMobilePhoneNumber = new DataColumn("MobilePhoneNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnMobilePhoneNumber);
                columnBillDueDate = new DataColumn("BillDueDate", typeof(string), null, MappingType.Element);
                Columns.Add(columnBillDueDate);
                columnCurrentAmountDue = new DataColumn("CurrentAmountDue", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnCurrentAmountDue);
                columnPastAmountDue = new DataColumn("PastAmountDue", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnPastAmountDue);
                columnTotalAmountDue = new DataColumn("TotalAmountDue", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnTotalAmountDue);
                columnTransactionFeeAmount = new DataColumn("TransactionFeeAmount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnTransactionFeeAmount);
                columnCustomerPromptAmount = new DataColumn("CustomerPromptAmount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnCustomerPromptAmount);
                columnMinTIOPayment = new DataColumn("MinTIOPayment", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnMinTIOPayment);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomerResponseRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CustomerResponseRow);
            }
        }

        /// <summary>A row of the "CustomerResponse" table.</summary>
        public partial class CustomerResponseRow : DataRow
        {
            private readonly CustomerResponseDataTable tableCustomerResponse;

            internal CustomerResponseRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCustomerResponse = (CustomerResponseDataTable)Table;
            }

            public string ResponseCode
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomerResponse.ResponseCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ResponseCode' in table 'CustomerResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerResponse.ResponseCodeColumn] = value; }
            }

            public bool IsResponseCodeNull()
            {
                return IsNull(tableCustomerResponse.ResponseCodeColumn);
            }

            public void SetResponseCodeNull()
            {
                this[tableCustomerResponse.ResponseCodeColumn] = Convert.DBNull;
            }

            public string ResponseDescription
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomerResponse.ResponseDescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ResponseDescription' in table 'CustomerResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerResponse.ResponseDescriptionColumn] = value; }
            }

            public bool IsResponseDescriptionNull()
            {
                return IsNull(tableCustomerResponse.ResponseDescriptionColumn);
            }

            public void SetResponseDescriptionNull()
            {
                this[tableCustomerResponse.ResponseDescriptionColumn] = Convert.DBNull;
            }

            public string FirstName
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomerResponse.FirstNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FirstName' in table 'CustomerResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerResponse.FirstNameColumn] = value; }
            }

            public bool IsFirstNameNull()
            {
                return IsNull(tableCustomerResponse.FirstNameColumn);
            }

            public void SetFirstNameNull()
            {
                this[tableCustomerResponse.FirstNameColumn] = Convert.DBNull;
            }

            public string LastName
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomerResponse.LastNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LastName' in table 'CustomerResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerResponse.LastNameColumn] = value; }
            }

            public bool IsLastNameNull()
            {
                return IsNull(tableCustomerResponse.LastNameColumn);
            }

            public void SetLastNameNull()
            {
                this[tableCustomerResponse.LastNameColumn] = Convert.DBNull;
            }

            public string AccountNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomerResponse.AccountNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountNumber' in table 'CustomerResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerResponse.AccountNumberColumn] = value; }
            }

            public bool IsAccountNumberNull()
            {
                return IsNull(tableCustomerResponse.AccountNumberColumn);
            }

            public void SetAccountNumberNull()
            {
                this[tableCustomerResponse.AccountNumberColumn] = Convert.DBNull;
            }

            public string MobilePhoneNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomerResponse.MobilePhoneNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MobilePhoneNumber' in table 'CustomerResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerResponse.MobilePhoneNumberColumn] = value; }
            }

            public bool IsMobilePhoneNumberNull()
            {
                return IsNull(tableCustomerResponse.MobilePhoneNumberColumn);
            }

            public void SetMobilePhoneNumberNull()
            {
                this[tableCustomerResponse.MobilePhoneNumberColumn] = Convert.DBNull;
            }

            public string BillDueDate
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomerResponse.BillDueDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BillDueDate' in table 'CustomerResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerResponse.BillDueDateColumn] = value; }
            }

            public bool IsBillDueDateNull()
            {
                return IsNull(tableCustomerResponse.BillDueDateColumn);
            }

            public void SetBillDueDateNull()
            {
                this[tableCustomerResponse.BillDueDateColumn] = Convert.DBNull;
            }

            public decimal CurrentAmountDue
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCustomerResponse.CurrentAmountDueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CurrentAmountDue' in table 'CustomerResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerResponse.CurrentAmountDueColumn] = value; }
            }

            public bool IsCurrentAmountDueNull()
            {
                return IsNull(tableCustomerResponse.CurrentAmountDueColumn);
            }

            public void SetCurrentAmountDueNull()
            {
                this[tableCustomerResponse.CurrentAmountDueColumn] = Convert.DBNull;
            }

            public decimal PastAmountDue
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCustomerResponse.PastAmountDueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PastAmountDue' in table 'CustomerResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerResponse.PastAmountDueColumn] = value; }
            }

            public bool IsPastAmountDueNull()
            {
                return IsNull(tableCustomerResponse.PastAmountDueColumn);
            }

            public void SetPastAmountDueNull()
            {
                this[tableCustomerResponse.PastAmountDueColumn] = Convert.DBNull;
            }

            public decimal TotalAmountDue
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCustomerResponse.TotalAmountDueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TotalAmountDue' in table 'CustomerResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerResponse.TotalAmountDueColumn] = value; }
            }

            public bool IsTotalAmountDueNull()
            {
                return IsNull(tableCustomerResponse.TotalAmountDueColumn);
            }

            public void SetTotalAmountDueNull()
            {
                this[tableCustomerResponse.TotalAmountDueColumn] = Convert.DBNull;
            }

            public decimal TransactionFeeAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCustomerResponse.TransactionFeeAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TransactionFeeAmount' in table 'CustomerResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerResponse.TransactionFeeAmountColumn] = value; }
            }

            public bool IsTransactionFeeAmountNull()
            {
                return IsNull(tableCustomerResponse.TransactionFeeAmountColumn);
            }

            public void SetTransactionFeeAmountNull()
            {
                this[tableCustomerResponse.TransactionFeeAmountColumn] = Convert.DBNull;
            }

            public decimal CustomerPromptAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCustomerResponse.CustomerPromptAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerPromptAmount' in table 'CustomerResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerResponse.CustomerPromptAmountColumn] = value; }
            }

            public bool IsCustomerPromptAmountNull()
            {
                return IsNull(tableCustomerResponse.CustomerPromptAmountColumn);
            }

            public void SetCustomerPromptAmountNull()
            {
                this[tableCustomerResponse.CustomerPromptAmountColumn] = Convert.DBNull;
            }

            public decimal MinTIOPayment
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCustomerResponse.MinTIOPaymentColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MinTIOPayment' in table 'CustomerResponse' is DBNull.", e);
                    }
                }
                set { this[tableCustomerResponse.MinTIOPaymentColumn] = value; }
            }

            public bool IsMinTIOPaymentNull()
            {
                return IsNull(tableCustomerResponse.MinTIOPaymentColumn);
            }

            public void SetMinTIOPaymentNull()
            {
                this[tableCustomerResponse.MinTIOPaymentColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "PublishRequest" table.</summary>
        [Serializable]
        public partial class PublishRequestDataTable : TypedTableBase<PublishRequestRow>
        {
            private DataColumn columnFirstName;
            private DataColumn columnLastName;
            private DataColumn columnAccountNumber;
            private DataColumn columnMobilePhoneNumber;
            private DataColumn columnAmount;

            public PublishRequestDataTable()
            {
                TableName = "PublishRequest";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected PublishRequestDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn FirstNameColumn
            {
                get { return columnFirstName; }
            }

            public DataColumn LastNameColumn
            {
                get { return columnLastName; }
            }

            public DataColumn AccountNumberColumn
            {
                get { return columnAccountNumber; }
            }

            public DataColumn MobilePhoneNumberColumn
            {
                get { return columnMobilePhoneNumber; }
            }

            public DataColumn AmountColumn
            {
                get { return columnAmount; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public PublishRequestRow this[int index]
            {
                get { return (PublishRequestRow)Rows[index]; }
            }

            public PublishRequestRow NewPublishRequestRow()
            {
                return (PublishRequestRow)NewRow();
            }

            public void AddPublishRequestRow(PublishRequestRow row)
            {
                Rows.Add(row);
            }

            public PublishRequestRow AddPublishRequestRow(string firstName, string lastName, string accountNumber, string mobilePhoneNumber, decimal amount)
            {
                PublishRequestRow row = (PublishRequestRow)NewRow();
                row.ItemArray = new object[] { firstName, lastName, accountNumber, mobilePhoneNumber, amount };
                Rows.Add(row);
                return row;
            }

            public void RemovePublishRequestRow(PublishRequestRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                PublishRequestDataTable clone = (PublishRequestDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new PublishRequestDataTable();
            }

            internal void InitVars()
            {
                columnFirstName = Columns["FirstName"];
                columnLastName = Columns["LastName"];
                columnAccountNumber = Columns["AccountNumber"];
                columnMobilePhoneNumber = Columns["MobilePhoneNumber"];
                columnAmount = Columns["Amount"];
            }

            private void InitClass()
            {
                columnFirstName = new DataColumn("FirstName", typeof(string), null, MappingType.Element);
                Columns.Add(columnFirstName);
                columnLastName = new DataColumn("LastName", typeof(string), null, MappingType.Element);
                Columns.Add(columnLastName);
                columnAccountNumber = new DataColumn("AccountNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnAccountNumber);
                columnMobilePhoneNumber = new DataColumn("MobilePhoneNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnMobilePhoneNumber);
                columnAmount = new DataColumn("Amount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnAmount);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PublishRequestRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PublishRequestRow);
            }
        }

        /// <summary>A row of the "PublishRequest" table.</summary>
        public partial class PublishRequestRow : DataRow
        {
            private readonly PublishRequestDataTable tablePublishRequest;

            internal PublishRequestRow(DataRowBuilder builder)
                : base(builder)
            {
                tablePublishRequest = (PublishRequestDataTable)Table;
            }

            public string FirstName
            {
                get
                {
                    try
                    {
                        return (string)this[tablePublishRequest.FirstNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FirstName' in table 'PublishRequest' is DBNull.", e);
                    }
                }
                set { this[tablePublishRequest.FirstNameColumn] = value; }
            }

            public bool IsFirstNameNull()
            {
                return IsNull(tablePublishRequest.FirstNameColumn);
            }

            public void SetFirstNameNull()
            {
                this[tablePublishRequest.FirstNameColumn] = Convert.DBNull;
            }

            public string LastName
            {
                get
                {
                    try
                    {
                        return (string)this[tablePublishRequest.LastNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LastName' in table 'PublishRequest' is DBNull.", e);
                    }
                }
                set { this[tablePublishRequest.LastNameColumn] = value; }
            }

            public bool IsLastNameNull()
            {
                return IsNull(tablePublishRequest.LastNameColumn);
            }

            public void SetLastNameNull()
            {
                this[tablePublishRequest.LastNameColumn] = Convert.DBNull;
            }

            public string AccountNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tablePublishRequest.AccountNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountNumber' in table 'PublishRequest' is DBNull.", e);
                    }
                }
                set { this[tablePublishRequest.AccountNumberColumn] = value; }
            }

            public bool IsAccountNumberNull()
            {
                return IsNull(tablePublishRequest.AccountNumberColumn);
            }

            public void SetAccountNumberNull()
            {
                this[tablePublishRequest.AccountNumberColumn] = Convert.DBNull;
            }

            public string MobilePhoneNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tablePublishRequest.MobilePhoneNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MobilePhoneNumber' in table 'PublishRequest' is DBNull.", e);
                    }
                }
                set { this[tablePublishRequest.MobilePhoneNumberColumn] = value; }
            }

            public bool IsMobilePhoneNumberNull()
            {
                return IsNull(tablePublishRequest.MobilePhoneNumberColumn);
            }

            public void SetMobilePhoneNumberNull()
            {
                this[tablePublishRequest.MobilePhoneNumberColumn] = Convert.DBNull;
            }

            public decimal Amount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablePublishRequest.AmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Amount' in table 'PublishRequest' is DBNull.", e);
                    }
                }
                set { this[tablePublishRequest.AmountColumn] = value; }
            }

            public bool IsAmountNull()
            {
                return IsNull(tablePublishRequest.AmountColumn);
            }

            public void SetAmountNull()
            {
                this[tablePublishRequest.AmountColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "PublishContext" table.</summary>
        [Serializable]
        public partial class PublishContextDataTable : TypedTableBase<PublishContextRow>
        {
            private DataColumn columnStoreID;

            public PublishContextDataTable()
            {
                TableName = "PublishContext";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected PublishContextDataTable(SerializationInfo info, StreamingContext context)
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

            public PublishContextRow this[int index]
            {
                get { return (PublishContextRow)Rows[index]; }
            }

            public PublishContextRow NewPublishContextRow()
            {
                return (PublishContextRow)NewRow();
            }

            public void AddPublishContextRow(PublishContextRow row)
            {
                Rows.Add(row);
            }

            public PublishContextRow AddPublishContextRow(int storeID)
            {
                PublishContextRow row = (PublishContextRow)NewRow();
                row.ItemArray = new object[] { storeID };
                Rows.Add(row);
                return row;
            }

            public void RemovePublishContextRow(PublishContextRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                PublishContextDataTable clone = (PublishContextDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new PublishContextDataTable();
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
                return new PublishContextRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PublishContextRow);
            }
        }

        /// <summary>A row of the "PublishContext" table.</summary>
        public partial class PublishContextRow : DataRow
        {
            private readonly PublishContextDataTable tablePublishContext;

            internal PublishContextRow(DataRowBuilder builder)
                : base(builder)
            {
                tablePublishContext = (PublishContextDataTable)Table;
            }

            public int StoreID
            {
                get
                {
                    try
                    {
                        return (int)this[tablePublishContext.StoreIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreID' in table 'PublishContext' is DBNull.", e);
                    }
                }
                set { this[tablePublishContext.StoreIDColumn] = value; }
            }

            public bool IsStoreIDNull()
            {
                return IsNull(tablePublishContext.StoreIDColumn);
            }

            public void SetStoreIDNull()
            {
                this[tablePublishContext.StoreIDColumn] = Convert.DBNull;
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
