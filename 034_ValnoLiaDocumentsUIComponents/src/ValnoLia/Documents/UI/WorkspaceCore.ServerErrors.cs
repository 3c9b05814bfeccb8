using System;

using MelreVex.Wireless.Exceptions;

using ValnoLia.Documents.UI.Forms;

namespace ValnoLia.Documents.UI
{
    /// <summary>
    /// Errors from the server's database, shown by HandleException in the server-error dialog.
    /// </summary>
    public static partial class WorkspaceCore
    {
        static partial void ShowServerException(Exception ex, ref bool shown)
        {
            SQLWirelessException serverException = ex as SQLWirelessException;
            if (serverException != null)
            {
                CustomServerExceptionForm.Show(serverException);
                shown = true;
            }
        }
    }
}
