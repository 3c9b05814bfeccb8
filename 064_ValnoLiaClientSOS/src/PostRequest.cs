/*
 * Callback type that turns a list of product requests into a CreatedDocumentsSchema.
 */
namespace ValnoLia.Client.SOS
{
    using System.Collections.Generic;
    using ValnoLia.Contract.SOS;

    internal delegate CreatedDocumentsSchema PostRequest(IList<ProductRequest> requests);
}
