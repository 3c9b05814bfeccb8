/*
 * Signature for callbacks that look up a resource by resx name, key and culture.
 */
using System.Globalization;

namespace ValnoLia.Client.Coupons
{
    public delegate object GetResourceHandler(string resxName, string key, CultureInfo culture);
}
