/*
 * Exposes posting a product request and saving it as a draft as events.
 */
using MelreVex.Wireless.Service.Facade.Interfaces;
using ValnoLia.Contract.SOS;

namespace ValnoLia.Client.SOS
{
	internal interface IProductRequest
	{
		event PostRequest OnPost;
		event SaveDraftRequest OnSave;
	}
}
