/*
 * Callback and enums for a task dialog: the callback gets the active dialog, notification args and
 * caller data, and returns a bool. The icon enum is backed by uint.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;

namespace WirelessClient.TaskDialog
{
    public delegate bool VistaTaskDialogCallback(VistaActiveTaskDialog taskDialog, VistaTaskDialogNotificationArgs args, object callbackData);

    public enum VistaTaskDialogIcon : uint
    {
        None = 0,
        Warning = 0xFFFF,
        Error = 0xFFFE,
        Information = 0xFFFD,
        Shield = 0xFFFC,
    }

    public enum VistaProgressBarState
    {
        Normal = 1,
        Error = 2,
        Paused = 3,
    }

    /// <summary>
    /// [Flags]: buttons combine with |, so Ok | Cancel is 0x9.
    /// </summary>
    [Flags()]
    public enum VistaTaskDialogCommonButtons
    {
        None = 0,
        Ok = 0x1,
        Yes = 0x2,
        No = 0x4,
        Cancel = 0x8,
        Retry = 0x10,
        Close = 0x20,
    }
}
