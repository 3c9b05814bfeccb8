/*
 * A module initializer whose initializing hook runs the counter setup step, and key_CategoryName
 * holds the performance counter category name.
 */
using MelreVex.Was.Core.Security;

namespace MelreVex.Was.Core.PerformanceCounters
{
    public class PerformanceCounterInitializer : ModuleInitializerBase
    {
        #region Constant Declarations
        public const string key_CategoryName = "Wireless Application Server";
        #endregion

        public override void OnInitializing()
        {
            InitializeCounters();
        }

        private void InitializeCounters()
        {
        }
    }
}
