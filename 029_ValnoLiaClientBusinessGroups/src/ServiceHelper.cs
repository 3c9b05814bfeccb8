using System;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.BusinessGroups
{
    class ServiceHelper
    {
        /// <summary>
        /// Mirrors a service's Status onto the toolbar tool with the same key. Keys with no tool
        /// are ignored.
        /// </summary>
        public static void ToolbarHandlerServiceStatusChanged(UltraToolbarsManager toolbarsManager, ServiceBase service)
        {
            try
            {
                if (toolbarsManager.Tools.IndexOf(service.Key) == -1)
                    return;

                // Both branches make the tool visible first, and Hidden is applied afterwards.
                // Checking Hidden before this would let the visibility be undone.
                if (ServiceStatusesHelper.IsEnabled(service.Status))
                {
                    toolbarsManager.Tools[service.Key].SharedProps.Visible = true;
                    toolbarsManager.Tools[service.Key].SharedProps.Enabled = true;

                    // A ControlContainerTool's hosted control has its own Enabled flag, so it is
                    // set separately from the tool.
                    if (toolbarsManager.Tools[service.Key] is ControlContainerTool)
                    {
                        ControlContainerTool cct = toolbarsManager.Tools[service.Key] as ControlContainerTool;
                        if (cct.Control != null)
                        {
                            cct.Control.Enabled = true;
                        }
                    }
                }
                else
                {
                    toolbarsManager.Tools[service.Key].SharedProps.Visible = true;
                    toolbarsManager.Tools[service.Key].SharedProps.Enabled = false;

                    if (toolbarsManager.Tools[service.Key] is ControlContainerTool)
                    {
                        ControlContainerTool cct = toolbarsManager.Tools[service.Key] as ControlContainerTool;
                        if (cct.Control != null)
                        {
                            cct.Control.Enabled = false;
                        }
                    }
                }

                if (ServiceStatusesHelper.IsHidden(service.Status))
                {
                    toolbarsManager.Tools[service.Key].SharedProps.Visible = false;
                }

                // Checked state only affects StateButtonTool. Other tool types ignore it.
                if (ServiceStatusesHelper.IsChecked(service.Status))
                {
                    if (toolbarsManager.Tools[service.Key] is StateButtonTool)
                    {
                        (toolbarsManager.Tools[service.Key] as StateButtonTool).Checked = true;
                    }
                }
                else
                {
                    if (toolbarsManager.Tools[service.Key] is StateButtonTool)
                    {
                        (toolbarsManager.Tools[service.Key] as StateButtonTool).Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Unknown keys do nothing. Exceptions from Invoke, including the base
        /// NotImplementedException, go to HandleException.
        /// </summary>
        public static void ToolbarHelperInvokeService(ServiceCollection services, string key)
        {
            try
            {
                if (services.ContainsKey(key))
                {
                    services[key].Invoke();
                }
            }
            catch(Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

    }
}
