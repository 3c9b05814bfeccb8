/*
 * Serializable value type grouping a person's name and postal address; each field is a string,
 * null until assigned.
 */
namespace ValnoLia.Service.WhitePages.Contract
{
    /// <summary>
    /// Represents person data structure
    /// </summary>
    [System.Serializable]
    public struct PersonData
    {
        public string FirstName;
        public string MI;
        public string LastName;
        public string StreetAddress;
        public string City;
        public string State;
        public string Zip;
    }
}
