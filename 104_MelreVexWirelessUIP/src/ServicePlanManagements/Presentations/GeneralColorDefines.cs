/*
 * Holds the shared foreground colors the presentations pick from: green for system items, black
 * for active, gray for inactive.
 */
using System.Drawing;
namespace MelreVex.Wireless.UIP.ServicePlanManagements.Presentations {
    public class GeneralColorDefines {
        /// <summary>
        /// The private constructor stops instances from being created, so only the static fields
        /// are used.
        /// </summary>
        private GeneralColorDefines() {
        }
        public static Color System = Color.Green;
        public static Color Active = Color.Black;
        public static Color NotActive = Color.Gray;
    }
}
