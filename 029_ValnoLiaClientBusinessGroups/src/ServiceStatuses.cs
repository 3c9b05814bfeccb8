/*
 * Lists the states a service reports to toolbars; each value is a distinct power of two.
 */
using System.Windows.Forms;
using ValnoLia.Contract.BusinessGroups;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace ValnoLia.Client.BusinessGroups
{
    enum ServiceStatuses
    {
        Enable = 1,
        Disable = 2,
        Hidden = 4,
        Checked = 8,
        Unchecked = 16
    }
}
