/*
 * Wires four service interfaces to their implementations on the shared SimpleInjector container,
 * each transient, then verifies the whole configuration.
 */
using ValnoLia.Client.Launcher;
using ValnoLia.Client.BillPayment.Services;
using ValnoLia.Documents.UI.Service;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Client.Interfaces;
using SimpleInjector;
using WirelessClient.Manage.Accounts;
using ValnoLia.Client.Interfaces;

namespace ValnoLia.Client.Launcher
{
    public class MainFrameFormBootstrapper
    {
        public static void Bootstrap()
        {
            var c = SimpleInjectorContainer.Instance;
            // Transient lifestyle gives each resolve a new instance.
            c.Register<IServiceHelper, ServiceHelper>(Lifestyle.Transient);
            c.Register<IWizardUrlBuilder, WizardUrlBuilder>(Lifestyle.Transient);
            c.Register<IActivationEsnChangeScreenFactory, ActivationEsnChangeScreenFactory>(Lifestyle.Transient);
            c.Register<IOidcClient, ValnoLia.Client.OidcClient.Client>(Lifestyle.Transient);

            // Verify builds every registration and throws if any dependency cannot be resolved,
            // which also locks the container, so any further registrations must go above this
            // call.
            c.Verify();
        }
    }
}
