/*
 * Wizard page that narrows a filter by product features, mobile phones, activation sales
 * representatives and sales representatives, each through its own multi-select control. SetData
 * hands one FilterDocument to all four controls, each with its own table name, and GetData returns
 * that same document. The Next button is held back until every control passes its own validation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using static ValnoLia.CRM.Contract.CRMFilters;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM.FilterScreen
{
    internal partial class ActivatedPhonePage : FilterPageBase
    {
        private FilterDocument _document;
        public override void OnShowPage()
        {
            SetWizardTitle(Properties.Resources.FilterWizardActivatedPhonePageTitle);
            SetWizardSubTitle(Properties.Resources.FilterWizardActivatedPhonePageSubTitle);
            ShowClearButton(true);
        }

        public override void SetData(object data)
        {
            // The `as` cast leaves _document null when data is not a FilterDocument. If one
            // OnInitialize call throws, the controls after it stay uninitialized and the exception
            // goes only to the workspace handler.
            _document = data as FilterDocument;
            try
            {
                multiSelectProductFeatures.OnInitialize(_document, "FilterProductFeatures");
                multiSelectMobilePhones.OnInitialize(_document, "FilterMobilePhones");
                multiSelectSalesPeople.OnInitialize(_document, "FilterSalesPeople");
                multiSelectActivationSalesPeoples.OnInitialize(_document, "FilterSalesPeopleActivations");
            }
            catch (Exception x)
            {
                WorkspaceCore.HandleException(x);
            }
        }
        /// <summary>
        /// Returns the instance stored by SetData, or null if SetData received something else or
        /// was never called.
        /// </summary>
        public override object GetData()
        {
            return _document;
        }
        public override void OnClear()
        {
            try
            {
                multiSelectProductFeatures.OnClear();
                multiSelectMobilePhones.OnClear();
                multiSelectSalesPeople.OnClear();
                multiSelectActivationSalesPeoples.OnClear();
            }
            catch (Exception x)
            {
                WorkspaceCore.HandleException(x);
            }
        }
        public ActivatedPhonePage()
        {
            InitializeComponent();
            // Validation runs on wizard button presses, before the page is left.
            OnBeforeButtonPressed += ActivatedPhonePage_OnBeforeButtonPressed;
        }
        private void ActivatedPhonePage_OnBeforeButtonPressed(WizardButtons button, CancelEventArgs args)
        {
            // Cancel starts cleared so that buttons other than Next always pass. On Next, the
            // controls are checked in their column order and the first failure cancels and stops,
            // so only one control shows its warning at a time.
            args.Cancel = false;
            if (button == WizardButtons.Next)
            {
                if (!multiSelectProductFeatures.OnValidate())
                {
                    args.Cancel = true;
                    return;
                }
                if (!multiSelectMobilePhones.OnValidate())
                {
                    args.Cancel = true;
                    return;
                }
                if (!multiSelectActivationSalesPeoples.OnValidate())
                {
                    args.Cancel = true;
                    return;
                }
                if (!multiSelectSalesPeople.OnValidate())
                {
                    args.Cancel = true;
                    return;
                }
            }
        }
    }
}
