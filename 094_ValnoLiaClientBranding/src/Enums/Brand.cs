/*
 * Brand identifiers whose numbers form the last path segment of branding service URLs.
 */
namespace ValnoLia.Client.Branding.Enums
{
    public enum Brand
    {
        Default = 1000,
        Boost = 1001,
        MetroPCS = 1002
    }
}
