using ValnoLia.Localization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using MelreVex.Configuration.Core;
using MelreVex.Configuration.Core.UIP;
using wireless.exchange.Configuration;

namespace MelreVex.Configuration.UIP.Common
{
    /// <summary>
    /// Delegado para a notificação de <see cref="ConfigurationNode"/> alterado <see cref="ConfigurationScreenForm"/>
    /// </summary>
    public delegate void ConfigurationExplorerSelectedChangedEventHandler(ConfigurationNode node);
}
