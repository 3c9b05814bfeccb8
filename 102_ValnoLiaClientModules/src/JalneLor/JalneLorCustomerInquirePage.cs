/*
 * Collects a mobile phone or account number, builds a customer inquiry request, and runs it on a
 * background thread while the wizard shows the progress page. Before the thread starts, the
 * progress page's NextPage is set to the customer information page. The worker changes it to the
 * not-found page (NotFound or NotActive mode) or to the error page with the exception text. It
 * then flags the progress page complete, and that page's timer makes the switch. The
 * customerRequest and progressPage fields are set in OnNextPressed and then read by the worker
 * thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTabs;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Modules.Contract.JalneLor;
using System.Resources;

namespace ValnoLia.Client.Modules.JalneLor
{
    partial class JalneLorCustomerInquirePage : WizardPageBase
    {
        /// <summary>
        /// Built in OnNextPressed before the worker thread starts, and read by FindCustomerAsync.
        /// </summary>
        JalneLorServiceSchema customerRequest;
        WebServiceProgressPage progressPage;
        string searchNumber = "";

        public JalneLorCustomerInquirePage()
        {
            InitializeComponent();
        }

        public JalneLorCustomerInquirePage(JalneLorWizardForm wizard)
            : base(wizard)
        {
            InitializeComponent();

            // Prefills the account editor from the first request row already in the wizard's
            // customerData, so that data must hold at least one request row when this page is
            // built.
            edAccountNumber.Text = wizardForm.customerData.CustomerInquiryRequest[0].MobilePhoneNumber;
        }



        public override void OnButtonClicked(JalneLorWizardButtons button)
        {
            switch (button)
            {
                case JalneLorWizardButtons.Next:
                    OnNextPressed();
                    break;
                default:
                    base.OnButtonClicked(button);
                    break;
            }
        }

        /// <summary>
        /// The editor matching the checked radio button; mobile phone is the default, since
        /// rbMobilePhone starts checked.
        /// </summary>
        private Control GetEditBoxControl()
        {
            if (rbAccountNum.Checked)
            {
                return edAccountNumber;
            }

            return edMobilePhone;
        }


        public override void OnAfterActivate()
        {
            base.OnAfterActivate();
            // The 500 ms timer sets focus once after activation and then turns itself off.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Only the editor for the selected mode is checked; on failure ShowError marks that editor
        /// and the lookup does not start.
        /// </summary>
        public bool ValidateForm()
        {
            if (rbAccountNum.Checked)
            {
                if (edAccountNumber.Text.Length == 0)
                {
                    ShowError(edAccountNumber, "Field Account# is required.");
                    return false;
                }


            }
            else
            {
                // Mask literals are removed and the rest is trimmed, so an untouched mask such as
                // "() -" reduces to "" and is rejected.
                if (edMobilePhone.Text.Replace("(", "").Replace(")", "").Replace("-", "").Trim().Length == 0)
                {
                    ShowError(edMobilePhone, "Field Mobile Phone is required.");
                    return false;
                }
            }

            return true;

        }

        /// <summary>
        /// Public because the error page's Retry and the Enter key in either editor also call it.
        /// </summary>
        public void OnNextPressed()
        {
            if (!ValidateForm())
            {
                return;
            }

            // Raw mask mode drops the literals, so "(123) 456-7890" is sent as "1234567890";
            // account numbers are sent as typed.
            searchNumber = rbMobilePhone.Checked ? edMobilePhone.GetText(Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw) : edAccountNumber.Text;

            // The account flag is passed with the number; the not-found page later reads it back
            // as IsAccountNumber.
            customerRequest = JalneLorServiceSchema.CreateCustomerInquiryRequest(searchNumber, rbAccountNum.Checked, wizardForm.storeId, wizardForm.terminalId, wizardForm.receiptId);

            // Replaces the wizard's data before the lookup, so response rows merge into this
            // request and later pages read the current search.
            wizardForm.customerData = customerRequest;

            progressPage = wizardForm.GetPage(typeof(WebServiceProgressPage)) as WebServiceProgressPage;
            // The default outcome; the worker overrides it only for not-found, not-active or error
            // cases.
            progressPage.NextPage = wizardForm.GetPage(typeof(CDRaptorCustomerInformationPage));
            // The progress page is shown before the thread starts, so its Cancel button is
            // available during the call.
            wizardForm.ActivatePage(typeof(WebServiceProgressPage));

            Thread thread = new Thread(FindCustomerAsync);
            thread.Start();
        }

        private void FindCustomerAsync()
        {
            var currentDocumentFacade = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();

            try
            {
                JalneLorServiceSchema.CustomerInquiryResponseDataTable table = null;

                // A null result or a missing table throws here and lands in the catch, which shows
                // the error page.
                JalneLorServiceSchema response = currentDocumentFacade.Run("65855177-41EB-4685-B304-7E8DFF5C019D", customerRequest) as JalneLorServiceSchema;
                table = response.CustomerInquiryResponse;

                if (table.Rows.Count != 0)
                {
                    // Rows are merged into the wizard data in both the found and the not-active
                    // case.
                    wizardForm.customerData.CustomerInquiryResponse.Merge(table);

                    // A first-row ReturnCode of 1 means not active; any other code keeps the
                    // customer information page.
                    if (table[0].ReturnCode == 1)
                    {
                        // NotFound page.
                        JalneLorCustomerNotFoundPage notFound = wizardForm.GetPage(typeof(JalneLorCustomerNotFoundPage)) as JalneLorCustomerNotFoundPage;
                        notFound.Mode = NotFoundMode.NotActive;
                        progressPage.NextPage = notFound;

                    }

                    // Found Page - nothing to do here.
                }
                else
                {
                    // NotFound page.
                    JalneLorCustomerNotFoundPage notFound = wizardForm.GetPage(typeof(JalneLorCustomerNotFoundPage)) as JalneLorCustomerNotFoundPage;
                    // An empty response table means no customer matched.
                    notFound.Mode = NotFoundMode.NotFound;
                    progressPage.NextPage = notFound;
                }
            }
            catch (Exception ex)
            {
                // Error page.
                ErrorPage errorPage = wizardForm.GetPage(typeof(ErrorPage)) as ErrorPage;
                errorPage.SetMessageText(ex.Message);
                progressPage.NextPage = errorPage;
            }

            // Reached after both success and failure; the progress page's timer then activates
            // whatever NextPage now holds.
            progressPage.OnProcessCompleted(null, null);
        }

        private void rbMobilePhone_CheckedChanged(object sender, EventArgs e)
        {
            // Only rbMobilePhone raises this handler, but CheckedChanged fires both when it is
            // checked and when it is unchecked, so both directions are covered.
            edAccountNumber.Visible = rbAccountNum.Checked;
            edMobilePhone.Visible = rbMobilePhone.Checked;

            GetEditBoxControl().Focus();

            // Clears errors shown for the editor that is now hidden.
            ClearErrors();
        }

        private void JalneLorCustomerInquirePage_Load(object sender, EventArgs e)
        {
        }

        private void JalneLorCustomerInquirePage_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            GetEditBoxControl().Focus();
            timer1.Enabled = false;
        }


        /// <summary>
        /// Shared by both editors; Enter works like the Next button, validation included.
        /// </summary>
        private void edMobilePhone_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                OnNextPressed();
            }
        }
    }
}
