/*
 * Localizes the tool captions and tooltips of the toolbars manager attached to an
 * UltraToolbarsDockArea. Read lists every tool in the manager's Tools collection. Each tool gets
 * one Caption with its shared caption keyed by the tool Key, plus a second Caption flagged
 * "tooltip" when the tool has tooltip text. Write uses the same shapes: key plus "tooltip" sets
 * the shared tooltip, and key alone sets the shared and instance captions. Because Tools belongs
 * to the manager, dock areas sharing one manager read the same tool list.
 */
namespace ValnoLia.Localization.Core
{
    using Infragistics.Win.UltraWinToolbars;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class ControlProcessorUltraToolbar : ControlProcessor
    {
        #region Fields

        private Type[] _types;

        #endregion

        #region Constructors & Destructors

        internal ControlProcessorUltraToolbar(ControlProcessor next)
            : base(next)
        {
        }

        #endregion

        #region Properties & Events

        #endregion

        #region Methods

        internal override void WriteConcrete(Control control, Caption caption)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control", "control is null.");
            }

            if (caption == null)
            {
                throw new ArgumentException("caption is null or empty.", "caption");
            }

            UltraToolbarsDockArea dockArea = control as UltraToolbarsDockArea;

            if (dockArea == null)
            {
                throw new ArgumentException("control must be UltraToolbarsDockArea", "control");
            }

            // Captions with no parameters are ignored; the dock area's own text is never
            // localized.
            if (caption.Parameters.Count == 0)
            {
                return;
            }

            // The tooltip test must come first, or the key-only branch would overwrite the tool
            // caption with tooltip text. Only the presence of "tooltip" is checked, not its value.
            if (caption.Parameters.ContainsKey("key") && caption.Parameters.ContainsKey("tooltip"))
            {
                string toolKey = caption.Parameters["key"];
                try
                {
                    dockArea.ToolbarsManager.Tools[toolKey].SharedProps.ToolTipText = caption.Text;
                }
                catch { }
            }
            else if (caption.Parameters.ContainsKey("key"))
            {
                string toolKey = caption.Parameters["key"];
                try
                {
                    // If the key is unknown or either assignment throws, the rest is skipped and
                    // the exception is swallowed.
                    dockArea.ToolbarsManager.Tools[toolKey].SharedProps.Caption = caption.Text;
                    dockArea.ToolbarsManager.Tools[toolKey].InstanceProps.Caption = caption.Text;
                }
                catch { }
            }
        }

        internal override Caption[] ReadConcrete(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control", "control is null.");
            }

            UltraToolbarsDockArea dockArea = control as UltraToolbarsDockArea;

            if (dockArea == null)
            {
                throw new ArgumentException("control must be UltraToolbarsDockArea", "control");
            }

            // A dock area with no manager returns null.
            if (dockArea.ToolbarsManager == null)
            {
                return null;
            }

            // Capacity is only a hint; a tool with a tooltip adds a second caption.
            List<Caption> captions = new List<Caption>(dockArea.ToolbarsManager.Tools.Count);

            foreach (ToolBase linkedTool in dockArea.ToolbarsManager.Tools)
            {
                Caption caption = new Caption();
                caption.Text = linkedTool.SharedProps.Caption;
                caption.Parameters.Add("key", linkedTool.Key);
                captions.Add(caption);

                // Tooltip captions are emitted only for non-empty tooltips, so Write never
                // receives one for a tool without tooltip text.
                if (!string.IsNullOrEmpty(linkedTool.SharedProps.ToolTipText))
                {
                    caption = new Caption();
                    caption.Text = linkedTool.SharedProps.ToolTipText;
                    caption.Parameters.Add("key", linkedTool.Key);
                    caption.Parameters.Add("tooltip", "yes");
                    captions.Add(caption);
                }
            }

            return captions.ToArray();
        }

        protected override Type[] GetRequestedTypes()
        {
            if (_types == null)
            {
                _types = new[]
                {
                    typeof(UltraToolbarsDockArea)
                };
            }

            return _types;
        }

        #endregion
    }
}
