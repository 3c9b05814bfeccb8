using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Enterprise.Tests.Start;
using MelreVex.Wireless.Client;
using ValnoLia.Client.Opos;

namespace Enterprise.Tests.Server
{
    // The terminal's receipt printer for the prints' tests: the stand-in queue of
    // stubs/ReceiptPrinter/queue.sh (a CUPS scheduler in a temp folder, started once a run, ended
    // with it), named in the POS equipment file as the receipt printer's Windows printer. Mono's
    // PrintDocument prints through CUPS; the queue keeps the PostScript page it is sent.
    internal static class ReceiptQueue
    {
        private static string folder;

        // CUPS keeps its server per thread: the test's thread, which prints, is pointed at the queue.
        [DllImport("libcups.so.2")]
        private static extern void cupsSetServer(string server);

        // Runs the print with the queue as the terminal's receipt printer and gives the lines of the
        // page the queue was sent, their padding closed up to one space.
        internal static List<string> Printed(Action print)
        {
            if (folder == null)
            {
                folder = Path.Combine(Path.GetTempPath(), "receipt-" + Guid.NewGuid().ToString("N"));
                using (var start = Process.Start(new ProcessStartInfo("bash", "'" + Path.Combine(ActionMapTests.Root, "stubs", "ReceiptPrinter", "queue.sh") + "' '" + folder + "'") { UseShellExecute = false }))
                {
                    start.WaitForExit();
                    if (start.ExitCode != 0)
                    {
                        throw new InvalidOperationException("The receipt printer's queue did not start; see " + folder);
                    }
                }
                var cupsd = Process.GetProcessById(int.Parse(File.ReadAllText(Path.Combine(folder, "pid")).Trim()));
                AppDomain.CurrentDomain.ProcessExit += (s, e) =>
                {
                    cupsd.Kill();
                    cupsd.WaitForExit(10000);
                    Directory.Delete(folder, true);
                };
            }
            Environment.SetEnvironmentVariable("CUPS_SERVER", Path.Combine(folder, "sock"));
            cupsSetServer(Path.Combine(folder, "sock"));
            var printed = Path.Combine(folder, "printed");
            File.Delete(printed);
            var equipmentPath = PosEquipmentInfo.FilePath;
            var printer = Config.GetConfigurationParameter("POSEquipmets.Printer");
            var equipment = Path.GetTempFileName();
            File.WriteAllText(equipment, "<POSEquipment><ReceiptPrinters><ReceiptPrinter><Name>Windows Configured Printer</Name><PortInfo>receipt</PortInfo></ReceiptPrinter></ReceiptPrinters></POSEquipment>");
            try
            {
                PosEquipmentInfo.FilePath = equipment;
                Screens.Set("POSEquipmets.Printer", "Windows Configured Printer");
                print();
                Screens.Until(() => File.Exists(printed) && File.ReadAllText(printed).Contains("%%EOF"), "the receipt printer's page");
            }
            finally
            {
                PosEquipmentInfo.FilePath = equipmentPath;
                Screens.Set("POSEquipmets.Printer", printer);
                File.Delete(equipment);
            }
            // Cairo's PostScript draws a line's text as one TJ array of its characters' strings
            // (Latin-1, others in octal).
            return Regex.Matches(File.ReadAllText(printed), @"\[(.*?)\]\s*TJ", RegexOptions.Singleline).Cast<Match>()
                .Select(line => Regex.Replace(string.Concat(Regex.Matches(line.Groups[1].Value, @"\(((?:\\.|[^\\)])*)\)").Cast<Match>()
                    .Select(s => Regex.Replace(s.Groups[1].Value, @"\\([0-7]{1,3}|.)", c => char.IsDigit(c.Groups[1].Value[0]) ? ((char)Convert.ToInt32(c.Groups[1].Value, 8)).ToString() : c.Groups[1].Value)))
                    .Trim(), " +", " ")).ToList();
        }
    }
}
