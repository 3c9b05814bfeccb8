using System;
using System.Windows.Forms;

namespace WirelessClient.TaskDialog
{
    /// <summary>
    /// The task dialog while it is shown, as a VistaTaskDialogCallback receives it: its window,
    /// which can own other windows.
    /// </summary>
    public class VistaActiveTaskDialog : IWin32Window
    {
        private readonly IntPtr _handle;

        public VistaActiveTaskDialog(IntPtr handle)
        {
            _handle = handle;
        }

        public IntPtr Handle
        {
            get { return _handle; }
        }
    }

    /// <summary>
    /// What a task dialog notification tells its VistaTaskDialogCallback: the notification code
    /// of the Windows task dialog API and, for a button click, the button's id.
    /// </summary>
    public class VistaTaskDialogNotificationArgs : EventArgs
    {
        public uint Notification { get; set; }

        public int ButtonId { get; set; }
    }
}
