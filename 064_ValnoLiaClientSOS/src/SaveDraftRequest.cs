/*
 * Same signature as PostRequest but a distinct delegate type, so neither converts to the other.
 */
namespace ValnoLia.Client.SOS
{
	using System.Collections.Generic;
	using ValnoLia.Contract.SOS;

	internal delegate CreatedDocumentsSchema SaveDraftRequest(IList<ProductRequest> requests);
}
