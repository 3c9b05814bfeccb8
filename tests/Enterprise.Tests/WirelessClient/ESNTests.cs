using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Start;
using MelreVex.Wireless.Client;
using Xunit;

namespace Enterprise.Tests.WirelessClientJobs
{
    // J50 (conversions: Tools/ESNConverterTests): an ESN of the wrong length is not converted.
    public class ESNTests
    {
        [Fact]
        public void WrongLengthESNsAreRefusedWithTheirMessage()
        {
            using (var opened = Screens.Fire("ShowESNConverter"))
            {
                var form = Assert.Single(opened.Windows);
                TextBox decimalBox = Screens.Field<TextBox>(form, "txtESNDecimal"), hexBox = Screens.Field<TextBox>(form, "txtESNHex");
                string shown = null;
                var timer = new Timer { Interval = 20 };
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (box != null) { shown = Screens.Describe(box); box.Close(); }
                };
                timer.Start();
                try
                {
                    decimalBox.Text = "2160123456"; // 10 digits
                    Screens.Field<Button>(form, "btnConvertToHex").PerformClick();
                    Assert.EndsWith(ResManager.GetString(ResourceMessage.MSG_6015), shown);
                    Assert.Equal("", hexBox.Text);

                    shown = null;
                    hexBox.Text = "1A0000F"; // 7 hex digits
                    Screens.Field<Button>(form, "btnConvertToDecimal").PerformClick();
                    Assert.EndsWith(ResManager.GetString(ResourceMessage.MSG_6016), shown);
                    Assert.Equal("2160123456", decimalBox.Text);
                }
                finally
                {
                    timer.Dispose();
                }
            }
        }
    }
}
