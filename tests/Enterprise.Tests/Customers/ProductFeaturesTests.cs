using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Start;
using ValnoLia.Client.Modules.ProductFeatures;
using Xunit;

namespace Enterprise.Tests.Customers
{
    // J83: the product features manager (102) opens as a document form holding the features
    // viewer, through the document form factory the component registers it with. The viewer loads
    // the features from the server when it loads; logged off that fails and the error reaches the
    // program's thread-exception handler (the launcher's Application_ThreadException), the form
    // staying open and empty.
    public class ProductFeaturesTests
    {
        [Fact]
        public void ProductFeaturesOpenShowsTheFeaturesViewer()
        {
            Server.LoggedOn.Off();
            var main = Screens.Main;
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var errors = new List<System.Exception>();
            System.Threading.ThreadExceptionEventHandler handler = (sender, e) => errors.Add(e.Exception);
            Application.ThreadException += handler;
            try
            {
                new ProductFeaturesComponent().Open();
                Application.DoEvents();
            }
            finally
            {
                Application.ThreadException -= handler;
            }

            var form = Assert.Single(Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).ToList());
            try
            {
                Assert.Equal("ValnoLia.Documents.UI.Components.Document.DocumentSimpleForm", form.GetType().FullName);
                Assert.Contains(Screens.Descendants(form), c => c.GetType().Name == "ProductFeaturesViewer");
                Assert.Equal("Product Features Manager", form.Text);
                Assert.Contains("unsupported URI scheme", errors[0].Message);
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
