/*
 * Fills the page's two imported extensions through MEF, but only when Client.Extensions.dll is in
 * the application base directory; otherwise both stay null, which the constructor checks for.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using ValnoLia.Contract.Extensions.DocumentFramework.CRM;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;

namespace ValnoLia.Client.CRM.TemplateWizard
{
	partial class CustomerTypePage
	{
        private CompositionContainer _container;

        /// <summary>
        /// A plain Import needs exactly one matching export in the catalog, or Compose throws.
        /// </summary>
        [Import]
        private ICRMExtension CRMExtension { get; set; }

        [Import]
        private IActivationModuleExtension ActivationExtension { get; set; }

		private void Compose()
		{
            if (System.IO.File.Exists(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                var catalog = new AssemblyCatalog(System.Reflection.Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));

                var batch = new CompositionBatch();
                batch.AddPart(this);

                _container = new CompositionContainer(catalog);
                // The container is captured in a local so the Disposed handler disposes this same
                // instance.
                var container = _container;
                Disposed += (sender, e) => container.Dispose();
                _container.Compose(batch);
            }

		}
	}
}
