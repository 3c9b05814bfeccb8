using System.Windows.Forms;
using ValnoLia.Modules.Contract.TIO;

namespace ValnoLia.Client.Modules.TIO
{
    /// <summary>
    /// Takes the mobile phone number of the customer to look up.
    /// </summary>
    internal class CustomerInquirePage : WizardPageBase
    {
        private TIOServiceSchema _context;

        private TextBox textMobilePhone = new TextBox();

        public CustomerInquirePage()
        {
            Key = "CustomerInquire";
            textMobilePhone.Dock = DockStyle.Top;
            Controls.Add(textMobilePhone);
        }

        public override void SetData(object data)
        {
            _context = data as TIOServiceSchema;
            textMobilePhone.Text = _context == null || _context.WizardCustomerRequest.IsNull("MobilePhoneNumber") ? string.Empty : _context.WizardCustomerRequest.MobilePhoneNumber;
        }

        public override object GetData()
        {
            if (_context != null)
            {
                _context.WizardCustomerRequest.MobilePhoneNumber = textMobilePhone.Text.Trim();
            }
            return _context;
        }
    }
}
