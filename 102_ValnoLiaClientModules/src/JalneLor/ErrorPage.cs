/*
 * Shows the text of a failed customer inquiry and lets the user try the lookup again. Retry
 * re-runs the inquiry page's Next handling, which validates that page's fields and starts a fresh
 * lookup. Prev and Cancel go to the base page handling.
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
   partial class ErrorPage : WizardPageBase
   {
      public ErrorPage()
      {
         InitializeComponent();
      }

      public ErrorPage(JalneLorWizardForm wizard)
         : base(wizard)
      {
         InitializeComponent();
         Buttons = JalneLorWizardButtons.Prev | JalneLorWizardButtons.Cancel | JalneLorWizardButtons.Retry;

         HistoryEnabled = false;
      }

      public void SetMessageText(string message)
      {
         // The customer inquiry page sets this to the caught exception's message before it makes
         // this page the progress page's next page.
         labelMessageBody.Text = message;
      }

      public override void OnButtonClicked(JalneLorWizardButtons button)
      {
         switch (button)
         {
            case JalneLorWizardButtons.Retry:
               OnRetryPressed();
               break;
            default:
               base.OnButtonClicked(button);
               break;
         }
      }

      private void OnRetryPressed()
      {
         // The retry reuses whatever the inquiry page's radio buttons and editors still hold, so
         // the same number is looked up again.
         JalneLorCustomerInquirePage customerInquiryPage = wizardForm.GetPage(typeof(JalneLorCustomerInquirePage)) as JalneLorCustomerInquirePage;
         customerInquiryPage.OnNextPressed();
      }
   }
}
