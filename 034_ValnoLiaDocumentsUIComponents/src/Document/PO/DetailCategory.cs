using ValnoLia.Documents.UI.Dictionaries;

namespace ValnoLia.Documents.UI.Components.Document.PO
{
    /// <summary>
    /// System categories of document lines that the PO viewer picks serials by.
    /// </summary>
    public enum DetailCategory
    {
        /// <summary>
        /// A mobile handset line (the cell phone system category).
        /// </summary>
        MobileHandset = (int)DictionarySource.SystemCategory.CellPhone
    }
}
