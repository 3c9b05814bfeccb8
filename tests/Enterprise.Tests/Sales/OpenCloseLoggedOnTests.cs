using System.Linq;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinEditors;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using wscommon;
using Xunit;

namespace Enterprise.Tests.Sales
{
    // J40: the register's open/close menu item on this terminal's register R1 (rows_sales.sql:
    // store 1, default float 100). Its opening and closing screens are dialogs taken out of the
    // MDI area.
    public class OpenCloseLoggedOnTests
    {
        // The drawer opens with its float counted by denomination (5 x $20) and closes again counted
        // so too (1 x $100, 1 x $20; its totals follow the count) with a check of 25.50 typed, all of
        // it deposited (no float left); the Z report asked for after the closing prints the batch's
        // totals on the receipt printer (J40, J113).
        [Fact]
        public void OpenTheDrawerCountedByDenominationThenCloseIt()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM sl_CashRegisterLog");
            // The batch's sale, which its Z report totals (other tests' sales leave the batch).
            WasHost.Sql("UPDATE sl_Receipts SET BatchId = 0 WHERE TerminalID = 'R1' AND BatchId = 1");
            WasHost.Sql("INSERT INTO sl_Receipts (ReceiptType, PaymentType, StoreID, TerminalID, BatchId, UserName) VALUES ('S', 'S', 1, 'R1', 1, 'manager')");
            var sale = WasHost.Scalar("SELECT MAX(ReceiptID) FROM sl_Receipts");
            WasHost.Sql("INSERT INTO sl_ReceiptItems (ReceiptID, ProductID, Description, UnitPrice, ExtendedPrice, Tax) VALUES (@sale, 1001, 'Phone case', 37.5, 37.5, 3.09)", ("sale", sale));
            Config.GetLocalEnvironment().SetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName("Connection.CashRegisterNumber"), "R1");
            using (var opened = Screens.Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                // The closed register's page: its buttons are seen at their pictures' size.
                Screens.Until(() => register.Controls.Count > 0 && register.Controls[0].GetType().Name == "OpenPOSPaintPage", "the Closed page");
                Assert.All(new[] { "buttonOpenCashRegister", "imageButton1", "buttonLookup", "buttonTimeClock" }.Select(name => Screens.Field<ImageButton>(register.Controls[0], name)),
                    button => Assert.True(button.Visible && button.Size == button.NormalImage.Size && button.Width > 16, button.Name));
                Screens.While(() => OpenOrClose(register), dialog =>
                {
                    if (dialog.GetType().Name == "DenominationCountScreen")
                    {
                        var twenties = Screens.Field<UltraNumericEditor>(dialog, "numericTwenty");
                        twenties.Value = 5;
                        twenties.DataBindings["Value"].WriteValue();
                        Screens.Field<Infragistics.Win.Misc.UltraButton>(dialog, "buttonOK").PerformClick();
                        return true;
                    }
                    if (dialog.GetType().Name != "OpenRegisterScreen")
                    {
                        return false;
                    }
                    // Clicked after this handler returns, so the dialogs they show are answered too.
                    dialog.BeginInvoke(new System.Action(() =>
                    {
                        Screens.Field<Infragistics.Win.Misc.UltraButton>(dialog, "btnDenomination").PerformClick();
                        Screens.Field<Infragistics.Win.Misc.UltraButton>(dialog, "buttonOK").PerformClick();
                    }));
                    return true;
                });
                Assert.Equal("Cash Register # R1 [Open] ", register.Text);
                // The closing's Z-Report button is for a user who has both the register totals
                // (M07701) and M010A031: the Z report asked for after the closing prints on the
                // receipt printer.
                var permissions = WirelessClient.ApplicationClient.Instance.MyPermissionManager;
                var source = permissions.ItemPermissionSource;
                permissions.ItemPermissionSource = (signature, store) => signature == "M07701" || signature == "M010A031" ? Accessible.AccessAllowed : source(signature, store);
                System.Collections.Generic.List<string> lines;
                string counted = null, closing = null;
                try
                {
                    lines = ReceiptQueue.Printed(() => Screens.While(() => OpenOrClose(register), dialog =>
                    {
                        if (Screens.Describe(dialog).Contains("Do you want to print Z-Report?"))
                        {
                            dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
                            return true;
                        }
                        // The cash is counted by denomination, 1 x $100 typed and 1 x $20 spun, each
                        // taken as its box is left: the lines' totals and the Total follow.
                        if (dialog.GetType().Name == "DenominationCountScreen")
                        {
                            var hundreds = Screens.Field<UltraNumericEditor>(dialog, "numericHundred");
                            var twenties = Screens.Field<UltraNumericEditor>(dialog, "numericTwenty");
                            Screens.Call(hundreds, "OnEnter", System.EventArgs.Empty);
                            hundreds.Text = "1";
                            Screens.Call(hundreds, "OnLeave", System.EventArgs.Empty);
                            Screens.Call(hundreds, "OnValidating", new System.ComponentModel.CancelEventArgs());
                            twenties.UpButton();
                            Screens.Call(twenties, "OnValidating", new System.ComponentModel.CancelEventArgs());
                            counted = Values(dialog, "currencyHundredTotal", "currencyTwentyTotal", "currencyTotal");
                            Screens.Field<Infragistics.Win.Misc.UltraButton>(dialog, "buttonOK").PerformClick();
                            return true;
                        }
                        if (dialog.GetType().Name != "CloseRegisterScreen")
                        {
                            return false;
                        }
                        dialog.BeginInvoke(new System.Action(() =>
                        {
                            // The cash row's "..." opens the count, the check row's count is typed; the closing's totals follow them.
                            var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(dialog, "gridReconcilation");
                            Screens.Call(grid, "OnClickCellButton", new Infragistics.Win.UltraWinGrid.CellEventArgs(grid.Rows[0].Cells[1]));
                            grid.Rows[1].Cells["ManualCount"].Value = 25.50m;
                            closing = Values(dialog, "currencyManualTotal", "currencyCashCount", "currencyCashDeposit", "currencyCheckDeposit", "currencyTotalDeposit");
                            Screens.Field<Infragistics.Win.Misc.UltraButton>(dialog, "buttonOK").PerformClick();
                        }));
                        return true;
                    }));
                }
                finally
                {
                    permissions.ItemPermissionSource = source;
                }
                Assert.Equal("Cash Register # R1 [Closed] ", register.Text);
                Assert.Equal("100.00|20.00|120.00", counted);
                Assert.Equal("145.50|120.00|120.00|25.50|145.50", closing);
                // The closing keeps its counts of cash and checks (J41's variance) and the float it left.
                var log = WasHost.Sql("SELECT ActionType, CashAmount, CheckAmount, CashFloat, BatchId FROM sl_CashRegisterLog ORDER BY ID").Tables[0];
                Assert.Equal("OPEN|100.0000|0.0000||1,CLOSE|120.0000|25.5000|0.0000|1", string.Join(",", log.Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray))));
                Assert.Contains("Register Z Report", lines);
                Assert.Contains("Batch # 1", lines);
                Assert.Contains(lines, l => l.StartsWith("Sales " + 37.5m.ToString("C") + " "));
                Assert.Contains(lines, l => l.StartsWith("Tax " + 3.09m.ToString("C") + " "));
            }
            WasHost.Sql("DELETE FROM sl_ReceiptItems WHERE ReceiptID = @sale", ("sale", sale));
            WasHost.Sql("DELETE FROM sl_Receipts WHERE ReceiptID = @sale", ("sale", sale));
        }

        // The opening screen of a closed register reopens its last batch (an OPEN of the same
        // batch) instead of beginning the next.
        [Fact]
        public void ReopenTheLastClosedBatch()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM sl_CashRegisterLog");
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager'), (1, 'R1', 1, 'CLOSE', 100, 'manager')");
            Config.GetLocalEnvironment().SetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName("Connection.CashRegisterNumber"), "R1");
            using (var opened = Screens.Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                var reopened = Screens.While(() => OpenOrClose(register), dialog =>
                {
                    if (dialog.GetType().Name != "OpenRegisterScreen")
                    {
                        return false;
                    }
                    dialog.BeginInvoke(new System.Action(() => Screens.Field<Infragistics.Win.Misc.UltraButton>(dialog, "btReopenRegister").PerformClick()));
                    return true;
                });
                Assert.Contains(reopened.Dialogs, d => d.StartsWith("System.Windows.Forms.MessageBox"));
            }
            var log = WasHost.Sql("SELECT ActionType, BatchId FROM sl_CashRegisterLog ORDER BY ID").Tables[0];
            Assert.Equal("OPEN|1,CLOSE|1,OPEN|1", string.Join(",", log.Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray))));
        }

        // J41: a closed batch opens in the edit screen from the closed registers' list (its
        // Projects32Linker call): the float left is changed and saved in its closing with who
        // edited it, which the list shows beside the exact count's variance 0; the open batch is
        // refused ("Register info wasn't received").
        [Fact]
        public void EditAClosedBatch()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM sl_CashRegisterLog");
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager'), " +
                        "(1, 'R1', 1, 'SALE', 21.65, 'manager'), (1, 'R1', 1, 'CLOSE', 121.65, 'manager'), (1, 'R1', 2, 'OPEN', 0, 'manager')");
            var refused = Screens.While(() => ClientLibraryLinker.Projects32Linker.ShowEditScreen(Screens.Main, "2", "R1", 1));
            Assert.Contains(refused.Dialogs, d => d.Contains("Register info wasn't received"));
            var location = "";
            var edited = Screens.While(() => ClientLibraryLinker.Projects32Linker.ShowEditScreen(Screens.Main, "1", "R1", 1), dialog =>
            {
                if (dialog.GetType().Name != "EditRegisterScreen")
                {
                    return false;
                }
                location = Screens.Field<System.Windows.Forms.Control>(dialog, "labelLocation").Text;
                var document = (ValnoLia.Contract.POSClosing.EditRegisterDocument)dialog.GetType().GetProperty("Document").GetValue(dialog);
                document.Float = 40m;
                document.Notes = "Recounted";
                dialog.BeginInvoke(new System.Action(() => Screens.Field<Infragistics.Win.Misc.UltraButton>(dialog, "buttonOK").PerformClick()));
                return true;
            });
            Assert.Equal("Main Street", location);
            Assert.Contains(edited.Dialogs, d => d.Contains("is updated by manager; deposit 81.65."));
            Assert.Equal("121.6500|40.0000|Recounted", string.Join("|", WasHost.Sql("SELECT CashAmount, CashFloat, Notes FROM sl_CashRegisterLog WHERE ActionType = 'CLOSE'").Tables[0].Rows[0].ItemArray));
            using (var opened = Screens.Fire("ShowEditClosedBatch"))
            {
                var list = opened.Windows.OfType<WirelessClient.Manage.Sales.ClosedCashRegistersScreen>().Single();
                // Only batches with variance (the screen's default) leave out the exact count.
                System.Action search = () =>
                {
                    Screens.Call(list, "btnSearch_Click", list, System.EventArgs.Empty);
                    Screens.Until(() => Screens.Field<System.Windows.Forms.Control>(list, "btnSearch").Enabled, "the search");
                };
                Assert.Contains("There are no closed batches", Assert.Single(Screens.While(search).Dialogs));
                Screens.Field<System.Windows.Forms.CheckBox>(list, "cbxVariance").Checked = false;
                Screens.While(search);
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(list, "dgHeaders");
                Screens.Until(() => grid.Rows.Count == 1, "the closed batch");
                var batch = ((System.Data.DataTable)grid.DataSource).Rows[0];
                Assert.Equal("0.0000|manager|True", string.Join("|", batch["TotalVariance"], batch["Modifiedby"], batch["Modifieddate"] is System.DateTime));
            }
        }

        // The Open Register page of a terminal whose register isn't in the store's register list
        // says so instead of failing in its button's handler.
        [Fact]
        public void OpenARegisterNotInTheList()
        {
            LoggedOn.As("manager", "manager-pass");
            var type = typeof(CashRegisterForm).Assembly.GetType("MelreVex.Wireless.Client.Sales.OpenPOSPaintPage");
            using (var page = (System.Windows.Forms.Control)System.Activator.CreateInstance(type, true))
            {
                try
                {
                    Screens.Set("Connection.CashRegisterNumber", "R9");
                    var opened = Screens.While(() => Screens.Call(page, "buttonOpenPOS_Click", null, System.EventArgs.Empty));
                    Assert.Contains("Cash register R9 was not found in the register list.", Assert.Single(opened.Dialogs));
                }
                finally
                {
                    Screens.Set("Connection.CashRegisterNumber", "R1");
                }
            }
        }

        // J41: a count typed on a row of the closing refreshes the variance total the closing
        // screen binds beside the manual total.
        [Fact]
        public void ACountTypedOnTheClosingRefreshesItsVarianceTotal()
        {
            var reconciles = new ValnoLia.Contract.POSClosing.ReconcileCollection();
            var check = reconciles.Add(3, 30m, "Check", false, false);
            var notified = new System.Collections.Generic.List<string>();
            reconciles.Totals.PropertyChanged += (sender, e) => notified.Add(e.PropertyName);
            reconciles.Totals.BeginTrackChanges();
            check.ManualCount = 25.50m;
            Assert.Equal(-4.50m, reconciles.Totals.VarianceTotal);
            Assert.Contains("VarianceTotal", notified);
        }

        private static string Values(System.Windows.Forms.Form screen, params string[] editors)
        {
            return string.Join("|", editors.Select(name => Screens.Field<UltraCurrencyEditor>(screen, name).Value.ToString("0.00")));
        }

        private static void OpenOrClose(CashRegisterForm register)
        {
            register.GetType().GetMethod("miOpenCloseRegister_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(register, new object[] { null, null });
        }
    }
}
