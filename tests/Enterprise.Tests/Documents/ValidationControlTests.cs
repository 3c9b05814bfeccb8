using System.Windows.Forms;
using DataValidation.Controls;
using DataValidation.Controls.BallonControl;
using Enterprise.Tests.Start;
using Xunit;

namespace Enterprise.Tests.Documents
{
    // J136: a field's validation message shows in the label the form gives it, or in a warning
    // balloon beside the field; an empty message hides it again.
    public class ValidationControlTests
    {
        [Fact]
        public void ShowsAFieldsErrorInItsLabelOrBalloonAndHidesItWhenCleared()
        {
            using (var form = new Form())
            {
                TextBox field = new TextBox();
                Label label = new Label();
                form.Controls.Add(field);
                form.Controls.Add(label);
                form.Show();

                var byLabel = new MaskValidatingControl { MessageViewBy = MessageViewBy.Label, MessageLabel = label };
                byLabel.SetError(field, "Invalid ESN");
                Assert.Equal("Invalid ESN", label.Text);
                Assert.True(label.Visible);
                byLabel.SetError(field, string.Empty);
                Assert.False(label.Visible);

                var byBalloon = new MaskValidatingControl { MessageViewBy = MessageViewBy.BalloonWindow };
                byBalloon.SetError(field, "Invalid ESN");
                var balloon = Screens.Field<MyBalloonWindow>(byBalloon, "ballonWindow");
                Assert.True(balloon.Visible);
                Assert.Equal("Invalid ESN", balloon.Message);
                Assert.Equal("Warning!", balloon.Title);
                byBalloon.SetError(field, string.Empty);
                Assert.False(balloon.Visible);
                balloon.Dispose();
            }
        }
    }
}
