using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Documents.SerialInventoryScanner;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.UI.Components.WorkCenter;
using Xunit;

namespace Enterprise.Tests.Inventory
{
    // J67: a receiving's serial product line opens 095's serial scanner from the receiving's grid (POGrid, its
    // line's quantity) with its purchase order driver: the screen takes the product's serial field and stock from
    // the server, a serial already in stock is refused (its message answered), a new one is checked there and
    // lands on the line when the screen is confirmed.
    public class SerialScanningLoggedOnTests
    {
        [Fact]
        public void AReceivedSerialIsCheckedAndLandsOnTheLine()
        {
            LoggedOn.As("manager", "manager-pass");
            refusals.Clear();
            WasHost.Sql("REPLACE INTO ps_Products (ID, UPC, ShortDescription, InventoryType) VALUES (2267, 'SER-2267', 'Scanned phone', 2)");
            WasHost.Sql("DELETE FROM inv_ProductSerialInfo WHERE ProductID = 2267");
            WasHost.Sql("INSERT INTO inv_ProductSerialInfo (ProductID, SerialID, Label, IsPrimary, Description) VALUES (2267, UUID(), 'IMEI', 1, 'IMEI')");
            WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2267");
            WasHost.Sql("INSERT INTO inv_Stock (StoreID, BinID, ProductID, Serial, Quantity) VALUES (@Store, 1, 2267, 'IMEI-OLD-2267', 1)", ("Store", LoggedOn.HomeStore));
            var receiving = (PurchaseOrderReceiving)DocumentFactory.NewWirelessDocument(WorkCenterDictionary.GetDocumentTypeForDocTypeID(2), out _);
            receiving.SenderID = 10;
            receiving.ReceiverID = LoggedOn.HomeStore;
            receiving.DocumentStatusID = 1; // a draft, as the editor saves it
            ((ValnoLia.Documents.CommodityWirelessDetail)receiving.Details.AddNew()).ProductID = 2267;
            try
            {
                using (var saved = Screens.While(() => DocumentFactory.SaveWirelessDocument(receiving)))
                    Assert.Empty(saved.Dialogs);
                using (var editor = Screens.While(() => DocumentFactory.OpenDocumentEditor(receiving.ID)))
                {
                    Assert.Empty(editor.Dialogs);
                    var grid = All(editor.Windows.Single()).OfType<POGrid>().Single();
                    var row = grid.Rows.Cast<UltraGridRow>().Single(r => Equals(r.Cells["ProductID"].Value, 2267));
                    // The line's quantity, as typed: the grid opens the scanner semi-modal in the editor (FormBase.ShowModal).
                    Assert.Empty(Screens.While(() => row.Cells["Quantity"].SetValue(1, false)).Dialogs);
                    Scan(Application.OpenForms.OfType<SerialScannerScreen>().Single());
                    Assert.Equal("IMEI-NEW-2267", grid.Document.Details.Single(d => d.ProductID == 2267).SerialList.Cast<ValnoLia.Documents.SerialProduct>().Single().Serial1);
                    Assert.Single(refusals);
                    using (Screens.While(() => editor.Windows.Single().Close(), NotSaved))
                        Assert.True(editor.Windows.Single().IsDisposed);
                }
            }
            finally
            {
                // The product, its stocked serial and the receiving are this test's own: the product and stock lists of later tests don't show them.
                WasHost.Sql("DELETE FROM inv_Documents WHERE ID = @ID", ("ID", receiving.ID.ToString()));
                WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2267");
                WasHost.Sql("DELETE FROM inv_ProductSerialInfo WHERE ProductID = 2267");
                WasHost.Sql("DELETE FROM ps_Products WHERE ID = 2267");
            }
        }

        // The editor's close: its save confirmation's Don't save.
        static bool NotSaved(Form dialog)
        {
            Screens.Call(Assert.IsType<ValnoLia.Documents.UI.Components.Document.Forms.SaveConfirmationForm>(dialog), "buttonNotSave_Click", null, EventArgs.Empty);
            return true;
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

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
