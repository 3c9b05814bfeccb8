/*
 * Runs a customer list CSV export on a thread-pool thread while a small wait window with a Cancel
 * button stays open. DoExport asks for a target file, shows the wait form without blocking, and
 * queues LoadCustomersProc with the list id, the path and the form. The worker passes the form's
 * IsOnCancelled and ColumnNameHandler delegates to CustomerListExportHelper.DoExport, so the
 * helper can poll for cancellation and get localized column headers. Both the Cancel button and
 * the worker's error handlers set the lock-guarded IsCancelled flag. When the worker finishes,
 * ExportComplete runs on the UI thread, closes the form and reports either cancellation or
 * success.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Security;
using System.Data;

using ValnoLia.Localization;

using WW.Common.Data;

using ValnoLia.Documents.UI;
using Infragistics.Win.Misc;
using Infragistics.Win;

namespace ValnoLia.Client.CRM.FilterScreen
{
    /// <summary>
    /// Wait window whose IsCancelled flag is shared between the UI thread, which sets it from the
    /// Cancel button, and the export worker, which reads it through IsCancelledProc and sets it on
    /// errors.
    /// </summary>
    internal class CustomerListExcelExportForm : LocalizationFormBase
    {
        #region members
        /// <summary>
        /// Lock object
        /// </summary>
        private object _lockObject = new object();

        /// <summary>
        /// Read and written only under _lockObject, because the button handler and the worker
        /// thread touch it from different threads.
        /// </summary>
        bool _isCancelled = false;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraButton buttonCancel;
        private Infragistics.Win.Misc.UltraLabel labelExport;
        #endregion
        
        #region public events

        /// <summary>
        /// The constructor subscribes IsCancelledProc, so the delegate is never null when the
        /// worker hands it to the export helper.
        /// </summary>
        public event CustomerListExportHelper.IsCancelledDelegate IsOnCancelled;

        /// <summary>
        /// The constructor subscribes ColumnNameHandlerProc; the helper receives this delegate to
        /// turn column keys into display captions.
        /// </summary>
        public event CustomerListExportHelper.ColumnNameHandlerDelegate ColumnNameHandler;

        #endregion        
        #region static methods
        /// <summary>
        /// Does nothing if the save dialog is dismissed. Otherwise the wait form is shown modeless
        /// with parent as owner, so the UI thread keeps pumping messages for the Cancel button and
        /// for the worker's Invoke call.
        /// </summary>
        public static void DoExport(int id, Form parent)
        {
            //Show save dialog, готовим путь к файлу
            SaveFileDialog dlgSaveFile = new SaveFileDialog();
            dlgSaveFile.AddExtension = true;
            dlgSaveFile.Title = "Select the file to export the customer list to";
            dlgSaveFile.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            dlgSaveFile.FilterIndex = 1;
            dlgSaveFile.RestoreDirectory = true;

            //Устанавливаем процесс асинхронной загрузки информации
            if ((dlgSaveFile.ShowDialog(parent)) == DialogResult.OK)
            {
                CustomerListExcelExportForm waitFrm = new CustomerListExcelExportForm();
                waitFrm.Show(parent);
                try
                {
                    // The state array order is [0] list id, [1] file path, [2] wait form.
                    // LoadCustomersProc reads these exact indexes. This catch only covers failures
                    // to queue the work item.
                    System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(LoadCustomersProc),
                        new object[] { id, dlgSaveFile.FileName, waitFrm });
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                }
            }//end
        }

        /// <summary>
        /// Runs on a thread-pool thread. Every failure path marks the form cancelled, and the
        /// finally block always tries to marshal ExportComplete back to the UI thread.
        /// </summary>
        private static void LoadCustomersProc(Object StateInfo)
        {
            try
            {
                CustomerListExcelExportForm waitForm = (StateInfo as object[])[2] as CustomerListExcelExportForm;
                int customerListID = (int)(StateInfo as object[])[0];
                string path = (StateInfo as object[])[1] as string;

                // Only the delegates reach the helper, not the form itself; cancellation is seen
                // only when the helper calls IsOnCancelled.
                CustomerListExportHelper.DoExport(customerListID, path, waitForm.IsOnCancelled, waitForm.ColumnNameHandler);
            }
            catch (UnauthorizedAccessException ex)
            {
                //Пишем известие об ошибке
                try
                {
                    ((StateInfo as object[])[2] as CustomerListExcelExportForm).IsCancelled = true;
                }
                catch
                {
                }
                // Access errors on the target file end up here and in the SecurityException
                // branch. Setting IsCancelled first makes ExportComplete show the cancelled
                // warning instead of the success message. This box is raised from the worker
                // thread with no owner.
                MessageBox.Show(Client.CRM.Properties.Resources.CSVExportAccessDenied, WorkspaceCore.MessageBoxCaption);
                //Сообщаем об ошибке тоже
                WorkspaceCore.HandleException(ex);
            }
            catch (SecurityException ex)
            {
                //Пишем известие об ошибке
                try
                {
                    ((StateInfo as object[])[2] as CustomerListExcelExportForm).IsCancelled = true;
                }
                catch
                {
                }
                MessageBox.Show(Client.CRM.Properties.Resources.CSVExportAccessDenied, WorkspaceCore.MessageBoxCaption);
                //Сообщаем об ошибке тоже
                WorkspaceCore.HandleException(ex);
            }
            catch (Exception ex)
            {
                //Пишем известие об ошибке
                try
                {
                    ((StateInfo as object[])[2] as CustomerListExcelExportForm).IsCancelled = true;
                }
                catch
                {
                }
                // Other exceptions are passed to HandleException without the access-denied message
                // box.
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                //Уведомляем о завершении обработки
                try
                {
                    CustomerListExcelExportForm waitForm = (StateInfo as object[])[2] as CustomerListExcelExportForm;
                    // Invoke runs ExportComplete on the form's UI thread and waits for it to
                    // return. If the form no longer has a window, Invoke throws and the empty
                    // catch swallows that.
                    waitForm.Invoke(new EventHandler(ExportComplete), new object[] { waitForm, null });
                }
                catch
                {
                }
            }
        }

        #endregion methods

        /// <summary>
        /// Called on the UI thread. IsCancelled is read after Close; this still works because it
        /// only reads a field under the lock.
        /// </summary>
        public static void ExportComplete(object sender, EventArgs e)
        {
            //Закрываем форму ожидания
            CustomerListExcelExportForm waitForm = sender as CustomerListExcelExportForm;
            waitForm.Close();
            if (waitForm.IsCancelled)
            {
                //Напоминаем, что напрасно ждали
                MessageBox.Show(Client.CRM.Properties.Resources.CSVExportCancelled, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //Если все нормально, то уведомляем об успешном окончании экспорта
            MessageBox.Show(Client.CRM.Properties.Resources.CSVExportOK, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region button event handlers
        /// <summary>
        /// Only raises the flag. The form stays open until the helper notices the flag and the
        /// worker's finally block calls ExportComplete.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            lock (_lockObject)
            {
                _isCancelled = true;
            }
        }
        #endregion

        #region public properties
        /// <summary>
        /// Written by the Cancel button and by the worker's error handlers, and read by the helper
        /// via IsCancelledProc; the lock keeps these cross-thread accesses ordered.
        /// </summary>
        public bool IsCancelled
        {
            get
            {
                lock (_lockObject)
                {
                    return _isCancelled;
                }
            }
            set
            {
                lock (_lockObject)
                {
                    _isCancelled = value;
                }
            }
        }

        #endregion public properties

        #region utility methods

        public bool IsCancelledProc()
        {
            return IsCancelled;
        }

        /// <summary>
        /// Maps a column key to a header. "SSN" takes the Caption of the first LocalizationLabels
        /// row whose ReferenceCaption is 'SSN', so at least one such row must exist. Other keys use
        /// GetLocalizedString and fall back to the key itself when that is empty; for example,
        /// "City" with no localized text stays "City".
        /// </summary>
        public string ColumnNameHandlerProc(string column)
        {
            //Handcoded key SSN Localization

            if (column == "SSN")
            {
                WirelessDataSet.LocalizationLabelsRow[] zipLabels = WirelessClient.ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'SSN'") as WirelessDataSet.LocalizationLabelsRow[];

                return zipLabels[0].Caption;
            }
            else
            {
                string localized = GetLocalizedString(column);
                //если пусто, то вывод колонки не локализовано
                if (String.IsNullOrEmpty(localized))
                {
                    return column;
                }
                return localized;
            }
        }
        #endregion

        /// <summary>
        /// Subscribing in the constructor guarantees both events have a handler before DoExport can
        /// queue the worker.
        /// </summary>
        public CustomerListExcelExportForm()
        {

            //Необходимо для работы designer-а.
            InitializeComponent();

            //Связываем обработчики событий формы экспорта
            this.IsOnCancelled += new CustomerListExportHelper.IsCancelledDelegate(IsCancelledProc);

            this.ColumnNameHandler += new CustomerListExportHelper.ColumnNameHandlerDelegate(ColumnNameHandlerProc);
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer may need it to re-create.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            this.labelExport = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(133, 60);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelExport
            // 
            appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
            this.labelExport.Appearance = appearance1;
            this.labelExport.Location = new System.Drawing.Point(12, 12);
            this.labelExport.Name = "labelExport";
            this.labelExport.Size = new System.Drawing.Size(324, 31);
            this.labelExport.TabIndex = 1;
            this.labelExport.Text = "Customer list is exporting. \r\nPlease wait...";
            // 
            // CustomerListExcelExportForm
            // 
            this.AcceptButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(349, 89);
            this.ControlBox = false;
            this.Controls.Add(this.labelExport);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(365, 125);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(365, 125);
            this.Name = "CustomerListExcelExportForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exporting ...";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
