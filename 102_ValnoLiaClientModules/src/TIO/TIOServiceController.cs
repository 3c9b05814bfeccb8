/*
 * Drives the TIO wizard as a chain of page methods. Each method shows a page, sets its buttons and
 * data, blocks on WaitForResponse, then calls the next page's method and returns whatever that
 * chain yields. The shared request schema carries the user's entries between pages, and
 * withGetData decides whether a page first reads the wizard's edited data back into it. Finish
 * returns the request, while Cancel or any unhandled response returns null up the chain. Invoke
 * seeds the request and checks the service list before entering at ServiceSelector.
 */
using System;
using System.Collections.Generic;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.UI;
using ValnoLia.Modules.Contract.TIO;

namespace ValnoLia.Client.Modules.TIO
{
    class TIOServiceController
    {
        /// <summary>
        /// Shared across pages and replaced whenever a page reads data back from the wizard.
        /// </summary>
        TIOServiceSchema request;
        /// <summary>
        /// Lazily loaded and filtered service list; see Services.
        /// </summary>
        TIOServiceSchema.ServicesDataTable _services;

        internal TIOServiceSchema ServiceSelector(IWizard wizard)
        {
            if (wizard == null) return null;
            wizard.SetActivePage("ServiceSelector");
            wizard.SetupButtons(WizardButtons.Next, WizardButtons.Cancel);
            // This page alone also receives the service list to choose from.
            wizard.SetData(request, Services);
            WizardButtons btn = wizard.WaitForResponse();
            // Next re-reads the wizard data so the chosen service reaches the inquiry page.
            if (btn == WizardButtons.Next)
                return CustomerInquire(wizard, true);
            else return null;
        }

        internal TIOServiceSchema CustomerInquire(IWizard wizard, bool withGetData)
        {
            if (wizard == null) return null;
            if (withGetData) request = wizard.GetData() as TIOServiceSchema;
            wizard.SetActivePage("CustomerInquire");
            
            // Prev, back to the selector, is hidden when IsSingleWizardService is set.
            if (! request.IsSingleWizardService) 
                wizard.SetupButtons(WizardButtons.Next, WizardButtons.Prev, WizardButtons.Cancel);
            else wizard.SetupButtons(WizardButtons.Next, WizardButtons.Cancel);
            
            wizard.SetData(request);
            WizardButtons btn = wizard.WaitForResponse();
            switch (btn)
            {
                case WizardButtons.Prev:
                    return ServiceSelector(wizard);
                case WizardButtons.Next:
                    // Next re-reads the entered inquiry before starting the progress page.
                    return WebServiceProgress(wizard, true);
            }
            return null;
        }

        internal TIOServiceSchema CustomerInformation(IWizard wizard, bool withGetData)
        {
            if (wizard == null) return null;
            if (withGetData) request = wizard.GetData() as TIOServiceSchema;
            wizard.SetActivePage("CustomerInformation");
            wizard.SetupButtons(WizardButtons.Prev, WizardButtons.Finish, WizardButtons.Cancel);
            wizard.SetData(request);
            WizardButtons btn = wizard.WaitForResponse();
            switch (btn)
            {
                case WizardButtons.Prev:
                    // Going back does not re-read data, so edits made on this page are not kept in
                    // request.
                    return CustomerInquire(wizard, false);
                
                case WizardButtons.Finish:
                    // Only Finish copies the wizard's final data into request, which becomes the
                    // result of Invoke.
                    request = wizard.GetData() as TIOServiceSchema;
                    return request;
            }
            return null;
        }

        internal TIOServiceSchema WebServiceProgress(IWizard wizard, bool withGetData)
        {
            if (wizard == null) return null;
            if (withGetData) request = wizard.GetData() as TIOServiceSchema;
            wizard.SetActivePage("WebServiceProgress");
            wizard.SetData(request);
            // Only Cancel is offered; Next, NoCustomer and Error must be reported by
            // WaitForResponse as the outcome of the request.
            wizard.SetupButtons(WizardButtons.Cancel);
            WizardButtons btn = wizard.WaitForResponse();
            switch (btn)
            {
                case WizardButtons.Next:
                    return CustomerInformation(wizard, false);

                case WizardButtons.NoCustomer:
                    return CustomerNotFound(wizard);

                case WizardButtons.Error:
                    return Error(wizard);
            }
            return null;
        }

        internal TIOServiceSchema CustomerNotFound(IWizard wizard)
        {
            if (wizard == null) return null;
            wizard.SetActivePage("CustomerNotFound");
            wizard.SetData(request);
            // Prev returns to the inquiry page with the previous entries so the user can correct
            // them.
            wizard.SetupButtons(WizardButtons.Cancel, WizardButtons.Prev);
            WizardButtons btn = wizard.WaitForResponse();
            if (btn == WizardButtons.Prev)
                return CustomerInquire(wizard, false);
            return null;
        }

        internal TIOServiceSchema Error(IWizard wizard)
        {
            if (wizard == null) return null;
            wizard.SetActivePage("Error");
            wizard.SetData(request);
            wizard.SetupButtons(WizardButtons.Prev, WizardButtons.Retry, WizardButtons.Cancel);
            WizardButtons btn = wizard.WaitForResponse();
            switch (btn)
            {
                case WizardButtons.Prev:
                    return CustomerInquire(wizard, false);

                case WizardButtons.Retry:
                    // Retry reruns the progress page with the unchanged request.
                    return WebServiceProgress(wizard, false);
            }
            return null;
        }


        public TIOServiceSchema Invoke(IWizard wizard, String phone, String fname, String lname)
        {
            if (wizard == null) throw new ArgumentNullException("wizard must be a valid non-null reference.");

            // Seeds one empty row in Services, CustomerRequest, CustomerResponse and
            // PublishRequest, and prefills the mobile phone number.
            request = new TIOServiceSchema();
            request.Services.AddServicesRow(request.Services.NewServicesRow());
            request.CustomerRequest.AddCustomerRequestRow(request.CustomerRequest.NewCustomerRequestRow());
            request.WizardCustomerRequest.MobilePhoneNumber = phone;

            request.CustomerResponse.AddCustomerResponseRow(request.CustomerResponse.NewCustomerResponseRow());
            request.PublishRequest.AddPublishRequestRow(request.PublishRequest.NewPublishRequestRow());
            
            try
            {
                // Reading Services triggers its lazy load, so a failed service call lands in the
                // catch below.
                if (Services == null) ;
            }
            catch(Exception ex)
            {
                // render error:
                wizard.SetActivePage("Error");
                wizard.SetupButtons(WizardButtons.Cancel);
                // The Error page here gets a message string rather than the request, and offers
                // only Cancel.
                wizard.SetData(ex.Message + ", " + Resources.SystemErrorWords + ".");
                WizardButtons _btn = wizard.WaitForResponse();
                return null;
            }

            // When no service is returned or every one is filtered out, the user is told and the
            // wizard is not started.
            if (Services.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(wizard as System.Windows.Forms.Form, Resources.TIONoServices, ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return null;
            }

            return ServiceSelector(wizard);
        }

        public TIOServiceSchema.ServicesDataTable Services
        {
            get
            {
                if (_services == null)
                {
                    // Loads once per controller; later reads return the same filtered table.
                    _services = TIOManager.GetServiceList();
                    // Rows are collected first because removing them while enumerating the table
                    // would break the loop.
                    List<TIOServiceSchema.ServicesRow> _rowsToRevome = new List<TIOServiceSchema.ServicesRow>(_services.Rows.Count);
                    foreach (TIOServiceSchema.ServicesRow dr in _services)
                    {
                        // Each service is kept only if its switch is on. The ID is zero-padded to
                        // two digits, so ID 7 checks "TIO.TIOService_07" and ID 12 checks
                        // "TIO.TIOService_12".
                        if (!ValnoLia.Documents.UI.WorkspaceCore.GetConfigurationParameterBool("TIO.TIOService_" + String.Format("{0:00}", dr.ID))) _rowsToRevome.Add(dr);
                    }

                    for (int i = 0; i < _rowsToRevome.Count; ++i)
                        _services.Rows.Remove(_rowsToRevome[i]);
                    // Marks the remaining rows unchanged after the removals.
                    _services.AcceptChanges();
                }
                return _services;
            }
        }
    }
}
