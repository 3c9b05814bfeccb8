/*
 * Callback signature that returns a resource object looked up by resx name, key and culture.
 */
using System.Globalization;

namespace ValnoLia.Client.PhoneChooser {
    public delegate object GetResourceHandler(string resxName, string key, CultureInfo culture);
}
