using System.Windows.Controls;

namespace WirelessClient.WPF
{
    /// <summary>
    /// The standard about screen; it shows the view model set as its DataContext.
    /// </summary>
    public partial class AboutScreenControl : UserControl
    {
        public AboutScreenControl()
        {
            InitializeComponent();
        }
    }
}
