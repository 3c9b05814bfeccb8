using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Enterprise.Tests.Start;
using MelreVex.Wireless.Client;
using Xunit;

namespace Enterprise.Tests.Tools
{
    // J50: the menu's "ShowESNConverter" action opens the ESN converter, which turns an 11-digit
    // decimal ESN into its 8 hex digits and back with its two arrow buttons.
    public class ESNConverterTests
    {
        [Fact]
        public void ShowESNConverterConvertsBothWays()
        {
            ActionMapTests.LoadActions();
            // The screen opens inside the main window, an MDI container.
            var main = new Form { IsMdiContainer = true, Icon = System.Drawing.SystemIcons.Application };
            WirelessClient.ApplicationClient.ApplicationMainForm = main;
            main.Show();

            ActionManager.Instance.FireAction("ShowESNConverter");

            var form = Application.OpenForms.Cast<Form>().Single(f => f.Name == "ESNConverter");
            try
            {
                TextBox decimalBox = Screens.Field<TextBox>(form, "txtESNDecimal"), hexBox = Screens.Field<TextBox>(form, "txtESNHex");
                foreach (var arrow in new[] { "btnConvertToHex", "btnConvertToDecimal" })
                {
                    var image = (System.Drawing.Bitmap)Screens.Field<Button>(form, arrow).Image;
                    Assert.Contains(Enumerable.Range(0, image.Width * image.Height), i => image.GetPixel(i % image.Width, i / image.Width).A > 0);
                }
                decimalBox.Text = "21601234567";
                Screens.Field<Button>(form, "btnConvertToHex").PerformClick();
                Assert.Equal("D812D687", hexBox.Text);

                decimalBox.Clear();
                hexBox.Text = "1A00000F";
                Screens.Field<Button>(form, "btnConvertToDecimal").PerformClick();
                Assert.Equal("02600000015", decimalBox.Text);
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
