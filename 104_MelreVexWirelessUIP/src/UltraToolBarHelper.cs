/*
 * A static helper that builds a ButtonTool from an ActionData, taking its key, caption and image
 * from the action, and attaches it to a toolbar. The tool is registered with the toolbar's manager
 * only when no tool with that key exists there yet.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace MelreVex.Wireless.UIP
{
	public sealed class UltraToolBarHelper
	{
		private UltraToolBarHelper()
		{
		}

		public static ToolBase CreateToolFrom(UltraToolbar toolBar, ActionData actionData)
		{
			// The key is the action's method name, so actions that share a method name also share
			// a key in the manager.
			ButtonTool newTool = new ButtonTool(actionData.Action.ActionMethodName);
			newTool.SharedProps.Tag = actionData;
			newTool.SharedProps.AppearancesSmall.Appearance.Image = actionData.Action.GetImage();
			newTool.SharedProps.Caption = actionData.Action.Title;
			// Enabled is evaluated only when the action defines an allowed method; otherwise the
			// ButtonTool keeps its default.
			if (actionData.Action.HasAllowedMethod)
				newTool.SharedProps.Enabled = actionData.Action.FireAllowed(actionData.Source);
			if (toolBar.ToolbarsManager != null && !HasTool(toolBar.ToolbarsManager, newTool.Key))
				toolBar.ToolbarsManager.Tools.Add(newTool);
			toolBar.Tools.AddTool(newTool.Key);
			return newTool;
		}
		public static bool HasTool(UltraToolbarsManager man, string toolKey)
		{
			if (man == null) return false;
			// A linear scan that compares keys with the case-sensitive string equality operator.
			foreach (ToolBase tool in man.Tools)
				if (tool.Key == toolKey)
					return true;
			return false;
		}
	}
}
