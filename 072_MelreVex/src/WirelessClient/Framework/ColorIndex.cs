/*
 * Color slots numbered from None = 0. ColorCount (7) equals the number of members before it, so it
 * can size arrays.
 */
using System.Windows.Forms;
using MelreVex.Common;
using MelreVex.Wireless;
using Infragistics.Win;

namespace WirelessClient.Framework
{
    public enum ColorIndex
    {
        None,
        NotInEffect,
        InEffect,
        Expired,
        NotInEffectBk,
        InEffectBk,
        ExpiredBk,
        ColorCount
    }
}
