/*
 * Read-only header; SetPath replaces the designer's placeholder path text with whatever string the
 * caller passes.
 */
using System.Windows.Forms;

namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
    public partial class ServicePlanShortPage : UserControl
    {
        public ServicePlanShortPage()
        {
            InitializeComponent();
        }
        public void SetPath(string path)
        {
            viewServicePlanInformation.Text = path;
        }
    }
}
