
/*
 * Offers a parameterless constructor and a GetAll carrier query that returns null.
 */
namespace MelreVex.Wireless.Business2.ServicePlanManagements.RemoteServices
{
    public class CarrierRemoteService
	{
		public CarrierRemoteService()
		{
		}

        public Carrier[] GetAll()
        {
            return null;
        }
    }
}
