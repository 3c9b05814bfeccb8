/*
 * Callback type that turns a list of product data updates into a ProductDataRefreshSchema.
 */
namespace ValnoLia.Client.SOS
{
    using System.Collections.Generic;
    using ValnoLia.Contract.SOS;

    internal delegate ProductDataRefreshSchema ProductUpdate(IList<ProductDataUpdate> requests);
}
