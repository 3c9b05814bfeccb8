using System;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Client.Sales.Forms;
using Xunit;
using static Enterprise.Tests.Start.Screens;

namespace Enterprise.Tests.Shell
{
    // J112: the register's debug window and the load test it opens, on the register of store 1
    // (rows_sales.sql), logged on as the manager.
    public class DeveloperToolsLoggedOnTests : IDisposable
    {
        public void Dispose()
        {
            LoggedOn.Off();
        }

        // Ctrl+Shift+Alt+F12 on the register lists the receipt's lines; its "Sales Load Test" sends
        // the request typed in, again on each answer, logging each, until the window is hidden.
        [Fact]
        public void TheRegistersDebugWindowListsTheLinesAndItsLoadTestSends()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM sl_CashRegisterLog");
            Set("Connection.CashRegisterNumber", "R1");
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
            using (var opened = Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                While(() => Call(register, "customerPanelN_OnScanned", "000111222333", null));
                using (var debugging = While(() => Call(register, "ProcessCmdKey", new Message(), Keys.F12 | Keys.Control | Keys.Shift | Keys.Alt)))
                {
                    var debug = debugging.Windows.OfType<CashRegisterDebugForm>().Single();
                    var grid = Field<UltraGrid>(debug, "gridSales");
                    Assert.Contains(grid.Rows, r => ((SaleItem)r.ListObject).Description == "Phone case");

                    var tool = Field<UltraToolbarsManager>(debug, "ultraToolbarsManager1").Tools["Sales Load Test"];
                    using (var loading = While(() => Call(debug, "ultraToolbarsManager1_ToolClick", debug, new ToolClickEventArgs(tool))))
                    {
                        var load = loading.Windows.OfType<CashRegisterLoadTest>().Single();
                        var log = Field<TextBox>(load, "textLog");
                        Field<TextBox>(load, "textRequest").Text = new wscommon.RequestMessage("sp_execute", "spUsersOnline_GetList").ToString();
                        log.TextChanged += (sender, e) =>
                        {
                            if (log.Text.EndsWith(": OK\r\n"))
                                load.Hide();
                        };
                        Field<Button>(load, "buttonGo").PerformClick();
                        Assert.EndsWith(": OK\r\n", log.Text);
                    }
                }
            }
        }
    }
}
