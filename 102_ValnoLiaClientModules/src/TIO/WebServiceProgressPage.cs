using System;
using System.Threading;
using System.Windows.Forms;
using ValnoLia.Modules.Contract.TIO;

namespace ValnoLia.Client.Modules.TIO
{
    /// <summary>
    /// Inquires the customer off the UI thread and answers the waiting controller with Next
    /// (found), NoCustomer (no account in the reply) or Error (the server failed).
    /// </summary>
    internal class WebServiceProgressPage : WizardPageBase
    {
        private TIOServiceSchema _context;

        private Label labelProgress = new Label();

        public WebServiceProgressPage()
        {
            Key = "WebServiceProgress";
            labelProgress.Dock = DockStyle.Fill;
            Controls.Add(labelProgress);
        }

        public override void SetData(object data)
        {
            _context = data as TIOServiceSchema;
            if (_context == null)
            {
                return;
            }
            Thread thread = new Thread(Inquire);
            thread.IsBackground = true;
            thread.Start(_context);
        }

        public override object GetData()
        {
            return _context;
        }

        private void Inquire(object state)
        {
            TIOServiceSchema context = state as TIOServiceSchema;
            TIOServiceSchema.CustomerResponseRow response = new TIOManager().InquireCustomer(context);
            context.WizardCustomerResponse.ItemArray = response.ItemArray;

            if (!response.IsNull("ResponseCode") && response.ResponseCode == Resources.ServerErrorWords)
            {
                ClickButton(WizardButtons.Error);
            }
            else if (response.IsNull("AccountNumber") || string.IsNullOrEmpty(response.AccountNumber))
            {
                ClickButton(WizardButtons.NoCustomer);
            }
            else
            {
                ClickButton(WizardButtons.Next);
            }
        }
    }
}
