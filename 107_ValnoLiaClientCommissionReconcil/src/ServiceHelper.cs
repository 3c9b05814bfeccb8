/*
 * Connects ServiceBase objects to Infragistics toolbar tools that share their key. It copies a
 * service's status flags onto the matching tool's visibility, enabled and checked state, and
 * invokes a service by key. It also marks tools as being updated by storing a boolean in their
 * Tag.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace ValnoLia.Client.CommissionReconciliationManager
{
    /// <summary>
    /// Service Statuses <---> ToolbarsManager
    /// </summary>
    internal class ServiceHelper
    {
        /// <summary>
        /// Status reports Disable whenever IsPermitted fails, so an unpermitted service's tool ends
        /// up visible but disabled. Each branch first sets Visible to true, and the later Hidden
        /// check can then override it, so Enable|Hidden gives an enabled but hidden tool.
        /// </summary>
        public static void ToolbarHandlerServiceStatusChanged(UltraToolbarsManager toolbarsManager, ServiceBase service)
        {
            try
            {                                
                // A service with no matching tool key is ignored silently.
                if (toolbarsManager.Tools.IndexOf(service.Key) == -1)
                {
                    return;
                }

                if (ServiceStatusesHelper.IsEnabled(service.Status))
                {
                    toolbarsManager.Tools[service.Key].SharedProps.Visible = true;
                    toolbarsManager.Tools[service.Key].SharedProps.Enabled = true;
                    // A ControlContainerTool hosts a separate control whose Enabled state is set
                    // along with the tool's own SharedProps.
                    if (toolbarsManager.Tools[service.Key] is ControlContainerTool)
                    {
                        ControlContainerTool tool = toolbarsManager.Tools[service.Key] as ControlContainerTool;
                        if (tool.Control != null)
                        {
                            tool.Control.Enabled = true;
                        }
                    }                   
                }
                else
                {
                    // Every status that IsEnabled rejects lands here, including Normal (0) and
                    // Enable|Disable, because IsEnabled needs Enable without Disable.
                    toolbarsManager.Tools[service.Key].SharedProps.Visible = true;
                    toolbarsManager.Tools[service.Key].SharedProps.Enabled = false;
                    if (toolbarsManager.Tools[service.Key] is ControlContainerTool)
                    {
                        ControlContainerTool tool = toolbarsManager.Tools[service.Key] as ControlContainerTool;
                        if (tool.Control != null)
                        {
                            tool.Control.Enabled = false;
                        }
                    }
                }

                if (ServiceStatusesHelper.IsHidden(service.Status))
                {
                    toolbarsManager.Tools[service.Key].SharedProps.Visible = false;
                }

                // Only a StateButtonTool holds a checked state; a status with both Checked and
                // Unchecked, or with neither, clears it.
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
                // The exception is handled here and not rethrown, so the caller continues.
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);                
            }
        }

        /// <summary>
        /// An unknown key does nothing. Exceptions from Invoke, including the
        /// NotImplementedException thrown by a ServiceBase that does not override it, go to the
        /// workspace handler.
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
            catch (Exception ex)
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);//something strange, catch it!
            }
        }
        
        public static void SetToolUpdating(ToolBase tool)
        {
            if (tool == null)
            {
                throw new ArgumentNullException();
            }
            // The updating marker is the tool's Tag holding a boolean, and any earlier Tag value
            // is overwritten.
            tool.Tag = true;
        }

        public static bool IsUpdatingTool(ToolBase tool)
        {
            if (tool == null)
            {
                throw new ArgumentNullException();
            }

            // Any Boolean Tag counts as the marker, so a Tag of false also reads as updating.
            if (tool.Tag is Boolean)
                return true;
            return false;
        }

        public static void ResetToolUpdating (ToolBase tool)
        {
            if (tool == null)
            {
                throw new ArgumentNullException();
            }
            // Setting Tag to null ends the marker and also drops anything else stored in Tag.
            tool.Tag = null;
        }
    }
}
