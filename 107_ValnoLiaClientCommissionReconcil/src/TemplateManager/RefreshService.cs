/*
 * Reloads the template list on a thread-pool thread and rebinds the manager's grid on the UI
 * thread. Invoke disables the service, shows the load progress, remembers and clears the selected
 * row, and queues LoadTemplatesProc. That procedure fetches the list under a lock and then
 * marshals SetupSource and HideAnimation, in that order, through Manager.Invoke. SetupSource binds
 * the list and rebuilds the carrier filter combo. HideAnimation restores a selection, hides the
 * progress and re-enables the service. Separate handlers update the counter label when the
 * progress panel's visibility changes and filter rows when the carrier combo changes.
 */
using System;
using System.Threading;

using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;

using ValnoLia.Contract.CommissionReconciliationManager;

namespace ValnoLia.Client.CommissionReconciliationManager.TemplateManager
{
    /// <summary>
    /// Сервис обновления списка шаблонов.
    /// </summary>
    internal class RefreshService : ManagerServiceBase
    {
        /// <summary>
        /// Checked by both Invoke and the worker, and reset to false in the worker's finally block.
        /// </summary>
        private bool _isLoading;
        /// <summary>
        /// Serializes worker runs, so two queued loads cannot interleave their fetch and bind
        /// steps.
        /// </summary>
        private object _syncObject = new object();

        private GridHelper _gridHelper;
        /// <summary>
        /// Index of the row selected at the last Invoke. When no row was selected it keeps its
        /// previous value, which starts at 0.
        /// </summary>
        private int _rowindex;

        /// <summary>
        /// Загруженный список.
        /// </summary>
        private TemplateList _list;

        /// <summary>
        /// Обработчик сервиса по окончании декодификации.
        /// </summary>
        protected override void OnInitialized()
        {
            _gridHelper = new GridHelper(Manager.gridTemplates);
            Manager.tableLayoutProgress.VisibleChanged += TableLayoutProgress_VisibleChanged;
        }

        /// <summary>
        /// Выполняет обновление списка шаблонов.
        /// </summary>
        public override void Invoke()
        {
            // The status stays disabled for the whole load and is set back to enabled only in
            // HideAnimation's finally block.
            Status = ServiceStatuses.Disable;
            //Внимание, не убирать запущенную анимацию раньше времени
            Manager.ShowLoadProgress(true);

            if (!_isLoading)
            {
                UltraGridRow row = _gridHelper.GetSelectedRow();
                if (row != null)
                {
                    _rowindex = row.Index;
                    // The selection is cleared before the reload; HideAnimation restores it from
                    // _rowindex.
                    _gridHelper.DeselectRow(_gridHelper.GetSelectedRow());
                }
                // The fetch runs off the UI thread so the form stays responsive while the progress
                // is shown.
                ThreadPool.QueueUserWorkItem(LoadTemplatesProc);
            }
        }

        /// <summary>
        /// Процедура, загружающая шаблоны отчетов переговоров.
        /// </summary>
        /// <param name="state"></param>
        private void LoadTemplatesProc(object state)
        {
            lock (_syncObject)
            {
                if (_isLoading) return;
                try
                {
                    _list = ReconcileManager.GetTemplateList();
                    // Control.Invoke runs SetupSource synchronously on the UI thread, because grid
                    // controls can be touched only there.
                    Manager.Invoke(new EventHandler(SetupSource), null, null);
                    
                }
                catch (Exception ex)
                {
                    // The finally block still runs after an error, so the progress is hidden and
                    // the service is re-enabled even when the fetch fails.
                    WorkspaceCore.HandleException(ex);
                }
                finally
                {
                    _isLoading = false;
                    Manager.Invoke(new EventHandler(HideAnimation), null, null);
                }
            }
        }

        /// <summary>
        /// Выполняет обновление списка.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SetupSource(object sender, EventArgs e)
        {
            Manager.gridTemplates.DataSource = this._list;
            // The filter is rebuilt from the new data source, so carriers always match the loaded
            // list.
            BuildCarrierFilter();
        }

        /// <summary>
        /// Останавливает анимацию и завершает обновление списка.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void HideAnimation(object sender, EventArgs e)
        {
            try
            {
                // Example: with _rowindex 2 and 5 rows, row 2 is reselected. With _rowindex 5 and
                // 3 rows, the first row is selected instead.
                if (Manager.gridTemplates.Rows.Count > _rowindex)
                {
                    _gridHelper.SelectRow(Manager.gridTemplates.Rows[_rowindex]);
                }
                else if (_rowindex >= 0 && Manager.gridTemplates.Rows.Count>0)
                {
                    _gridHelper.SelectRow(Manager.gridTemplates.Rows[0]);
                }
                _gridHelper.Grid.Focus();

            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                //Внимание, не убирать запущенную анимацию раньше времени
                Manager.ShowLoadProgress(false);
                // Re-enabling here marks the end of the refresh, including after a failed load.
                Status = ServiceStatuses.Enable;
            }
        }

        /// <summary>
        /// Обработчик уведомления, что виден текстовый индикатор декодификации.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TableLayoutProgress_VisibleChanged(object sender, EventArgs e)
        {
            // While the progress panel is visible the counter is blank. Once it hides, the label
            // shows the grid row count through the "counter_template" format when there is exactly
            // 1 row, and through "counter_manytemplates" otherwise.
            string str = !Manager.tableLayoutProgress.Visible ? string.Format(Properties.Resources.ResourceManager.GetString(Manager.gridTemplates.Rows.Count == 1 ? "counter_template" : "counter_manytemplates"), Manager.gridTemplates.Rows.Count) : string.Empty;
            Manager.labelCounter.Text = str;
        }

        /// <summary>
        /// Заполняет фильтр по перевозчику
        /// </summary>
        private void BuildCarrierFilter()
        {
            // Returns without changes if the grid's data source is not a TemplateList.
            var list = Manager.gridTemplates.DataSource as TemplateList;

            if (null == list)
            {
                return;
            }

            // The handler is detached so that clearing the items and resetting the index do not
            // trigger filtering.
            Manager.comboFilter.ValueChanged -= comboFilter_ValueChanged;

            Manager.comboFilter.Items.Clear();
            // The -1 value is the "all carriers" entry that comboFilter_ValueChanged treats as
            // showing every row.
            Manager.comboFilter.Items.Add(-1, Properties.Resources.ResourceManager.GetString("comboFilter_All"));

            foreach (TemplateShort templ in list)
            {
                bool wasAdded = false;
                // A linear scan over the existing items adds each carrier id only once, under the
                // name from its first template.
                foreach (Infragistics.Win.ValueListItem obj in Manager.comboFilter.Items)
                {
                    if ((int)obj.DataValue == templ.CarrierId)
                    {
                        wasAdded = true;
                        break;
                    }
                }
                if (!wasAdded)
                {
                    Manager.comboFilter.Items.Add(templ.CarrierId, templ.CarrierName);
                }
            }

            // The combo is reset to the "all" entry after each reload.
            Manager.comboFilter.SelectedIndex = 0;

            Manager.comboFilter.ValueChanged += comboFilter_ValueChanged;
        }

        /// <summary>
        /// Фильтрация шаблонов по перевозчику
        /// </summary>
        void comboFilter_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Manager.gridTemplates.BeginUpdate();

                // A non-integer value makes the cast throw, and the exception goes to
                // HandleException.
                int newval = (int)Manager.comboFilter.Value;
                if (newval == -1)
                {
                    foreach (var row in Manager.gridTemplates.Rows)
                    {
                        row.Hidden = false;
                    }
                    // The early return still passes through finally, so EndUpdate always pairs
                    // with BeginUpdate.
                    return;
                }

                foreach (var row in Manager.gridTemplates.Rows)
                {
                    // Hides every row whose CarrierId cell differs from the chosen carrier id.
                    row.Hidden = ((int)row.Cells["CarrierId"].Value != newval);
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                Manager.gridTemplates.EndUpdate();
            }
        }
    }
}
