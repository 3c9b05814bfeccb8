/*
 * Reads the system.serviceModel section group from the running executable's configuration file,
 * opening that file again on each call; GetBindingConfig returns only the bindings section of that
 * group.
 */
using System.ServiceModel.Configuration;
using System.Configuration;

namespace RALDATIA.Wcf
{
    /// <summary>
    /// Конфиг для сервис моделей.
    /// </summary>
    public static class ServiceModelConfiger
    {
        public static ServiceModelSectionGroup GetServiceModelConfig()
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            var group = ServiceModelSectionGroup.GetSectionGroup(config);

            return group;
        }

        public static BindingsSection GetBindingConfig()
        {
            return GetServiceModelConfig().Bindings;
        }
    }
}
