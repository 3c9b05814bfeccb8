using System;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using ValnoLia.Documents.Processes.Invoicing;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Components.Document.Invoicing;
using ValnoLia.Documents.UI.Components.WorkCenter;
using Xunit;

namespace Enterprise.Tests.Inventory
{
    // J45: a new sale order of the invoicing process asks for its customer in the invoicing customer
    // chooser (a FormBase semi-modal dialog in the MDI area); an empty search is refused, the customer
    // found at the server is the order's, and the order is kept with it.
    public class InvoicingLoggedOnTests
    {
        [Fact]
        public void ASaleOrderTakesTheChosenCustomerAndIsKept()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("REPLACE INTO customers (CustomerID, AccountType, FirstName, LastName) VALUES (4501, 'P', 'Ivy', 'Invoiced')");
            var type = WorkCenterDictionary.GetDocumentTypeForDocTypeID(24);
            var order = (InvoicingDocument)DocumentFactory.NewWirelessDocument(type, out var locked);
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var chooser = Application.OpenForms.OfType<InvoicingCustomerChooser>().FirstOrDefault(f => f.Visible);
                if (chooser == null)
                    return;
                timer.Stop();
                try
                {
                    // A search with the filter cleared (it opens with "*") is refused with a message; the
                    // customer is found by the start of the last name and taken.
                    var filter = Screens.Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(chooser, "teFiler");
                    filter.Text = " ";
                    Screens.Call(chooser, "btnSearch_Click", null, EventArgs.Empty);
                    filter.Text = "Invoic";
                    Screens.Call(chooser, "btnSearch_Click", null, EventArgs.Empty);
                    Screens.Call(chooser, "btnOK_Click", null, EventArgs.Empty);
                }
                finally
                {
                    if (!chooser.IsDisposed && chooser.Visible)
                        chooser.Close();
                }
            };
            timer.Start();
            try
            {
                using (var opened = Screens.While(() => DocumentFactory.OpenDocumentEditor(order, type, locked)))
                {
                    Assert.EndsWith("Please, enter information to search", Assert.Single(opened.Dialogs));
                    Assert.Equal(4501, order.ReceiverCode);
                    Assert.Equal("Invoiced, Ivy", order.ReceiverName);
                    Assert.IsType<WirelessDocumentSimpleForm>(opened.Windows.Single());
                    DocumentFactory.SaveWirelessDocument(order);
                }
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
                // The customer is this test's own: the customer lists of later tests don't show it.
                WasHost.Sql("DELETE FROM customers WHERE CustomerID = 4501");
            }
            var row = WasHost.Sql("SELECT DocumentTypeID, ReceiverID FROM inv_Documents WHERE ID = @ID", ("ID", order.ID.ToString())).Tables[0].Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal(24, Convert.ToInt32(row["DocumentTypeID"]));
            Assert.Equal(4501, Convert.ToInt32(row["ReceiverID"]));
        }
    }
}
