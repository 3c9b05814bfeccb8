using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.Processes.Invoicing;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Components.Document.Invoicing;
using ValnoLia.Documents.UI.Components.WorkCenter;
using Xunit;

namespace Enterprise.Tests.Inventory
{
    // J45: a new sale order of the invoicing process asks for its customer in the invoicing customer
    // chooser (a FormBase semi-modal dialog in the MDI area); an empty search is refused, the customer
    // found at the server is the order's, a product typed into its grid's entry row is its line, and the
    // order posted from its toolbar is kept with both. An invoice takes the customer's open sale orders
    // (its Select Parents tool) as its parents and their lines as its own.
    public class InvoicingLoggedOnTests
    {
        [Fact]
        public void ASaleOrderTakesTheChosenCustomerAndIsPosted()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("REPLACE INTO customers (CustomerID, AccountType, FirstName, LastName) VALUES (4501, 'P', 'Ivy', 'Invoiced')");
            WasHost.Sql("REPLACE INTO ps_Products (ID, UPC, ShortDescription, RetailSalePrice, InventoryType) VALUES (4511, 'INV-4511', 'Invoiced case', 12.50, 1)");
            var type = WorkCenterDictionary.GetDocumentTypeForDocTypeID(24);
            var order = (InvoicingDocument)DocumentFactory.NewWirelessDocument(type, out var locked);
            try
            {
                // A search with the filter cleared (it opens with "*") is refused with a message; the
                // customer is found by the start of the last name and taken.
                using (var opened = Choosing(() => DocumentFactory.OpenDocumentEditor(order, type, locked), " ", "Invoic"))
                {
                    Assert.EndsWith("Please, enter information to search", Assert.Single(opened.Dialogs));
                    Assert.Equal(4501, order.ReceiverCode);
                    Assert.Equal("Invoiced, Ivy", order.ReceiverName);
                    var form = Assert.IsType<WirelessDocumentSimpleForm>(opened.Windows.Single());
                    // The product's code typed into the grid's entry row, then its quantity; posted from the toolbar.
                    var grid = Screens.Field<ValnoLia.Documents.UI.Components.Document.Control.Grid.DetailsGridControl>(form.ContainerControl.Viewer, "detailsGridControl").GridControl;
                    var view = Screens.Descendants(grid).OfType<DataGridView>().Single();
                    using (var typed = Screens.While(() => Type(view, view.NewRowIndex, "Lookup", "4511")))
                        Assert.Empty(typed.Dialogs);
                    using (Screens.While(() => Type(view, view.NewRowIndex - 1, "Quantity", "2")))
                        Assert.Equal(2, order.Details.Single().Quantity);
                    var post = Screens.Descendants(form).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Text == "Post");
                    using (var posted = Screens.While(post.PerformClick))
                        Assert.EndsWith("the document has been posted.", Assert.Single(posted.Dialogs));
                }
            }
            finally
            {
                // The customer is this test's own: the customer lists of later tests don't show it.
                WasHost.Sql("DELETE FROM customers WHERE CustomerID = 4501");
            }
            var row = WasHost.Sql("SELECT DocumentTypeID, DocumentStatusID, ReceiverID FROM inv_Documents WHERE ID = @ID", ("ID", order.ID.ToString())).Tables[0].Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal(new[] { 24, 2 }, new[] { Convert.ToInt32(row["DocumentTypeID"]), Convert.ToInt32(row["DocumentStatusID"]) });
            Assert.Equal(4501, Convert.ToInt32(row["ReceiverID"]));
            var line = ((InvoicingDocument)DocumentFactory.OpenDocument(order.ID)).Details.Single();
            Assert.Equal(4511, line.ProductID);
            Assert.Equal(2, line.Quantity);
            Assert.Equal(12.50m, line.Cost);
        }

        [Fact]
        public void AnInvoiceTakesTheCustomersOpenSaleOrdersAsParents()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("REPLACE INTO customers (CustomerID, AccountType, FirstName, LastName) VALUES (4502, 'P', 'Ida', 'Parented')");
            WasHost.Sql("REPLACE INTO ps_Products (ID, UPC, ShortDescription, RetailSalePrice, InventoryType) VALUES (4512, 'INV-4512', 'Invoiced charger', 20, 1)");
            // Two open (posted) sale orders of the customer, one line each.
            var orders = new[] { 1, 3 }.Select(quantity =>
            {
                var order = (InvoicingDocument)DocumentFactory.NewWirelessDocument(WorkCenterDictionary.GetDocumentTypeForDocTypeID(24), out _);
                order.SenderID = LoggedOn.HomeStore;
                order.ReceiverID = order.ReceiverCode = 4502;
                var line = ValnoLia.Documents.DocumentFactory.NewInvoicingDetail(order);
                order.Details.Add(line);
                line.ProductID = 4512;
                line.Quantity = quantity;
                line.Cost = 20;
                order.DocumentStatusID = (int)ValnoLia.Documents.WirelessDocumentStatuses.edsPosted;
                DocumentFactory.SaveWirelessDocument(order);
                return order;
            }).ToList();
            var type = WorkCenterDictionary.GetDocumentTypeForDocTypeID(25);
            var invoice = (InvoicingDocument)DocumentFactory.NewWirelessDocument(type, out var locked);
            try
            {
                using (var editor = Screens.While(() => DocumentFactory.OpenDocumentEditor(invoice, type, locked)))
                {
                    var viewer = (InvoicingViewer)editor.Windows.OfType<WirelessDocumentSimpleForm>().Single().ContainerControl.Viewer;
                    // The invoice's customer, then its tool: the chooser lists the customer's open orders, all taken.
                    using (var chosen = Choosing(() => Screens.Call(viewer, "teCustomer_EditorButtonClick", null, null), "Parent"))
                        Assert.Empty(chosen.Dialogs);
                    Assert.Contains("SelectParentDocs", viewer.GetToolbarButtons());
                    Assert.True(viewer.IsToolEnable("SelectParentDocs"));
                    using (var chosen = Choosing(() => viewer.OnClickCustomTool("SelectParentDocs")))
                        Assert.Empty(chosen.Dialogs);
                    Assert.Equal(orders.Select(o => o.DocumentNumber).OrderBy(n => n), listed.OrderBy(n => n));
                    Assert.Equal(4502, invoice.ReceiverCode);
                    DocumentFactory.SaveWirelessDocument(invoice);
                    // Invoiced in full, the orders are closed: the chooser offers them no more.
                    Assert.All(orders, o => Assert.Equal(4, Convert.ToInt32(WasHost.Sql("SELECT DocumentStatusID FROM inv_Documents WHERE ID = @ID", ("ID", o.ID.ToString())).Tables[0].Rows[0][0])));
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM customers WHERE CustomerID = 4502");
                // The orders are this test's own: later choosers of open sale orders don't list them.
                WasHost.Sql("UPDATE inv_Documents SET DocumentStatusID = 4 WHERE DocumentTypeID = 24 AND ReceiverID = 4502");
            }
            var kept = (InvoicingDocument)DocumentFactory.OpenDocument(invoice.ID);
            Assert.Equal(25, kept.DocumentTypeID);
            Assert.Equal(4502, kept.ReceiverID);
            Assert.Equal(orders.Select(o => (o.ID, o.Details.Single().Quantity)).OrderBy(p => p.ID),
                kept.Details.Select(d => (d.ParentID, d.Quantity)).OrderBy(p => p.ParentID));
            Assert.All(kept.Details, d => Assert.Equal(4512, d.ProductID));
        }

        // Types the text into the view's cell as a user does, and tabs on.
        static void Type(DataGridView view, int row, string column, string text)
        {
            view.Focus();
            view.CurrentCell = view.Rows[row].Cells[column];
            view.BeginEdit(true);
            view.EditingControl.Text = text;
            typeof(DataGridView).GetMethod("ProcessTabKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, new object[] { Keys.Tab });
        }

        // The sale order numbers the sale orders chooser listed.
        static List<string> listed = new List<string>();

        // Runs an action and answers the invoicing choosers it opens (FormBase semi-modal dialogs in the
        // MDI area, not modal): the customer chooser searches each text in turn and takes the customer
        // found; the sale orders chooser searches the customer's orders and selects all it lists.
        static Screens.Opened Choosing(Action action, params string[] searches)
        {
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var chooser = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !answered.Contains(f)
                    && (f is InvoicingCustomerChooser || f is InvoicingSaleOrdersChooser));
                if (chooser == null)
                    return;
                answered.Add(chooser);
                try
                {
                    if (chooser is InvoicingCustomerChooser)
                    {
                        var filter = Screens.Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(chooser, "teFiler");
                        foreach (var text in searches)
                        {
                            filter.Text = text;
                            Screens.Call(chooser, "btnSearch_Click", null, EventArgs.Empty);
                        }
                        Screens.Call(chooser, "btnOK_Click", null, EventArgs.Empty);
                        return;
                    }
                    Screens.Call(chooser, "btnSearch_Click", null, EventArgs.Empty);
                    var rows = Screens.Field<UltraGrid>(chooser, "grdDocuments").Rows.Cast<UltraGridRow>().ToList();
                    listed = rows.Select(r => r.Cells["DocNumber"].Value.ToString()).ToList();
                    rows.ForEach(r => r.Cells["Selected"].Value = true);
                    Screens.Call(chooser, "ultraButton3_Click", null, EventArgs.Empty);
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
                return Screens.While(action);
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }
    }
}
