/*
 * Holds fixed text keys as static readonly strings: the fields a client search can use, plus three
 * options in WhereKeys. Because these are readonly fields and not const, their values are read at
 * run time, so they cannot be used as switch case labels.
 */
namespace ValnoLia.Contract.Extensions.Configuration
{
    public static class ClientSearchKeys
    {
        public static readonly string AllFields = "all fields";
        public static readonly string CellPhone = "cell phone";
        public static readonly string PersonLastName = "person last name";
        public static readonly string PersonLastAndFirstName = "person last and first name";
        public static readonly string PrimaryAccountNo = "primary account no";
        public static readonly string CompanyName = "company name";
        /// <summary>
        /// The text must stay exact, spacing and case included: this key has a space after the
        /// slash and none before it.
        /// </summary>
        public static readonly string SsnTaxID = "ssn/ tax id";
        public static readonly string PhoneEsnImei = "phone esn / imei";
        public static readonly string PrimaryPhoneNumber = "primary phone number";
        public static readonly string MobilePhoneNumber = "mobile phone number";
        public static readonly string SearchInCustomerNotes = "search in customer notes";
        public static readonly string CustomerID = "customer id";
        public static readonly string ActivationNotes = "activation notes";
    }

    public static class WhereKeys
    {
        public static readonly string Never = "Never";
        public static readonly string ActivationReceiptsOnly = "Activation Receipts Only";
        public static readonly string Always = "Always";
    }
}
