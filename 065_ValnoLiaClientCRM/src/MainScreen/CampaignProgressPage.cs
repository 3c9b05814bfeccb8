/*
 * Runs the campaign described by the slip passed to SetData on a thread-pool thread. The worker
 * builds an email, SMS or mail-merge campaign from the template type, runs it, and then moves the
 * wizard by clicking Next, Error or State1 according to the return code. Before the Error or
 * State1 click, and whenever an exception is caught, a message is stored on the slip.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ValnoLia.Documents.UI;
using ValnoLia.Client.CRM.Properties;

namespace ValnoLia.Client.CRM.MainScreen
{
    internal partial class CampaignProgressPage : WizardPageBase
    {
        private CampaignSlip _campaignslip = new CampaignSlip();

        public CampaignProgressPage()
        {
            InitializeComponent();
        }

        public override void OnShowPage()
        {
            SetWizardTitle(Resources.MainWizardCampaignProgressTitle);
            SetWizardSubTitle(Resources.MainWizardCampaignProgressSubtitle);
        }

        public override void SetData(object data)
        {
            // As on the preview page, a null or non-CampaignSlip argument leaves the field null
            // and nothing is started.
            _campaignslip = data as CampaignSlip;

            if (_campaignslip == null)
                return;

            // The slip goes in as the work-item state, so the worker runs on that instance even if
            // the field is later replaced, and SetData returns without waiting for the run.
            ThreadPool.QueueUserWorkItem(RunCampaignProc, _campaignslip);
        }

        private void RunCampaignProc(object state)
        {
            CampaignSlip slip = (CampaignSlip)state;
            try
            {
                ICampaign campaign = null;
                switch ((TemplateTypes)slip.Template.TemplateType)
                {
                    case TemplateTypes.EMail:
                        campaign = new EMailCampaign();
                        break;

                    case TemplateTypes.SMS:
                        campaign = new SMSCampaign();
                        break;

                    case TemplateTypes.MailMerge:
                        campaign = new MailMergeCampaign();
                        break;
                }

                // A return code other than these three leaves the wizard without any button click.
                switch(campaign.Run(slip))
                {
                    case CampaignReturnCode.Successfully:
                        ClickButton(WizardButtons.Next);
                        break;
                    
                    case CampaignReturnCode.Failed:
                        // The message is written to the shared slip before the click, so whichever
                        // page handles the button can read it.
                        slip.ErrorMessage = campaign.GetMessage();
                        ClickButton(WizardButtons.Error);
                        break;
                       
                    case CampaignReturnCode.SpecialState:
                        slip.ErrorMessage = campaign.GetMessage();
                        ClickButton(WizardButtons.State1);
                        break;

                }
            }
            catch (Exception ex)
            {
                // Any exception from creating or running the campaign goes to the workspace
                // handler. The slip then gets a generic resource message in place of a campaign
                // message before the Error button is clicked.
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
                slip.ErrorMessage = Resources.CampaignRunErrorMessage;
                ClickButton(WizardButtons.Error);
            }
        }
    }
}
