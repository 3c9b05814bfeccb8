using MelreVex.Wireless.Entity.ServicePlanManagement;
using MelreVex.Wireless.Client.Business2;
using MelreVex.Wireless.Statistics;
using MelreVex.Wireless.Client.Exchange.Reference;

namespace MelreVex.Wireless.Business2.ServicePlanManagements.RemoteServices
{
    public class CarrierRemoteService
	{
		public CarrierRemoteService()
		{
		}

        public Carrier[] GetAll()
        {
            // This always returns null, so callers must handle a null result.
            return null;
        }
    }
}
