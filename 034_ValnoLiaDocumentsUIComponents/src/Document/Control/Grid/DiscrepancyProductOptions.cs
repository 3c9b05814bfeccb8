/*
 * Three internal options, numbered 0 to 2 in order, for handling a product discrepancy.
 */
namespace ValnoLia.Documents.UI.Components.Document.Control.Grid
{
    internal enum DiscrepancyProductOptions
    {
        Disallow,
        AllowAndWarning,
        Allow
    }
}
