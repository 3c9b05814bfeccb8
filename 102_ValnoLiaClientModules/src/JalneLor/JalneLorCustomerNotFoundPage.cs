/*
 * Fills the not-found page's heading and explanation from localized resources each time the page
 * is activated. One of four texts is chosen by Mode (NotFound, otherwise not active) and by
 * whether the request was an account inquiry. The searched number from the first request row is
 * formatted into the explanation. Mode must be set before activation; the inquiry page's worker
 * thread sets it.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTabs;
using ValnoLia.Documents.Client.Common;

namespace ValnoLia.Client.Modules.JalneLor
{
    partial class JalneLorCustomerNotFoundPage : WizardPageBase
    {
      /// <summary>
      /// Any value other than NotFound selects the not-active texts.
      /// </summary>
      internal NotFoundMode Mode;

      public JalneLorCustomerNotFoundPage()
      {
         InitializeComponent();
      }

      public JalneLorCustomerNotFoundPage(JalneLorWizardForm wizard)
         : base(wizard)
      {
         InitializeComponent();

         // Only Prev and Cancel; retrying means going back to change the number.
         Buttons = JalneLorWizardButtons.Prev | JalneLorWizardButtons.Cancel;
      }

      public override void OnAfterActivate()
      {
         // The same value is formatted into the text for both phone and account inquiries.
         string phone = wizardForm.customerData.CustomerInquiryRequest[0].MobilePhoneNumber;
         bool accountInquiry = wizardForm.customerData.CustomerInquiryRequest[0].IsAccountNumber;

         if (Mode == NotFoundMode.NotFound)
         {
            labelNotFound.Text = Resources.SELTAVOCustomerNotFound;
            if (accountInquiry)
            {
               labelExplanation.Text = string.Format(Resources.SELTAVOCustomerAccountNotFound, phone);
            }
            else
            {
               labelExplanation.Text = string.Format(Resources.SELTAVOCustomerPhoneNotFound, phone);
            }
         }
         else
         {
            labelNotFound.Text = Resources.SELTAVOCustomerNotActive;
            if (accountInquiry)
            {
               labelExplanation.Text = string.Format(Resources.SELTAVOCustomerAccountNotActive, phone);
            }
            else
            {
               labelExplanation.Text = string.Format(Resources.SELTAVOCustomerPhoneNotActive, phone);
            }
         }

         // The base activation runs after the labels are filled.
         base.OnAfterActivate();
      }
    }
}
