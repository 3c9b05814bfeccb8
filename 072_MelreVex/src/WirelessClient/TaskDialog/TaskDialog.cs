/*
 * Icon and button-set choices numbered implicitly from 0, so Information and YesNo are the default
 * values, and the None button set is 6.
 */
using System.Media;
using System.Security.Permissions;
using System.Windows.Forms;

using MelreVex.Wireless;
using MelreVex.Wireless.Client;


namespace WirelessClient.TaskDialog
{
    public enum eSysIcons
    {
        Information,
        Question,
        Warning,
        Error
    }

    public enum eTaskDialogButtons
    {
        YesNo,
        YesNoCancel,
        OKCancel,
        OK,
        Close,
        Cancel,
        None
    }
}
