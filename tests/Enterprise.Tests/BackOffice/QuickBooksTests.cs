using System.Linq;
using Enterprise.Tests.Start;
using Xunit;

namespace Enterprise.Tests.BackOffice
{
    // J100: the chart of accounts manager reads the accounts from the server; with no server its
    // own error handling shows the failed call and the manager opens empty.
    public class QuickBooksTests
    {
        [Fact]
        public void ChartOfAccountsManagerOpensAfterTheFailedCall()
        {
            using (var opened = Screens.Fire("ShowChartOfAccountsManager"))
            {
                Assert.Equal("System.Windows.Forms.MessageBox+MessageBoxForm:  Message: Argument EndpointAddress has unsupported URI scheme: file", opened.Dialogs.Single());
                Assert.Equal("ValnoLia.Client.QBIntegration.ChartOfAccountsManagerForm", opened.Windows.Single().GetType().FullName);
            }
        }
    }
}
