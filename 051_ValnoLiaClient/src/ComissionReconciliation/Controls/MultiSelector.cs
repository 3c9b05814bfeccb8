/*
 * Declares ItemCheckedHandler, an event signature that takes a sender and EventArgs.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data.Common;


namespace ValnoLia.Client.ComissionReconciliation.Controls
{
    public delegate void ItemCheckedHandler(object sender, EventArgs e);
}
