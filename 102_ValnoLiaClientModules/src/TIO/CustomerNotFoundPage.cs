using System.Windows.Forms;
using ValnoLia.Modules.Contract.TIO;

namespace ValnoLia.Client.Modules.TIO
{
    /// <summary>
    /// Tells that no customer was found for the number the user entered.
    /// </summary>
    internal class CustomerNotFoundPage : WizardPageBase
    {
        private TIOServiceSchema _context;

        private Label labelNotFound = new Label();

        public CustomerNotFoundPage()
        {
            Key = "CustomerNotFound";
            labelNotFound.Dock = DockStyle.Fill;
            Controls.Add(labelNotFound);
        }

        public override void SetData(object data)
        {
            _context = data as TIOServiceSchema;
            labelNotFound.Text = Resources.TIOCustomerNotFound;
        }

        public override object GetData()
        {
            return _context;
        }
    }
}
