using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Modules.Contract.Customer
{
    /// <summary>
    /// The customer finder's request and reply: the Customers criteria (and the customers found), the
    /// stores searched (Interface), a field/value search, and the addresses of one customer.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class SimilarCustomerSchema : DataSet
    {
        private CustomersDataTable tableCustomers;
        private InterfaceDataTable tableInterface;
        private SearchCustomerServiceDataTable tableSearchCustomerService;
        private CustomerAddressesRequestDataTable tableCustomerAddressesRequest;
        private CustomerAddressesResponceDataTable tableCustomerAddressesResponce;

        public SimilarCustomerSchema()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected SimilarCustomerSchema(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        public CustomersDataTable Customers
        {
            get { return tableCustomers; }
        }

        public InterfaceDataTable Interface
        {
            get { return tableInterface; }
        }

        public SearchCustomerServiceDataTable SearchCustomerService
        {
            get { return tableSearchCustomerService; }
        }

        public CustomerAddressesRequestDataTable CustomerAddressesRequest
        {
            get { return tableCustomerAddressesRequest; }
        }

        public CustomerAddressesResponceDataTable CustomerAddressesResponce
        {
            get { return tableCustomerAddressesResponce; }
        }

        public override DataSet Clone()
        {
            SimilarCustomerSchema clone = (SimilarCustomerSchema)base.Clone();
            clone.InitVars();
            return clone;
        }

        internal void InitVars()
        {
            tableCustomers = (CustomersDataTable)Tables["Customers"];
            if (tableCustomers != null)
            {
                tableCustomers.InitVars();
            }
            tableInterface = (InterfaceDataTable)Tables["Interface"];
            if (tableInterface != null)
            {
                tableInterface.InitVars();
            }
            tableSearchCustomerService = (SearchCustomerServiceDataTable)Tables["SearchCustomerService"];
            if (tableSearchCustomerService != null)
            {
                tableSearchCustomerService.InitVars();
            }
            tableCustomerAddressesRequest = (CustomerAddressesRequestDataTable)Tables["CustomerAddressesRequest"];
            if (tableCustomerAddressesRequest != null)
            {
                tableCustomerAddressesRequest.InitVars();
            }
            tableCustomerAddressesResponce = (CustomerAddressesResponceDataTable)Tables["CustomerAddressesResponce"];
            if (tableCustomerAddressesResponce != null)
            {
                tableCustomerAddressesResponce.InitVars();
            }
        }

        private void InitClass()
        {
            DataSetName = "SimilarCustomerSchema";
            EnforceConstraints = false;
            tableCustomers = new CustomersDataTable();
            Tables.Add(tableCustomers);
            tableInterface = new InterfaceDataTable();
            Tables.Add(tableInterface);
            tableSearchCustomerService = new SearchCustomerServiceDataTable();
            Tables.Add(tableSearchCustomerService);
            tableCustomerAddressesRequest = new CustomerAddressesRequestDataTable();
            Tables.Add(tableCustomerAddressesRequest);
            tableCustomerAddressesResponce = new CustomerAddressesResponceDataTable();
            Tables.Add(tableCustomerAddressesResponce);
        }

        /// <summary>The "Customers" table.</summary>
        [Serializable]
        public partial class CustomersDataTable : TypedTableBase<CustomersRow>
        {
            private DataColumn columnCustomerID;
            private DataColumn columnFirstName;
            private DataColumn columnMI;
            private DataColumn columnLastName;
            private DataColumn columnCompanyName;
            private DataColumn columnSSN;
            private DataColumn columnPrimaryPhone;
            private DataColumn columnWorkPhone;
            private DataColumn columnFax;
            private DataColumn columnEmail;
            private DataColumn columnAccountType;
            private DataColumn columnDriverLicenseNumber;
            private DataColumn columnDriverLicenseState;
            private DataColumn columnDOB;
            private DataColumn columnAddressStreetOne;
            private DataColumn columnAddressStreetTwo;
            private DataColumn columnAddressCity;
            private DataColumn columnAddressState;
            private DataColumn columnAddressZip;
            private DataColumn columnCountryCode;
            private DataColumn columnNotes;
            private DataColumn columnLocationID;

            public CustomersDataTable()
            {
                TableName = "Customers";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CustomersDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn CustomerIDColumn
            {
                get { return columnCustomerID; }
            }

            public DataColumn FirstNameColumn
            {
                get { return columnFirstName; }
            }

            public DataColumn MIColumn
            {
                get { return columnMI; }
            }

            public DataColumn LastNameColumn
            {
                get { return columnLastName; }
            }

            public DataColumn CompanyNameColumn
            {
                get { return columnCompanyName; }
            }

            public DataColumn SSNColumn
            {
                get { return columnSSN; }
            }

            public DataColumn PrimaryPhoneColumn
            {
                get { return columnPrimaryPhone; }
            }

            public DataColumn WorkPhoneColumn
            {
                get { return columnWorkPhone; }
            }

            public DataColumn FaxColumn
            {
                get { return columnFax; }
            }

            public DataColumn EmailColumn
            {
                get { return columnEmail; }
            }

            public DataColumn AccountTypeColumn
            {
                get { return columnAccountType; }
            }

            public DataColumn DriverLicenseNumberColumn
            {
                get { return columnDriverLicenseNumber; }
            }

            public DataColumn DriverLicenseStateColumn
            {
                get { return columnDriverLicenseState; }
            }

            public DataColumn DOBColumn
            {
                get { return columnDOB; }
            }

            public DataColumn AddressStreetOneColumn
            {
                get { return columnAddressStreetOne; }
            }

            public DataColumn AddressStreetTwoColumn
            {
                get { return columnAddressStreetTwo; }
            }

            public DataColumn AddressCityColumn
            {
                get { return columnAddressCity; }
            }

            public DataColumn AddressStateColumn
            {
                get { return columnAddressState; }
            }

            public DataColumn AddressZipColumn
            {
                get { return columnAddressZip; }
            }

            public DataColumn CountryCodeColumn
            {
                get { return columnCountryCode; }
            }

            public DataColumn NotesColumn
            {
                get { return columnNotes; }
            }

            public DataColumn LocationIDColumn
            {
                get { return columnLocationID; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CustomersRow this[int index]
            {
                get { return (CustomersRow)Rows[index]; }
            }

            public CustomersRow NewCustomersRow()
            {
                return (CustomersRow)NewRow();
            }

            public void AddCustomersRow(CustomersRow row)
            {
                Rows.Add(row);
            }

            public CustomersRow AddCustomersRow(int customerID, string firstName, string mI, string lastName, string companyName, string sSN, string primaryPhone, string workPhone, string fax, string email, string accountType, string driverLicenseNumber, string driverLicenseState, DateTime dOB, string addressStreetOne, string addressStreetTwo, string addressCity, string addressState, string addressZip, string countryCode, string notes, int locationID)
            {
                CustomersRow row = (CustomersRow)NewRow();
                row.ItemArray = new object[] { customerID, firstName, mI, lastName, companyName, sSN, primaryPhone, workPhone, fax, email, accountType, driverLicenseNumber, driverLicenseState, dOB, addressStreetOne, addressStreetTwo, addressCity, addressState, addressZip, countryCode, notes, locationID };
                Rows.Add(row);
                return row;
            }

            public void RemoveCustomersRow(CustomersRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                CustomersDataTable clone = (CustomersDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CustomersDataTable();
            }

            internal void InitVars()
            {
                columnCustomerID = Columns["CustomerID"];
                columnFirstName = Columns["FirstName"];
                columnMI = Columns["MI"];
                columnLastName = Columns["LastName"];
                columnCompanyName = Columns["CompanyName"];
                columnSSN = Columns["SSN"];
                columnPrimaryPhone = Columns["PrimaryPhone"];
                columnWorkPhone = Columns["WorkPhone"];
                columnFax = Columns["Fax"];
                columnEmail = Columns["Email"];
                columnAccountType = Columns["AccountType"];
                columnDriverLicenseNumber = Columns["DriverLicenseNumber"];
                columnDriverLicenseState = Columns["DriverLicenseState"];
                columnDOB = Columns["DOB"];
                columnAddressStreetOne = Columns["AddressStreetOne"];
                columnAddressStreetTwo = Columns["AddressStreetTwo"];
                columnAddressCity = Columns["AddressCity"];
                columnAddressState = Columns["AddressState"];
                columnAddressZip = Columns["AddressZip"];
                columnCountryCode = Columns["CountryCode"];
                columnNotes = Columns["Notes"];
                columnLocationID = Columns["LocationID"];
            }

            private void InitClass()
            {
                columnCustomerID = new DataColumn("CustomerID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCustomerID);
                columnFirstName = new DataColumn("FirstName", typeof(string), null, MappingType.Element);
                Columns.Add(columnFirstName);
                columnMI = new DataColumn("MI", typeof(string), null, MappingType.Element);
                Columns.Add(columnMI);
                columnLastName = new DataColumn("LastName", typeof(string), null, MappingType.Element);
                Columns.Add(columnLastName);
                columnCompanyName = new DataColumn("CompanyName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCompanyName);
                columnSSN = new DataColumn("SSN", typeof(string), null, MappingType.Element);
                Columns.Add(columnSSN);
                columnPrimaryPhone = new DataColumn("PrimaryPhone", typeof(string), null, MappingType.Element);
                Columns.Add(columnPrimaryPhone);
                columnWorkPhone = new DataColumn("WorkPhone", typeof(string), null, MappingType.Element);
                Columns.Add(columnWorkPhone);
                columnFax = new DataColumn("Fax", typeof(string), null, MappingType.Element);
                Columns.Add(columnFax);
                columnEmail = new DataColumn("Email", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmail);
                columnAccountType = new DataColumn("AccountType", typeof(string), null, MappingType.Element);
                Columns.Add(columnAccountType);
                columnDriverLicenseNumber = new DataColumn("DriverLicenseNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnDriverLicenseNumber);
                columnDriverLicenseState = new DataColumn("DriverLicenseState", typeof(string), null, MappingType.Element);
                Columns.Add(columnDriverLicenseState);
                columnDOB = new DataColumn("DOB", typeof(DateTime), null, MappingType.Element);
                Columns.Add(columnDOB);
                columnAddressStreetOne = new DataColumn("AddressStreetOne", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddressStreetOne);
                columnAddressStreetTwo = new DataColumn("AddressStreetTwo", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddressStreetTwo);
                columnAddressCity = new DataColumn("AddressCity", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddressCity);
                columnAddressState = new DataColumn("AddressState", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddressState);
                columnAddressZip = new DataColumn("AddressZip", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddressZip);
                columnCountryCode = new DataColumn("CountryCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnCountryCode);
                columnNotes = new DataColumn("Notes", typeof(string), null, MappingType.Element);
                Columns.Add(columnNotes);
                columnLocationID = new DataColumn("LocationID", typeof(int), null, MappingType.Element);
                Columns.Add(columnLocationID);
                // What the invoicing customer chooser's grid lays out and reads besides (034 InvoicingCustomerChooser).
                foreach (var column in new[] { "CreditLimit:Decimal", "DandBNumber:String", "LastVersionId:Int32", "AcceptCheck:Boolean", "Duplicates:Int32", "IsNotTax:Boolean",
                    "PriceProfileID:Int32", "PriceProfileName:String", "ReferralID:Int32", "Representative:Int32", "SubDealer:Boolean" })
                    Columns.Add(new DataColumn(column.Split(':')[0], Type.GetType("System." + column.Split(':')[1]), null, MappingType.Element));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomersRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CustomersRow);
            }
        }

        /// <summary>A row of the "Customers" table.</summary>
        public partial class CustomersRow : DataRow
        {
            private readonly CustomersDataTable tableCustomers;

            internal CustomersRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCustomers = (CustomersDataTable)Table;
            }

            public int CustomerID
            {
                get
                {
                    try
                    {
                        return (int)this[tableCustomers.CustomerIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerID' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.CustomerIDColumn] = value; }
            }

            public bool IsCustomerIDNull()
            {
                return IsNull(tableCustomers.CustomerIDColumn);
            }

            public void SetCustomerIDNull()
            {
                this[tableCustomers.CustomerIDColumn] = Convert.DBNull;
            }

            public string FirstName
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.FirstNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FirstName' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.FirstNameColumn] = value; }
            }

            public bool IsFirstNameNull()
            {
                return IsNull(tableCustomers.FirstNameColumn);
            }

            public void SetFirstNameNull()
            {
                this[tableCustomers.FirstNameColumn] = Convert.DBNull;
            }

            public string MI
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.MIColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MI' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.MIColumn] = value; }
            }

            public bool IsMINull()
            {
                return IsNull(tableCustomers.MIColumn);
            }

            public void SetMINull()
            {
                this[tableCustomers.MIColumn] = Convert.DBNull;
            }

            public string LastName
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.LastNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LastName' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.LastNameColumn] = value; }
            }

            public bool IsLastNameNull()
            {
                return IsNull(tableCustomers.LastNameColumn);
            }

            public void SetLastNameNull()
            {
                this[tableCustomers.LastNameColumn] = Convert.DBNull;
            }

            public string CompanyName
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.CompanyNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CompanyName' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.CompanyNameColumn] = value; }
            }

            public bool IsCompanyNameNull()
            {
                return IsNull(tableCustomers.CompanyNameColumn);
            }

            public void SetCompanyNameNull()
            {
                this[tableCustomers.CompanyNameColumn] = Convert.DBNull;
            }

            public string SSN
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.SSNColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SSN' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.SSNColumn] = value; }
            }

            public bool IsSSNNull()
            {
                return IsNull(tableCustomers.SSNColumn);
            }

            public void SetSSNNull()
            {
                this[tableCustomers.SSNColumn] = Convert.DBNull;
            }

            public string PrimaryPhone
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.PrimaryPhoneColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PrimaryPhone' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.PrimaryPhoneColumn] = value; }
            }

            public bool IsPrimaryPhoneNull()
            {
                return IsNull(tableCustomers.PrimaryPhoneColumn);
            }

            public void SetPrimaryPhoneNull()
            {
                this[tableCustomers.PrimaryPhoneColumn] = Convert.DBNull;
            }

            public string WorkPhone
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.WorkPhoneColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'WorkPhone' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.WorkPhoneColumn] = value; }
            }

            public bool IsWorkPhoneNull()
            {
                return IsNull(tableCustomers.WorkPhoneColumn);
            }

            public void SetWorkPhoneNull()
            {
                this[tableCustomers.WorkPhoneColumn] = Convert.DBNull;
            }

            public string Fax
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.FaxColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Fax' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.FaxColumn] = value; }
            }

            public bool IsFaxNull()
            {
                return IsNull(tableCustomers.FaxColumn);
            }

            public void SetFaxNull()
            {
                this[tableCustomers.FaxColumn] = Convert.DBNull;
            }

            public string Email
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.EmailColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Email' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.EmailColumn] = value; }
            }

            public bool IsEmailNull()
            {
                return IsNull(tableCustomers.EmailColumn);
            }

            public void SetEmailNull()
            {
                this[tableCustomers.EmailColumn] = Convert.DBNull;
            }

            public string AccountType
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.AccountTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountType' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.AccountTypeColumn] = value; }
            }

            public bool IsAccountTypeNull()
            {
                return IsNull(tableCustomers.AccountTypeColumn);
            }

            public void SetAccountTypeNull()
            {
                this[tableCustomers.AccountTypeColumn] = Convert.DBNull;
            }

            public string DriverLicenseNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.DriverLicenseNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DriverLicenseNumber' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.DriverLicenseNumberColumn] = value; }
            }

            public bool IsDriverLicenseNumberNull()
            {
                return IsNull(tableCustomers.DriverLicenseNumberColumn);
            }

            public void SetDriverLicenseNumberNull()
            {
                this[tableCustomers.DriverLicenseNumberColumn] = Convert.DBNull;
            }

            public string DriverLicenseState
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.DriverLicenseStateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DriverLicenseState' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.DriverLicenseStateColumn] = value; }
            }

            public bool IsDriverLicenseStateNull()
            {
                return IsNull(tableCustomers.DriverLicenseStateColumn);
            }

            public void SetDriverLicenseStateNull()
            {
                this[tableCustomers.DriverLicenseStateColumn] = Convert.DBNull;
            }

            public DateTime DOB
            {
                get
                {
                    try
                    {
                        return (DateTime)this[tableCustomers.DOBColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DOB' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.DOBColumn] = value; }
            }

            public bool IsDOBNull()
            {
                return IsNull(tableCustomers.DOBColumn);
            }

            public void SetDOBNull()
            {
                this[tableCustomers.DOBColumn] = Convert.DBNull;
            }

            public string AddressStreetOne
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.AddressStreetOneColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressStreetOne' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.AddressStreetOneColumn] = value; }
            }

            public bool IsAddressStreetOneNull()
            {
                return IsNull(tableCustomers.AddressStreetOneColumn);
            }

            public void SetAddressStreetOneNull()
            {
                this[tableCustomers.AddressStreetOneColumn] = Convert.DBNull;
            }

            public string AddressStreetTwo
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.AddressStreetTwoColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressStreetTwo' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.AddressStreetTwoColumn] = value; }
            }

            public bool IsAddressStreetTwoNull()
            {
                return IsNull(tableCustomers.AddressStreetTwoColumn);
            }

            public void SetAddressStreetTwoNull()
            {
                this[tableCustomers.AddressStreetTwoColumn] = Convert.DBNull;
            }

            public string AddressCity
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.AddressCityColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressCity' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.AddressCityColumn] = value; }
            }

            public bool IsAddressCityNull()
            {
                return IsNull(tableCustomers.AddressCityColumn);
            }

            public void SetAddressCityNull()
            {
                this[tableCustomers.AddressCityColumn] = Convert.DBNull;
            }

            public string AddressState
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.AddressStateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressState' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.AddressStateColumn] = value; }
            }

            public bool IsAddressStateNull()
            {
                return IsNull(tableCustomers.AddressStateColumn);
            }

            public void SetAddressStateNull()
            {
                this[tableCustomers.AddressStateColumn] = Convert.DBNull;
            }

            public string AddressZip
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.AddressZipColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressZip' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.AddressZipColumn] = value; }
            }

            public bool IsAddressZipNull()
            {
                return IsNull(tableCustomers.AddressZipColumn);
            }

            public void SetAddressZipNull()
            {
                this[tableCustomers.AddressZipColumn] = Convert.DBNull;
            }

            public string CountryCode
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.CountryCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CountryCode' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.CountryCodeColumn] = value; }
            }

            public bool IsCountryCodeNull()
            {
                return IsNull(tableCustomers.CountryCodeColumn);
            }

            public void SetCountryCodeNull()
            {
                this[tableCustomers.CountryCodeColumn] = Convert.DBNull;
            }

            public string Notes
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomers.NotesColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Notes' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.NotesColumn] = value; }
            }

            public bool IsNotesNull()
            {
                return IsNull(tableCustomers.NotesColumn);
            }

            public void SetNotesNull()
            {
                this[tableCustomers.NotesColumn] = Convert.DBNull;
            }

            public int LocationID
            {
                get
                {
                    try
                    {
                        return (int)this[tableCustomers.LocationIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationID' in table 'Customers' is DBNull.", e);
                    }
                }
                set { this[tableCustomers.LocationIDColumn] = value; }
            }

            public bool IsLocationIDNull()
            {
                return IsNull(tableCustomers.LocationIDColumn);
            }

            public void SetLocationIDNull()
            {
                this[tableCustomers.LocationIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "Interface" table.</summary>
        [Serializable]
        public partial class InterfaceDataTable : TypedTableBase<InterfaceRow>
        {
            private DataColumn columnAllowedStores;
            private DataColumn columnOKEnabled;

            public InterfaceDataTable()
            {
                TableName = "Interface";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected InterfaceDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn AllowedStoresColumn
            {
                get { return columnAllowedStores; }
            }

            public DataColumn OKEnabledColumn
            {
                get { return columnOKEnabled; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public InterfaceRow this[int index]
            {
                get { return (InterfaceRow)Rows[index]; }
            }

            public InterfaceRow NewInterfaceRow()
            {
                return (InterfaceRow)NewRow();
            }

            public void AddInterfaceRow(InterfaceRow row)
            {
                Rows.Add(row);
            }

            public InterfaceRow AddInterfaceRow(string allowedStores, bool oKEnabled)
            {
                InterfaceRow row = (InterfaceRow)NewRow();
                row.ItemArray = new object[] { allowedStores, oKEnabled };
                Rows.Add(row);
                return row;
            }

            public void RemoveInterfaceRow(InterfaceRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                InterfaceDataTable clone = (InterfaceDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new InterfaceDataTable();
            }

            internal void InitVars()
            {
                columnAllowedStores = Columns["AllowedStores"];
                columnOKEnabled = Columns["OKEnabled"];
            }

            private void InitClass()
            {
                columnAllowedStores = new DataColumn("AllowedStores", typeof(string), null, MappingType.Element);
                Columns.Add(columnAllowedStores);
                columnOKEnabled = new DataColumn("OKEnabled", typeof(bool), null, MappingType.Element);
                Columns.Add(columnOKEnabled);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InterfaceRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(InterfaceRow);
            }
        }

        /// <summary>A row of the "Interface" table.</summary>
        public partial class InterfaceRow : DataRow
        {
            private readonly InterfaceDataTable tableInterface;

            internal InterfaceRow(DataRowBuilder builder)
                : base(builder)
            {
                tableInterface = (InterfaceDataTable)Table;
            }

            public string AllowedStores
            {
                get
                {
                    try
                    {
                        return (string)this[tableInterface.AllowedStoresColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AllowedStores' in table 'Interface' is DBNull.", e);
                    }
                }
                set { this[tableInterface.AllowedStoresColumn] = value; }
            }

            public bool IsAllowedStoresNull()
            {
                return IsNull(tableInterface.AllowedStoresColumn);
            }

            public void SetAllowedStoresNull()
            {
                this[tableInterface.AllowedStoresColumn] = Convert.DBNull;
            }

            public bool OKEnabled
            {
                get
                {
                    try
                    {
                        return (bool)this[tableInterface.OKEnabledColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'OKEnabled' in table 'Interface' is DBNull.", e);
                    }
                }
                set { this[tableInterface.OKEnabledColumn] = value; }
            }

            public bool IsOKEnabledNull()
            {
                return IsNull(tableInterface.OKEnabledColumn);
            }

            public void SetOKEnabledNull()
            {
                this[tableInterface.OKEnabledColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "SearchCustomerService" table.</summary>
        [Serializable]
        public partial class SearchCustomerServiceDataTable : TypedTableBase<SearchCustomerServiceRow>
        {
            private DataColumn columnFilterField;
            private DataColumn columnFilterValue;

            public SearchCustomerServiceDataTable()
            {
                TableName = "SearchCustomerService";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected SearchCustomerServiceDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn FilterFieldColumn
            {
                get { return columnFilterField; }
            }

            public DataColumn FilterValueColumn
            {
                get { return columnFilterValue; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public SearchCustomerServiceRow this[int index]
            {
                get { return (SearchCustomerServiceRow)Rows[index]; }
            }

            public SearchCustomerServiceRow NewSearchCustomerServiceRow()
            {
                return (SearchCustomerServiceRow)NewRow();
            }

            public void AddSearchCustomerServiceRow(SearchCustomerServiceRow row)
            {
                Rows.Add(row);
            }

            public SearchCustomerServiceRow AddSearchCustomerServiceRow(string filterField, string filterValue)
            {
                SearchCustomerServiceRow row = (SearchCustomerServiceRow)NewRow();
                row.ItemArray = new object[] { filterField, filterValue };
                Rows.Add(row);
                return row;
            }

            public void RemoveSearchCustomerServiceRow(SearchCustomerServiceRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                SearchCustomerServiceDataTable clone = (SearchCustomerServiceDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new SearchCustomerServiceDataTable();
            }

            internal void InitVars()
            {
                columnFilterField = Columns["FilterField"];
                columnFilterValue = Columns["FilterValue"];
            }

            private void InitClass()
            {
                columnFilterField = new DataColumn("FilterField", typeof(string), null, MappingType.Element);
                Columns.Add(columnFilterField);
                columnFilterValue = new DataColumn("FilterValue", typeof(string), null, MappingType.Element);
                Columns.Add(columnFilterValue);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SearchCustomerServiceRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(SearchCustomerServiceRow);
            }
        }

        /// <summary>A row of the "SearchCustomerService" table.</summary>
        public partial class SearchCustomerServiceRow : DataRow
        {
            private readonly SearchCustomerServiceDataTable tableSearchCustomerService;

            internal SearchCustomerServiceRow(DataRowBuilder builder)
                : base(builder)
            {
                tableSearchCustomerService = (SearchCustomerServiceDataTable)Table;
            }

            public string FilterField
            {
                get
                {
                    try
                    {
                        return (string)this[tableSearchCustomerService.FilterFieldColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FilterField' in table 'SearchCustomerService' is DBNull.", e);
                    }
                }
                set { this[tableSearchCustomerService.FilterFieldColumn] = value; }
            }

            public bool IsFilterFieldNull()
            {
                return IsNull(tableSearchCustomerService.FilterFieldColumn);
            }

            public void SetFilterFieldNull()
            {
                this[tableSearchCustomerService.FilterFieldColumn] = Convert.DBNull;
            }

            public string FilterValue
            {
                get
                {
                    try
                    {
                        return (string)this[tableSearchCustomerService.FilterValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FilterValue' in table 'SearchCustomerService' is DBNull.", e);
                    }
                }
                set { this[tableSearchCustomerService.FilterValueColumn] = value; }
            }

            public bool IsFilterValueNull()
            {
                return IsNull(tableSearchCustomerService.FilterValueColumn);
            }

            public void SetFilterValueNull()
            {
                this[tableSearchCustomerService.FilterValueColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "CustomerAddressesRequest" table.</summary>
        [Serializable]
        public partial class CustomerAddressesRequestDataTable : TypedTableBase<CustomerAddressesRequestRow>
        {
            private DataColumn columnCustomerId;

            public CustomerAddressesRequestDataTable()
            {
                TableName = "CustomerAddressesRequest";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CustomerAddressesRequestDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn CustomerIdColumn
            {
                get { return columnCustomerId; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CustomerAddressesRequestRow this[int index]
            {
                get { return (CustomerAddressesRequestRow)Rows[index]; }
            }

            public CustomerAddressesRequestRow NewCustomerAddressesRequestRow()
            {
                return (CustomerAddressesRequestRow)NewRow();
            }

            public void AddCustomerAddressesRequestRow(CustomerAddressesRequestRow row)
            {
                Rows.Add(row);
            }

            public CustomerAddressesRequestRow AddCustomerAddressesRequestRow(int customerId)
            {
                CustomerAddressesRequestRow row = (CustomerAddressesRequestRow)NewRow();
                row.ItemArray = new object[] { customerId };
                Rows.Add(row);
                return row;
            }

            public void RemoveCustomerAddressesRequestRow(CustomerAddressesRequestRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                CustomerAddressesRequestDataTable clone = (CustomerAddressesRequestDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CustomerAddressesRequestDataTable();
            }

            internal void InitVars()
            {
                columnCustomerId = Columns["CustomerId"];
            }

            private void InitClass()
            {
                columnCustomerId = new DataColumn("CustomerId", typeof(int), null, MappingType.Element);
                Columns.Add(columnCustomerId);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomerAddressesRequestRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CustomerAddressesRequestRow);
            }
        }

        /// <summary>A row of the "CustomerAddressesRequest" table.</summary>
        public partial class CustomerAddressesRequestRow : DataRow
        {
            private readonly CustomerAddressesRequestDataTable tableCustomerAddressesRequest;

            internal CustomerAddressesRequestRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCustomerAddressesRequest = (CustomerAddressesRequestDataTable)Table;
            }

            public int CustomerId
            {
                get
                {
                    try
                    {
                        return (int)this[tableCustomerAddressesRequest.CustomerIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerId' in table 'CustomerAddressesRequest' is DBNull.", e);
                    }
                }
                set { this[tableCustomerAddressesRequest.CustomerIdColumn] = value; }
            }

            public bool IsCustomerIdNull()
            {
                return IsNull(tableCustomerAddressesRequest.CustomerIdColumn);
            }

            public void SetCustomerIdNull()
            {
                this[tableCustomerAddressesRequest.CustomerIdColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "CustomerAddressesResponce" table.</summary>
        [Serializable]
        public partial class CustomerAddressesResponceDataTable : TypedTableBase<CustomerAddressesResponceRow>
        {
            private DataColumn columnId;
            private DataColumn columnTitle;
            private DataColumn columnIsDefaultBillingAddress;
            private DataColumn columnIsDefaultShippingAddress;
            private DataColumn columnAddress1;
            private DataColumn columnAddress2;
            private DataColumn columnCity;
            private DataColumn columnState;
            private DataColumn columnZip;
            private DataColumn columnIsBillingAddress;
            private DataColumn columnIsShippingAddress;

            public CustomerAddressesResponceDataTable()
            {
                TableName = "CustomerAddressesResponce";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CustomerAddressesResponceDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn IdColumn
            {
                get { return columnId; }
            }

            public DataColumn TitleColumn
            {
                get { return columnTitle; }
            }

            public DataColumn IsDefaultBillingAddressColumn
            {
                get { return columnIsDefaultBillingAddress; }
            }

            public DataColumn IsDefaultShippingAddressColumn
            {
                get { return columnIsDefaultShippingAddress; }
            }

            public DataColumn Address1Column
            {
                get { return columnAddress1; }
            }

            public DataColumn Address2Column
            {
                get { return columnAddress2; }
            }

            public DataColumn CityColumn
            {
                get { return columnCity; }
            }

            public DataColumn StateColumn
            {
                get { return columnState; }
            }

            public DataColumn ZipColumn
            {
                get { return columnZip; }
            }

            public DataColumn IsBillingAddressColumn
            {
                get { return columnIsBillingAddress; }
            }

            public DataColumn IsShippingAddressColumn
            {
                get { return columnIsShippingAddress; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CustomerAddressesResponceRow this[int index]
            {
                get { return (CustomerAddressesResponceRow)Rows[index]; }
            }

            public CustomerAddressesResponceRow NewCustomerAddressesResponceRow()
            {
                return (CustomerAddressesResponceRow)NewRow();
            }

            public void AddCustomerAddressesResponceRow(CustomerAddressesResponceRow row)
            {
                Rows.Add(row);
            }

            public CustomerAddressesResponceRow AddCustomerAddressesResponceRow(int id, string title, bool isDefaultBillingAddress, bool isDefaultShippingAddress)
            {
                CustomerAddressesResponceRow row = (CustomerAddressesResponceRow)NewRow();
                row.ItemArray = new object[] { id, title, isDefaultBillingAddress, isDefaultShippingAddress };
                Rows.Add(row);
                return row;
            }

            public void RemoveCustomerAddressesResponceRow(CustomerAddressesResponceRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                CustomerAddressesResponceDataTable clone = (CustomerAddressesResponceDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CustomerAddressesResponceDataTable();
            }

            internal void InitVars()
            {
                columnAddress1 = Columns["Address1"];
                columnAddress2 = Columns["Address2"];
                columnCity = Columns["City"];
                columnState = Columns["State"];
                columnZip = Columns["Zip"];
                columnIsBillingAddress = Columns["IsBillingAddress"];
                columnIsShippingAddress = Columns["IsShippingAddress"];
                columnId = Columns["Id"];
                columnTitle = Columns["Title"];
                columnIsDefaultBillingAddress = Columns["IsDefaultBillingAddress"];
                columnIsDefaultShippingAddress = Columns["IsDefaultShippingAddress"];
            }

            private void InitClass()
            {
                columnId = new DataColumn("Id", typeof(int), null, MappingType.Element);
                Columns.Add(columnId);
                columnTitle = new DataColumn("Title", typeof(string), null, MappingType.Element);
                Columns.Add(columnTitle);
                columnIsDefaultBillingAddress = new DataColumn("IsDefaultBillingAddress", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsDefaultBillingAddress);
                columnIsDefaultShippingAddress = new DataColumn("IsDefaultShippingAddress", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsDefaultShippingAddress);
                columnAddress1 = new DataColumn("Address1", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddress1);
                columnAddress2 = new DataColumn("Address2", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddress2);
                columnCity = new DataColumn("City", typeof(string), null, MappingType.Element);
                Columns.Add(columnCity);
                columnState = new DataColumn("State", typeof(string), null, MappingType.Element);
                Columns.Add(columnState);
                columnZip = new DataColumn("Zip", typeof(string), null, MappingType.Element);
                Columns.Add(columnZip);
                columnIsBillingAddress = new DataColumn("IsBillingAddress", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsBillingAddress);
                columnIsShippingAddress = new DataColumn("IsShippingAddress", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsShippingAddress);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomerAddressesResponceRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CustomerAddressesResponceRow);
            }
        }

        /// <summary>A row of the "CustomerAddressesResponce" table.</summary>
        public partial class CustomerAddressesResponceRow : DataRow
        {
            private readonly CustomerAddressesResponceDataTable tableCustomerAddressesResponce;

            internal CustomerAddressesResponceRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCustomerAddressesResponce = (CustomerAddressesResponceDataTable)Table;
            }

            public int Id
            {
                get
                {
                    try
                    {
                        return (int)this[tableCustomerAddressesResponce.IdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Id' in table 'CustomerAddressesResponce' is DBNull.", e);
                    }
                }
                set { this[tableCustomerAddressesResponce.IdColumn] = value; }
            }

            public bool IsIdNull()
            {
                return IsNull(tableCustomerAddressesResponce.IdColumn);
            }

            public void SetIdNull()
            {
                this[tableCustomerAddressesResponce.IdColumn] = Convert.DBNull;
            }

            public string Title
            {
                get
                {
                    try
                    {
                        return (string)this[tableCustomerAddressesResponce.TitleColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Title' in table 'CustomerAddressesResponce' is DBNull.", e);
                    }
                }
                set { this[tableCustomerAddressesResponce.TitleColumn] = value; }
            }

            public bool IsTitleNull()
            {
                return IsNull(tableCustomerAddressesResponce.TitleColumn);
            }

            public void SetTitleNull()
            {
                this[tableCustomerAddressesResponce.TitleColumn] = Convert.DBNull;
            }

            public bool IsDefaultBillingAddress
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCustomerAddressesResponce.IsDefaultBillingAddressColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsDefaultBillingAddress' in table 'CustomerAddressesResponce' is DBNull.", e);
                    }
                }
                set { this[tableCustomerAddressesResponce.IsDefaultBillingAddressColumn] = value; }
            }

            public bool IsIsDefaultBillingAddressNull()
            {
                return IsNull(tableCustomerAddressesResponce.IsDefaultBillingAddressColumn);
            }

            public void SetIsDefaultBillingAddressNull()
            {
                this[tableCustomerAddressesResponce.IsDefaultBillingAddressColumn] = Convert.DBNull;
            }

            public bool IsDefaultShippingAddress
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCustomerAddressesResponce.IsDefaultShippingAddressColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsDefaultShippingAddress' in table 'CustomerAddressesResponce' is DBNull.", e);
                    }
                }
                set { this[tableCustomerAddressesResponce.IsDefaultShippingAddressColumn] = value; }
            }

            public bool IsIsDefaultShippingAddressNull()
            {
                return IsNull(tableCustomerAddressesResponce.IsDefaultShippingAddressColumn);
            }

            public void SetIsDefaultShippingAddressNull()
            {
                this[tableCustomerAddressesResponce.IsDefaultShippingAddressColumn] = Convert.DBNull;
            }

            public string Address1
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableCustomerAddressesResponce.Address1Column];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Address1' in table 'CustomerAddressesResponce' is DBNull.", e);
                    }
                }
                set { this[this.tableCustomerAddressesResponce.Address1Column] = value; }
            }

            public bool IsAddress1Null()
            {
                return this.IsNull(this.tableCustomerAddressesResponce.Address1Column);
            }

            public string Address2
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableCustomerAddressesResponce.Address2Column];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Address2' in table 'CustomerAddressesResponce' is DBNull.", e);
                    }
                }
                set { this[this.tableCustomerAddressesResponce.Address2Column] = value; }
            }

            public bool IsAddress2Null()
            {
                return this.IsNull(this.tableCustomerAddressesResponce.Address2Column);
            }

            public string City
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableCustomerAddressesResponce.CityColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'City' in table 'CustomerAddressesResponce' is DBNull.", e);
                    }
                }
                set { this[this.tableCustomerAddressesResponce.CityColumn] = value; }
            }

            public bool IsCityNull()
            {
                return this.IsNull(this.tableCustomerAddressesResponce.CityColumn);
            }

            public string State
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableCustomerAddressesResponce.StateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'State' in table 'CustomerAddressesResponce' is DBNull.", e);
                    }
                }
                set { this[this.tableCustomerAddressesResponce.StateColumn] = value; }
            }

            public bool IsStateNull()
            {
                return this.IsNull(this.tableCustomerAddressesResponce.StateColumn);
            }

            public string Zip
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableCustomerAddressesResponce.ZipColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Zip' in table 'CustomerAddressesResponce' is DBNull.", e);
                    }
                }
                set { this[this.tableCustomerAddressesResponce.ZipColumn] = value; }
            }

            public bool IsZipNull()
            {
                return this.IsNull(this.tableCustomerAddressesResponce.ZipColumn);
            }

            public bool IsBillingAddress
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableCustomerAddressesResponce.IsBillingAddressColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsBillingAddress' in table 'CustomerAddressesResponce' is DBNull.", e);
                    }
                }
                set { this[this.tableCustomerAddressesResponce.IsBillingAddressColumn] = value; }
            }

            public bool IsIsBillingAddressNull()
            {
                return this.IsNull(this.tableCustomerAddressesResponce.IsBillingAddressColumn);
            }

            public bool IsShippingAddress
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableCustomerAddressesResponce.IsShippingAddressColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsShippingAddress' in table 'CustomerAddressesResponce' is DBNull.", e);
                    }
                }
                set { this[this.tableCustomerAddressesResponce.IsShippingAddressColumn] = value; }
            }

            public bool IsIsShippingAddressNull()
            {
                return this.IsNull(this.tableCustomerAddressesResponce.IsShippingAddressColumn);
            }
        }
    }
}
