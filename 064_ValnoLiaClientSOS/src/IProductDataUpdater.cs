/*
 * Declares the ProductUpdateOn event, through which product updates reach subscribers.
 */
using System.Windows.Forms;
using MelreVex.Wireless.Service.Facade.Interfaces;
using ValnoLia.Contract.SOS;

namespace ValnoLia.Client.SOS
{
	internal interface IProductDataUpdater
	{
		event ProductUpdate ProductUpdateOn;
	}
}
