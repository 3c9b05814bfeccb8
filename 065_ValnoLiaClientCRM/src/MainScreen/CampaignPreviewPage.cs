/*
 * Builds the confirmation wizard page shown before a campaign starts. OnShowPage sets the wizard
 * title and subtitle from resources. SetData takes the campaign slip handed to the page, picks a
 * channel word and a localized verb from the template type, and formats them with the template and
 * filter names into the summary label.
 */
using System.Windows.Forms;
using ValnoLia.Client.CRM.Properties;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM.MainScreen
{
    internal partial class CampaignPreviewPage : WizardPageBase
    {
        private CampaignSlip _campaignslip = new CampaignSlip();

        public CampaignPreviewPage()
        {
            InitializeComponent();
        }

        public override void OnShowPage()
        {
            SetWizardTitle(Resources.MainWizardCampaignPreviewTitle);
            SetWizardSubTitle(Resources.MainWizardCampaignPreviewSubtitle);
        }

        public override void SetData(object data)
        {
            // A null or non-CampaignSlip argument replaces the default instance with null and
            // returns, leaving the label unchanged.
            _campaignslip = data as CampaignSlip;

            if (_campaignslip == null)
                return;

            string w1 = string.Empty;
            string w2 = string.Empty;

            // For a template type other than these three, both words stay empty and the summary is
            // still formatted.
            switch ((TemplateTypes)_campaignslip.Template.TemplateType)
            {
                case TemplateTypes.EMail:
                    w1 = "emails";
                    w2 = GetLocalizedString("EmailsVerb");
                    break;

                case TemplateTypes.SMS:
                    w1 = "sms";
                    w2 = GetLocalizedString("SMSVerb");
                    break;

                case TemplateTypes.MailMerge:
                    w1 = "mail";
                    w2 = GetLocalizedString("MailVerb");
                    break;
            }

            // The localized pattern gets the template name as {0}, the channel word as {1}, the
            // verb as {2} and the filter name as {3}.
            string sum = string.Format(GetLocalizedString("PreviewConstruct"), 
                _campaignslip.Template.Name,
                w1, 
                w2, 
                _campaignslip.Filter.Name);

            labelFilterSummary.Text = sum;  
        }
    }
}
