/*
 * Chooses and shows one of three About screens. When an extension assembly sits in the application
 * folder, it is loaded and composed to fill the imported Extension. A composed extension supplies
 * its own WPF screen, and a composition without one falls back to a web-based About dialog.
 * Without the assembly, the standard WPF screen is used. Each ShowAboutScreen call builds a fresh
 * facade and disposes its composition container at the end.
 */
using ValnoLia.Contract.Extensions.Wireless.UIP.About;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Reflection;
using WirelessClient.WPF;

namespace WirelessClient.WPF
{
    public class AboutScreenFacade
    {
        CompositionContainer _container;
        public AboutScreenFacade()
        {
            // The path is absolute, so the extension assembly is looked for in the application
            // folder.
            if (File.Exists(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                try
                {
                    // Set first, so a rejected composition leaves this fallback mode; only a
                    // filled Extension upgrades it to WhiteLabel.
                    _mode = Mode.WhiteLabelNoAbout;
                    AssemblyCatalog catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                    CompositionBatch batch = new CompositionBatch();
                    batch.AddPart(this);
                    _container = new CompositionContainer(catalog);
                    // Composing a batch that holds this object satisfies its Import; a rejection
                    // is swallowed and leaves Extension null, while other exceptions, such as a
                    // failed assembly load, propagate.
                    _container.Compose(batch);

                }
                catch (ChangeRejectedException)
                {
                }
                if (Extension != null)
                {
                    _mode = Mode.WhiteLabel;
                }
            }
            // Still without a value only when the extension assembly file was not found.
            if (!_mode.HasValue)
            {
                _mode = Mode.WirelessStandard;
            }
        }

        [Import]
        IAboutScreenExtension Extension { get; set; }

        public static void ShowAboutScreen()
        {
            AboutScreenFacade screenController = new AboutScreenFacade();
            System.Windows.Controls.UserControl screenUserInterface = null;

            AboutScreenViewModel viewModel = new AboutScreenViewModel();

            switch (screenController._mode)
            {
                case Mode.WirelessStandard:
                    screenUserInterface = new AboutScreenControl { DataContext = viewModel };
                    AboutScreenContainer container = new AboutScreenContainer();
                    container.ElementHost.Child = screenUserInterface;
                    // The standard screen takes its window title from the view model, while the
                    // extension screen keeps the container's default title.
                    container.Text = viewModel.ScreenTitle;
                    container.ShowDialog();
                    container.Dispose();
                    break;
                case Mode.WhiteLabel:
                    screenUserInterface = screenController.Extension.GetAboutScreen(viewModel);
                    AboutScreenContainer extendedAboutContainer = new AboutScreenContainer();
                    extendedAboutContainer.ElementHost.Child = screenUserInterface;
                    extendedAboutContainer.ShowDialog();
                    break;
                case Mode.WhiteLabelNoAbout:
                    AboutScreenWeb web = new AboutScreenWeb();
                    web.ShowDialog();
                    break;

            }
            if (screenController._container != null)
            {
                screenController._container.Dispose();
            }
        }

        #region Mode


        enum Mode
        {
            WirelessStandard,
            WhiteLabel,
            WhiteLabelNoAbout
        }

        /// <summary>
        /// Null until the constructor picks a mode; the constructor always leaves it set.
        /// </summary>
        Mode? _mode = null;
        #endregion

    }
}
