/*
 * Loads the reconciliation log on a thread-pool thread whenever a tab other than the first becomes
 * active, then binds it to the log grid on the UI thread. Invoke shows a loading panel and queues
 * LoadData. LoadData stores the result in the shared _collection field, then marshals SetupSource
 * back through the form, which binds the grid, auto-sizes its columns and hides the panel. The
 * field is written on the worker thread and read only after that hand-off.
 */
using System;
using ValnoLia.Documents.UI;
using System.Threading;
using ValnoLia.Contract.CommissionReconciliationManager;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.CommissionReconciliationManager.ReconciliationManager
{
    class LoadLogService : ReconciliationManagerServiceBase
    {
        /// <summary>
        /// If a fetch throws, this keeps its previous value (null before the first success), and
        /// the grid is rebound to that.
        /// </summary>
        ReconciliationResponseCollection _collection;

        #region Public methods

        public override void Invoke()
        {
            Manager.tablePanelLoadLog.Visible = true;
            ThreadPool.QueueUserWorkItem(LoadData);
        }

        #endregion

        #region Private methods

        protected override void OnInitialized()
        {
            Manager.tabControl.ActiveTabChanged += new ActiveTabChangedEventHandler(Tab_ActiveTabChanged);
        }

        private void Tab_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            // The first tab never triggers a load; every other tab refetches each time it is
            // activated.
            if (e.Tab.Index == 0)
                return;
            Invoke();
        }

        private void LoadData(object state)
        {
            try
            {
                _collection = ReconcileManager.GetReconciliationLog();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                // Placed in finally so the loading panel is hidden even when the fetch fails; the
                // two null array entries become sender and e.
                Manager.Invoke(new EventHandler(SetupSource), new object[2]);
            }
        }

        public void SetupSource(object sender, EventArgs e)
        {
            Manager.gridLog.DataSource = _collection;
            ArrangeGridColumns(Manager.gridLog);
            Manager.tablePanelLoadLog.Visible = false;
        }

        protected void ArrangeGridColumns(UltraGrid grid)
        {
            if (grid == null) throw new ArgumentNullException();

            grid.BeginUpdate();
            try
            {
                // Sizes only the first band's columns, and measures only the rows currently
                // visible.
                for (int i = 0; i < grid.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    grid.DisplayLayout.Bands[0].Columns[i].AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.VisibleRows;
                    grid.DisplayLayout.Bands[0].Columns[i].PerformAutoResize(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
                }

            }
            finally
            {
                grid.EndUpdate();
            }
        }

        #endregion


    }
}
