// Stand-in for the Infragistics WinForms controls (not the original library): the tool tip window,
// key action mappings and property change notices of Infragistics.Win.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>A tool tip shown over a control at the mouse position.</summary>
    public partial class ToolTip : IDisposable
    {
        private readonly Control control;
        private readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();

        public ToolTip(Control control)
        {
            this.control = control;
        }

        public string ToolTipText { get; set; }

        public ToolTipBorderStyle BorderStyle { get; set; }

        public bool DisplayShadow { get; set; }

        /// <summary>Shows ToolTipText near the mouse over the control.</summary>
        public void Show()
        {
            if (control == null || control.IsDisposed)
                return;
            if (string.IsNullOrEmpty(ToolTipText))
            {
                tip.Hide(control);
                return;
            }
            Point at = control.PointToClient(Cursor.Position);
            tip.Show(ToolTipText, control, at.X + 12, at.Y + 16);
        }

        public void Dispose()
        {
            tip.Dispose();
        }
    }

    /// <summary>One key-to-action mapping of a control (a key, its required modifier keys, the action).</summary>
    public abstract partial class KeyActionMappingBase
    {
        protected KeyActionMappingBase(Keys keyCode, SpecialKeys specialKeysRequired)
        {
            KeyCode = keyCode;
            SpecialKeysRequired = specialKeysRequired;
        }

        public Keys KeyCode { get; set; }

        public SpecialKeys SpecialKeysRequired { get; set; }
    }

    /// <summary>Says which property of a control or sub-object changed.</summary>
    public partial class PropertyChangedEventArgs : EventArgs
    {
        public PropertyChangedEventArgs(PropChangeInfo changeInfo)
        {
            ChangeInfo = changeInfo;
        }

        public PropChangeInfo ChangeInfo { get; }
    }

    public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);
}
