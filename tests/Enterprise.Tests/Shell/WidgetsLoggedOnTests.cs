using System;
using Enterprise.Tests.Server;
using Infragistics.Win.Misc;
using ValnoLia.Client.Widgets.Core;
using ValnoLia.Client.Widgets.Core.Controls;
using Xunit;
using static Enterprise.Tests.Start.Screens;

namespace Enterprise.Tests.Shell
{
    // J10: the welcome screen's widgets, logged on as the manager.
    public class WidgetsLoggedOnTests : IDisposable
    {
        public void Dispose()
        {
            LoggedOn.Off();
        }

        // The performance tile shows the first indicator's stored figures (DECIMAL columns).
        [Fact]
        public void ThePerformanceTileShowsTheIndicatorsFigures()
        {
            LoggedOn.As("manager", "manager-pass");
            var manager = WidgetUIHelper.manager;
            WasHost.Sql("DELETE FROM wid_KpiValues; DELETE FROM wid_Kpi; INSERT INTO wid_Kpi VALUES (1, 'Upgrades'); " +
                "INSERT INTO wid_KpiValues VALUES (1, @store, @user, 1, 12, 20, 60, 20, 3)",
                ("store", manager.CurrentStoreId), ("user", manager.CurrentUserID));
            var descriptor = new WidgetPerfMetricsDescriptor { manager = manager };
            using (var tile = descriptor.CreateControl())
            {
                tile.LoadDataFromDescriptor(descriptor);
                Assert.Equal("3 12 20", Field<UltraLabel>(tile, "lbKPI1Value").Text + " " +
                    Field<UltraLabel>(tile, "lbKPI2Value").Text + " " + Field<UltraLabel>(tile, "lbKPI3Value").Text);
            }
        }
    }
}
