/*
 * Toolbar services for the template list page: new, edit, delete, refresh and preview. Edit,
 * delete and preview start disabled and enable themselves whenever a grid row is selected. New and
 * edit open the template editor, and a saved document invokes the page's "Refresh" service; new
 * also scrolls to the last row once Refresh reports Enable again. Refresh loads the template list
 * on a thread-pool thread, merges it on the UI thread, and restores the selection by index.
 */
using System;

#region Using

using System.Windows.Forms;
using System.ComponentModel;
using System.IO.IsolatedStorage;
using System.Data;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

using ValnoLia.CRM.Contract;

#endregion

namespace ValnoLia.Client.CRM.MainScreen
{
    #region Template Services

    /// <summary>
    /// Base for the template services; Page is null when the wizard page is not a TemplateListPage.
    /// </summary>
    class TemplateServiceBase : ServiceBaseWizard
    {
        #region Public Methods

        public TemplateListPage Page
        {
            get { return base.Page as TemplateListPage; }
        }

        #endregion
    }

    class NewTemplateService : TemplateServiceBase
    {
        #region Event Handlers

        protected override void OnInitialized()
        {
            _gridHelper = new ValnoLia.Documents.UI.Core.GridHelper(Page.Grid);

            // Without permission the service starts disabled; otherwise its status is left as the
            // base class set it.
            if (!IsPermitted())
            {
                this.Status = ServiceStatuses.Disable;
            }
        }

        public override void Invoke()
        {
            CRMComponent crm = new CRMComponent();

            TemplateWizard.TemplateWizard.TemplateWizardSlip slip = crm.OpenTemplateWizard();
            // A null slip ends the command with no further action.
            if (slip != null)
            {
                // A MailMerge template needs Microsoft Word, so the command stops before any row
                // is built when Word is missing.
                if (slip.TemplateType == TemplateTypes.MailMerge && !MicrosoftWordHelper.IsMicrosoftWordInstalled())
                {
                    MessageBox.Show(Page, Properties.Resources.WordNotInstalledMessage, ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The new row comes from the bound Templates table, but NewTemplatesRow does not
                // add it to that table; it goes straight to the editor.
                CRMFilters.TemplatesRow row = (_gridHelper.Grid.DataSource as CRMFilters).Templates.NewTemplatesRow();
                // ID -1 marks the row as not yet stored; the editor reads its name and text, empty
                // until the user writes them.
                row.ID = -1;
                row.Name = row.Data = string.Empty;
                if (slip.CustomerType.HasValue)
                {
                    // The customer type is stored as its integer in text form, for example
                    // Prospects becomes "2"; an absent value is stored as a database null.
                    row.CustomerType = ((int)slip.CustomerType.Value).ToString ();
                }
                else
                {
                    row.SetCustomerTypeNull ();
                }

                if (slip.TemplateType.HasValue)
                {
                    row.TemplateType = (int)slip.TemplateType.Value;
                }
                else
                {
                    row.SetTemplateTypeNull ();
                }

                // A save in the editor starts a refresh through Editor_DocumentSaved.
                crm.OpenTemplateEditor(row).DocumentSaved += Editor_DocumentSaved;
            }
        }

        private void Editor_DocumentSaved(object sender, EventArgs e)
        {
            // Yeni Template kaydedildikten sonra açılan ekran kapatılıp, template grid'e dönüldüğünde refresh service execute edilir
            try
            {
                // The handler is attached before Refresh is invoked, because the reload finishes
                // later on another thread and its return to Enable marks the end.
                Page.Services.ServiceStatusChanged += Services_ServiceStatusChanged;
                Page.Services["Refresh"].Invoke();

                Application.DoEvents();

                // This first scroll acts on the grid before the reload has finished;
                // Services_ServiceStatusChanged scrolls again afterwards.
                Page.Grid.PerformAction(UltraGridAction.LastRowInGrid);
            }
            catch (Exception ex)
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
        }

        private void Services_ServiceStatusChanged(object sender, System.EventArgs e)
        {
            ServiceBase service = sender as ServiceBase;

            if (service == null)
            {
                return;
            }

            // Only Refresh returning to Enable counts, so the Disable it sets at the start of a
            // reload is ignored.
            if (service.Key == "Refresh" && service.Status == ServiceStatuses.Enable)
            {
                // service belirlenen pageye unsubscribe ediliyor
                Page.Services.ServiceStatusChanged -= Services_ServiceStatusChanged;

                Application.DoEvents();

                // scroll edilen page'in son row'unu gösteriyoruz
                Page.Grid.PerformAction(UltraGridAction.LastRowInGrid);
            }
        }

        #endregion

        #region Fields

        ValnoLia.Documents.UI.Core.GridHelper _gridHelper;

        #endregion
    }

    class EditTemplateService : TemplateServiceBase
    {
        #region Event Handlers

        protected override void OnInitialized()
        {
            _gridHelper = new ValnoLia.Documents.UI.Core.GridHelper(Page.Grid);

            Page.Grid.AfterSelectChange += Grid_AfterSelectChange;

            // Starts disabled until a row is selected.
            Status = ServiceStatuses.Disable;
        }

        public override void Invoke()
        {
            CRMComponent crm = new CRMComponent();

            // Gets the typed row behind the selected grid row through its DataRowView.
            CRMFilters.TemplatesRow row = (_gridHelper.GetRowOnSelection().ListObject as DataRowView).Row as CRMFilters.TemplatesRow;

            if (row.TemplateType == (int)TemplateTypes.MailMerge && !MicrosoftWordHelper.IsMicrosoftWordInstalled())
            {
                MessageBox.Show(Page, Properties.Resources.WordNotInstalledMessage, ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // For example, a template saved with editor version 15 and an installed Word reporting
            // 14 triggers the warning; Cancel stops the command, and any other answer opens the
            // editor anyway.
            if (MicrosoftWordHelper.GetMicrosoftWordVersionInt() < row.EditorVersion)
            {
                string message = MicrosoftWordHelper.GetMicrosoftWordVersionString(row.EditorVersion);
                DialogResult dialogResult = WrongWordVersionMessageForm.ShowMessageBox(message);

                if (dialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }

            crm.OpenTemplateEditor(row).DocumentSaved += Editor_DocumentSaved;
        }

        #endregion

        #region Private Event Handlers

        private void Grid_AfterSelectChange(Object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            // Enabled exactly when a grid row is selected.
            this.Status = _gridHelper.GetSelectedRow() != null ? ServiceStatuses.Enable : ServiceStatuses.Disable;
        }

        private void Editor_DocumentSaved(Object sender, EventArgs e)
        {
            try
            {
                // Reloads the list so that the saved changes appear in the grid.
                Page.Services["Refresh"].Invoke();
            }
            catch (System.Exception ex)
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException (ex);
            }
        }

        ValnoLia.Documents.UI.Core.GridHelper _gridHelper;

        #endregion
    }

    class DeleteTemplateService : TemplateServiceBase
    {
        #region Event Handlers

        protected override void OnInitialized()
        {
            _gridHelper = new ValnoLia.Documents.UI.Core.GridHelper(Page.Grid);

            Page.Grid.AfterSelectChange += Grid_AfterSelectChange;

            Status = ServiceStatuses.Disable;
        }

        public override void Invoke()
        {
            // The ID is read before the confirmation, and answering No returns without deleting
            // anything.
            Int32 objectid = (Int32)_gridHelper.GetRowOnSelection().Cells["ID"].Value;

            if (System.Windows.Forms.MessageBox.Show(Properties.Resources.TemplatePageDeleteTemplateConfirmation, ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // The row is deleted on the server first, and the refresh then removes it from the
            // grid.
            CRMManager.DeleteTemplate(objectid);

            // Page sayfasını refresh ediyoruz.
            try
            {
                Page.Services["Refresh"].Invoke();
            }
            catch (System.Exception ex)
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
        }

        #endregion

        #region Private Event Handlers

        private void Grid_AfterSelectChange(Object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            this.Status = _gridHelper.GetSelectedRow() != null ? ServiceStatuses.Enable : ServiceStatuses.Disable;
        }

        ValnoLia.Documents.UI.Core.GridHelper _gridHelper;

        #endregion
    }

    class RefreshTemplateService : TemplateServiceBase
    {
        #region Event Handlers

        protected override void OnInitialized()
        {
            _gridHelper = new ValnoLia.Documents.UI.Core.GridHelper(Page.Grid);
        }

        public override void Invoke()
        {
            // Disabled for the whole reload; HideAnimation enables the service again.
            Status = ServiceStatuses.Disable;

            Page.ShowLoadProgress(true);

            if (_isLoading==false)
            {
                var grid = _gridHelper.GetSelectedRow();

                if (grid != null)
                {
                    // Yenilenmeden hemen önce hangi row'u seçili durumda tutuyorsak(yenilenme biterken de tekrar selecti yapmak için) seçili row'un index değerini ve row'u seçili durumdan çıkartıyoruz.
                    _rowindex = grid.Index;
                    // Deselecting before the tables are cleared means no selection points at a
                    // removed row.
                    _gridHelper.DeselectRow(_gridHelper.GetSelectedRow());
                }
                else if (_gridHelper.Grid.Rows.Count > 0)
                {
                    _rowindex = -1;
                }

                // The template list is fetched on a thread-pool thread so the page stays
                // responsive.
                System.Threading.ThreadPool.QueueUserWorkItem(LoadTemplatesProc);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Serialises loads; a second queued run sees _isLoading set and returns.
        /// </summary>
        private Object _syncObject = new Object();

        private void LoadTemplatesProc(Object state)
        {
            lock (_syncObject)
            {
                if (_isLoading)
                {
                    return;
                }

                try
                {
                    _isLoading = true;

                    CRMFilters filters = Page.Grid.DataSource as CRMFilters;
                    // The bound Templates table is cleared on the UI thread, because the grid
                    // reads it there.
                    Page.Invoke((MethodInvoker)delegate
                    {
                        filters.Templates.Clear();
                        filters.Templates.AcceptChanges();
                    });

                    Application.DoEvents();

                    // This server call runs on the worker thread.
                    DataSet data = CRMManager.GetTemplateList();

                    // The merge runs on the UI thread because the grid is bound to this data source.
                    Page.Invoke((MethodInvoker)delegate { filters.Merge(data); });
                }
                catch (Exception ex)
                {
                    ValnoLia.Documents.UI.WorkspaceCore.HandleException (ex);
                }
                finally
                {
                    // The finally block runs after a failed load too, so the flag is cleared and
                    // the page is always restored.
                    _isLoading = false;
                    Page.Invoke(new EventHandler(HideAnimation));
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Restores the selection to the saved index, or to the first row if the list has shrunk
        /// below it. The index defaults to 0, so the first load selects the first row; a refresh of
        /// a shown list with nothing selected leaves nothing selected.
        /// </summary>
        public void HideAnimation(Object sender, EventArgs e)
        {
            try
            {
                // Refresh edildikten sonra önceden seçili olan row yoksa önceden seçili olan row'un index'indeki row'u seçili duruma getiriyoruz
                if ((_rowindex >= 0) && (_gridHelper.Grid.Rows.Count > _rowindex))
                {
                    _gridHelper.SelectRow(_gridHelper.Grid.Rows[_rowindex]);
                }
                else
                {
                    if ((_rowindex >= 0) && (_gridHelper.Grid.Rows.Count > 0))
                    {
                        _gridHelper.SelectRow(_gridHelper.Grid.Rows[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
            finally
            {
                // Progress is hidden and the service re-enabled in finally, even if the reselect
                // throws.
                Page.ShowLoadProgress(false);
                Status = ServiceStatuses.Enable;
            }
        }

        #endregion

        #region Fields

        bool _isLoading;
        ValnoLia.Documents.UI.Core.GridHelper _gridHelper;
        int _rowindex;

        #endregion
    }

    class PreviewTemplateService : TemplateServiceBase
    {
        #region Event Handlers

        protected override void OnInitialized()
        {
            _gridHelper = new ValnoLia.Documents.UI.Core.GridHelper(Page.Grid);

            Page.Grid.AfterSelectChange += Grid_AfterSelectChange;

            Status = ServiceStatuses.Disable;
        }

        public override void Invoke()
        {
            // Opens a modal preview for the selected row's ID and blocks until the user closes it.
            TemplatePreviewScreen screen = new TemplatePreviewScreen((Int32)_gridHelper.GetRowOnSelection().Cells["ID"].Value);
            screen.ShowDialog();
        }

        #endregion

        #region Private Event Handlers

        private void Grid_AfterSelectChange(Object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            this.Status = _gridHelper.GetSelectedRow() != null ? ServiceStatuses.Enable : ServiceStatuses.Disable;
        }

        ValnoLia.Documents.UI.Core.GridHelper _gridHelper;

        #endregion
    }

    #endregion
}
