using System.Windows.Forms;

namespace ValnoLia.Client.Modules.TIO
{
    /// <summary>
    /// The page shown while the wizard starts and the services are fetched.
    /// </summary>
    internal class InitializePage : WizardPageBase
    {
        public InitializePage()
        {
            Key = "Initialize";
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
        }
    }
}
