/*
 * Three action-change delegates: enabled takes sender and args; title takes ActionInfo and a
 * string; accessing takes only ActionInfo.
 */
using System;
using System.Windows.Forms;

using MelreVex.Data;

namespace MelreVex.Wireless.Client
{    
    public delegate void ActionEnabledChangedHandler(object sender, ActionEnabledChangedEventArgs e);
    public delegate void ActionTitleChangedHandler(ActionInfo actionInfo, String Title);
    public delegate void ActionAccesingChangedHandler(ActionInfo actionInfo);
}
