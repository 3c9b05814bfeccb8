/*
 * Shows a devices view model in a topmost dialog. The same view model can be shown in several
 * dialogs, one after another. The constructor therefore links it back to this window, clears the
 * summary and error flags left from an earlier showing, and hands it this window's timer. The
 * timer is stopped when the window closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace DaldeNo.Opos.DeviceMngr
{
    /// <summary>
    /// Interaction logic for OposDevicesView.xaml
    /// </summary>
    public partial class OposDevicesView : Window
    {

        readonly System.Windows.Threading.DispatcherTimer _timer = new System.Windows.Threading.DispatcherTimer ();

        public OposDevicesView(OposDevicesVm vm)
        {
            vm.Win = this;
            InitializeComponent();
            this.Closed += OposDevicesView_Closed;
            vm.ResultSummary = "";
            vm.ErrVisibility = Visibility.Hidden;
            vm.ErrIconVisibility = Visibility.Hidden;
            vm.ResultSummary2Visibility = Visibility.Collapsed;
            // Setting Timer subscribes the view model's retry handler to this window's own timer.
            vm.Timer = _timer;
            this.DataContext = vm;
            Topmost = true;
        }

        void OposDevicesView_Closed(object sender, EventArgs e)
        {
            _timer.Stop();
        }
       
    }
}
