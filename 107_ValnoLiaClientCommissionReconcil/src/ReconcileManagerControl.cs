/*
 * Declares a delegate type with the standard sender-and-EventArgs event handler signature.
 */
using System;

namespace ValnoLia.Client.CommissionReconciliationManager
{
    public delegate void ItemCheckedHandler(object sender, EventArgs e);
}
