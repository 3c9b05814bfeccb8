/*
 * Declares one hook that is given an ArrayList and returns void, so any filtering must change the
 * passed list in place.
 */
namespace ValnoLia.Contract.Extensions.Configuration
{
    using System.Collections;

    public interface IReceiptPrinterExtension
    {
        void FilteredOut(ArrayList list);
    }
}
