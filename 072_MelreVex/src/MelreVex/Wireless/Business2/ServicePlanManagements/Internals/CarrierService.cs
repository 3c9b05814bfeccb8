
/*
 * Exposes carrier lookups by identifier and for all carriers; both methods return null, so callers
 * receive no Carrier from here.
 */
namespace MelreVex.Wireless.Business2.ServicePlanManagements.Internals
{
    public class CarrierService
    {
        public CarrierService()
        {
        }

        public Carrier GetCarrierByID(int carrierID)
        {
            return null;
        }

        public Carrier[] GetAll()
        {
            return null;
        }
        
    }
        
}
