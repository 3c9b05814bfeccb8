using System.Linq;
using Enterprise.Tests.Start;
using Xunit;

namespace Enterprise.Tests.Shell
{
    // J9: the toolbar's news button asks the server for the news page and shows it in a "News
    // Messages" window, 640x480 unless the news service sets its size. With no server the page
    // address is empty and the window still opens, with nothing to report.
    public class NewsTests
    {
        [Fact]
        public void ShowNewsBrowserOpensTheNewsWindow()
        {
            using (var opened = Screens.Fire("ShowNewsBrowser"))
            {
                Assert.Empty(opened.Dialogs);
                var news = opened.Windows.Single(w => w.Text == "News Messages");
                // (Mono scales a WirelessBaseForm's width by its font, so only the height is
                // compared.)
                Assert.Equal(480, news.Height);
            }
        }
    }
}
