/*
 * Picks how a carrier dealer code is displayed. System codes get the system color, and the active
 * check only matters for non-system codes. The code's system flag is passed through as the
 * setting's third argument.
 */
using MelreVex.Wireless.Business2.ServicePlanManagements;
using System.Drawing;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Presentations {

    public class CarrierDealerCodePresentation : ObjectUserPresentationBase {
        public CarrierDealerCodePresentation() : base(typeof(MelreVex.Wireless.Business2.ServicePlanManagements.CarrierDealerCode)) {
        }

        protected override ObjectUserPresentationSetting GetObjectSettings(object obj) {
            var carrierDealerCode = (CarrierDealerCode)obj;
            var color = Color.Black;

            var isSystem = carrierDealerCode.IsSystem;
            // IsSystem is tested before IsActive, so an inactive system code still shows in green
            // rather than gray.
            var foreColor = carrierDealerCode.IsSystem ? GeneralColorDefines.System :
                    carrierDealerCode.IsActive ? GeneralColorDefines.Active : GeneralColorDefines.NotActive;
            return new ObjectUserPresentationSetting(foreColor, null, isSystem);
        }
    }
}
