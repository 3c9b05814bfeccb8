/*
 * User control holding one Infragistics check editor, built entirely by InitializeComponent.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace ValnoLia.Client.Modules.TIO.Forms
{
    public partial class ServiceButtonControl : UserControl
    {
        public ServiceButtonControl()
        {
            InitializeComponent();
        }
    }
}
