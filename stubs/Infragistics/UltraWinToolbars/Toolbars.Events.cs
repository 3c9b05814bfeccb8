// Stand-in for the Infragistics WinForms controls (not the original library): the event
// arguments and handlers of Infragistics.Win.UltraWinToolbars.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinToolbars
{
    public delegate void ToolEventHandler(object sender, ToolEventArgs e);
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
    public delegate void CancelableToolEventHandler(object sender, CancelableToolEventArgs e);
    public delegate void ToolDropdownEventHandler(object sender, ToolDropdownEventArgs e);
    public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);
    public delegate void BeforeToolbarListDropdownEventHandler(object sender, BeforeToolbarListDropdownEventArgs e);

    /// <summary>Names the tool (the instance the user acted on) an event is about.</summary>
    public partial class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; }
    }

    public partial class ToolClickEventArgs : ToolEventArgs
    {
        public ToolClickEventArgs(ToolBase tool) : base(tool)
        {
        }

        /// <summary>For a click on an item of a list tool; the item is kept as given.</summary>
        public ToolClickEventArgs(ToolBase tool, object listToolItem) : base(tool)
        {
            ListToolItem = listToolItem;
        }

        public object ListToolItem { get; }
    }

    public partial class CancelableToolEventArgs : CancelEventArgs
    {
        public CancelableToolEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; }
    }

    public partial class BeforeToolDropdownEventArgs : CancelableToolEventArgs
    {
        public BeforeToolDropdownEventArgs(ToolBase tool) : base(tool)
        {
        }
    }

    public partial class ToolDropdownEventArgs : ToolEventArgs
    {
        public ToolDropdownEventArgs(ToolBase tool) : base(tool)
        {
        }
    }

    public partial class BeforeToolbarListDropdownEventArgs : CancelEventArgs
    {
    }
}
