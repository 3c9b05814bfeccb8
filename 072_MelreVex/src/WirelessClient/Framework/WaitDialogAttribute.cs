/*
 * Marker attribute that carries no data and may be applied only to classes.
 */
using System;
using WirelessClient.CommonLibrary;
using System.Windows.Forms;

namespace WirelessClient.Framework
{
    [AttributeUsage(AttributeTargets.Class)]
    public class WaitDialogAttribute : Attribute
    {
        public WaitDialogAttribute()
        {
        }
    }

}
