using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the CarrierCreateNew service operation.
    /// </summary>
    [Serializable]
    public class CarrierCreateNewInputMsg
    {
        public CarrierData NewCarrier;

        public CarrierCreateNewInputMsg()
        {
        }
    }
}
