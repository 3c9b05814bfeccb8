/*
 * Contract for loading and saving service plan codes by plan option ID.
 */
namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
    public interface IServicePlanCodesControl
    {
        void Load(int planoptionid);
        void Save(int planoptionid);
    }
}
