/*
 * Picks how a carrier is displayed from its active flag alone: black when active, gray otherwise.
 */
using MelreVex.Wireless.Business2.ServicePlanManagements;
using System.Drawing;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Presentations {
    public class CarrierPresentation : ObjectUserPresentationBase {
        public CarrierPresentation() : base(typeof(MelreVex.Wireless.Business2.ServicePlanManagements.Carrier)) {
        }

        protected override ObjectUserPresentationSetting GetObjectSettings(object obj) {
            var carrier = (Carrier)obj;
            var color = Color.Black;

            // Unlike dealer codes, the third argument here is always false, whatever the carrier's
            // state.
            return new ObjectUserPresentationSetting(carrier.IsActive ? GeneralColorDefines.Active :
                GeneralColorDefines.NotActive, null, false);
        }
    }
}
