/*
 * Base for startup modules. DoInitializeModules loads core configuration, then walks the
 * configured initializers in order and calls Initialize on each one. Initialize replaces the
 * install context with one built from the command-line arguments and then runs the subclass's
 * OnInitializing.
 */
using System;
using System.Configuration.Install;
using System.Resources;
using MelreVex.Was.Core.Configuration;

namespace MelreVex.Was.Core
{
    public class ModuleInitializerBase : IModuleInitilizer
    {
        InstallContext _configurationContext;

        public ModuleInitializerBase()
        {
            _configurationContext = new InstallContext();
        }

        public InstallContext ConfigurationContext
        {
            get { return _configurationContext; }
        }

        static InstallContext CreateConfigurationContext(string[] args)
        {
            // Copies args so later changes to the caller's array do not reach the context; the log
            // file is named after the AppDomain's friendly name.
            string[] _args = new string[args.Length];
            args.CopyTo(_args, 0);
            return new InstallContext(String.Format("{0}.trace.log", AppDomain.CurrentDomain.FriendlyName), _args);
        }

        void IModuleInitilizer.Initialize(string[] args)
        {
            _configurationContext = CreateConfigurationContext(args);
            OnInitializing();
        }

        public virtual void OnInitializing()
        {
        }

        public static void DoInitializeModules(string[] args)
        {
            CoreConfiguration.Configure();
            foreach (InitializerElement ie in CoreConfiguration.Global.SectionModules.Initializers)
            {
                var initializer = ie.GetModuleInitilizer();
                // Elements that yield no initializer are skipped.
                if (initializer != null)
                    initializer.Initialize(args);

            }
        }
    }
}
