using System.IO;
using MelreVex.Configuration.Core.UIP;
using ValnoLia.Client.Opos;
using wireless.configuration.uip.Terminal;
using Xunit;

namespace Enterprise.Tests.Shell
{
    // J106: the terminal's registered POS equipment (which the pole display and the receipt
    // printer dialogs read): the terminal's own settings file names the pole display, else the
    // shared POS equipment file does, else there is none.
    public class PosEquipmentTests
    {
        [Fact]
        public void TheTerminalsPoleDisplayOverridesTheSharedOne()
        {
            var sharedPath = PosEquipmentInfo.FilePath;
            var terminal = Path.GetTempFileName();
            var shared = Path.GetTempFileName();
            File.WriteAllText(shared, "<POSEquipment><PoleDisplay><Name>Logic Controls PD3000</Name><Port>COM2</Port></PoleDisplay></POSEquipment>");
            File.WriteAllText(terminal, "<NewDataSet><POSEquipment><PoleDisplay><Name>Epson DM-D110</Name><Port>COM5</Port></PoleDisplay></POSEquipment></NewDataSet>");
            try
            {
                PosEquipmentInfo.FilePath = shared;
                ConfigurationExplorerConfig.LocalFilePath = terminal;
                var registered = RegisteredPOSEquipments.Create();
                Assert.Equal("Epson DM-D110", registered._PoleDisplayModel);
                Assert.Equal("COM5", registered._PoleDisplayPort);

                File.WriteAllText(terminal, "<NewDataSet />");
                Assert.Equal("COM2", RegisteredPOSEquipments.Create()._PoleDisplayPort);

                PosEquipmentInfo.FilePath = Path.Combine(Path.GetTempPath(), "no-such-equipment.xml");
                Assert.Equal("None", RegisteredPOSEquipments.Create()._PoleDisplayModel);
            }
            finally
            {
                // Unset again: the path is found afresh when next read.
                ConfigurationExplorerConfig.LocalFilePath = null;
                PosEquipmentInfo.FilePath = sharedPath;
                File.Delete(terminal);
                File.Delete(shared);
            }
        }
    }
}
