/*
 * Wizard page that saves a filter document, runs it and previews the matching customers in a
 * read-only grid. SetData binds the grid to the document's Customers table, and GetData hands back
 * that same document. On show, the page shows a progress panel, leaves only Cancel enabled and
 * queues LoadPreviewCustomers on a pool thread. That method saves the filter, runs it by the saved
 * ID and merges the results into the bound table on the UI thread, then restores Next, Prev and
 * Cancel. Compose, called from the constructor, may fill the Extension import, which decides
 * whether carrier and phone columns are shown.
 */
using ValnoLia.Client.CRM.Properties;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
using ValnoLia.CRM.Contract;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ValnoLia.Client.CRM.FilterScreen
{
    /// <summary>
    /// Filter preview wizard page.
    /// </summary>
    internal partial class FilterPreviewPage : WizardPageBase
    {
        /// <summary>
        /// Creates new instance of the <see cref="FilterPreviewPage"/> class.
        /// </summary>
        public FilterPreviewPage()
        {
            // Compose fills Extension only when Client.Extensions.dll is in the application
            // folder; otherwise Extension stays null and SetData leaves every column visible.
            Compose();
            InitializeComponent();
        }
        
        #region OnShowPage

        /// <summary>
        /// Runs filter and loads preview results. 
        /// </summary>
        public override void OnShowPage()
        {
            this.tableLayoutProgress.Visible = true;
            this.labelPreview.Visible = false;

            // Lets the progress panel and hidden hint paint before the work is queued.
            Application.DoEvents();
            
            try
            {
                this.SetWizardSubTitle(Resources.FilterWizardPreviewPage);
                // While the preview loads, only Cancel is offered, so the user cannot go on before
                // the save and run finish.
                this.WizardForm.SetupButtons(WizardButtons.Cancel);

                // LoadPreviewCustomers hides the progress panel and restores the buttons itself
                // when it ends, whether it succeeds or fails.
                ThreadPool.QueueUserWorkItem(this.LoadPreviewCustomers);
            }
            catch (Exception ex)
            {
                // Queuing failed, so the page is put back into its idle state with navigation
                // enabled.
                this.tableLayoutProgress.Visible = false;
                this.WizardForm.SetupButtons(WizardButtons.Next, WizardButtons.Prev, WizardButtons.Cancel);
                WorkspaceCore.HandleException(ex);
            }
        }

        #endregion

        #region SetData

        /// <summary>
        /// Sets data.
        /// </summary>
        /// <param name="data">Filter document.</param>
        public override void SetData(object data)
        {
            // Data that is not a FilterDocument yields null here, and the next line then throws
            // into the catch below.
            _document = data as FilterDocument;
            
            try
            {
                this.gridCustomers.DataSource = _document.Customers;

                // A null Extension leaves the columns shown; they are hidden only when the
                // extension reports activation as off.
                if (this.Extension != null && Extension.IsActivationEnabled == false)
                {
                    //Hide carrier and phone grid columns.
                    var carrierColumn = this.gridCustomers.DisplayLayout.Bands[0].Columns["CarrierID"];
                    var carrierNameColumn = this.gridCustomers.DisplayLayout.Bands[0].Columns["CarrierName"];

                    // A chained assignment that sets Hidden to true on all four columns of the
                    // first band.
                    carrierNameColumn.Hidden = carrierColumn.Hidden = 
                        this.gridCustomers.DisplayLayout.Bands[0].Columns["PhoneID"].Hidden =
                        this.gridCustomers.DisplayLayout.Bands[0].Columns["PhoneName"].Hidden = true;
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        #endregion

        #region GetData

        /// <summary>
        /// Returns data.
        /// </summary>
        /// <returns></returns>
        public override object GetData()
        {
            return _document;
        }

        #endregion

        #region LoadPreviewCustomers

        /// <summary>
        /// Loads preview customers.
        /// </summary>
        /// <param name="StateInfo"></param>
        private void LoadPreviewCustomers(object StateInfo)
        {
            try
            {
                // The filter is saved first, and the ID returned for its first filter is copied
                // back so RunFilter runs the stored version; both documents need at least one
                // filter.
                CRMFilters saved = CRMManager.SaveFilter(_document);
                _document.Filters[0].ID = saved.Filters[0].ID;
                CRMFilters results = CRMManager.RunFilter(_document.Filters[0].ID, true);

                // Results are merged into the table the grid is already bound to, so no rebinding
                // is needed; the grid follows on the page's thread.
                this.Invoke((MethodInvoker)delegate { _document.Customers.Merge(results.Customers); });
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                // Runs after success or failure, so the progress panel never stays up; Invoke
                // moves the control changes onto the page's thread.
                this.Invoke((MethodInvoker)delegate { this.labelPreview.Visible = true; this.tableLayoutProgress.Visible = false; });
                this.WizardForm.SetupButtons(WizardButtons.Next, WizardButtons.Prev, WizardButtons.Cancel);
            }
        }

        #endregion

        #region FilterPreviewPage_Load

        private void FilterPreviewPage_Load(object sender, EventArgs e)
        {
            // Applies FormBase's recursive formatting to this page and its child controls once, on
            // load.
            FormBase.RecursivelyFormatForWinXP(this);
        }

        #endregion

        #region Compose

        /// <summary>
        /// Invokes assembly verification and MEF composition.
        /// </summary>
        private void Compose()
        {
            // A relative path, resolved against the application folder.
            if (System.IO.File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                // Create our AssemblyCatalog.
                var catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));

                // The page itself is added as the part, so Compose sets its Extension import from
                // the catalog.
                var batch = new CompositionBatch();
                batch.AddPart(this);
                // The container is kept in _container so Dispose can release it with the page.
                this._container = new CompositionContainer(catalog);
                this._container.Compose(batch);
            }
        }

        #endregion
    }
}
