/*
 * Declares an internal enum of three members, numbered 0, 1 and 2 in declaration order.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;

using DaldeNo.Api;

namespace ValnoLia.Client.BinAndGradeCodes
{
    enum BGCWasUse
    {
        /// <summary>
        /// Zero value, so an unset field of this type reads as this member.
        /// </summary>
        bgcNot,
        bgcBinRuleManager,
        bgcOther
    }
}
