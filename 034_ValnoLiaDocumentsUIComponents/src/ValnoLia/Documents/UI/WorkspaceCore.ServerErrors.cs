// Part of WorkspaceCore that needs MelreVex.Wireless.Exceptions.SQLWirelessException (missing) and
// ValnoLia.Documents.UI.Forms.CustomServerExceptionForm (034, pending: waits for FormBase): rename it to
// WorkspaceCore.ServerErrors.cs when those compile. Until then HandleException shows server errors as any other.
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
