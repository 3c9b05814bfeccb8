/*
 * Area-scoped flag for whether upgrades are allowed, plus a text value kept under the name
 * PricingMode.
 */
using cfg.core;

namespace wireless.configuration
{
    [ConfigurationParameter(Scope = ScopeType.Area)]
    public class ApplicationUpgrade
    {
        public bool Allowed = true;
        public string PricingMode = "UpgradeAlertText";
    }
}
