using System;
using System.Windows.Forms;

using MelreVex.BUGReport;

namespace ValnoLia.Documents.UI
{
    /// <summary>
    /// Shared state and services of the documents workspace: the signed-in user and store, the
    /// client's configuration parameters, the main (MDI parent) form that every documents screen
    /// opens in, and the common handler for the errors that the screens catch. The values are read
    /// from the running client, so they follow the current login. The members that need the client
    /// itself are in the other WorkspaceCore.*.cs files, one per part of the client they read.
    /// </summary>
    public static partial class WorkspaceCore
    {
        /// <summary>
        /// The caption of the client's message boxes, "&lt;application name&gt; Message" (the same
        /// text as ResManager.DefaultMessageCaption). The application name is the one the launcher
        /// gives the bug-report handlers at start.
        /// </summary>
        public static string MessageBoxCaption
        {
            get { return SystemEventHandler.Config.ApplicationName + " Message"; }
        }

        /// <summary>
        /// Reports an error that a documents screen caught. An error raised by the server's
        /// database carries a message meant for the user and is shown in the server-error dialog.
        /// Any other error goes to the client's bug-report handlers (which write the error log)
        /// and its message is shown in an error box. A null exception is ignored.
        /// </summary>
        public static void HandleException(Exception ex)
        {
            if (ex == null)
                return;

            bool shown = false;
            ShowServerException(ex, ref shown);
            if (shown)
                return;

            try
            {
                SystemEventHandler.GetInstance().DoProcess(ex);
            }
            catch (Exception logException)
            {
                // A failing log must not hide the original error from the user.
                System.Diagnostics.Trace.WriteLine(logException);
            }

            // Without an explicit owner the box belongs to the active window, which also keeps
            // the call safe off the UI thread.
            MessageBox.Show(ex.Message, MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows an error that came from the server's database in the server-error dialog and sets
        /// shown; other errors are left to HandleException.
        /// </summary>
        static partial void ShowServerException(Exception ex, ref bool shown);
    }
}
