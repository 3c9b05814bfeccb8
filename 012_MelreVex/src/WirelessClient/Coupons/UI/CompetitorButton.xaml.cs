/*
 * User control whose whole container works as the click target, toggling its check box when a
 * mouse button is pressed anywhere on it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WirelessClient.Coupons.UI
{
    /// <summary>
    /// public UserControl
    /// </summary>
    public partial class CompetitorButton : UserControl
    {
        public CompetitorButton()
        {
            this.InitializeComponent();
        }

        private void Container_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (MouseButtonState.Pressed == e.ButtonState)
            {
                // IsChecked is a nullable bool, and negating null gives null, so only a true or
                // false state actually flips.
                this.CheckBoxCtrl.IsChecked = !this.CheckBoxCtrl.IsChecked;
            }
        }
    }
}
