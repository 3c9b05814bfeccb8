using System.IO;
using System.Linq;
using System.Xml.Serialization;

using ValnoLia.Client.Modules.BillPayment.QTool.Models;

namespace ValnoLia.Client.BillPayment.QTool.Providers
{
    /// <summary>
    /// Reads the dealer fee settings of an external service ("Settings" XML of "Action"
    /// elements, the DEALER_FEE_SETTINGS property).
    /// </summary>
    public class FeeSettingsProvider
    {
        /// <summary>
        /// The fees of the settings that are to be included; empty settings give none.
        /// </summary>
        public FeeModel[] GetActiveFees(string settingsXml)
        {
            if (string.IsNullOrWhiteSpace(settingsXml))
            {
                return new FeeModel[0];
            }

            XmlSerializer serializer = new XmlSerializer(typeof(FeeModelsContainer));
            FeeModelsContainer container;
            using (StringReader reader = new StringReader(settingsXml))
            {
                container = (FeeModelsContainer)serializer.Deserialize(reader);
            }

            return container.ModelsList.Where(x => x.IncludeFee).ToArray();
        }
    }
}
