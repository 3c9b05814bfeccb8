/*
 * Loads the extension assembly from the application folder, if it is there, and uses MEF to fill
 * the CRM and activation extension imports on the new instance. Composition runs once, from the
 * constructor, so the properties are set as soon as the instance exists, or stay null when the
 * assembly file is missing.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Reflection;
using ValnoLia.Contract.Extensions.DocumentFramework.CRM;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;

namespace ValnoLia.Client.CRM
{
    internal class ExtensionBuilder
    {

        /// <summary>
        /// Filled by Compose from the extension catalog; null if composition did not run.
        /// </summary>
        [Import]
        public ICRMExtension CRMExtension { get; set; }

        [Import]
        public IActivationModuleExtension ActivationExtension { get; set; }

        public CompositionContainer _container;
        public ExtensionBuilder()
        {
            Compose();

        }
        private void Compose()
        {
            // The file name is resolved against the application folder. If the file is
            // absent, nothing is composed and both imports and _container stay null.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                // The catalog holds every exported part in that assembly; Compose throws unless
                // each Import finds exactly one matching export.
                var container = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                CompositionBatch compositionBatch = new CompositionBatch();
                // Adding this instance as a part lets the container set its Import properties in
                // place.
                compositionBatch.AddPart(this);
                _container = new CompositionContainer(container);
                _container.Compose(compositionBatch);
            }
        }

    }
}
