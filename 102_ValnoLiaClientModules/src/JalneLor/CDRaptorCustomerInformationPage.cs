using System.Data;
using System.Windows.Forms;

namespace ValnoLia.Client.Modules.JalneLor
{
    /// <summary>
    /// Shows the customer the inquiry found (the response merged into the wizard's customer data);
    /// Finish closes the wizard with OK so the caller takes that data.
    /// </summary>
    public class CDRaptorCustomerInformationPage : WizardPageBase
    {
        private DataGridView gridCustomer = new DataGridView();

        public CDRaptorCustomerInformationPage()
        {
            InitializePage();
        }

        public CDRaptorCustomerInformationPage(JalneLorWizardForm wizard)
            : base(wizard)
        {
            InitializePage();

            Buttons = JalneLorWizardButtons.Prev | JalneLorWizardButtons.Finish | JalneLorWizardButtons.Cancel;
        }

        private void InitializePage()
        {
            gridCustomer.Dock = DockStyle.Fill;
            gridCustomer.ReadOnly = true;
            gridCustomer.AllowUserToAddRows = false;
            gridCustomer.AllowUserToDeleteRows = false;
            Controls.Add(gridCustomer);
        }

        public override void OnAfterActivate()
        {
            gridCustomer.DataSource = wizardForm.customerData == null ? null : (DataTable)wizardForm.customerData.CustomerInquiryResponse;

            base.OnAfterActivate();
        }
    }
}
