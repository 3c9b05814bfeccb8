/*
 * Five internal fields a customer search can match on, numbered 0 to 4.
 */
namespace ValnoLia.Documents.UI.Components.Document.Invoicing
{
    internal enum CustomerSearchCriteria
    {
        PersonLastName,
        CompanyName,
        SSN,
        DriverLicense,
        Phone
    }
}
