/*
 * Static glue between toolbar tools and services that share the same key. It mirrors a service's
 * status flags onto its tool, invokes a service by key, and marks tools as updating through their
 * Tag. The two toolbar helpers pass exceptions to WorkspaceCore.HandleException instead of letting
 * them propagate.
 */
using System;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.JalneLor
{
	internal class ServiceHelper
	{
		#region Static methods

		/// <summary>
		/// Both branches first make the tool visible, and the Hidden check then overrides that. For
		/// example, Enable|Hidden leaves the tool enabled but invisible.
		/// </summary>
		public static void ToolbarHandlerServiceStatusChanged(UltraToolbarsManager toolbarsManager, ServiceBase service)
		{
			try
			{
				// if sender is not in toolbar - return;
				if (toolbarsManager.Tools.IndexOf(service.Key) == -1)
					return;

				// turn enabling/disabling
				if (ServiceStatusesHelper.IsEnabled(service.Status))
				{
					toolbarsManager.Tools[service.Key].SharedProps.Visible = true;
					toolbarsManager.Tools[service.Key].SharedProps.Enabled = true;
					// A container tool's hosted control is enabled or disabled along with the
					// tool.
					if (toolbarsManager.Tools[service.Key] is ControlContainerTool)
					{
						ControlContainerTool container = toolbarsManager.Tools[service.Key] as ControlContainerTool;
						if (container.Control != null)
						{
							container.Control.Enabled = true;
						}
					}
				}
				else
				{
					toolbarsManager.Tools[service.Key].SharedProps.Visible = true;
					toolbarsManager.Tools[service.Key].SharedProps.Enabled = false;
					if (toolbarsManager.Tools[service.Key] is ControlContainerTool)
					{
						ControlContainerTool container = toolbarsManager.Tools[service.Key] as ControlContainerTool;
						if (container.Control != null)
						{
							container.Control.Enabled = false;
						}
					}
				}

				// turn visibling/hiding
				if (ServiceStatusesHelper.IsHidden(service.Status))
				{
					toolbarsManager.Tools[service.Key].SharedProps.Visible = false;
				}

				// turn checking/unchecking
				if (ServiceStatusesHelper.IsChecked(service.Status))
				{
					// Only StateButtonTool carries a checked state; other tools ignore the Checked
					// flags.
					if (toolbarsManager.Tools[service.Key] is StateButtonTool)
						(toolbarsManager.Tools[service.Key] as StateButtonTool).Checked = true;
				}
				else
				{
					if (toolbarsManager.Tools[service.Key] is StateButtonTool)
						(toolbarsManager.Tools[service.Key] as StateButtonTool).Checked = false;
				}
			}
			catch (Exception exception)
			{
				WorkspaceCore.HandleException(exception);
			}
		}

		/// <summary>
		/// An unknown key is ignored without error.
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
			catch (Exception exception)
			{
				WorkspaceCore.HandleException(exception);
			}
		}

		/// <summary>
		/// The updating marker is a bool in Tag. IsUpdatingTool accepts any bool, even false, and
		/// ResetToolUpdating clears Tag to null.
		/// </summary>
		public static void SetToolUpdating(ToolBase tool)
		{
			if (tool == null) throw new ArgumentNullException();
			tool.Tag = true;
		}

		public static bool IsUpdatingTool(ToolBase tool)
		{
			if (tool == null) throw new ArgumentNullException();
			return (tool.Tag is bool);
		}

		public static void ResetToolUpdating(ToolBase tool)
		{
			if (tool == null) throw new ArgumentNullException();
			tool.Tag = null;
		}

		#endregion
	}
}
