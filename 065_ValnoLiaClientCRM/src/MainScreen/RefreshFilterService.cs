/*
 * Reloads the page grid's customer lists on a thread-pool thread while the page shows a load
 * indicator and the service stays disabled. Invoke remembers which row to reselect. The worker
 * then clears the bound CRMFilters and merges in fresh data on the UI thread through Page.Invoke.
 * Finally HideAnimation reselects a row, hides the indicator and re-enables the service, and other
 * services wait for that return to Enable.
 */
using System;
using System.Threading;
using ValnoLia.Client.CRM.FilterScreen;
using ValnoLia.CRM.Contract;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win.UltraWinGrid;


namespace ValnoLia.Client.CRM.MainScreen
{
    internal class RefreshFilterService : CustomerListServiceBase
    {
        /// <summary>
        /// Makes worker runs take turns; with _isLoading set under the lock, a second queued run
        /// returns at once.
        /// </summary>
        private object _syncObject = new object();

        bool _isLoading = false;
        GridHelper _gridHelper;
        /// <summary>
        /// Row index to reselect after loading; -1 means select nothing.
        /// </summary>
        int _rowindex = 0;

        protected override void OnInitialized()
        {
            _gridHelper = new GridHelper(Page.Grid);
        }

        public override void Invoke()
        {
            // Stays disabled for the whole load; only HideAnimation enables it again.
            Status = ServiceStatuses.Disable;

            Page.ShowLoadProgress(true);

            // While a load is running, a second call only disables the service and shows progress,
            // and the running load's HideAnimation restores both.
            if (!_isLoading)
            {
                var row = _gridHelper.GetSelectedRow();
                if(row != null)
                {
                    _rowindex = row.Index;
                    // Deselected before the rows are cleared; HideAnimation selects again by
                    // index.
                    _gridHelper.DeselectRow(_gridHelper.GetSelectedRow());
                }
                else if(Page.Grid.Rows.Count > 0)
                {
                    // A shown list with nothing selected stays so; the first load keeps the
                    // default 0 and selects the first row.
                    _rowindex = -1;
                }
                ThreadPool.QueueUserWorkItem(LoadCustomerListsProc, null);
            }
        }


        void LoadCustomerListsProc(object state)
        {
            lock (_syncObject)
            {
                if (_isLoading) return;

                try
                {
                    _isLoading = true;

                    // The bound data source must be a CRMFilters; clearing and merging go through
                    // Page.Invoke so the bound grid changes on the UI thread.
                    CRMFilters crmData = Page.Grid.DataSource as CRMFilters;
                    Page.Invoke((System.Windows.Forms.MethodInvoker)delegate
                    {
                        crmData.Filters.Clear();
                        crmData.Filters.AcceptChanges();
                    });

                    System.Windows.Forms.Application.DoEvents();

                    // Fetched on the worker thread; only the clear and the merge run on the UI
                    // thread.
                    var crmFilters = CRMManager.GetCustomerLists();

                    Page.Invoke((System.Windows.Forms.MethodInvoker)delegate { crmData.Merge(crmFilters); });
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                }
                finally
                {
                    _isLoading = false;

                    // Placed in finally so the indicator and Status are restored even after a
                    // failed load.
                    Page.Invoke(new EventHandler(HideAnimation), new object[] { null, null });
                }
            }
        }

        public void HideAnimation(object sender, EventArgs e)
        {
            try
            {
                // Example: index 5 with 3 rows falls back to row 0; with 0 rows, or with no row
                // selected before the refresh, nothing is selected.
                if(_rowindex >= 0 && Page.Grid.Rows.Count > _rowindex)
                {
                    _gridHelper.SelectRow(Page.Grid.Rows[_rowindex]);
                }
                else if(_rowindex >= 0 && Page.Grid.Rows.Count > 0)
                    _gridHelper.SelectRow(Page.Grid.Rows[0]);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                // Also in finally, so a failed reselect still hides the indicator and re-enables
                // the service.
                Page.ShowLoadProgress(false);
                
                Status = ServiceStatuses.Enable;
            }
        }
    }
}
