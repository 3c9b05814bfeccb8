/*
 * Competitor entry with a text box for a new name. Pressing on the container or focusing the text
 * box checks the box, and releasing the mouse moves focus into the text box so the user can type
 * the name straight away.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WirelessClient.Coupons.UI
{
    /// <summary>
    /// public UserControl
    /// </summary>
    public partial class CompetitorNewButton : UserControl
    {
        public CompetitorNewButton()
        {
            this.InitializeComponent();
        }

        private void Container_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (MouseButtonState.Pressed == e.ButtonState)
            {
                // Only an unchecked box is changed, so a click can check this entry but never
                // uncheck it; a null state is left as it is.
                if (false == this.CheckBoxCtrl.IsChecked
)
                {
                    this.CheckBoxCtrl.IsChecked = !this.CheckBoxCtrl.IsChecked;
                }
            }
        }

        private void ContentTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            this.CheckBoxCtrl.IsChecked = true;
        }

        private void Container_MouseUp(object sender, MouseButtonEventArgs e)
        {
            this.ContentTextBox.Focus();
        }
    }
}
