/*
 * Reloads the campaign log grid in the background and resumes a selected campaign.
 * RefreshService.Invoke disables the service, shows the progress indicator, saves the selected
 * row's index and expansion state, and queues LoadLogsProc on the thread pool. LoadLogsProc clears
 * the Jobs and JobLogs tables and merges fresh server data, both on the UI thread through
 * Screen.Invoke. It then marshals HideAnimation, which restores the selection, ends the grid
 * update and re-enables the service. ResumeService enables itself only for stopped-like statuses
 * and invokes the "Refresh" service after changing a status.
 */
using System;

#region Usings

using System.Windows.Forms;
using System.ComponentModel;
using System.IO.IsolatedStorage;
using System.Data;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

// custom
using ValnoLia.Documents.Client;
using ValnoLia.CRM.Contract;

#endregion

namespace ValnoLia.Client.CRM.CampaignScreen
{
    #region Campaign Service Base

    /// <summary>
    /// Base for the campaign screen services; it gives each one typed access to the screen that
    /// owns it.
    /// </summary>
    class CampaignScreenServiceBase : ServiceBase
    {
        #region Public Methods

        public CampaignViewerScreen Screen
        {
            // The "as" cast gives null when the owner is not a CampaignViewerScreen, and every
            // member that uses Screen would then throw.
            get { return OwnerControl as CampaignViewerScreen; }
        }

        #endregion
    }


    #endregion

    #region RefreshService Class

    class RefreshService : CampaignScreenServiceBase
    {
        #region Event Handlers

        protected override void OnInitialized()
        {
            // The helper wraps the screen grid and is shared by Invoke and HideAnimation for
            // reading and changing the selection.
            _gridHelper = new ValnoLia.Documents.UI.Core.GridHelper(Screen.Grid);
        }

        public override void Invoke()
        {
            // The service stays disabled for the whole reload; HideAnimation sets it back to
            // Enable in its finally block.
            Status = ServiceStatuses.Disable;

            // Expand edilmiş campaign listesini yenilemeden hemen önce de expanded state'de gösteriyoruz
            Screen.ShowLoadProgress(true);

            // While a load is running, nothing new is queued, and the running load's HideAnimation
            // hides the progress indicator shown above.
            if (_isLoading==false)
            {
                var grid = _gridHelper.GetSelectedRow();

                if (grid != null)
                {
                    // Painting is suspended while the data is replaced; the matching EndUpdate is
                    // in HideAnimation.
                    _gridHelper.Grid.BeginUpdate();

                    // Yenilenmeden hemen önce hangi row'u seçili durumda tutuyorsak(yenilenme biterken de tekrar
                    // selecti yapmak için) seçili row'un index değerini ve row'u seçili durumdan çıkartıyoruz.
                    _rowindex = grid.Index;
                    // The expansion state is kept so that HideAnimation can expand the reselected
                    // row again.
                    _rowexpanded = grid.IsExpanded;

                    _gridHelper.DeselectRow(_gridHelper.GetSelectedRow());
                }

                // The server call runs on a thread-pool thread so the UI stays responsive during
                // the load.
                System.Threading.ThreadPool.QueueUserWorkItem(LoadLogsProc);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Serialises LoadLogsProc runs; together with _isLoading, a second queued run returns at
        /// once instead of loading twice.
        /// </summary>
        private Object _syncObject = new Object();

        private void LoadLogsProc(Object state)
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

                    CRMFilters filters = Screen.Grid.DataSource as CRMFilters;
                    // The bound tables are cleared on the UI thread, because the grid reads them
                    // there.
                    Screen.Invoke((MethodInvoker)delegate
                    {
                        filters.Jobs.Clear();
                        filters.Jobs.AcceptChanges();
                        filters.JobLogs.Clear();
                        filters.JobLogs.AcceptChanges();
                    });

                    Application.DoEvents();

                    // This server call runs on the worker thread, off the UI thread.
                    DataSet data = CRMManager.GetCampaignLog();

                    // The merge runs on the UI thread because the grid is bound to this data source.
                    Screen.Invoke((MethodInvoker)delegate { filters.Merge(data); });
                }
                catch (Exception ex)
                {
                    ValnoLia.Documents.UI.WorkspaceCore.HandleException (ex);
                }
                finally
                {
                    // The flag is reset before HideAnimation is posted, and the finally block also
                    // runs after a failed load, so the screen is always restored and refresh can
                    // run again.
                    _isLoading = false;
                    this.Screen.Invoke(new EventHandler(HideAnimation));
                }
            }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Runs on the UI thread through Screen.Invoke. For example, with a saved index of 3: a
        /// reloaded list of 5 rows selects row 3, while a list of 2 rows falls back to row 0.
        /// </summary>
        public void HideAnimation(Object sender, System.EventArgs e)
        {
            try
            {
                // Refresh edildikten sonra önceden seçili olan row yoksa önceden seçili olan row'un index'indeki row'u seçili duruma getiriyoruz
                if(_gridHelper.Grid.Rows.Count > _rowindex)
                {
                    _gridHelper.SelectRow(_gridHelper.Grid.Rows[_rowindex]);
                }
                else
                {
                    // Falls back to the first row when the reloaded list is shorter than the saved
                    // index.
                    if ((_rowindex >= 0) && (_gridHelper.Grid.Rows.Count > 0))
                    {
                        _gridHelper.SelectRow(_gridHelper.Grid.Rows[0]);
                    }
                }

                // refresh öncesi expanded durumdaysa expanded durumunda gösteriyoruz
                if (_rowexpanded)
                {
                    // Expands the row that is now selected; if nothing was selected above, the
                    // exception is caught and passed to HandleException.
                    this.Screen.Grid.Selected.Rows[0].ExpandAll ();
                }
            }
            catch (Exception ex)
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
            finally
            {
                // Ending the update, hiding progress and re-enabling happen in finally, so a
                // failed reselect still leaves the grid usable.
                _gridHelper.Grid.EndUpdate();
                Screen.ShowLoadProgress(false);
                Status = ServiceStatuses.Enable;
            }
        }

        #endregion

        #region Fields

        bool _isLoading;
        ValnoLia.Documents.UI.Core.GridHelper _gridHelper;
        int _rowindex;
        bool _rowexpanded;

        #endregion
    }

    #endregion

    #region ResumeService Class

    /// <summary>
    /// Sets the selected campaign's workflow status back to Scheduled and is enabled only while the
    /// selected campaign is in a halted state.
    /// </summary>
    class ResumeService : CampaignScreenServiceBase
    {
        #region Event Handlers

        protected override void OnInitialized()
        {
            _gridHelper = new ValnoLia.Documents.UI.Core.GridHelper(Screen.Grid);

            // Keeps Status in step with the grid selection from the start.
            Screen.Grid.AfterSelectChange += Grid_AfterSelectChange;
        }

        public override void Invoke()
        {
            try
            {
                var grid = _gridHelper.GetSelectedRow();

                // With no selection, a stop message is shown and the server is not called.
                if (grid == null)
                {
                    System.Windows.Forms.MessageBox.Show(String.Format(Properties.Resources.CampaignResumedNoRecordMessage, WhiteLabels.Messages.SUPPORT), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                Int32 objectid = (Int32)grid.Cells["ID"].Value;
                Int32 status = (Int32)grid.Cells["Status"].Value;

                // The status change happens on the server; the grid shows it only after the
                // refresh below.
                CRMManager.ChangeCampaignStatus(objectid, (int)WorkflowStatuses.Scheduled);

                // Statüs değiştikten sonra yapılan kampanyanın Status'i panelde göstebilmek için RefreshService Invoke edliyoruz
                try
                {
                    // Refresh errors are swallowed here, so the success message still appears
                    // after a status change that succeeded.
                    Services["Refresh"].Invoke();
                }
                catch { /* Refresh exception'u tetiklenmemesi gerekiyor zaten refresh disable edltiliyor! */ }

                System.Windows.Forms.MessageBox.Show(Properties.Resources.CampaignResumedMessage, ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch(Exception ex)
            {
                // Even after a failure, the grid is refreshed so that it shows the status the
                // server actually holds, and then the error message is shown.
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);

                // Refresh edilerek Campaign statuste düzeltilmesi için invoke ediliyor
                try
                {
                    Services["Refresh"].Invoke();
                }
                catch { /* Refresh exception'u tetiklenmemesi gerekiyor zaten refresh disable edltiliyor! */ }

                System.Windows.Forms.MessageBox.Show(String.Format(Properties.Resources.CampaignResumeErrorMessage, WhiteLabels.Messages.SUPPORT), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void Grid_AfterSelectChange(Object sender, AfterSelectChangeEventArgs e)
        {
            var grid = _gridHelper.GetSelectedRow();
            // With no selection, Status keeps its previous value.
            if (grid == null)
            {
                return;
            }

            try
            {
                // For example, a Status cell holding Paused enables the service and Scheduled
                // disables it; a value that cannot be cast lands in the catch block and disables
                // it.
                var workflow_status = (WorkflowStatuses)grid.Cells["Status"].Value;
                if (workflow_status == WorkflowStatuses.Paused
                  || workflow_status == WorkflowStatuses.Stopped
                  || workflow_status == WorkflowStatuses.Suspended
                  || workflow_status == WorkflowStatuses.Terminated
                  || workflow_status == WorkflowStatuses.Timeout
                )
                {
                    Status = ServiceStatuses.Enable;
                }
                else
                {
                    Status = ServiceStatuses.Disable;
                }
            }
            catch
            {
                Status = ServiceStatuses.Disable;
            }
        }

        #endregion

        #region Fields

        ValnoLia.Documents.UI.Core.GridHelper _gridHelper;

        #endregion
    }

    #endregion
}
