using System;
using System.Windows.Forms;

using ValnoLia.Documents.UI.Dictionaries;
using WW.Common.Data;

namespace ValnoLia.Client.CreditChecks.Pull
{
    /// <summary>
    /// Finds the system customer for the customer of a credit check or activation: the user picks
    /// one of the similar system customers, or a new system customer is made from the details.
    /// </summary>
    public class CustomerComponent
    {
        /// <summary>Permission key of the customers list; the search sees the stores it allows.</summary>
        private const string customersSignature = "M002A001S001";

        private readonly Form _parent;

        public CustomerComponent()
            : this(null)
        {
        }

        /// <param name="parent">The form that owns the similar-customer chooser.</param>
        public CustomerComponent(Form parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// A customer with an ID is updated as it stands. Otherwise the similar system customers
        /// are shown: a chosen one is updated from the details, Ignore (or no similar customer)
        /// makes a new one, and Cancel returns null.
        /// </summary>
        /// <param name="customer">The details of the customer.</param>
        /// <param name="epaySSCustomization">Taken from the caller's ePay settings; it changes
        /// nothing in the search or the save.</param>
        public WirelessDataSet.customersRow GetSystemCustomer(Customer customer, bool epaySSCustomization)
        {
            CreditChecksManager manager = new CreditChecksManager();

            if (customer.ID > 0)
            {
                return manager.CreateUpdateCustomer(customer);
            }

            string allowedStores = DictionarySource.GetPermissionsLocationsListString(customersSignature);

            ValnoLia.Client.Modules.Customer.SimilarCustomerChooserComponent chooser = new ValnoLia.Client.Modules.Customer.SimilarCustomerChooserComponent();
            DialogResult result = chooser.Open(_parent, allowedStores, customer.LastName, customer.CompanyName,
                customer.HomePhone, customer.Email, customer.SSN, string.IsNullOrEmpty(customer.AccountType) ? "P" : customer.AccountType,
                string.Empty, true);

            switch (result)
            {
                case DialogResult.OK:
                    customer.ID = chooser.Customer.CustomerID;
                    return manager.CreateUpdateCustomer(customer);
                case DialogResult.Ignore:
                    return manager.CreateUpdateCustomer(customer);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The system customer of the row. Null text columns become empty strings and null
        /// numbers 0; a missing billing type becomes -1 and CreditLimit and AcceptCheck stay DBNull.
        /// </summary>
        public static MelreVex.Wireless.Business.Dictionaries.Customer FromSystemCustomer(WirelessDataSet.customersRow row)
        {
            MelreVex.Wireless.Business.Dictionaries.Customer result = new MelreVex.Wireless.Business.Dictionaries.Customer();

            result.CustomerID = row.CustomerID;
            result.AcceptCheck = row.IsNull("AcceptCheck") ? (object)DBNull.Value : row.AcceptCheck;
            result.AccountType = row.AccountType;
            result.AddressCity = row.IsAddressCityNull() ? string.Empty : row.AddressCity;
            result.AddressState = row.IsAddressStateNull() ? string.Empty : row.AddressState;
            result.AddressStreetOne = row.IsAddressStreetOneNull() ? string.Empty : row.AddressStreetOne;
            result.AddressStreetTwo = row.IsAddressStreetTwoNull() ? string.Empty : row.AddressStreetTwo;
            result.AddressZip = row.IsAddressZipNull() ? string.Empty : row.AddressZip;
            // The customers row has no shipping address (the register reads these as text).
            result.ShippingAddressStreetOne = result.ShippingAddressCity = result.ShippingAddressState = result.ShippingAddressZip = string.Empty;
            result.CompanyName = row.IsCompanyNameNull() ? string.Empty : row.CompanyName;
            result.CreditLimit = row.IsCreditLimitNull() ? (object)DBNull.Value : row.CreditLimit;
            result.DandBNumber = row.IsDandBNumberNull() ? string.Empty : row.DandBNumber;
            result.DOB = row.IsDOBNull() ? (object)string.Empty : row.DOB;
            result.DriverLicenseNumber = row.IsDriverLicenseNumberNull() ? string.Empty : row.DriverLicenseNumber;
            result.DriverLicenseState = row.IsDriverLicenseStateNull() ? string.Empty : row.DriverLicenseState;
            result.Email = row.IsEmailNull() ? string.Empty : row.Email;
            result.Fax = row.IsFaxNull() ? string.Empty : row.Fax;
            result.FirstName = row.IsFirstNameNull() ? string.Empty : row.FirstName;
            result.IsNotTax = row.IsNotTax;
            result.LastName = row.IsLastNameNull() ? string.Empty : row.LastName;
            result.MI = row.IsMINull() ? string.Empty : row.MI;
            result.Notes = row.IsNotesNull() ? string.Empty : row.Notes;
            result.PrimaryPhone = row.IsPrimaryPhoneNull() ? string.Empty : row.PrimaryPhone;
            result.WorkPhone = row.IsWorkPhoneNull() ? string.Empty : row.WorkPhone;
            result.SSN = row.IsSSNNull() ? string.Empty : row.SSN;
            result.Password = row.IsPasswordNull() ? string.Empty : row.Password;
            result.ReferralID = row.IsReferralIDNull() ? 0 : row.ReferralID;
            result.ReferenceNumber = row.IsReferenceNumberNull() ? string.Empty : row.ReferenceNumber;
            result.CustomerBillingTypesID = row.IsCustomerBillingTypesIDNull() ? -1 : row.CustomerBillingTypesID;

            return result;
        }
    }
}
