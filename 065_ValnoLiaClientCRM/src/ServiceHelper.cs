/*
 * Connects services to an Infragistics toolbar. ToolbarHandlerServiceStatusChanged maps a
 * service's Status flags onto the tool whose key equals the service key, and
 * ToolbarHelperInvokeService runs the service stored under a tool key. Exceptions in both are
 * passed to WorkspaceCore.HandleException rather than thrown to the caller. The ToolExtra methods
 * mark a tool as being updated by storing a bool in its Tag.
 */
using System;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;

namespace ValnoLia.Client.CRM
{
    class ServiceHelper
    {
        /// <summary>
        /// Toolbar statuses changes handling
        /// </summary>
        /// <example>
        ///    this.ServicesClipboard.StatusChanged += (o, a) => ServiceHelper.ToolbarHandlerServiceStatusChanged(this.DocumentsToolbars, o as ServiceBase);
        /// </example>
        /// <param name="toolbarsManager">UltraToolbarsManager</param>
        /// <param name="service">ServiceBase</param>
        public static void ToolbarHandlerServiceStatusChanged(UltraToolbarsManager toolbarsManager, ServiceBase service)
        {
            try
            {
                // IsEnabled needs the Enable flag without the Disable flag. Because Status reports
                // Disable when IsPermitted fails, a service the user may not use always ends up in
                // the disabled branch.
                if (ServiceStatusesHelper.IsEnabled(service.Status))
                {
                    toolbarsManager.Tools[service.Key].SharedProps.Visible = true;
                    toolbarsManager.Tools[service.Key].SharedProps.Enabled = true;

                    // A ControlContainerTool hosts its own control, so that control's Enabled
                    // state is set to match the tool.
                    if (toolbarsManager.Tools[service.Key] is ControlContainerTool)
                    {
                        var cctool = toolbarsManager.Tools[service.Key] as ControlContainerTool;
                        if (cctool.Control != null) cctool.Control.Enabled = true;
                    }
                }
                else
                {
                    // A disabled tool stays visible; only the Hidden test below can hide it.
                    toolbarsManager.Tools[service.Key].SharedProps.Visible = true;
                    toolbarsManager.Tools[service.Key].SharedProps.Enabled = false;

                    if (toolbarsManager.Tools[service.Key] is ControlContainerTool)
                    {
                        var cctool = toolbarsManager.Tools[service.Key] as ControlContainerTool;
                        if (cctool.Control != null) cctool.Control.Enabled = false;
                    }
                }

                // This runs after the enable branch, so Hidden overrides the Visible = true set
                // above, whether or not the service is enabled.
                if (ServiceStatusesHelper.IsHidden(service.Status))
                {
                    toolbarsManager.Tools[service.Key].SharedProps.Visible = false;
                }

                if (ServiceStatusesHelper.IsChecked(service.Status))
                {
                    // Only a StateButtonTool has a checked state; other tool types are left
                    // unchanged by the Checked flags.
                    if (toolbarsManager.Tools[service.Key] is StateButtonTool)
                        (toolbarsManager.Tools[service.Key] as StateButtonTool).Checked = true;
                }
                else
                {
                    if (toolbarsManager.Tools[service.Key] is StateButtonTool)
                        (toolbarsManager.Tools[service.Key] as StateButtonTool).Checked = false;
                }
            }
            catch (Exception ex) 
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Determine service call agains Toolbar of the form.
        /// </summary>
        /// <param name="services">ServiceCollection</param>
        /// <param name="key">string</param>
        public static void ToolbarHelperInvokeService(ServiceCollection services, string key)
        {
            try
            {
                // An unknown key is silently ignored. An exception from the service's Invoke,
                // including the base NotImplementedException, goes to HandleException.
                if (services.ContainsKey(key))
                {
                    services[key].Invoke();
                }
            }
            catch (Exception ex) 
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
        }


        /// <summary>
        /// Represent additional methods for toolbars
        /// </summary>
        #region ToolExtra
        public static void SetToolUpdating(ToolBase tool)
        {
            if (tool == null)
                throw new ArgumentNullException();

            // This overwrites any earlier Tag value the tool carried.
            tool.Tag = true;
        }
        public static bool IsUpdatingTool(ToolBase tool)
        {
            if (tool == null)
                throw new ArgumentNullException();

            // Only the type of Tag is tested, so a stored false also reads as updating; only
            // ResetToolUpdating, which sets null, clears the mark.
            if (tool.Tag is bool)
                return true;

            return false;
        }
        public static void ResetToolUpdating(ToolBase tool)
        {
            if (tool == null)
                throw new ArgumentNullException();

            tool.Tag = null;
        }

        #endregion ToolExtra

    }
}
