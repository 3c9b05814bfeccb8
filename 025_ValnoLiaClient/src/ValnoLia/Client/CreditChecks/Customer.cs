namespace ValnoLia.Client.CreditChecks
{
    /// <summary>
    /// The customer of a credit check or activation, as the caller fills it in; it is matched
    /// against, or added as, a system customer.
    /// </summary>
    public class Customer
    {
        public Customer()
        {
        }

        /// <summary>
        /// Takes the names, phones, e-mail, SSN, password and address of a system customer, with
        /// its ID, so that the check or activation goes to that customer.
        /// </summary>
        public Customer(MelreVex.Wireless.Business.Dictionaries.Customer customer)
        {
            ID = customer.CustomerID;
            AccountType = customer.AccountType;
            FirstName = customer.FirstName;
            MiddleName = customer.MI;
            LastName = customer.LastName;
            CompanyName = customer.CompanyName;
            HomePhone = customer.PrimaryPhone;
            BusinessPhone = customer.WorkPhone;
            Email = customer.Email;
            SSN = customer.SSN;
            Password = customer.Password;
            AddressLine1 = customer.AddressStreetOne;
            AddressLine2 = customer.AddressStreetTwo;
            StreetName = customer.AddressStreetOne;
            City = customer.AddressCity;
            State = customer.AddressState;
            Zip = customer.AddressZip;
        }

        /// <summary>The system customer's ID, when the customer is already known.</summary>
        public int ID { get; set; }

        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
        public string CompanyName { get; set; }

        /// <summary>"P" for a personal account, as the callers set it.</summary>
        public string AccountType { get; set; }

        public string HomePhone { get; set; }
        public string BusinessPhone { get; set; }
        public string MobilePhone { get; set; }
        public string Email { get; set; }
        public string SSN { get; set; }
        public string Password { get; set; }

        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string StreetName { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
    }
}
