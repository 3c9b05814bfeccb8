/*
 * Area-scoped scheduling setting stored as the string "Active"; the class has no access modifier,
 * so it is internal.
 */
using cfg.core;

namespace wireless.configuration
{
    /// <summary>
    /// <----EmployeeScheduling------>
    /// </summary>
    [ConfigurationParameter(Scope=ScopeType.Area)]
    class EmployeeScheduling
    {
        public string Activation = "Active";
    }
}
