using wireless.exchange.Configuration;

namespace cfg.uip.common
{
    /// <summary>
    /// Classe de processamento do ecrã.
    /// </summary>
    public class ConfigurationScreenProcess
    {
        #region Constructor
        /// <summary>
        /// Constrói uma instância da classe.
        /// </summary>
        public ConfigurationScreenProcess()
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Mostra o ecrã de configurações.
        /// </summary>
        public void ShowConfigurationScreen()
        {
			// The form is disposed as soon as the modal dialog closes; ShowDialog blocks until
			// then and uses the application main form as owner.
			using (MelreVex.Configuration.UIP.Common.ConfigurationScreenForm configuration = new MelreVex.Configuration.UIP.Common.ConfigurationScreenForm(0))
			{
				configuration.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
			}
		}

        #endregion
    }
}
