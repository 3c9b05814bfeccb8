using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Start;
using MelreVex.Wireless.Client;
using ValnoLia.Client.ScannedDocuments;
using ValnoLia.Contract.ScannedDocuments;
using Xunit;

namespace Enterprise.Tests.BackOffice
{
    // J52: opening a customer's scanned files fetches them from the company's FTP server; the
    // FileProcessor checks the server setting first and, where it is not set (as before a
    // sign-in, when the company's settings are not loaded), says so and queues nothing.
    public class ScannedDocumentsTests
    {
        [Fact]
        public void OpenCustomerFileAsksForTheFtpServerSetting()
        {
            var main = Screens.Main;
            var shown = new List<string>();
            var timer = new Timer { Interval = 20 };
            timer.Tick += (sender, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog != null)
                {
                    shown.Add(Screens.Describe(dialog));
                    dialog.Close();
                }
            };
            timer.Start();
            try
            {
                new FileProcessor().OpenCustomerFile(new FileMetaDataSchema.FileMetaDataRow[0], null, null);
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Equal(new[] { "System.Windows.Forms.MessageBox+MessageBoxForm: " + ResManager.DefaultMessageCaption + ": " + ResManager.GetString(ResourceMessage.ErDepFtpServerSetCorrectlyMessage) }, shown);
        }
    }
}
