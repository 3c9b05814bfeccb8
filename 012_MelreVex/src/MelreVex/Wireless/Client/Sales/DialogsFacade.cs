/*
 * Static helpers that open the lookup dialog, the maintenance dialog and the help center.
 */
using System;

namespace MelreVex.Wireless.Client.Sales
{
    static class DialogsFacade
    {
        #region Public methods
        public static void ShowLookupDialog()
        {
            LookupDialog dialog = new LookupDialog();
            dialog.ShowDialog();
        }

        /// <summary>
        /// Blocks until the modal dialog closes and returns the command it chose, which may be
        /// null.
        /// </summary>
        public static Commands? ShowMaintenanceDialog(Context context)
        {
            MaintenanceDialog dialog = new MaintenanceDialog();
            dialog.Context = context;
            dialog.ShowDialog();

            return dialog.Result;
        }

        public static void ShowHelp()
        {
            // If firing the help action fails, the exception goes to WorkspaceCore.HandleException
            // instead of reaching the caller.
            try
            {
                ActionManager.Instance.FireAction("OpenHelpCenter", new object[] { "HomePages", null });
                return;
            }
            catch (Exception exc)
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(exc);
            }
        }

        #endregion
    }
}
