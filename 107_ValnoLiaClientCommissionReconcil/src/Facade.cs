/*
 * Static entry points that each check the permission code "M014A006" and then open a window
 * through TemplateManagerComponent or ReconciliationManagerComponent. Failures while opening are
 * passed to the workspace exception handler.
 */
using System;

namespace ValnoLia.Client.CommissionReconciliationManager
{
    public class Facade
    {
        public static void ShowTemplateManager()
        {
            //Check permission
            if (!WirelessClient.ApplicationClient.CheckPermission("M014A006", true))
            {
                // A failed permission check returns without opening anything and without raising
                // an error here.
                return;
            }
            try
            {
                TemplateManagerComponent.OpenTemplateManager();
            }
            catch (Exception ex)
            {
                // Exceptions are handed to the workspace handler instead of propagating to the
                // caller.
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
        }

        public static void ShowReconciliationManager()
        {
            //Check permission
            if (!WirelessClient.ApplicationClient.CheckPermission("M014A006", true))
            {
                return;
            }
            try
            {
                // Gated by the same permission code as ShowTemplateManager.
                ReconciliationManagerComponent.OpenTemplateEditor();
            }
            catch (Exception ex)
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
        }
    }
}
