using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Documents.SerialInventoryScanner;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Components.WorkCenter;
using Xunit;

namespace Enterprise.Tests.Inventory
{
    // J67: a receiving document's serial product opens 095's serial scanner with its purchase order
    // driver, as POGrid opens it: the screen takes the product's serial field and stock from the server,
    // a serial already in stock is refused (its message answered), a new one is checked there and handed
    // to the caller when the screen is confirmed.
    public class SerialScanningLoggedOnTests
    {
        [Fact]
        public void AReceivedSerialIsCheckedAndHandedToTheDocument()
        {
            LoggedOn.As("manager", "manager-pass");
            refusals.Clear();
            WasHost.Sql("REPLACE INTO ps_Products (ID, UPC, ShortDescription, InventoryType) VALUES (2267, 'SER-2267', 'Scanned phone', 1)");
            WasHost.Sql("DELETE FROM inv_ProductSerialInfo WHERE ProductID = 2267");
            WasHost.Sql("INSERT INTO inv_ProductSerialInfo (ProductID, SerialID, Label, IsPrimary, Description) VALUES (2267, UUID(), 'IMEI', 1, 'IMEI')");
            WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2267");
            WasHost.Sql("INSERT INTO inv_Stock (StoreID, BinID, ProductID, Serial, Quantity) VALUES (@Store, 1, 2267, 'IMEI-OLD-2267', 1)", ("Store", LoggedOn.HomeStore));
            var receiving = (PurchaseOrderReceiving)DocumentFactory.NewWirelessDocument(WorkCenterDictionary.GetDocumentTypeForDocTypeID(2), out _);
            var detail = ReceivingDetail.NewReceivingDetail();
            detail.ProductID = 2267;
            receiving.Details.Add(detail);
            DataTable serials = null;
            var scanner = new SerialScanner();
            scanner.OnGetSerialNumbersEvent += (line, table) => serials = table;
            try
            {
                using (var scanned = Screens.While(() => scanner.OpenScanner(detail, 1, 2267, "Scanned phone", LoggedOn.HomeStore, null), Scan))
                    Assert.Single(scanned.Dialogs);
                Assert.Equal("IMEI-NEW-2267", serials.Rows.Cast<DataRow>().Single()["Serial"]);
                Assert.Single(refusals);
            }
            finally
            {
                // The product and its stocked serial are this test's own: the product and stock lists of later tests don't show them.
                WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2267");
                WasHost.Sql("DELETE FROM inv_ProductSerialInfo WHERE ProductID = 2267");
                WasHost.Sql("DELETE FROM ps_Products WHERE ID = 2267");
            }
        }

        static readonly System.Collections.Generic.List<string> refusals = new System.Collections.Generic.List<string>();

        // The serials typed in the screen's new row, then OK.
        static bool Scan(Form dialog)
        {
            var screen = Assert.IsType<SerialScannerScreen>(dialog);
            var table = (DataTable)screen.Grid.DataSource;
            table.Rows.Add(table.NewRow());
            // The refusal's message shows while this handler runs: a timer of its own answers it (a box on
            // another thread, e.g. a screen's worker's error, is not it).
            var answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                var message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f != screen && !f.InvokeRequired);
                if (message == null)
                    return;
                answer.Stop();
                refusals.Add(Screens.Describe(message));
                message.Close();
            };
            answer.Start();
            screen.Grid.Rows[0].Cells["Serial"].SetValue("IMEI-OLD-2267", false);
            answer.Stop();
            answer.Dispose();
            screen.Grid.Rows[0].Cells["Serial"].SetValue("IMEI-NEW-2267", false);
            screen.GetType().GetMethod("btnOK_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(screen, new object[] { null, EventArgs.Empty });
            if (screen.Visible)
                screen.Close();
            return true;
        }
    }
}
