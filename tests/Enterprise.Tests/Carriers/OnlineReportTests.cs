using System;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Start;
using MelreVex.Wireless.UIP.Reports;
using Service.Facade.Interfaces;
using Xunit;

namespace Enterprise.Tests.Carriers
{
    // J102: an older online report chosen in the main window's reports menu (the main window hands
    // the menu item's report row to OnlineReportMenuCreator.Fire) opens in its own window.
    public class OnlineReportTests
    {
        [Fact]
        public void ChosenOnlineReportOpensInItsOwnWindow()
        {
            var main = Screens.Main;
            var reports = new OnlineReportDataset.OnlineReportDataTable();
            reports.AddOnlineReportRow(Guid.NewGuid(), "Sales", "Sales by Store", "about:blank", 1, Guid.NewGuid(),
                Guid.NewGuid(), false, "Reports", 1, "R1");

            OnlineReportMenuCreator.Fire((OnlineReportDataset.OnlineReportRow)reports.Rows[0]);

            var form = Application.OpenForms.OfType<OnlineReportForm>().Single();
            try
            {
                Assert.Equal("Online Report: Sales by Store", form.Text);
                Assert.Same(main.Icon, form.Icon);
            }
            finally
            {
                Screens.Settle();
                form.Dispose();
            }
        }
    }
}
