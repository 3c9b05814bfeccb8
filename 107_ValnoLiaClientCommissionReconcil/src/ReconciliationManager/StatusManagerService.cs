/*
 * Connects a ReconciliationStatusManager to the manager form. OnInitialized creates it, subscribes
 * to its status changes, initialises it and hooks form closing, where it is uninitialised, so
 * notifications last as long as the form. Each change is marshalled onto the UI thread and mapped
 * to a form state, status text and error clearing on the Start service. Invoke asks the status
 * manager to re-query status, and any exception goes to the workspace handler instead of
 * propagating.
 */
using System;
using ValnoLia.Documents.UI;
using ValnoLia.Contract.CommissionReconciliationManager;

namespace ValnoLia.Client.CommissionReconciliationManager.ReconciliationManager
{
    class StatusManagerService : ReconciliationManagerServiceBase
    {
        private ReconciliationStatusManager _statusmanager;

        #region Public methods

        public override void Invoke()
        {
            try
            {
                _statusmanager.InquireReconcileStatus();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        #endregion

        #region Private methods

        protected override void OnInitialized()
        {
            _statusmanager = new ReconciliationStatusManager();
            _statusmanager.StatusChanged += ReconcileStatusChanged;
            _statusmanager.Initialise();

            Manager.FormClosing += new System.Windows.Forms.FormClosingEventHandler(Manager_FormClosing);
        }

        private bool ReconcileStatusChanged(ReconciliationStatus status, ReconciliationResponse response)
        {
            // Control.Invoke runs the update on the UI thread and blocks the caller until it
            // completes.
            Manager.Invoke(new System.Windows.Forms.MethodInvoker(() =>
            {
            // Cleared first so that only the Error case leaves text in this label.
            Manager.labelStatusStart.Text = string.Empty;

            switch (status)
            {
                // Every case except Error clears the errors of the service registered as Start,
                // which must be a RunReconcileService for the cast to succeed.
                case ReconciliationStatus.Closed:
                    ((RunReconcileService)Services["Start"]).ClearErrors();
                    Manager.SetNewStatus();
                    break;
                case ReconciliationStatus.Ready:
                    ((RunReconcileService)Services["Start"]).ClearErrors();
                    Manager.SetReadyStatus();
                    break;
                case ReconciliationStatus.Error:
                    Manager.SetNewStatus();

                    // Needs a non-null response; the date uses the current culture's short date
                    // pattern and omits the time.
                    string error = string.Format(Properties.Resources.LastReconcileError,
                                                  response.UserName,
                                                  response.StartedTime.ToShortDateString());

                    Manager.labelStatusStart.Text = error;

                    System.Media.SystemSounds.Exclamation.Play();
                    break;
                case ReconciliationStatus.Running:
                    ((RunReconcileService)Services["Start"]).ClearErrors();
                    
                    Manager.SetProcessingStatus();
                    Manager.SetProcessingStatusText(string.Format("Reconciliation initiated by {0} at {1}: {2}",
                                                    response.UserName,
                                                    response.StartedTime.ToShortDateString(),
                                                    response.StateName));
                    break;
                case ReconciliationStatus.Cancelling:
                    ((RunReconcileService)Services["Start"]).ClearErrors();

                    Manager.SetProcessingStatus();
                    Manager.SetProcessingStatusText(response.StateName);
                    break;
                case ReconciliationStatus.Cancelled:
                    ((RunReconcileService)Services["Start"]).ClearErrors();

                    Manager.SetNewStatus();
                    break;
            }

            }));

            // Always returns true, after the UI update has finished.
            return true;
        }

        private void Manager_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Pairs with Initialise in OnInitialized, ending status notifications before the form
            // closes.
            _statusmanager.Uninitialise();
        }

        #endregion
    }
}
