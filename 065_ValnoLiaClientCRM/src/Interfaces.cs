/*
 * Shared CRM client contracts. A wizard page exchanges data through GetData and SetData or through
 * keyed page data, and reports the pressed button through WaitForResponse. IWizard extends a page
 * with button setup, switching the active page by key, and closing. The enums define wizard
 * buttons, template and customer types, service statuses and campaign return codes. ICampaign runs
 * a campaign from a slip and reports a message.
 */
using System;
using System.ComponentModel;
using Common;

namespace ValnoLia.Client.CRM
{
    #region IWizardPage Interface

    interface IWizardPage
    {
        #region Methods

        void OnShowPage();
        void SetData(object data);
        void SetPageData(String key, object data);
        object GetPageData(String key);
        Object GetData();
        WizardButtons WaitForResponse();
        void SetWizardTitle(String title);
        void SetWizardSubTitle(String title);

        #endregion

        #region Properties

        [Browsable(false)]
        Object Document { get; set; }

        #endregion
    }

    #endregion

    #region IWizard Interface

    interface IWizard : IWizardPage
    {
        #region Methods

        void SetupButtons(params WizardButtons[] buttons);
        IWizardPage GetActivePage();
        IWizardPage SetActivePage(String key);
        void Close();
        void InitializeWizard(Object state);
        #endregion

        #region Properties

        Int32 ObjectID { get; set; }

        #endregion
    }

    #endregion

    /// <summary>
    /// The values are powers of two, so several buttons can be combined bitwise, for example Prev |
    /// Next | Cancel gives 7.
    /// </summary>
    enum WizardButtons
    {
        None = 0,
        Prev = 1,
        Next = 2,
        Cancel = 4,
        Retry = 8,
        Error = 0x10,
        State1 = 0x20,
        State2 = 0x40,
        Start = 0x80,
        Finish = 0x100
    }

    enum TemplateTypes
    {
        EMail = 0,
        SMS = 1,
        MailMerge = 2
    }

    enum CustomerTypes
    {
        /// <summary>
        /// AllCustomers is -1, outside the 0 to 2 range of the single customer types.
        /// </summary>
        AllCustomers = -1,
        Activated = 0,
        NonActivated = 1,
        Prospects = 2
    }

    /// <summary>
    /// The values are powers of two as well, but the services here assign single values such as
    /// Enable or Disable.
    /// </summary>
    enum ServiceStatuses
    {
        Enable = 1,
        Disable = 2,
        Hidden = 4,
        Checked = 8,
        Unchecked = 0x10
    }

    enum CampaignReturnCode
    {
        Successfully = 0,
        Failed = 1,
        SpecialState = 2
    }

    interface ICampaign
    {
        #region Methods

        /// <summary>
        /// Returns Successfully, Failed or SpecialState.
        /// </summary>
        CampaignReturnCode Run(CampaignSlip slip);
        String GetMessage();

        #endregion
    }
}
