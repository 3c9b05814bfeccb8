using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "customers" table.</summary>
        public partial class customersDataTable : TypedTableBase<customersRow>
        {
            private DataColumn columnCustomerID;
            private DataColumn columnAcceptCheck;
            private DataColumn columnAccountType;
            private DataColumn columnAddressCity;
            private DataColumn columnAddressState;
            private DataColumn columnAddressStreetOne;
            private DataColumn columnAddressStreetTwo;
            private DataColumn columnAddressZip;
            private DataColumn columnCompanyName;
            private DataColumn columnCreditLimit;
            private DataColumn columnDandBNumber;
            private DataColumn columnDOB;
            private DataColumn columnDriverLicenseNumber;
            private DataColumn columnDriverLicenseState;
            private DataColumn columnEmail;
            private DataColumn columnFax;
            private DataColumn columnFirstName;
            private DataColumn columnIsNotTax;
            private DataColumn columnLastName;
            private DataColumn columnMI;
            private DataColumn columnNotes;
            private DataColumn columnPrimaryPhone;
            private DataColumn columnWorkPhone;
            private DataColumn columnSSN;
            private DataColumn columnPassword;
            private DataColumn columnReferralID;
            private DataColumn columnReferenceNumber;
            private DataColumn columnCustomerBillingTypesID;
            private DataColumn columnLocationID;
            private DataColumn columnSSNOriginal;

            public customersDataTable()
            {
                TableName = "customers";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn CustomerIDColumn
            {
                get { return columnCustomerID; }
            }

            public DataColumn AcceptCheckColumn
            {
                get { return columnAcceptCheck; }
            }

            public DataColumn AccountTypeColumn
            {
                get { return columnAccountType; }
            }

            public DataColumn AddressCityColumn
            {
                get { return columnAddressCity; }
            }

            public DataColumn AddressStateColumn
            {
                get { return columnAddressState; }
            }

            public DataColumn AddressStreetOneColumn
            {
                get { return columnAddressStreetOne; }
            }

            public DataColumn AddressStreetTwoColumn
            {
                get { return columnAddressStreetTwo; }
            }

            public DataColumn AddressZipColumn
            {
                get { return columnAddressZip; }
            }

            public DataColumn CompanyNameColumn
            {
                get { return columnCompanyName; }
            }

            public DataColumn CreditLimitColumn
            {
                get { return columnCreditLimit; }
            }

            public DataColumn DandBNumberColumn
            {
                get { return columnDandBNumber; }
            }

            public DataColumn DOBColumn
            {
                get { return columnDOB; }
            }

            public DataColumn DriverLicenseNumberColumn
            {
                get { return columnDriverLicenseNumber; }
            }

            public DataColumn DriverLicenseStateColumn
            {
                get { return columnDriverLicenseState; }
            }

            public DataColumn EmailColumn
            {
                get { return columnEmail; }
            }

            public DataColumn FaxColumn
            {
                get { return columnFax; }
            }

            public DataColumn FirstNameColumn
            {
                get { return columnFirstName; }
            }

            public DataColumn IsNotTaxColumn
            {
                get { return columnIsNotTax; }
            }

            public DataColumn LastNameColumn
            {
                get { return columnLastName; }
            }

            public DataColumn MIColumn
            {
                get { return columnMI; }
            }

            public DataColumn NotesColumn
            {
                get { return columnNotes; }
            }

            public DataColumn PrimaryPhoneColumn
            {
                get { return columnPrimaryPhone; }
            }

            public DataColumn WorkPhoneColumn
            {
                get { return columnWorkPhone; }
            }

            public DataColumn SSNColumn
            {
                get { return columnSSN; }
            }

            public DataColumn PasswordColumn
            {
                get { return columnPassword; }
            }

            public DataColumn ReferralIDColumn
            {
                get { return columnReferralID; }
            }

            public DataColumn ReferenceNumberColumn
            {
                get { return columnReferenceNumber; }
            }

            public DataColumn CustomerBillingTypesIDColumn
            {
                get { return columnCustomerBillingTypesID; }
            }

            public DataColumn LocationIDColumn
            {
                get { return columnLocationID; }
            }

            public DataColumn SSNOriginalColumn
            {
                get { return columnSSNOriginal; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public customersRow this[int index]
            {
                get { return (customersRow)Rows[index]; }
            }

            public customersRow NewcustomersRow()
            {
                return (customersRow)NewRow();
            }

            public void AddcustomersRow(customersRow row)
            {
                Rows.Add(row);
            }

            public customersRow FindByCustomerID(int CustomerID)
            {
                return (customersRow)Rows.Find(new object[] { CustomerID });
            }

            public override DataTable Clone()
            {
                customersDataTable clone = (customersDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new customersDataTable();
            }

            internal void InitVars()
            {
                columnSSNOriginal = Columns["SSNOriginal"];
                columnCustomerID = Columns["CustomerID"];
                columnAcceptCheck = Columns["AcceptCheck"];
                columnAccountType = Columns["AccountType"];
                columnAddressCity = Columns["AddressCity"];
                columnAddressState = Columns["AddressState"];
                columnAddressStreetOne = Columns["AddressStreetOne"];
                columnAddressStreetTwo = Columns["AddressStreetTwo"];
                columnAddressZip = Columns["AddressZip"];
                columnCompanyName = Columns["CompanyName"];
                columnCreditLimit = Columns["CreditLimit"];
                columnDandBNumber = Columns["DandBNumber"];
                columnDOB = Columns["DOB"];
                columnDriverLicenseNumber = Columns["DriverLicenseNumber"];
                columnDriverLicenseState = Columns["DriverLicenseState"];
                columnEmail = Columns["Email"];
                columnFax = Columns["Fax"];
                columnFirstName = Columns["FirstName"];
                columnIsNotTax = Columns["IsNotTax"];
                columnLastName = Columns["LastName"];
                columnMI = Columns["MI"];
                columnNotes = Columns["Notes"];
                columnPrimaryPhone = Columns["PrimaryPhone"];
                columnWorkPhone = Columns["WorkPhone"];
                columnSSN = Columns["SSN"];
                columnPassword = Columns["Password"];
                columnReferralID = Columns["ReferralID"];
                columnReferenceNumber = Columns["ReferenceNumber"];
                columnCustomerBillingTypesID = Columns["CustomerBillingTypesID"];
                columnLocationID = Columns["LocationID"];
            }

            private void InitClass()
            {
                columnCustomerID = new DataColumn("CustomerID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCustomerID);
                // The activation slip finds the customer by its ID (FindByCustomerID).
                PrimaryKey = new[] { columnCustomerID };
                columnAccountType = new DataColumn("AccountType", typeof(string), null, MappingType.Element);
                Columns.Add(columnAccountType);
                columnCompanyName = new DataColumn("CompanyName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCompanyName);
                columnLastName = new DataColumn("LastName", typeof(string), null, MappingType.Element);
                Columns.Add(columnLastName);
                columnMI = new DataColumn("MI", typeof(string), null, MappingType.Element);
                Columns.Add(columnMI);
                columnFirstName = new DataColumn("FirstName", typeof(string), null, MappingType.Element);
                Columns.Add(columnFirstName);
                columnSSN = new DataColumn("SSN", typeof(string), null, MappingType.Element);
                Columns.Add(columnSSN);
                columnDOB = new DataColumn("DOB", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnDOB);
                columnDandBNumber = new DataColumn("DandBNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnDandBNumber);
                columnDriverLicenseNumber = new DataColumn("DriverLicenseNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnDriverLicenseNumber);
                columnDriverLicenseState = new DataColumn("DriverLicenseState", typeof(string), null, MappingType.Element);
                Columns.Add(columnDriverLicenseState);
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
                columnAcceptCheck = new DataColumn("AcceptCheck", typeof(bool), null, MappingType.Element);
                Columns.Add(columnAcceptCheck);
                columnCreditLimit = new DataColumn("CreditLimit", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnCreditLimit);
                columnEmail = new DataColumn("Email", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmail);
                columnFax = new DataColumn("Fax", typeof(string), null, MappingType.Element);
                Columns.Add(columnFax);
                columnIsNotTax = new DataColumn("IsNotTax", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsNotTax);
                columnNotes = new DataColumn("Notes", typeof(string), null, MappingType.Element);
                Columns.Add(columnNotes);
                columnPrimaryPhone = new DataColumn("PrimaryPhone", typeof(string), null, MappingType.Element);
                Columns.Add(columnPrimaryPhone);
                columnWorkPhone = new DataColumn("WorkPhone", typeof(string), null, MappingType.Element);
                Columns.Add(columnWorkPhone);
                columnPassword = new DataColumn("Password", typeof(string), null, MappingType.Element);
                Columns.Add(columnPassword);
                columnReferralID = new DataColumn("ReferralID", typeof(int), null, MappingType.Element);
                Columns.Add(columnReferralID);
                columnReferenceNumber = new DataColumn("ReferenceNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnReferenceNumber);
                columnCustomerBillingTypesID = new DataColumn("CustomerBillingTypesID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCustomerBillingTypesID);
                columnLocationID = new DataColumn("LocationID", typeof(int), null, MappingType.Element);
                Columns.Add(columnLocationID);
                columnSSNOriginal = new DataColumn("SSNOriginal", typeof(int), null, MappingType.Element);
                Columns.Add(columnSSNOriginal);
                // The account manager's grid shows these too (by name), and its first sixteen
                // columns by position in the order above.
                foreach (var name in new[] { "Representative", "PriceProfileID", "MaritalStatus", "Kids", "KidsCount", "Ethnicity", "CarrierID", "PhoneID" })
                    Columns.Add(name, typeof(int));
                foreach (var name in new[] { "PriceProfileName", "CustomerBillingTypesName", "CreatedUser", "ModifiedUser", "CarrierName", "PhoneName", "MobilePhone", "CustomerType" })
                    Columns.Add(name, typeof(string));
                foreach (var name in new[] { "SubDealer", "IsMarketingDoNotCall", "IsMarketingDoNotEmail", "IsMarketingDoNotSMS", "IsMarketingDoNotDirectMail" })
                    Columns.Add(name, typeof(bool));
                foreach (var name in new[] { "strCreatedTS", "strModifiedTS", "ExpirationDate" })
                    Columns.Add(name, typeof(global::System.DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new customersRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(customersRow);
            }
        }

        /// <summary>A row of the "customers" table.</summary>
        public partial class customersRow : DataRow
        {
            private readonly customersDataTable tablecustomers;

            internal customersRow(DataRowBuilder builder)
                : base(builder)
            {
                tablecustomers = (customersDataTable)Table;
            }

            public int CustomerID
            {
                get
                {
                    try
                    {
                        return (int)this[tablecustomers.CustomerIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerID' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.CustomerIDColumn] = value; }
            }

            public bool AcceptCheck
            {
                get
                {
                    try
                    {
                        return (bool)this[tablecustomers.AcceptCheckColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AcceptCheck' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.AcceptCheckColumn] = value; }
            }

            public string AccountType
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.AccountTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountType' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.AccountTypeColumn] = value; }
            }

            public string AddressCity
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.AddressCityColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressCity' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.AddressCityColumn] = value; }
            }

            public string AddressState
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.AddressStateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressState' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.AddressStateColumn] = value; }
            }

            public string AddressStreetOne
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.AddressStreetOneColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressStreetOne' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.AddressStreetOneColumn] = value; }
            }

            public string AddressStreetTwo
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.AddressStreetTwoColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressStreetTwo' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.AddressStreetTwoColumn] = value; }
            }

            public string AddressZip
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.AddressZipColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressZip' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.AddressZipColumn] = value; }
            }

            public string CompanyName
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.CompanyNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CompanyName' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.CompanyNameColumn] = value; }
            }

            public decimal CreditLimit
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablecustomers.CreditLimitColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreditLimit' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.CreditLimitColumn] = value; }
            }

            public string DandBNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.DandBNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DandBNumber' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.DandBNumberColumn] = value; }
            }

            public global::System.DateTime DOB
            {
                get
                {
                    try
                    {
                        return (global::System.DateTime)this[tablecustomers.DOBColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DOB' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.DOBColumn] = value; }
            }

            public string DriverLicenseNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.DriverLicenseNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DriverLicenseNumber' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.DriverLicenseNumberColumn] = value; }
            }

            public string DriverLicenseState
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.DriverLicenseStateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DriverLicenseState' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.DriverLicenseStateColumn] = value; }
            }

            public string Email
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.EmailColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Email' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.EmailColumn] = value; }
            }

            public string Fax
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.FaxColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Fax' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.FaxColumn] = value; }
            }

            public string FirstName
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.FirstNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FirstName' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.FirstNameColumn] = value; }
            }

            public bool IsNotTax
            {
                get
                {
                    try
                    {
                        return (bool)this[tablecustomers.IsNotTaxColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsNotTax' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.IsNotTaxColumn] = value; }
            }

            public string LastName
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.LastNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LastName' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.LastNameColumn] = value; }
            }

            public string MI
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.MIColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MI' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.MIColumn] = value; }
            }

            public string Notes
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.NotesColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Notes' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.NotesColumn] = value; }
            }

            public string PrimaryPhone
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.PrimaryPhoneColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PrimaryPhone' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.PrimaryPhoneColumn] = value; }
            }

            public string WorkPhone
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.WorkPhoneColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'WorkPhone' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.WorkPhoneColumn] = value; }
            }

            public string SSN
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.SSNColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SSN' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.SSNColumn] = value; }
            }

            public string Password
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.PasswordColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Password' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.PasswordColumn] = value; }
            }

            public int ReferralID
            {
                get
                {
                    try
                    {
                        return (int)this[tablecustomers.ReferralIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReferralID' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.ReferralIDColumn] = value; }
            }

            public string ReferenceNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tablecustomers.ReferenceNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReferenceNumber' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.ReferenceNumberColumn] = value; }
            }

            public int CustomerBillingTypesID
            {
                get
                {
                    try
                    {
                        return (int)this[tablecustomers.CustomerBillingTypesIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerBillingTypesID' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.CustomerBillingTypesIDColumn] = value; }
            }

            public int LocationID
            {
                get
                {
                    try
                    {
                        return (int)this[tablecustomers.LocationIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationID' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[tablecustomers.LocationIDColumn] = value; }
            }

            public bool IsAddressCityNull()
            {
                return IsNull(tablecustomers.AddressCityColumn);
            }

            public bool IsAddressStateNull()
            {
                return IsNull(tablecustomers.AddressStateColumn);
            }

            public bool IsAddressStreetOneNull()
            {
                return IsNull(tablecustomers.AddressStreetOneColumn);
            }

            public bool IsAddressStreetTwoNull()
            {
                return IsNull(tablecustomers.AddressStreetTwoColumn);
            }

            public bool IsAddressZipNull()
            {
                return IsNull(tablecustomers.AddressZipColumn);
            }

            public bool IsCompanyNameNull()
            {
                return IsNull(tablecustomers.CompanyNameColumn);
            }

            public bool IsCreditLimitNull()
            {
                return IsNull(tablecustomers.CreditLimitColumn);
            }

            public bool IsDandBNumberNull()
            {
                return IsNull(tablecustomers.DandBNumberColumn);
            }

            public bool IsDOBNull()
            {
                return IsNull(tablecustomers.DOBColumn);
            }

            public bool IsDriverLicenseNumberNull()
            {
                return IsNull(tablecustomers.DriverLicenseNumberColumn);
            }

            public bool IsDriverLicenseStateNull()
            {
                return IsNull(tablecustomers.DriverLicenseStateColumn);
            }

            public bool IsEmailNull()
            {
                return IsNull(tablecustomers.EmailColumn);
            }

            public bool IsFaxNull()
            {
                return IsNull(tablecustomers.FaxColumn);
            }

            public bool IsFirstNameNull()
            {
                return IsNull(tablecustomers.FirstNameColumn);
            }

            public bool IsLastNameNull()
            {
                return IsNull(tablecustomers.LastNameColumn);
            }

            public bool IsMINull()
            {
                return IsNull(tablecustomers.MIColumn);
            }

            public bool IsNotesNull()
            {
                return IsNull(tablecustomers.NotesColumn);
            }

            public bool IsPrimaryPhoneNull()
            {
                return IsNull(tablecustomers.PrimaryPhoneColumn);
            }

            public bool IsWorkPhoneNull()
            {
                return IsNull(tablecustomers.WorkPhoneColumn);
            }

            public bool IsSSNNull()
            {
                return IsNull(tablecustomers.SSNColumn);
            }

            public bool IsPasswordNull()
            {
                return IsNull(tablecustomers.PasswordColumn);
            }

            public bool IsReferralIDNull()
            {
                return IsNull(tablecustomers.ReferralIDColumn);
            }

            public bool IsReferenceNumberNull()
            {
                return IsNull(tablecustomers.ReferenceNumberColumn);
            }

            public bool IsCustomerBillingTypesIDNull()
            {
                return IsNull(tablecustomers.CustomerBillingTypesIDColumn);
            }

            public void SetLocationIDNull()
            {
                this[tablecustomers.LocationIDColumn] = Convert.DBNull;
            }

            public int SSNOriginal
            {
                get
                {
                    try
                    {
                        return (int)this[this.tablecustomers.SSNOriginalColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SSNOriginal' in table 'customers' is DBNull.", e);
                    }
                }
                set { this[this.tablecustomers.SSNOriginalColumn] = value; }
            }

            public bool IsSSNOriginalNull()
            {
                return this.IsNull(this.tablecustomers.SSNOriginalColumn);
            }
        }
    }
}
