using System;
using Infragistics.Win.UltraWinToolbars;

namespace ValnoLia.Client.PlanOptionCodes {
    /// <summary>
    /// Shows service statuses on the toolbar tools of the same key and routes tool clicks to the
    /// services.
    /// </summary>
    internal static class ServiceHelper {

        /// <summary>
        /// Enables, disables, hides and checks the tool whose key is the service's key. Enable
        /// together with Disable counts as disabled; Hidden wins over visibility.
        /// </summary>
        public static void ToolbarHandlerServiceStatusChanged(UltraToolbarsManager toolbarsManager, ServiceBase service) {
            try {
                ServiceStatuses status = service.Status;
                bool enabled = (status & ServiceStatuses.Enable) == ServiceStatuses.Enable
                    && (status & ServiceStatuses.Disable) != ServiceStatuses.Disable;
                bool hidden = (status & ServiceStatuses.Hidden) == ServiceStatuses.Hidden;
                bool isChecked = (status & ServiceStatuses.Checked) == ServiceStatuses.Checked
                    && (status & ServiceStatuses.Unchecked) != ServiceStatuses.Unchecked;

                ToolBase tool = toolbarsManager.Tools[service.Key];
                tool.SharedProps.Enabled = enabled;
                tool.SharedProps.Visible = !hidden;

                ControlContainerTool container = tool as ControlContainerTool;
                if (container != null && container.Control != null)
                    container.Control.Enabled = enabled;

                StateButtonTool stateTool = tool as StateButtonTool;
                if (stateTool != null)
                    stateTool.Checked = isChecked;
            }
            catch (Exception ex) {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Invokes the service of the clicked tool; an unknown key is ignored.
        /// </summary>
        public static void ToolbarHelperInvokeService(ServiceCollection services, string key) {
            try {
                if (services.ContainsKey(key))
                    services[key].Invoke();
            }
            catch (Exception ex) {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
        }
    }
}
