/*
 * Concrete document type for the activation-cancel screen, using the schema unchanged.
 */
using ValnoLia.Documents.Contract.Sale;

namespace ValnoLia.Documents.UI.Components.Document.Sale
{
    public class CustomerReturnActivationAttributesScreenDocument : CustomerReturnActivationAttributesScreenDocumentSchema
    {
    }
}
