using System.Windows;
using System.Windows.Controls;

namespace DaldeNo.Opos.DeviceMngr
{
    /// <summary>
    /// Interaction logic for OposDevicesViewOld.xaml
    /// </summary>
    public partial class OposDevicesViewOld : Window
    {
    }
}
